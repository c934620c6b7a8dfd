/*
 * Shows the levels of one dungeon group as a row of selectable items, lets the player pick one,
 * and asks the game server to warp there. SetData builds one DungeonLevelListItem per dungeon,
 * preselects the last unlocked one and centres the row. Items write the player's pick back into
 * the public selected field. The OK button either asks the server about stamina or passes the
 * choice straight to the parent DungeonList, and pushes the scene darken first. Server replies
 * arrive through CGmClCli events subscribed in Awake and removed in OnDestroy. Confirming the warp
 * starts an entry task, closes the parent list and destroys this object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Aiming.IteratorTasks;
using SolteRex;
using UnityEngine;

public class DungeonLevelList : MonoBehaviour
{
    [SerializeField]
    private GameObject itemPrefab;

    [SerializeField]
    private GameObject backButton;

    [SerializeField]
    private GameObject okButton;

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

    /// <summary>
    /// Group whose dungeons are listed; assigned in SetData and read again at click time by the web
    /// button handler.
    /// </summary>
    private DungeonList.Group dungeonGroup;

    /// <summary>
    /// Level currently picked; written only by DungeonLevelListItem.Selected(true) and read on
    /// submit and when the title is refreshed. It stays null until some item is selected.
    /// </summary>
    public DungeonInfoSrcData selected;

    private DungeonList dungeonList;

    /// <summary>
    /// Separate darken stack built over the shared load-screen waiter; when it times out the game
    /// returns to the title screen.
    /// </summary>
    private DarkenStack darken;

    private SuspendForLoadScreen waiter;

    /// <summary>
    /// Reward entries for the whole group, matched to a level by dungeon id in OnSelectLevel.
    /// </summary>
    private DungeonRewardItemInfo[] rewardInfoData;

    private void Awake()
    {
        if ((UnityEngine.Object)null == (UnityEngine.Object)this.itemPrefab)
        {
            Debug.LogError((object)"itemPrefab is null");
        }
        if ((UnityEngine.Object)null == (UnityEngine.Object)this.backButton)
        {
            Debug.LogError((object)"backButton is null");
        }
        if ((UnityEngine.Object)null == (UnityEngine.Object)this.okButton)
        {
            Debug.LogError((object)"okButton is null");
        }
        if ((UnityEngine.Object)null == (UnityEngine.Object)this.webButton)
        {
            Debug.LogError((object)"webButton is null");
        }
        if ((UnityEngine.Object)null == (UnityEngine.Object)this.dungeonName)
        {
            Debug.LogError((object)"dungeonName is null");
        }
        if ((UnityEngine.Object)null == (UnityEngine.Object)this.table)
        {
            Debug.LogError((object)"table is null");
        }
        if ((UnityEngine.Object)null == (UnityEngine.Object)this.webWindowPrefab)
        {
            Debug.LogError((object)"webWindowPrefab is null");
        }
        GuildCache.Load(true);
        // These handlers receive the server's replies to the OK button. Without a client instance,
        // no handler is attached and no stamina notify is requested.
        if (CGmClCli.Instance != null)
        {
            CGmClCli.Instance.OnRecvGmsvConfirmWarpToDungeonLobby += new CGmClCliBase.DelegateTypeGmsvConfirmWarpToDungeonLobby(this.RecvGmsvConfirmWarpToDungeonLobby);
            CGmClCli.Instance.OnRecvGmsvNotEnoughStamina += new CGmClCliBase.DelegateTypeGmsvNotEnoughStamina(this.RecvNotEnoughStamina);
            CGmClCli.Instance.sendGmsvRequestStaminaNotify(new GmsvRequestStaminaNotify());
            CGmClCli.Instance.OnRecvGmsvConfirmDestinationAtGuildLobby += new CGmClCliBase.DelegateTypeGmsvConfirmDestinationAtGuildLobby(this.ConfirmDestinationAtGuildLobby);
            CGmClCli.Instance.OnRecvGmsvConfirmDestinationAtGuildLobbyPvP += new CGmClCliBase.DelegateTypeGmsvConfirmDestinationAtGuildLobbyPvP(this.ConfirmDestinationAtGuildLobbyPvP);
        }
        this.waiter = GuildCommonParameterByClient.Instance.Waiter;
        this.darken = new DarkenStack(this.waiter);
        this.darken.OnTimeout += (Action<DarkenStack>)(_ => MainSystem.Instance.ReturnTitleByTimeouted());
        // The back button and the Android back key both close this window.
        UIMixedEventListener.Get(this.backButton).SetClickOrAndroidback((UIMixedEventListener.VoidDelegate)(x => this.Close()));
        UIClickListener.Get(this.okButton).onClick += (UIClickListener.VoidDelegate)(x => this.OnSubmitDungeonSelect());
        this.backButton.FindChildAs<UISysFontLabel>("Label").Text = DungeonMessageId.GetMessage(DungeonMessageId.MessageID.ButtonBack);
        this.okButton.FindChildAs<UISysFontLabel>("Label").Text = DungeonMessageId.GetMessage(DungeonMessageId.MessageID.ButtonOk);
    }

    private void OnDestroy()
    {
        // Removing freshly created delegates works because delegate equality compares target and
        // method, so each handler added in Awake is detached here. A handler left attached would
        // keep calling into a destroyed object.
        if (CGmClCli.Instance != null)
        {
            CGmClCli.Instance.OnRecvGmsvConfirmWarpToDungeonLobby -= new CGmClCliBase.DelegateTypeGmsvConfirmWarpToDungeonLobby(this.RecvGmsvConfirmWarpToDungeonLobby);
            CGmClCli.Instance.OnRecvGmsvNotEnoughStamina -= new CGmClCliBase.DelegateTypeGmsvNotEnoughStamina(this.RecvNotEnoughStamina);
            CGmClCli.Instance.OnRecvGmsvConfirmDestinationAtGuildLobby -= new CGmClCliBase.DelegateTypeGmsvConfirmDestinationAtGuildLobby(this.ConfirmDestinationAtGuildLobby);
            CGmClCli.Instance.OnRecvGmsvConfirmDestinationAtGuildLobbyPvP -= new CGmClCliBase.DelegateTypeGmsvConfirmDestinationAtGuildLobbyPvP(this.ConfirmDestinationAtGuildLobbyPvP);
        }
    }

    public void Close()
    {
        // Destroys the whole window object; the parent DungeonList is not touched here.
        UnityEngine.Object.Destroy((UnityEngine.Object)((Component)this).gameObject);
        UnityEngine.Object.Destroy((UnityEngine.Object)this);
    }

    private void OpenWebView(string uri)
    {
        Debug.Log($"open url : {uri}");
        // An empty URL produces only the log line and opens no window.
        if (string.Empty == uri)
        {
            return;
        }
        WebWindow webWindow = this.webWindowPrefab.InstantiateAsChildOf<WebWindow, UIAnchor>(MainScene.Instance.Anchor);
        webWindow.Uri = uri;
        webWindow.Title = DungeonMessageId.GetMessage(DungeonMessageId.MessageID.WebWindowTitle);
        webWindow.transform.localPosition = new Vector3(0.0f, 0.0f, -300f);
    }

    /// <summary>
    /// Meant to be called once after instantiation: the web button and reposition handlers are
    /// added with +=, so a second call would stack them. With no dungeons in the group it returns
    /// before naming the area, building items or storing rewardItemInfo, which leaves
    /// rewardInfoData null.
    /// </summary>
    public void SetData(DungeonList.Group _group, DungeonList window, DungeonRewardItemInfo[] rewardItemInfo)
    {
        this.dungeonList = window;
        this.dungeonGroup = _group;
        if (this.dungeonGroup.dungeons.Count < 1)
        {
            return;
        }
        // The area title comes from the message table, keyed by "AREA" and the group id.
        // OnSelectLevel later replaces it with the picked level's name.
        this.dungeonName.Text = DungeonMessageId.GetMessage("AREA", this.dungeonGroup.groupId.ToString());

        // Without an info URL, the web button is made unclickable by disabling its collider, and
        // its sprite and label are greyed out.
        if (string.Empty == this.dungeonGroup.infoUrl)
        {
            (this.webButton.GetComponent<BoxCollider>()).enabled = false;
            (this.webButton.GetComponentInChildren<UISlicedSprite>()).color = Color.gray;
            (this.webButton.GetComponentInChildren<UISysFontLabel>()).color = Color.gray;
        }
        else
        {
            UIClickListener.Get(this.webButton).onClick += (UIClickListener.VoidDelegate)(x => this.OpenWebView(this.dungeonGroup.infoUrl));
        }
        // index counts the items created so far, and items are numbered from 1. After the loop it
        // equals the dungeon count, which the reposition handler uses to compute the row width.
        int index = 0;
        DungeonLevelListItem dungeonLevelListItem1 = null;
        var iconSize = Vector3.zero;
        this.table.Reposition();
        // Items are created in group order and named after the prefab plus their 0-based position,
        // such as name_0 and name_1. Each is subscribed to OnSelectLevel before any selection is
        // made.
        foreach (DungeonList.Dungeon dungeon in this.dungeonGroup.dungeons)
        {
            GameObject itemObject = this.itemPrefab.InstantiateAsChildOf(((Component)this.table).gameObject);
            itemObject.transform.localPosition += new Vector3(0.0f, 0.0f, -1f);
            itemObject.name = string.Format("{0}_{1}", (object)itemObject.name, (object)index);
            itemObject.RemovePanel();
            DungeonLevelListItem dungeonLevelListItem2 = itemObject.GetComponent<DungeonLevelListItem>();
            dungeonLevelListItem2.SetData(dungeon, ++index, this);
            dungeonLevelListItem2.OnSelected += new Action<DungeonLevelListItem>(this.OnSelectLevel);
            // Every item is assumed to be the same size, so only the last item's icon size is
            // kept.
            iconSize = dungeonLevelListItem2.GetIconSize();
            // The loop keeps overwriting this, so the last unlocked dungeon in the list is the one
            // preselected. If every dungeon is locked, nothing is selected.
            if (!dungeon.locked)
            {
                dungeonLevelListItem1 = dungeonLevelListItem2;
            }
        }
        // Must be stored before the Selected(true) call below, because that raises OnSelected and
        // OnSelectLevel searches this array.
        this.rewardInfoData = rewardItemInfo;
        if (null != (UnityEngine.Object)dungeonLevelListItem1)
        {
            dungeonLevelListItem1.Selected(true);
        }
        // Centres the row: on each reposition the table is moved left by half its total width.
        // With padding.x 5, an icon width of 100 and 3 items, each item takes 5*2+100 = 110 and
        // the offset is -(110*3/2) = -165, so x = baseX - 165. y is set to baseY - 9 and z is
        // fixed at -60.
        float baseX = ((Component)this.table).transform.position.x;
        float baseY = ((Component)this.table).transform.localPosition.y;
        this.table.onReposition += (UITable.OnReposition)(() =>
                                                          {
                                                              float num = -((this.table.padding.x * 2f + iconSize.x) * (float)index / 2f);
                                                              ((Component)this.table).gameObject.transform.localPosition = new Vector3(num + baseX, baseY - 9f, -60f);
                                                          });
    }

    /// <summary>
    /// Deselects every row, so each child of the table must carry a DungeonLevelListItem. Each
    /// Selected(false) still raises OnSelected, so OnSelectLevel runs once per row.
    /// </summary>
    public void SelectedClear()
    {
        foreach (Transform transform in this.table.transform)
        {
            transform.GetComponent<DungeonLevelListItem>().Selected(false);
        }
    }

    /// <summary>
    /// Ignored while the parent list is waiting for a stamina update, and no darken is pushed in
    /// that case. Otherwise the darken pushed here stays until a server reply handler pops it.
    /// </summary>
    private void OnSubmitDungeonSelect()
    {
        if (this.dungeonList.WaitUpdatingStamina)
        {
            return;
        }
        MainScene.Instance.Darken.Push();
        DungeonLevelListItem dungeonLevelListItem;
        // When StaminaCheck() is true, the server is asked about the stamina needed for the
        // selected level. Otherwise the choice goes straight to the parent list.
        if (this.dungeonList.StaminaCheck())
        {
            CGmClCli.Instance.sendGmsvHaveNeedfulStaminaOfSelectedDungeon(new GmsvHaveNeedfulStaminaOfSelectedDungeon()
            {
                m_dungeonId = this.selected.Id
            });
        }
        else
        {
            this.dungeonList.SelectDungeon(this.selected.Id);
        }
        // Clears the "new" badge on the submitted level and tells the server the level has been
        // seen. Only rows whose badge is still shown send the request, so submitting again does
        // not repeat it.
        foreach (Transform transform in this.table.transform)
        {
            dungeonLevelListItem = transform.GetComponent<DungeonLevelListItem>();
            if ((dungeonLevelListItem.newIcon).enabled && dungeonLevelListItem.dungeonId == this.selected.Id)
            {
                (dungeonLevelListItem.newIcon).enabled = false;
                CGmClCli.Instance.sendGmsvJustLookingDungeonRequest(new GmsvJustLookingDungeonRequest()
                {
                    dungeonId = dungeonLevelListItem.dungeonId
                });
            }
        }
    }

    /// <summary>
    /// Pops the darken pushed by OnSubmitDungeonSelect, then asks the player to confirm, showing
    /// the dungeon's name and stamina cost. Declining does nothing further and leaves both windows
    /// open. When the server sets showCautionDialog, a second yes/no dialog with a caution message
    /// must also be accepted before onConfirm runs.
    /// </summary>
    private void RecvGmsvConfirmWarpToDungeonLobby(GmsvConfirmWarpToDungeonLobby message)
    {
        MainScene.Instance.Darken.Pop();
        DungeonId dungeonId = message.m_dungeonId;
        Action onConfirm = new Action(() =>
                                      {
                                          // The entry task runs on a runner built on the scene
                                          // anchor, not on this component, which the Close calls
                                          // below destroy. DarkenWithTask wraps the task while it
                                          // runs.
                                          MainScene.Instance.DarkenWithTask(new Task(this.EntryToDungeon(dungeonId))).Start(new CoroutineRunner(MainScene.Instance.Anchor));
                                          this.dungeonList.Close(null);
                                          this.Close();
                                      });
        Basic2ButtonDialog.CreateSimpleYesNoDialog(DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.CaptionConfirm), string.Format(DungeonMessageId.GetMessage(DungeonMessageId.MessageID.DungeonLevelCheckWindowText), (object)AreaMapDataLoader.Instance.Dungeons[dungeonId].Name, (object)AreaMapDataLoader.Instance.Dungeons[dungeonId].Stamina), 500f, (Action)(() =>
                                                                                                                                                                                                             {
                                                                                                                                                                                                                 if (message.showCautionDialog)
                                                                                                                                                                                                                 {
                                                                                                                                                                                                                     Basic2ButtonDialog.CreateSimpleYesNoDialog(DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.CaptionConfirm), DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.CautionMessage), 500f, onConfirm, (Action)null);
                                                                                                                                                                                                                 }
                                                                                                                                                                                                                 else
                                                                                                                                                                                                                 {
                                                                                                                                                                                                                     onConfirm();
                                                                                                                                                                                                                 }
                                                                                                                                                                                                             }), (Action)null);
    }

    /// <summary>
    /// Shows a notice only. The darken pushed on submit is popped by DungeonList's own handler.
    /// </summary>
    private void RecvNotEnoughStamina(GmsvNotEnoughStamina param)
    {
        BasicDialog dialog = BasicDialog.Instantiate(500f);
        dialog.Setup(DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.CaptionCaution), DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.NotEnoughAP), DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.ButtonOk), (UIClickListener.VoidDelegate)(_ => dialog.Close()), SysFont.Alignment.UpperCenter);
    }

    /// <summary>
    /// Raises the parent list's wait flag before sending the lobby entry request, then yields one
    /// frame at a time until the flag is cleared elsewhere. Setting the flag only after sending
    /// could leave it stuck true if the reply were handled first.
    /// </summary>
    private IEnumerator EntryToDungeon(DungeonId dungeonId)
    {
        this.dungeonList.WaitToResultEntryToDungeon = true;
        CGmClCli.Instance.sendGmsvDungeonLobbyEntryRequest(new GmsvDungeonLobbyEntryRequest()
        {
            m_dungeonId = dungeonId
        });
        while (this.dungeonList.WaitToResultEntryToDungeon)
        {
            yield return null;
        }
    }

    /// <summary>
    /// Runs whenever an item raises OnSelected, deselection included. The reward entry is the first
    /// one whose dungeonId matches, or null when none does. The title shows selected.Name, the last
    /// level passed through Selected(true), which is not always this item.
    /// </summary>
    private void OnSelectLevel(DungeonLevelListItem item)
    {
        var param = rewardInfoData.Where(x => x.dungeonId == item.dungeonId).FirstOrDefault();
        dungeonName.Text = selected.Name;
        rewardInfoPanel.InitWith(item.DungeonSrcData, param);
    }

    /// <summary>
    /// Both guild-lobby confirmations only pop the darken pushed on submit.
    /// </summary>
    private void ConfirmDestinationAtGuildLobby(GmsvConfirmDestinationAtGuildLobby param)
    {
        MainScene.Instance.Darken.Pop();
    }

    private void ConfirmDestinationAtGuildLobbyPvP(GmsvConfirmDestinationAtGuildLobbyPvP param)
    {
        MainScene.Instance.Darken.Pop();
    }
}
