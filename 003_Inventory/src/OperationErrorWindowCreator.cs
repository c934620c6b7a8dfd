/*
 * Opens modal error and caution dialogs for inventory operations, each with a title, a message and
 * a single confirm button. Every error kind has two entry points. The parameterless one builds a
 * BasicDialog whose button closes it. The one taking a parent and a MonoBehaviour builds a
 * CommonWindow asynchronously and runs that task on the given component. Both go through a private
 * Create overload, and all texts come from the nested MessageData, which reads the loaded message
 * sheets on each access rather than keeping them.
 */
using Aiming.IteratorTasks;
using SolteRex;
using UnityEngine;

public static class OperationErrorWindowCreator
{
    /// <summary>
    /// The dialog is created and set up immediately. The button callback ignores its argument and
    /// closes the captured dialog.
    /// </summary>
    private static void Create(string title, string mainText)
    {
        var dialog = BasicDialog.Instantiate(300f);
        dialog.Setup(title, mainText, MessageData.Confirm, (gameObject) => dialog.Close(), SysFont.Alignment.Center);
    }

    /// <summary>
    /// The parameterless overloads differ only in the title and message they pass to Create.
    /// </summary>
    public static void FilledInventory()
    {
        Create(MessageData.OperationError, MessageData.FilledInventory);
    }

    public static void FilledSubEquipment()
    {
        Create(MessageData.OperationError, MessageData.FilledSubEquipment);
    }

    public static void LockedAllSlots()
    {
        Create(MessageData.OperationError, MessageData.LockedAllSlots);
    }

    public static void FilledInventoryByDressingChanged()
    {
        Create(MessageData.FilledInventoryByDressingChangedTitle, MessageData.FilledInventoryByDressingChanged);
    }

    public static void ChangedUneffectivelyForNormalEquip()
    {
        Create(MessageData.CautionByDressing, MessageData.ChangedUneffectivelyForNormalEquip);
    }

    public static void ChangedUneffectivelyForDressingEquip()
    {
        Create(MessageData.CautionByDressing, MessageData.ChangedUneffectivelyForDressingEquip);
    }

    /// <summary>
    /// 操作エラー表示
    /// </summary>
    /// <param name="parent"></param>
    /// <param name="title">ダイアログのタイトルのメッセージ</param>
    /// <param name="mainText">ダイアログの本文のメッセージ</param>
    private static Task<CommonWindow> Create(GameObject parent, string title, string mainText)
    {
        // Builds a dialog under parent at z offset -100, with one Confirm button whose click
        // closes the window and destroys its background.
        var param = new CommonWindow.BasicDialogCreateParam()
        {
            offsetZ = -100,
            parent = parent,
            title = title,
            mainText = mainText,
            buttons =
            {
                new CommonWindow.ButtonCreateParam()
                {
                    text = MessageData.Confirm,
                    onButtonClicked = (w) => w.CloseDestroyDialogBackground()
                }
            }
        };
        // The returned task has to be started, as the public overloads below do with Start on a
        // CoroutineRunner over the caller's component.
        return CommonWindow.CreateAsync(param);
    }

    public static void FilledInventory(GameObject parent, MonoBehaviour context)
    {
        // This overload uses parent and context in the same way as
        // its siblings.
        Create(parent, MessageData.OperationError, MessageData.FilledInventory).Start(new CoroutineRunner(context));
    }

    public static void FilledSubEquipment(GameObject parent, MonoBehaviour context)
    {
        // The task is started and then dropped, so the caller never receives the window and cannot
        // wait for it to close.
        Create(parent, MessageData.OperationError, MessageData.FilledSubEquipment).Start(new CoroutineRunner(context));
    }

    public static void LockedAllSlots(GameObject parent, MonoBehaviour context)
    {
        Create(parent, MessageData.OperationError, MessageData.LockedAllSlots).Start(new CoroutineRunner(context));
    }

    public static void FilledInventoryByDressingChanged(GameObject parent, MonoBehaviour context)
    {
        Create(parent, MessageData.FilledInventoryByDressingChangedTitle, MessageData.FilledInventoryByDressingChanged).Start(new CoroutineRunner(context));
    }

    public static void ChangedUneffectivelyForNormalEquip(GameObject parent, MonoBehaviour context)
    {
        Create(parent, MessageData.CautionByDressing, MessageData.ChangedUneffectivelyForNormalEquip).Start(new CoroutineRunner(context));
    }

    public static void ChangedUneffectivelyForDressingEquip(GameObject parent, MonoBehaviour context)
    {
        Create(parent, MessageData.CautionByDressing, MessageData.ChangedUneffectivelyForDressingEquip).Start(new CoroutineRunner(context));
    }

    /// <summary>
    /// 操作エラーで使用する文言.
    /// </summary>
    /// <remarks>
    /// 操作エラー表示の文言はIDが7000番台なので、その区分を参照して実装しています。
    /// 7000番台の文言テーブルは、SYS2から参照する。
    /// </remarks>
    private static class MessageData
    {
        /// <summary>
        /// This sheet is shared by every message below except Confirm.
        /// </summary>
        private static readonly MessageDataSheetName SYS2 = MessageDataSheetNames.SYS2;
        /// <summary>
        /// Each property call goes to MessageDataLoader.Instance, so the loader must be ready
        /// before any dialog is opened.
        /// </summary>
        private static string message(MessageDataSheetName sheet, MessageDataId id)
        {
            return MessageDataLoader.Instance.GetString(sheet, id);
        }

        public static string Confirm
        {
            // Confirm is the only text read from the SYSM sheet; the other strings all use SYS2.
            get { return message(MessageDataSheetNames.SYSM, new MessageDataId(1, 000, 010)); }
        }

        public static string OperationError
        {
            get { return message(SYS2, new MessageDataId(5, 1, 6)); }
        }

        public static string FilledInventory
        {
            get { return message(SYS2, new MessageDataId(5, 1, 1)); }
        }

        public static string FilledSubEquipment
        {
            get { return message(SYS2, new MessageDataId(5, 1, 0)); }
        }

        public static string LockedAllSlots
        {
            get { return message(SYS2, new MessageDataId(5, 1, 2)); }
        }

        public static string FilledInventoryByDressingChangedTitle
        {
            // Used only as a title, paired with FilledInventoryByDressingChanged.
            get { return message(SYS2, new MessageDataId(5, 2, 4)); }
        }

        public static string FilledInventoryByDressingChanged
        {
            get { return message(SYS2, new MessageDataId(5, 2, 1)); }
        }

        public static string CautionByDressing
        {
            // Serves as the title for both dressing caution dialogs.
            get { return message(SYS2, new MessageDataId(5, 2, 3)); }
        }

        public static string ChangedUneffectivelyForNormalEquip
        {
            get { return message(SYS2, new MessageDataId(5, 0, 0)); }
        }

        public static string ChangedUneffectivelyForDressingEquip
        {
            get { return message(SYS2, new MessageDataId(5, 2, 0)); }
        }
    }
}
