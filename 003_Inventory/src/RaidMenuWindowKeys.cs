/*
 * Shows the raid keys panel of a raid menu window. On each CreateItems call it compares the held
 * key ids, season status and wilderness flag with the last rebuild. When any of them differ, it
 * clears the grid and fills it with one item per key defined for the raid, enabling and marking as
 * new those the player holds. Item clicks count down the new-key total and clear the parent's new
 * badge when it reaches zero. Use requests go to the game server with the parent darkened until
 * the result arrives: Success refreshes the parent's cache, and the error results open a dialog
 * whose OK button also refreshes it.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using System.Linq;
using SolteRex;
using Aiming.IteratorTasks;

public class RaidMenuWindowKeys : MonoBehaviour
{
    [SerializeField]
    private GameObject keysItemPrefab;
    [SerializeField]
    private GameObject dungeonButton;
    [SerializeField]
    private UISysFontLabel dungeonButtonLabel;
    [SerializeField]
    private UIGrid grid;
    [SerializeField]
    private UIDraggablePanel scrollList;
    [SerializeField]
    private UISysFontLabel message;
    [SerializeField]
    private UISysFontLabel statusMessage;
    private UIScrollBar scrollBar;
    /// <summary>
    /// Ids of the keys held at the last rebuild; CreateItems compares new input against it, and
    /// ShowRaidKeyList uses it to decide which items are usable.
    /// </summary>
    private List<RaidKeyId> holdingRaidKeyList = new List<RaidKeyId>();
    /// <summary>
    /// Number of items still counted as new; ShowRaidKeyList sets it, and OnClickUseKey lowers it
    /// down to zero.
    /// </summary>
    private uint newIconCounter;
    private RaidSeasonStatus lastStatus;
    private bool lastIsClearedWilderness;

    public RaidMenuWindow Parent { get; private set; }

    void Awake()
    {
        if (null == keysItemPrefab)
        {
            Debug.LogError("keysItemPrefab is null");
        }

        if (null == dungeonButton)
        {
            Debug.LogError("dungeonButton is null");
        }

        if (null == dungeonButtonLabel)
        {
            Debug.LogError("dungeonButtonLabel is null");
        }


        if (null == grid)
        {
            Debug.LogError("grid is null");
        }

        if (null == scrollList)
        {
            Debug.LogError("scrollList is null");
        }

        if (null == message)
        {
            Debug.LogError("message is null");
        }

        if (null == statusMessage)
        {
            Debug.LogError("statusMessage is null");
        }

        scrollBar = GetComponentInChildren<UIScrollBar>();

        if (null == scrollBar)
        {
            Debug.LogError("scrollBar is null");
        }

        // Subscribed here and removed in OnDestroy, so the handler is attached only while this
        // component exists.
        if (CGmClCli.Instance != null)
        {
            CGmClCli.Instance.OnRecvGmsvUseRaidKeyResult += OnRecvGmsvUseRaidKeyResult;
        }
        //既知のレイドキーに関するお知らせ文言
        message.Text = Raid.RaidMessages.GetMessage(Raid.RaidMessages.MessageID.Keys_Message);
        statusMessage.Text = string.Empty;

        //フィールドに降りるボタンに関する処理
        UIClickListener.Get(dungeonButton).onClick =
            (go) =>
            {
                OpenDungeonWindow();
            };
        //フィールドに降りるボタンの文言
        dungeonButtonLabel.Text = Raid.RaidMessages.GetMessage(Raid.RaidMessages.MessageID.Keys_OpenDungeonButton);
    }

    void OnDestroy()
    {
        if (CGmClCli.Instance != null)
        {
            CGmClCli.Instance.OnRecvGmsvUseRaidKeyResult -= OnRecvGmsvUseRaidKeyResult;
        }
    }

    /// <summary>
    /// Rebuilds the list only when the set of held key ids, the status or the wilderness flag differs from the last call; otherwise
    /// existing items and their new icons are kept as they are.
    /// </summary>
    public void CreateItems(RaidSeasonStatus status, RaidId withinSeasonRaidId, bool isClearedWilderness, Dictionary<RaidKeyId, SendToClientRaidKeyData> items, RaidMenuWindow parent)
    {
        Parent = parent;
        // The scroll position resets on every call, even when the list is not rebuilt.
        scrollBar.scrollValue = 0;

        // Example: held keys {A,B} last time and {A,B} now, with the same status and flag, gives
        // no rebuild; {A} now, or a status change, rebuilds. With no keys both times,
        // checkNeedToUpdateRaidKeyList returns true, so an empty key set always rebuilds.
        if (checkNeedToUpdateRaidKeyList(items) || status != lastStatus || isClearedWilderness != lastIsClearedWilderness)
        {
            // The cache holds the keys, status and wilderness flag of the last rebuild.
            holdingRaidKeyList = items.Keys.ToList();
            lastStatus = status;
            lastIsClearedWilderness = isClearedWilderness;
            statusMessage.Text = string.Empty;
            statusMessage.color = UnityEngine.Color.white;
            // The dungeon button stays hidden unless ShowRaidKeyList finds the wilderness cleared
            // and no keys held.
            dungeonButton.SetActive(false);

            //Grid以下のオブジェクトを削除
            foreach (Transform child in grid.transform.Cast<Transform>().ToList())
            {
                // Destroy is deferred to end of frame, so old children are hidden and detached
                // from the grid first.
                child.gameObject.SetActive(false);
                child.parent = null;
                GameObject.Destroy(child.gameObject);
            }

            // Any status other than Enable or GoForReward leaves the grid empty and logs an error.
            switch (status)
            {
                case RaidSeasonStatus.Enable:
                    ShowRaidKeyList(withinSeasonRaidId, isClearedWilderness);
                    break;
                case RaidSeasonStatus.GoForReward:
                    statusMessage.Text = Raid.RaidMessages.GetMessage(Raid.RaidMessages.MessageID.Keys_GoForReward);
                    break;
                default:
                    Debug.LogError("raid entory status is error");
                    break;
            }
        }
    }

    private void ShowRaidKeyList(RaidId withinSeasonRaidId, bool isClearedWilderness)
    {
        // Before the wilderness is cleared no items are built; only a yellow notice made of two
        // joined messages is shown.
        if (!isClearedWilderness)
        {
            statusMessage.color = UnityEngine.Color.yellow;
            statusMessage.Text = Raid.RaidMessages.GetMessage(Raid.RaidMessages.MessageID.Keys_UnclearMessage)
                               + Raid.RaidMessages.GetMessage(Raid.RaidMessages.MessageID.Keys_UnclearMapWild);
            return;
        }

        // holdingRaidKeyList was replaced just before this call, so this checks the newly passed
        // keys.
        if (holdingRaidKeyList.Count < 1)
        {
            statusMessage.Text = string.Empty;
            dungeonButton.SetActive(true);
            return;
        }

        int i = 0;

        // Every key defined for the raid gets an item, held or not; holding only decides whether
        // it is usable.
        var keyItems = RaidSourceLoader.Instance.GetRaidKeyListByRaidId(withinSeasonRaidId);

        var isEnabledToUse = false;

        newIconCounter = 0;

        foreach (RaidKeyData data in keyItems)
        {
            if (data == null)
            {
                continue;
            }

            GameObject prefab = UnityExtensions.InstantiateAsChildOf(keysItemPrefab, grid.gameObject);

            // A missing instance or component ends the build here, so later keys, the grid
            // reposition and the badge update are skipped.
            if (null == prefab)
            {
                return;
            }

            var item = prefab.GetComponentInChildren<RaidMenuWindowKeysItem>();

            if (null == item)
            {
                return;
            }

            item.RemovePanel();
            // Item names follow creation order, such as 0_item, 1_item.
            item.name = string.Format("{0}_item", i++ );

            item.SetUIs(this, data);

            item.SendUseKey = SendUseKey;

            // A key defined for the raid counts as held when its id appears in the held list.
            RaidKeyId keyId = holdingRaidKeyList.FirstOrDefault(y => data.keyId == y);

            isEnabledToUse = false;

            if (keyId != null && !keyId.Equals(null))
            {
                isEnabledToUse = true;
                newIconCounter++;
            }

            // Held keys are both enabled and marked new, so after every rebuild each held key
            // shows a new icon and adds one to newIconCounter.
            item.EnabledToUse = item.RecentlyGotItem = isEnabledToUse;
            item.OnClickUseKey += OnClickUseKey;
        }

        grid.Reposition();

        scrollList.ResetPosition();

        // The parent's badge is only turned on here; turning it off is left to OnClickUseKey.
        if (newIconCounter > 0 && !Parent.NewIconKeys)
        {
            Parent.NewIconKeys = true;
        }
    }

    private void OnClickUseKey(RaidMenuWindowKeysItem item)
    {
        // With the badge already off, clicks leave the counter unchanged.
        if (!Parent.NewIconKeys)
        {
            return;
        }

        if (newIconCounter > 0)
        {
            newIconCounter--;
        }

        // Example: three new keys set the counter to 3; the third click takes it to 0 and clears
        // the badge.
        if (newIconCounter == 0)
        {
            Parent.NewIconKeys = false;
        }
    }

    private void SendUseKey(RaidKeyId id)
    {
        // The darken pushed here is popped in OnRecvGmsvUseRaidKeyResult, so each request expects
        // one result.
        Parent.darken.Push();

        CGmClCli cli = CGmClCli.Instance;
        GmsvUseRaidKeyRequest request = new GmsvUseRaidKeyRequest();
        request.keyId = id;
        cli.sendGmsvUseRaidKeyRequest(request);
    }

    private void OnRecvGmsvUseRaidKeyResult(GmsvUseRaidKeyResult param)
    {
        // Full pops the darken and does nothing else; Success refreshes the cache at once, and the
        // other listed results refresh it through the error dialog's OK button.
        Parent.darken.Pop();

        switch (param.ret)
        {
            case UseRaidKeyResult.Error:
                Debug.LogError("GmsvUseRaidKeyResult is error");
                ErrorWindow(Raid.RaidMessages.GetMessage(Raid.RaidMessages.MessageID.ErrorWindowText_For_Information));
                break;
            case UseRaidKeyResult.Success:
                Parent.UpdateCache();
                break;
            case UseRaidKeyResult.Full:
                break;
            case UseRaidKeyResult.Failed_Already_Generated:
                ErrorWindow(Raid.RaidMessages.GetMessage(Raid.RaidMessages.MessageID.ErrorWindowText_Already_Generated));
                break;
            case UseRaidKeyResult.NoOccurrence:
                ErrorWindow(Raid.RaidMessages.GetMessage(Raid.RaidMessages.MessageID.ErrorWindowText_Dont_Meet_The_Conditions));
                break;
        }
    }

    private void OpenDungeonWindow()
    {
        var dungeonWindow = MainScene.Instance.OpenDungeonListWindow();
        // The dungeon list window is opened first and then handed to Parent.Close.
        Parent.Close(dungeonWindow);
    }

    private void ErrorWindow(string text)
    {
        CommonWindow.CreateAsync(new CommonWindow.BasicDialogCreateParam
        {
            parent = MainScene.Instance.Anchor.gameObject,
            offsetZ = -500.0f,
            title = Raid.RaidMessages.GetMessage(Raid.RaidMessages.MessageID.ErrorWindowTitle),
            mainText = text,
            textColor = UnityEngine.Color.red,
            textAreaSizeMax = new Vector2(550, 250),
            textAlign = SysFont.Alignment.MIDDLE,
            buttons = new[]
            {
                new CommonWindow.ButtonCreateParam
                {
                    text = Raid.RaidMessages.GetMessage(Raid.RaidMessages.MessageID.ButtonOK),
                    onButtonClicked = w =>
                    {
                        w.CloseDestroyDialogBackground();
                        // Dismissing any error dialog also refreshes the parent cache.
                        Parent.UpdateCache();
                    }
                }
            }.ToList()
        }).Start(new CoroutineRunner(this));
    }


    /// <summary>
    /// Returns true when both lists are empty, when their sizes differ, or when some held id is
    /// missing from the new keys. Example: held {A,B} and new {A,C} gives true; held {A,B} and new
    /// {B,A} gives false, since order is ignored.
    /// </summary>
    private bool checkNeedToUpdateRaidKeyList(Dictionary<RaidKeyId, SendToClientRaidKeyData> newKeyList)
    {
        //新旧キーリストがお互いに空の時
        if (holdingRaidKeyList.Count == 0 && newKeyList.Count == 0)
        {
            return true;
        }

        //新旧キーリストのリスト長が一致しない時
        if (holdingRaidKeyList.Count != newKeyList.Count)
        {
            return true;
        }

        //リスト長が0でなく、かつリスト長が一致する場合のみ回る
        bool result = false;

        foreach (var holdingRaidKey in holdingRaidKeyList)
        {
            bool exists = false;

            foreach (var newRaidKey in newKeyList.Keys)
            {
                if (holdingRaidKey == newRaidKey)
                {
                    exists = true;
                    break;
                }
            }

            if (!exists)
            {
                result = true;
                break;
            }
        }

        return result;
    }
}
