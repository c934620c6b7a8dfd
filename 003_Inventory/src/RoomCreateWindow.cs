/*
 * Drives the room-creation window for one dungeon group. SetData fills a table with one
 * RoomCreateWindowItem per dungeon and preselects one of them. Item clicks set the shared selected
 * field and refresh the name and reward panel. Pressing OK either sends a stamina check for the
 * selected dungeon or hands off to DungeonList.SelectDungeon. The server's confirm-warp reply
 * opens yes/no dialogs that end in EntryToDungeon, which sends the create-room request built from
 * roomParam. roomParam is shared with RoomSettingWindow, which edits it in place, and server
 * callbacks are attached in Awake and detached in OnDestroy.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using SolteRex;
using UnityEngine;

public class RoomCreateWindow : MonoBehaviour
{
    [SerializeField]
    private GameObject itemPrefab;

    [SerializeField]
    private GameObject backButton;

    [SerializeField]
    private GameObject okButton;

    [SerializeField]
    private GameObject settingButton;

    [SerializeField]
    private GameObject webButton;

    [SerializeField]
    private UITable table;

    [SerializeField]
    private UISysFontLabel dungeonName;

    [SerializeField]
    private DungeonRewardAndDropItemsInfo rewardInfoPanel;

    [SerializeField]
    private WebWindow webWindowPrefab;

    [SerializeField]
    private RoomSettingWindow roomSettingWindowPrefab;

    /// <summary>
    /// Options sent with the create-room request in EntryToDungeon; RoomSettingWindow writes into
    /// this window's roomParam copy of it.
    /// </summary>
    public struct RoomSetting
    {
        public bool isPassNumber;
        public CharacterLevel limitLevel;
        public BattlePower limitCombatPower;
        public string comment;
    }

    /// <summary>
    /// A public field rather than a property, so RoomSettingWindow can assign single members of
    /// this struct in place instead of editing a temporary copy.
    /// </summary>
    public RoomSetting roomParam = new RoomSetting();

    DungeonList.Group dungeonGroup;
    /// <summary>
    /// Set by RoomCreateWindowItem.Selected(true) and read on submit, on dungeon entry and when
    /// refreshing the name label, so it has to be set before OK is pressed.
    /// </summary>
    public DungeonInfoSrcData selected;
    DungeonList dungeonList;

    /// <summary>
    /// This window's own darkening over waiter: pushed when the player confirms entry and popped
    /// when the create-room reply arrives; its timeout returns to the title.
    /// </summary>
    DarkenStack darken;
    SuspendForLoadScreen waiter;
    SolteRex.DungeonRewardItemInfo[] rewardInfoData;

    void Awake()
    {
        if (null == itemPrefab) { Debug.LogError("itemPrefab is null"); }
        if (null == backButton) { Debug.LogError("backButton is null"); }
        if (null == okButton) { Debug.LogError("okButton is null"); }
        if (null == settingButton) { Debug.LogError("settingButton is null"); }
        if (null == webButton) { Debug.LogError("webButton is null"); }
        if (null == dungeonName) { Debug.LogError("dungeonName is null"); }
        if (null == table) { Debug.LogError("table is null"); }
        if (null == webWindowPrefab) { Debug.LogError("webWindowPrefab is null"); }
        if (null == roomSettingWindowPrefab) { Debug.LogError("roomSettingWindowPrefab is null"); }

        GuildCache.Load(true);

        if (CGmClCli.Instance != null)
        {
            // The confirm-warp handler is assigned with =, replacing any other subscriber, while
            // the other two use +=, so OnDestroy has to remove them with the matching -=.
            CGmClCli.Instance.OnRecvGmsvConfirmWarpToDungeonLobby = RecvGmsvConfirmWarpToDungeonLobby;
			CGmClCli.Instance.OnRecvGmsvReplyCreateDungeonRoom += RecvGmsvReplyCreateDungeonRoom;
			CGmClCli.Instance.OnRecvGmsvNotEnoughStamina += RecvGmsvNotEnoughStamina;
            CGmClCli.Instance.sendGmsvRequestStaminaNotify(new GmsvRequestStaminaNotify());
        }

        waiter = GuildCommonParameterByClient.Instance.Waiter;
        darken = new DarkenStack(waiter);
        darken.OnTimeout += delegate { MainSystem.Instance.ReturnTitleByTimeouted(); };

        UIMixedEventListener.Get(backButton).SetClickOrAndroidback(x => Close());
        UIClickListener.Get(okButton).onClick += (x) => OnSubmitDungeonSelect();
        UIClickListener.Get(settingButton).onClick += (x) => OpenSettingWindow();


        backButton.FindChildAs<UISysFontLabel>("Label").Text = DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.ButtonBack);
        settingButton.FindChildAs<UISysFontLabel>("Label").Text = DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.SettingRoomButton);
        okButton.FindChildAs<UISysFontLabel>("Label").Text = DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.ButtonOk);
        webButton.FindChildAs<UISysFontLabel>("Label").Text = DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.DetailButton);

        // Defaults stay in force until RoomSettingWindow changes them: no pass number, level and
        // battle-power limits of 1, and the localized default comment.
        roomParam.isPassNumber = false;
        roomParam.limitLevel = new CharacterLevel(1);
        roomParam.limitCombatPower = new BattlePower(1);
        roomParam.comment = DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.DefaultMessage);
    }

    private void OnDestroy()
    {
        if (CGmClCli.Instance != null)
        {
            CGmClCli.Instance.OnRecvGmsvConfirmWarpToDungeonLobby = null;
			CGmClCli.Instance.OnRecvGmsvNotEnoughStamina -= RecvGmsvNotEnoughStamina;
			CGmClCli.Instance.OnRecvGmsvReplyCreateDungeonRoom -= RecvGmsvReplyCreateDungeonRoom;
        }
    }

    /// <summary>
    /// Destroys both the GameObject and this component, which runs OnDestroy and detaches the
    /// server callbacks.
    /// </summary>
    public void Close()
    {
        Destroy(this.gameObject);
        Destroy(this);
    }

    void OpenWebView(string uri)
    {
        Debug.Log(string.Format("open url : {0}", uri));
        // Logs the address first, then returns without opening anything when it is an empty
        // string.
        if (string.Empty == uri) { return; }
        WebWindow window = webWindowPrefab.InstantiateAsChildOf<WebWindow, UIAnchor>(MainScene.Instance.Anchor);
        window.Uri = uri;
        window.Title = DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.WebWindowTitle);
        window.transform.localPosition = new Vector3(0f, 0f, -410f);
    }

    /// <summary>
    /// Call this after instantiation. It stores the parent list and group, and returns early for a
    /// group with no dungeons, leaving the name, web button, table and reward data unset.
    /// </summary>
    public void SetData(DungeonList.Group _group, DungeonList window, SolteRex.DungeonRewardItemInfo[] rewardItemInfo)
    {
        dungeonList = window;
        dungeonGroup = _group;

        if (dungeonGroup.dungeons.Count < 1) { return; }

        dungeonName.Text = DungeonRoomMessageId.GetMessage("AREA",dungeonGroup.groupId.ToString());
        // A group without an info URL gets its web button's collider disabled and is greyed out;
        // otherwise a click opens the group's URL.
        if (string.Empty == dungeonGroup.infoUrl)
        {
            webButton.GetComponent<BoxCollider>().enabled = false;
            webButton.GetComponentInChildren<UISlicedSprite>().color = Color.gray;
            webButton.GetComponentInChildren<UISysFontLabel>().color = Color.gray;
        }
        else
        {
            UIClickListener.Get(webButton).onClick += (x) => OpenWebView(dungeonGroup.infoUrl);
        }

        int index = 0;
        RoomCreateWindowItem selectItem = null;
        Vector3 iconSize = Vector3.zero;

        table.Reposition();

        foreach (DungeonList.Dungeon d in dungeonGroup.dungeons)
            {
                // ステージ
                GameObject o = itemPrefab.InstantiateAsChildOf(table.gameObject);

                // Each item goes further along negative z by its position: item 0 sits at -1 and
                // item 1 at -2.
                o.transform.localPosition += new Vector3(0, 0, -(index + 1) * 1f);
                o.name = string.Format("{0}_{1}", o.name, index);

                o.RemovePanel();

                RoomCreateWindowItem item = o.GetComponent<RoomCreateWindowItem>();
                // ++index passes a 1-based number to the item and leaves index equal to the number
                // of items created when the loop ends.
                item.SetData(d, ++index, this);
                item.OnSelected += OnSelectLevel;

                iconSize = item.GetIconSize();

                // Each unlocked dungeon overwrites the choice, so the last unlocked one in list
                // order is preselected; if all are locked, none is.
                if (!d.locked) { selectItem = item; }
            }

        // Runs on each table reposition and centres the row by shifting it left by half its width,
        // counting each item as icon width plus twice the horizontal padding. Example: 3 items,
        // padding.x 10 and icon width 80 give w = -((20 + 80) * 3 / 2) = -150.
        table.onReposition += () =>
        {
            float w = -((table.padding.x * 2 + iconSize.x) * index / 2);
            table.gameObject.transform.localPosition = new Vector3(w + table.transform.position.x, table.transform.localPosition.y - 9f, -60f);
        };

        // Stored before preselecting because Selected(true) raises OnSelected, and OnSelectLevel
        // filters this array.
        rewardInfoData = rewardItemInfo;

        if (null != selectItem) { selectItem.Selected(true); }
        
    }

    /// <summary>
    /// Called from an item's click before it selects itself, so only one highlight shows; each
    /// Selected(false) still raises OnSelected and reruns OnSelectLevel.
    /// </summary>
    public void SelectedClear()
    {
        foreach (Transform t in table.transform)
        {
            t.GetComponent<RoomCreateWindowItem>().Selected(false);
        }
    }

    void OnSubmitDungeonSelect()
    {
        // Ignores the press while the dungeon list is still waiting for a stamina update.
        if (dungeonList.WaitUpdatingStamina) { return; }

        // The main-scene darkening pushed here is popped in RecvGmsvConfirmWarpToDungeonLobby.
        MainScene.Instance.Darken.Push();

        // When the list asks for a stamina check, the server is asked whether the player has
        // enough stamina for the selected dungeon; otherwise the selection is passed to the
        // dungeon list.
        if (dungeonList.StaminaCheck())
        {
            CGmClCli.Instance.sendGmsvHaveNeedfulStaminaOfSelectedDungeon(new GmsvHaveNeedfulStaminaOfSelectedDungeon()
            {
                m_dungeonId = selected.Id
            });
        }
        else
        {
            dungeonList.SelectDungeon(selected.Id);
        }

        // Clears the new marker on the submitted dungeon's item and tells the server it was looked
        // at; the enabled check means the request goes out only while the marker is still shown.
        foreach (Transform t in table.transform)
        {
            RoomCreateWindowItem item = t.GetComponent<RoomCreateWindowItem>();
            if (item.newIcon.enabled && item.dungeonId == selected.Id)
            {
                item.newIcon.enabled = false;
                CGmClCli.Instance.sendGmsvJustLookingDungeonRequest(new GmsvJustLookingDungeonRequest()
                {
                    dungeonId = item.dungeonId
                });
            }
        }
    }

    void OpenSettingWindow()
    {
        // Creates the settings dialog under this window's parent, sets its local position from
        // this window's world position moved -500 on z, and hands it this window so its edits go
        // straight into roomParam.
        RoomSettingWindow setting = roomSettingWindowPrefab.InstantiateAsChildOf<RoomSettingWindow,Transform>(transform.parent);

        setting.transform.localPosition = gameObject.transform.position + new Vector3(0f, 0f, -500f);
        RoomSettingWindow settingWindow = setting.GetComponent<RoomSettingWindow>();
        settingWindow.SetRoomCreateWindow(this);
    }

    private void RecvGmsvNotEnoughStamina(GmsvNotEnoughStamina param)
    {
        CreateBasicDialog(DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.NotEnoughAP));
    }

    /// <summary>
    /// Server answer to the stamina check. Pops the darkening pushed on submit, then asks for
    /// confirmation with the dungeon's name and stamina cost. If the server flagged a caution, a
    /// second yes/no dialog comes before onConfirm; choosing No in either dialog runs no action.
    /// </summary>
    private void RecvGmsvConfirmWarpToDungeonLobby(GmsvConfirmWarpToDungeonLobby message)
    {
        MainScene.Instance.Darken.Pop();
        DungeonId dungeonId = message.m_dungeonId;

        Action onConfirm = () =>
        {
            // Pushes this window's darkening; RecvGmsvReplyCreateDungeonRoom pops it when the
            // server answers.
            darken.Push();

            // Runs EntryToDungeon as a darkened task on a coroutine runner attached to the main
            // scene's anchor.
            MainScene.Instance.DarkenWithTask(new Aiming.IteratorTasks.Task(EntryToDungeon(dungeonId)))
                .Start(new CoroutineRunner(MainScene.Instance.Anchor));
        };

        // The dialog text takes the name and stamina from AreaMapDataLoader, keyed by the dungeon
        // id in the message rather than by selected.
        Basic2ButtonDialog.CreateSimpleYesNoDialog(
            DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.CaptionConfirm),
            string.Format(DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.DungeonLevelCheckWindowText), 
             AreaMapDataLoader.Instance.Dungeons[dungeonId].Name, AreaMapDataLoader.Instance.Dungeons[dungeonId].Stamina),
            500f,
            () =>
            {
                if (message.showCautionDialog)
                {
                    Basic2ButtonDialog.CreateSimpleYesNoDialog(
                        DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.CaptionConfirm),
                        DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.CautionMessage),
                        500f, onConfirm, null);
                }
                else
                {
                    onConfirm();
                }

            }, null);
    }

    /// <summary>
    /// The NG-word error gets its own message, and each other listed failure shows the
    /// unknown-error text; SUCCESS and any unlisted value show nothing. darken is popped in every
    /// case, matching the push made on confirm.
    /// </summary>
    private void RecvGmsvReplyCreateDungeonRoom(GmsvReplyCreateDungeonRoom message)
    {
        e_ReplyCreateDungeonRoom result = message.result;

        switch (result)
        {
            case e_ReplyCreateDungeonRoom.SUCCESS:
                break;

            case e_ReplyCreateDungeonRoom.FailureLevel:
                CreateBasicDialog(DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.UnknownError));
                break;

            case e_ReplyCreateDungeonRoom.ERROR_NG_WORD:
                CreateBasicDialog(DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.NGWordError));
                break;

            case e_ReplyCreateDungeonRoom.ERROR_UNKNOWN:
                CreateBasicDialog(DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.UnknownError));
                break;

            case e_ReplyCreateDungeonRoom.FailureParam:
                CreateBasicDialog(DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.UnknownError));
                break;

            case e_ReplyCreateDungeonRoom.FailureParty:
                CreateBasicDialog(DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.UnknownError));
                break;

            case e_ReplyCreateDungeonRoom.FailureParty2:
                CreateBasicDialog(DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.UnknownError));
                break;

            case e_ReplyCreateDungeonRoom.FailureRecord:
                CreateBasicDialog(DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.UnknownError));
                break;
        }

        darken.Pop();
    }

    /// <summary>
    /// Single-button caution dialog that its own OK button closes.
    /// </summary>
    void CreateBasicDialog(string body)
    {
        BasicDialog dialog = BasicDialog.Instantiate(510f);
        dialog.Setup(
            DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.CaptionCaution),
            body,
            DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.ButtonOk),
            _ => dialog.Close(), SysFont.Alignment.Center);
    }

    /// <summary>
    /// Sets the list's wait flag and sends the create-room request with the current roomParam and
    /// the selected dungeon id. It then yields one frame at a time until other code clears
    /// DungeonList.WaitToResultEntryToDungeon. This method never clears the flag itself.
    /// </summary>
    IEnumerator EntryToDungeon(DungeonId dungeonId)
    {
        dungeonList.WaitToResultEntryToDungeon = true;

        CGmClCli.Instance.sendGmsvRequestCreateDungeonRoom(new GmsvRequestCreateDungeonRoom() { 
            isPassNumberSetting = roomParam.isPassNumber,
            limitLevel = roomParam.limitLevel,
            limitBattlePower = roomParam.limitCombatPower,
            comment = roomParam.comment,
            dungeonID = selected.Id
        });
        

        while (dungeonList.WaitToResultEntryToDungeon)
        {
            yield return null;
        }
        yield break;
    }

    /// <summary>
    /// Handles every item's OnSelected, deselection included. It takes the first reward entry whose
    /// dungeon id matches the item (null if none) for the reward panel. The name label uses
    /// selected, which holds the last item given Selected(true), so it can differ from this item.
    /// </summary>
    void OnSelectLevel(RoomCreateWindowItem item)
    {
        SolteRex.DungeonRewardItemInfo rewardDrops = rewardInfoData.
            Where(x => x.dungeonId == item.dungeonId).
            FirstOrDefault();

        dungeonName.Text = selected.Name;
        rewardInfoPanel.InitWith(item.DungeonSrcData, rewardDrops);
    }
}
