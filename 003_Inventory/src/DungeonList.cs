/*
 * A dungeon selection window. Awake wires the tab, close and pass-number buttons, subscribes to
 * server replies and asks the server for the dungeon list. Each list reply rebuilds every group
 * from AreaMapDataLoader, drops groups the server did not list, sorts the rest into Event, Normal
 * and Challenge tabs, sets the NEW badges, picks a usable tab and recreates the list items.
 * Clicking an item requests reward info, and the reply opens either the room list (in town) or the
 * level list. Stamina replies close the shared darkening and may open AP recovery dialogs;
 * OnDestroy removes exactly the handlers Awake added.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using SolteRex;

public class DungeonList : Window
{
	/// <summary>
	/// One dungeon entry of a group. looked comes from the server reply. BuildAllDungeonGroups
	/// starts every entry as looked and locked, and ShowDungeonGroups replaces each listed entry
	/// with one whose locked is left false.
	/// </summary>
	public struct Dungeon
	{
		//! 地下迷宮情報など	
		public DungeonInfoSrcData data;

		//! 地下迷宮を見たか
		public bool looked;

		//! 地下迷宮がロックされているか
		public bool locked;
	}

	/// <summary>
	/// A value type, but dungeons is a List reference. Copies of a Group kept in groups and in the
	/// tab dictionaries therefore share one dungeon list, while newIcon set on a copy stays on that
	/// copy.
	/// </summary>
	public struct Group
	{
		//! 地下迷宮情報リスト
		public List<Dungeon> dungeons;

		//! 地下迷宮タイプ
		public e_DungeonType type;
		
		//! 地下迷宮グループID
		public DungeonGroupId groupId;
		
		//! 地下迷宮名
		public string name;

		//! タブNEWアイコン表示
		public bool newIcon;

		//! 格納するImageURL
		public string imageUrl;

		//! 格納するinfoURL
		public string infoUrl;
	}

	//! 判明している地下迷宮グループ情報のDictionary
	private Dictionary<DungeonGroupId, Group> groups = new Dictionary<DungeonGroupId,Group>();

	//! Eventタブの地下迷宮グループ情報のDictionary
	private Dictionary<DungeonGroupId, Group> typeEvent = new Dictionary<DungeonGroupId,Group>();

	//! Normalタブの地下迷宮グループ情報のDictionary
	private Dictionary<DungeonGroupId, Group> typeNormal = new Dictionary<DungeonGroupId,Group>();

	//! Challengeタブの地下迷宮グループ情報のDictionary
	private Dictionary<DungeonGroupId, Group> typeChallenge = new Dictionary<DungeonGroupId,Group>();

	//! タブ状態を表すenum
	private enum TabType
	{
		/// <summary>
		/// Normal is the fallback tab: UpdateTabStatus never disables it and switches to it when
		/// the Event or Challenge tab has no groups.
		/// </summary>
		TabNormal,
		TabEvent,
		TabChallenge,
	}

	//! 現在のタブ状態
	private TabType					tabType						= TabType.TabEvent;

	//! 一ページに表示するアイテム数
	private const int				OnePageItemNum				= 6;

	//! 表示しているItemPrefabのリスト
	private	Dictionary<DungeonGroupId, DungeonListItem> listItems = new Dictionary<DungeonGroupId, DungeonListItem>();

	//! 一覧項目のインスタンスを生成するプレハブ
	[SerializeField]GameObject		itemPrefab;

    //! ダンジョン選択のプレハブ
    [SerializeField]
    private GameObject dungeonLevelListPrefab;

	//! ルーム一覧のプレハブ
	[SerializeField]
	private GameObject dungeonRoomListPrefab;

	//! 待ち受けのウインドウ
	[SerializeField]
	private SuspendForLoadScreen waiter;
	
	//! Eventタブ
	[SerializeField]
	private UIStateSprite tabEvent;

	/// <summary>
	/// NEW badge on the Event tab, shown when any dungeon in the Event groups has looked false.
	/// </summary>
	[SerializeField]
    private UISlicedSprite tabEventNewIcon;

	//! Normalタブ
	[SerializeField]
	private UIStateSprite tabNormal;

	[SerializeField]
    private UISlicedSprite tabNormalNewIcon;
	
	//! アイテムの一覧を表示するパネルUI
	[SerializeField]
	private UIDraggablePanel scrollList;
	
	//! アイテムの一覧を表示するテーブル
	[SerializeField]
	private UITable table;

	/// <summary>
	/// Text is set in Awake from the message table.
	/// </summary>
	[SerializeField]
	private UISysFontLabel eventTabLabel;
	
	[SerializeField]
	private UISysFontLabel normalTabLabel;

	//! パスナンバー入力ボタン
	[SerializeField]
	private GameObject passnumberButton;

	//! パスナンバー入力ダイアログのプレハブ
	[SerializeField]
	private GameObject inputPassnumberPrefab;

	/// <summary>
	/// Counts Push and Pop calls around reward-info requests. It is created in Awake from waiter
	/// and also fades the screen on warp.
	/// </summary>
	private DarkenStack darken;

	/// <summary>
	/// Challenge tab sprite; its State uses the same 0/1/2 values as the other tabs.
	/// </summary>
	[SerializeField]
	private UIStateSprite tabChallenge;

	[SerializeField]
	private UISlicedSprite tabChallengeNewIcon;
	
	[SerializeField]
	private UISysFontLabel tabChallengeLabel;

	/// <summary>
	/// Only Event and Challenge have buttons that can be disabled; UpdateTabStatus sets isEnabled
	/// from whether their tab dictionaries are empty.
	/// </summary>
	[SerializeField]
	private UILabelButton tabEventButton;

	[SerializeField]
	private UILabelButton tabChallengeButton;

	/// <summary>
	/// Values written to UIStateSprite.State: On marks the selected tab, Off an unselected usable
	/// one, Disable a tab with no groups.
	/// </summary>
	private static readonly int TabState_On		= 0;
	private static readonly int TabState_Off	= 1;
	private static readonly int TabState_Disable= 2;

	/// <summary>
	/// Set when a level list or room list is opened from this window; holds the most recent one.
	/// </summary>
	public DungeonLevelList dungeonLevelList;
	public DungeonRoomList	dungeonRoomList;

	/// <summary>
	/// Cached from MainScene.IsTown() in Awake. It decides whether the pass-number button is shown
	/// and whether room counts are requested.
	/// </summary>
	private bool isActiveLobbyList = false;

	/// <summary>
	/// Set from outside. When a stamina payment reply arrives while this is true, the flag is
	/// cleared and the warp fade runs instead of the payment dialog.
	/// </summary>
	private bool waitToResultEntryToDungeon;
	public bool WaitToResultEntryToDungeon
	{
		get
		{
			return this.waitToResultEntryToDungeon;
		}
		set
		{
			this.waitToResultEntryToDungeon = value;
		}
	}

	/// <summary>
	/// Replaced by a new instance on every stamina payment or AP potion confirmation; null until
	/// the first one.
	/// </summary>
	private UIAPRecovery apRecovery;
	
	/// <summary>
	/// Forwards to the current apRecovery. It reads false and ignores writes while no recovery
	/// dialog has been created.
	/// </summary>
	public bool WaitUpdatingStamina
	{
		get
		{
			return GetWaitUpdatingStamina();
		}
		set
		{
			SetWaitUpdatingStamina(value);
		}
	}

	// trueだとwaitUpdatingStaminaを返す
	private bool GetWaitUpdatingStamina()
	{
		if (this.apRecovery == null)
		{
			return false;
		}
		return this.apRecovery.waitUpdatingStamina;
	}
	
	private void SetWaitUpdatingStamina(bool value)
	{
		if (this.apRecovery != null)
		{
			this.apRecovery.waitUpdatingStamina = value;
		}
	}


	// Use this for initialization
	// 開始時に呼ばれるメソッド
	private void Awake()
	{

	    // Missing references are only logged. Awake continues, so a null prefab or widget fails
	    // later where it is first used.
	    if (null == itemPrefab)
	    {
	        Debug.LogError("itemPrefab is null");
	    }

        if (null == dungeonLevelListPrefab)
        {
            Debug.LogError("dungeonLevelListPrefab is null");
        }

		if (null == dungeonRoomListPrefab)
		{
			Debug.LogError("dungeonRoomListPrefab is null");
		}

	    if (null == scrollList)
	    {
	        Debug.LogError("scrollList is null");
	    }

	    if (null == table)
	    {
	        Debug.LogError("table is null");
	    }

	    if (null == tabEvent)
	    {
	        Debug.LogError("tabEvent is null");
	    }

        if (null == tabEventNewIcon)
        {
            Debug.LogError("tabEventNewIcon is null");
        }

	    if (null == tabNormal)
	    {
	        Debug.LogError("tabNormal is null");
	    }

	    if (null == tabNormalNewIcon)
	    {
	        Debug.LogError("tabNormalNewIcon is null");
	    }

	    if (null == eventTabLabel)
	    {
	        Debug.LogError("eventTabLabel is null");
	    }
	    
	    if (null == normalTabLabel)
	    {
	        Debug.LogError("normalTabLabel is null");
	    }

		if (null == passnumberButton)
		{
			Debug.LogError("passwardButton is null");
		}

		if (null == inputPassnumberPrefab)
		{
			Debug.LogError("passwardInputPrefab is null");
		}


		// Town decides two behaviours: the pass-number button is active and room counts are
		// queried; outside town the button is hidden.
		this.isActiveLobbyList = MainScene.IsTown();

		if (this.isActiveLobbyList)
		{
			// パスナンバー入力ボタン
			UIClickListener.Get(this.passnumberButton.transform.FindChild("Sprite").gameObject).onClick += delegate(GameObject go)
			{
				// The input window is created as a sibling of this window and moved 300 units
				// toward the camera so it draws in front. It gets this list so it can call back
				// into it.
				GameObject obj = this.inputPassnumberPrefab.InstantiateAsChildOf(this.transform.parent);
				obj.transform.localPosition = this.transform.position + new Vector3 (0, 0, -300);
				
				obj.GetComponent<InputPassnumberWindow>().SetDungeonList(this);
			};
		}
		else
		{
			this.passnumberButton.SetActive(false);
		}

        // Badges stay hidden until the first list reply sets them from the looked flags.
        tabEventNewIcon.enabled = false;
        tabNormalNewIcon.enabled = false;
		tabChallengeNewIcon.enabled = false;
        
		// Eventタブ
        UIClickListener.Get(tabEvent.transform.parent.gameObject).onClick += delegate(GameObject go)
        {
            // A tab click only records the wanted tab and asks for a fresh list. The tab actually
            // shown is decided in TabSwitch when the reply arrives, and it can fall back to
            // Normal.
            tabType = TabType.TabEvent;						
			sendRequestRefreshDungeonList();
        };

		// Normalタブ
        UIClickListener.Get(tabNormal.transform.parent.gameObject).onClick += delegate(GameObject go)
        {
            tabType = TabType.TabNormal;						
			sendRequestRefreshDungeonList();
        };

		// Challengeタブ
		UIClickListener.Get(tabChallenge.transform.parent.gameObject).onClick += delegate(GameObject go)
		{
			tabType = TabType.TabChallenge;						
			sendRequestRefreshDungeonList();
		};
		
		
		GameObject pageBase = gameObject.FindChildObject("PageBase");
        GuildPageBaseUI pageBaseUI = pageBase.GetComponent<GuildPageBaseUI>();
        // Closing runs the OpenNewDungeon guide check before the window closes.
        pageBaseUI.onCloseButton += () =>
        {
			MainScene.Instance.MainMenu.GetGuide().GuideCheck(e_GuideKind.OpenNewDungeon, false );
            Close();
        };

        // Handlers are added, and the first list request sent, only when the client instance
        // exists. OnDestroy must remove each handler added here.
        if (null != CGmClCli.Instance)
        {
			CGmClCli.Instance.OnRecvGmsvToShowDungeonList += RecvToShowDungeonList;
            CGmClCli.Instance.OnRecvGmsvReplyDungeonRewardItemInfo += OnRecvGmsvReplyDungeonRewardItemInfo;
			CGmClCli.Instance.OnRecvGmsvReplyDungeonRoomCount += RecvDungeonRoomCount;
			CGmClCli.Instance.OnRecvGmsvConfirmUseAPPotion += RecvGmsvConfirmUseAPPotion;
			CGmClCli.Instance.OnRecvGmsvStaminaPaymentInformation += RecvGmsvStaminaPaymentInformation;
			CGmClCli.Instance.OnRecvGmsvStaminaNotify += RecvGmsvStaminaNotify;

			CGmClCli.Instance.OnRecvGmsvOverMaxStamina += RecvGmsvOverMaxStamina;
			CGmClCli.Instance.OnRecvGmsvNotEnoughStamina += RecvGmsvNotEnoughStamina;
			
			sendRequestRefreshDungeonList();
        }

		TutorialFactory.CreateAndRun(TutorialFactory.TutorialID.DUNGEON_WINDOW);

        // Created after the first request is sent; it is only used by later clicks and replies.
        this.darken = new DarkenStack(this.waiter);
  
        this.normalTabLabel.Text = DungeonMessageId.GetMessage(DungeonMessageId.MessageID.NormalTab);
        this.eventTabLabel.Text = DungeonMessageId.GetMessage(DungeonMessageId.MessageID.EventTab);
		this.tabChallengeLabel.Text = DungeonMessageId.GetMessage(DungeonMessageId.MessageID.ChallengeTab);
	}

	/// <summary>
	/// Must run after SortDungeonGroups has filled the tab dictionaries. For example, with no event
	/// groups and tabType still at its default TabEvent, the Event button is disabled and tabType
	/// becomes TabNormal.
	/// </summary>
	private void	UpdateTabStatus()
	{
		// Eventの中身がなければ、Eventは押せなくなる
		if (0 < typeEvent.Count)
		{
			this.tabEventButton.isEnabled = true;
		}
		else
		{
			this.tabEventButton.isEnabled = false;
			
			// 今が選択中なら、勝手が通常を選ぶ
			if (TabType.TabEvent == tabType)
			{
				tabType = TabType.TabNormal;
			}
		}
		
		// Challengeの中身がなければ、Challengeは押せなくなる
		if (0 < typeChallenge.Count)
		{
			this.tabChallengeButton.isEnabled = true;
		}
		else
		{
			this.tabChallengeButton.isEnabled = false;
			
			// 今が選択中なら、勝手が通常を選ぶ
			if (TabType.TabChallenge == tabType)
			{
				tabType = TabType.TabNormal;
			}
		}
	}

	/// <summary>
	/// Clears listItems so the SetUIs calls that follow can Add each group id again; Dictionary.Add
	/// would throw on a key left from the previous list.
	/// </summary>
	private void TabSwitch()
    {
		UpdateTabStatus();
		
		this.listItems.Clear ();
		
        switch (tabType)
        {
        case TabType.TabEvent:
        {
			// A disabled tab shows Disable even when it is not selected; only the tab matching
			// tabType gets On.
			this.tabEvent.State	 = (!this.tabEventButton.isEnabled) ? TabState_Disable : TabState_On;
			this.tabNormal.State = TabState_Off;
			this.tabChallenge.State = (!this.tabChallengeButton.isEnabled) ? TabState_Disable : TabState_Off;
		}
        break;
        case TabType.TabNormal:
        {
			this.tabEvent.State	 = (!this.tabEventButton.isEnabled) ? TabState_Disable : TabState_Off;
			tabNormal.State = TabState_On;
			this.tabChallenge.State = (!this.tabChallengeButton.isEnabled) ? TabState_Disable : TabState_Off;
			}
        break;
		case TabType.TabChallenge:
		{
			this.tabEvent.State	 = (!this.tabEventButton.isEnabled) ? TabState_Disable : TabState_Off;
			this.tabNormal.State = TabState_Off;
			this.tabChallenge.State = (!this.tabChallengeButton.isEnabled) ? TabState_Disable : TabState_On;
		}
		break;
        }

    }

    /// <summary>
    /// Mirrors the subscriptions made in Awake, so no server event reaches a destroyed window.
    /// </summary>
    protected override void OnDestroy()
    {
        if (null != CGmClCli.Instance)
        {
            CGmClCli.Instance.OnRecvGmsvToShowDungeonList -= RecvToShowDungeonList;
            CGmClCli.Instance.OnRecvGmsvReplyDungeonRewardItemInfo -= OnRecvGmsvReplyDungeonRewardItemInfo;
            CGmClCli.Instance.OnRecvGmsvReplyDungeonRoomCount -= RecvDungeonRoomCount;
			CGmClCli.Instance.OnRecvGmsvConfirmUseAPPotion -= RecvGmsvConfirmUseAPPotion;
			CGmClCli.Instance.OnRecvGmsvStaminaPaymentInformation -= RecvGmsvStaminaPaymentInformation;
			CGmClCli.Instance.OnRecvGmsvStaminaNotify -= RecvGmsvStaminaNotify;

			CGmClCli.Instance.OnRecvGmsvOverMaxStamina -= RecvGmsvOverMaxStamina;
			CGmClCli.Instance.OnRecvGmsvNotEnoughStamina -= RecvGmsvNotEnoughStamina;
        }
    }

    /// <summary>
    /// Rebuilds groups from scratch out of every dungeon the loader knows. A dungeon whose group id
    /// has no group record is skipped, so each group created here holds at least one dungeon.
    /// </summary>
    private void BuildAllDungeonGroups()
    {
        this.groups.Clear();

        foreach (var sourceData in AreaMapDataLoader.Instance.Dungeons)
        {
            // Group 情報がない場合は、表示しない
            if (!AreaMapDataLoader.Instance.DungeonGroups.ContainsKey(sourceData.Value.GroupId))
            {
                continue;
            }

            // 地下迷宮リストになければ追加
            if (!groups.ContainsKey(sourceData.Value.GroupId))
            {
                // The first dungeon seen for a group creates the group and copies name, type and
                // URLs from the loader's group record.
                groups.Add(sourceData.Value.GroupId, new Group
                {
					groupId = sourceData.Value.GroupId,
                    name = AreaMapDataLoader.Instance.DungeonGroups[sourceData.Value.GroupId].Name,
					type = AreaMapDataLoader.Instance.DungeonGroups[sourceData.Value.GroupId].Type,
					dungeons = new List<Dungeon>(),
					imageUrl = AreaMapDataLoader.Instance.DungeonGroups[sourceData.Value.GroupId].ImageUrl,
					infoUrl = AreaMapDataLoader.Instance.DungeonGroups[sourceData.Value.GroupId].InfoUrl
                });
            }

            // 地下迷宮情報を追加
            Group group = groups[sourceData.Value.GroupId];
            // The local copy shares its dungeons list with the entry stored in groups, so this Add
            // changes the stored group.
            group.dungeons.Add(new Dungeon
            {
                data = sourceData.Value,
                looked = true,
                locked = true,

            });
        }
    }

    /// <summary>
    /// Keeps only groups that have at least one dungeon in the server list. For a group with
    /// dungeons A and B and a server list holding only B, B takes the server's looked value and the
    /// group stays; a group matching nothing is removed.
    /// </summary>
    private void ShowDungeonGroups(t_DungeonListData[] showList)
    {
        List<DungeonGroupId> deleteGroups = new List<DungeonGroupId>();

        foreach (KeyValuePair<DungeonGroupId, Group> pair in groups)
        {
            var dungeonShowed = true;
            foreach (t_DungeonListData gmsvDungeon in showList)
            {
                for (int i = 0; i < pair.Value.dungeons.Count; i++)
                {
                    if (gmsvDungeon.dungeonId == pair.Value.dungeons[i].data.Id)
                    {
						Group group = pair.Value;

						// Writing through the copy still changes the stored list. The replacement
						// keeps data, takes looked from the server and leaves locked at false.
						group.dungeons[i] = new Dungeon
							{
								data = pair.Value.dungeons[i].data,
								looked = gmsvDungeon.looked,
							};

                        // Despite its name, true here means that no dungeon of the group was in
                        // the server list.
                        dungeonShowed = false;
                    }
                }
            }

            // 表示対象となる地下迷宮が一つもない場合は、対象のグループ自体を削除
            if (dungeonShowed)
            {
                deleteGroups.Add(pair.Key);
            }

        }

        // 表示対象になっていない地下迷宮を削除
        foreach (var deleteGroup in deleteGroups)
        {
			// Removal is deferred to this loop because a Dictionary cannot be changed while it is
			// being enumerated above.
			groups.Remove(deleteGroup);
        }
    }


    /// <summary>
    /// Splits the filtered groups by the type in the loader's group record. Groups whose type is
    /// none of EVENT, NORMAL or CHALLENGE appear in no tab.
    /// </summary>
    private void SortDungeonGroups()
    {
        this.typeEvent.Clear();
        this.typeNormal.Clear();
		this.typeChallenge.Clear();

        foreach (var srcData in AreaMapDataLoader.Instance.DungeonGroups)
        {
            // groupsにkeyがなければ飛ばす
            if (!groups.ContainsKey(srcData.Key))
            {
                continue;
            }

            if (srcData.Value.Type == e_DungeonType.EVENT)
            {
                this.typeEvent.Add(srcData.Key, groups[srcData.Key]);
            }


            if (srcData.Value.Type == e_DungeonType.NORMAL)
            {
                this.typeNormal.Add(srcData.Key, groups[srcData.Key]);
            }

			if (srcData.Value.Type == e_DungeonType.CHALLENGE)
			{
				this.typeChallenge.Add(srcData.Key, groups[srcData.Key]);
			}

        }

    }

    // 地下迷宮一覧を表示
    private void RecvToShowDungeonList(GmsvToShowDungeonList param)
    {
        // Removes the darkening that sendRequestRefreshDungeonList added when the request was
        // sent.
        this.common.Waiter.Clear();

        // The order matters: ShowDungeonGroups filters the freshly built groups, SortDungeonGroups
        // reads the filtered result, and TabSwitch needs the tab dictionaries.
        BuildAllDungeonGroups();

        ShowDungeonGroups(param.dungeonListData);

        SortDungeonGroups();

        this.tabEventNewIcon.enabled = false;


        // The badge turns on when any dungeon in any Event group is unseen. The break leaves only
        // the inner loop, which is enough once the badge is on.
        foreach (KeyValuePair<DungeonGroupId, Group> pair in this.typeEvent)
        {
			Group group = pair.Value;

            foreach (Dungeon dungeon in group.dungeons)
            {
                if (!dungeon.looked)
                {
                    this.tabEventNewIcon.enabled = true;
                    break;
                }
            }
        }

        this.tabNormalNewIcon.enabled = false;

        foreach (KeyValuePair<DungeonGroupId, Group> pair in this.typeNormal)
        {
			Group group = pair.Value;

            foreach (Dungeon dungeon in group.dungeons)
            {
                if (!dungeon.looked)
                {
                    this.tabNormalNewIcon.enabled = true;
                    break;
                }
            }
        }

		this.tabChallengeNewIcon.enabled = false;
		
		foreach (var pair in this.typeChallenge)
		{
			foreach (var dungeon in pair.Value.dungeons)
			{
				if (!dungeon.looked)
				{
					this.tabChallengeNewIcon.enabled = true;
					break;
				}
			}
		}

        // どのタブを有効化
        TabSwitch();

        // 現在のページのものだけ選って表示
        UpdateItemsAtCurrentPage();
    }

    // 現在表示しているページで表示されるべきアイテムを表示するだけ
    private void UpdateItemsAtCurrentPage()
    {
        // 作成済みのclone各消す
        foreach (Transform child in this.table.transform)
        {
			// Unity destroys objects at the end of the frame. The old items are still children
			// while the new ones are added, and the table is repositioned afterwards.
			GameObject.Destroy(child.gameObject);
        }

        // Every group of the current tab gets an item; the list is not split into pages.
        List<Group> list = new List<Group>();

        switch (this.tabType)
        {
            case TabType.TabEvent:
                foreach (KeyValuePair<DungeonGroupId, Group> pair in this.typeEvent)
                {
					list.Add(pair.Value);
                }
                break;

            case TabType.TabNormal:
                foreach (KeyValuePair<DungeonGroupId, Group> pair in this.typeNormal)
                {
					list.Add(pair.Value);
                }
                break;

			case TabType.TabChallenge:
			foreach (KeyValuePair<DungeonGroupId, Group> pair in this.typeChallenge)
			{
				list.Add(pair.Value);
			}
			break;
        }

        // 現在のページのアイテム数分作成
        for (int i = 0; i < list.Count; i++)
        {
			// Indexes follow the list, so a group skipped by SetUIs leaves a gap in the item
			// names.
			SetUIs(list[i], i);
        }


		// スクロールリストのpanelをリセット。
		this.scrollList.ResetPosition();
		
		// テーブルリストを再フォーマット
		this.table.repositionNow = true;

        // ルーム数を問い合わせる
        RequestDungeonRoomCount();
    }
    // Description: 町フィールドにいる時、GmsvRequestDungeonRoomCountを送信する
    //
    // Parameter:  なし
    //
    // Return    ： なし 
    public void RequestDungeonRoomCount()
    {
		// 町フィールドにいるなら
		if (this.isActiveLobbyList)
		{
			//GmsvRequestDungeonRoomCountを投げる
			CGmClCli.Instance.sendGmsvRequestDungeonRoomCount(new GmsvRequestDungeonRoomCount());
		}
    }
    // Description: GmsvReplyDungeonRoomCountを受けて地下迷宮ボタンの状態の更新をする
    //
    // Parameter:  <GmsvReplyDungeonRoomCount>param
    //
    // Return    ： なし 
    //  
    // Remarks‏  ：　なし
    private void RecvDungeonRoomCount(GmsvReplyDungeonRoomCount param)
    {
        // Entries for groups that have no item on the current tab are ignored.
        foreach (var item in param.dungeonRoomCount)
        {
			if (this.listItems.ContainsKey(item.dgid))
            {
                this.listItems[item.dgid].SetLobbyCount(item.roomCount);
            }
        }
    }

    // listUIを作る
    private void SetUIs(Group groupOne, int index)
    {
        // Groups without dungeons get no item and no listItems entry.
        if (groupOne.dungeons.Count < 1)
        {
            return;
        }

        GameObject cloneItem = this.itemPrefab.InstantiateAsChildOf(this.table.gameObject);

        if (null == cloneItem)
	        return;

        cloneItem.RemovePanel();
	    
	    // The two-digit index names items in list order; index 3 gives "03_item" and index 12
	    // gives "12_item".
	    cloneItem.name = string.Format("{0:00}_item", index);
		foreach (Dungeon dungeon in groupOne.dungeons)
		{
			if (!dungeon.looked)
			{
				// This changes only the local copy that is passed to Setup and captured by the
				// click handlers below; the Group stored in the dictionaries keeps its value.
				groupOne.newIcon = true;
			}
		}

		DungeonListItem item = cloneItem.GetComponent<DungeonListItem>();

		// アイテムUIのデータセットアップ
		item.Setup(groupOne);
			
		this.listItems.Add(groupOne.groupId, item);

		// The background and the banner both request reward info for this group. The reply handler
		// then opens the next window.
		UIClickListener.Get(cloneItem.FindChildObject("Background")).onClick += go =>
		{
			this.RequestDungeonClearRewarItemInfo(groupOne);
		};
		
		
		UIClickListener.Get(cloneItem.FindChildObject("Banner")).onClick += go =>
		{
			this.RequestDungeonClearRewarItemInfo(groupOne);
		};
		
		this.table.Reposition();
		
    }

	// 地下迷宮報酬アイテム情報を受信
	private void OnRecvGmsvReplyDungeonRewardItemInfo(GmsvReplyDungeonRewardItemInfo param)
	{
		// An unknown group still pops, matching the Push made when the request was sent.
		if (!groups.ContainsKey(param.groupId))
		{
            this.darken.Pop();
            Debug.Log(param.groupId + " is not found DungeonGroups.");
			return;
		}

		// Queries IsTown again instead of the cached flag. Town opens the room list; elsewhere the
		// level list opens.
		if (MainScene.IsTown())
		{
			this.OpenDungeonRoomList(param.groupId, groups[param.groupId], param.rewardInfo);                        
		}
		else
		{
			this.OpenDungeonLevelList(groups[param.groupId], param.rewardInfo);
		}

		this.darken.Pop();
    }

    /// <summary>
    /// Each call pushes the darkening once; OnRecvGmsvReplyDungeonRewardItemInfo pops it once on
    /// each of its paths.
    /// </summary>
    private void RequestDungeonClearRewarItemInfo(Group groupOne)
    {
		this.darken.Push();

        CGmClCli.Instance.sendGmsvRequestDungeonRewardItemInfo(new GmsvRequestDungeonRewardItemInfo
        {
            groupId = groupOne.groupId
        });
    }
    /// <summary>
    /// Public entry by group id, for callers that have no Group value; it behaves like the overload
    /// above.
    /// </summary>
    public void RequestDungeonClearRewarItemInfo(DungeonGroupId id)
    {
        this.darken.Push();

        CGmClCli.Instance.sendGmsvRequestDungeonRewardItemInfo(new GmsvRequestDungeonRewardItemInfo
        {
            groupId = id
        });
   
    }
    //! 地下迷宮レベル選択画面を開く
    private void OpenDungeonLevelList(Group groupOne, DungeonRewardItemInfo[] rewardItemInfo)
    {
        // 地下迷宮入場せず 
        if (null == AreaMapDataLoader.Instance.IsSittingDungeon(groupOne.groupId))
        {
            // A null result from IsSittingDungeon shows a message instead of the level list, and
            // OK requests a fresh dungeon list.
            this.CommonWindowMessage(
                DungeonMessageId.GetMessage(DungeonMessageId.MessageID.NotSittingDungeonTitle),
                DungeonMessageId.GetMessage(DungeonMessageId.MessageID.NotSittingDungeonText),
                this.sendRequestRefreshDungeonList
                );
        }else
        {
            // Created as a sibling of this window, 300 units nearer the camera, and given this
            // list so it can call SelectDungeon.
            GameObject obj = this.dungeonLevelListPrefab.InstantiateAsChildOf(this.gameObject.transform.parent);
            obj.transform.localPosition = this.gameObject.transform.position + new Vector3(0, 0, -300);
            
            this.dungeonLevelList = obj.GetComponent<DungeonLevelList>();
            this.dungeonLevelList.SetData(groupOne, this, rewardItemInfo);
        }
        
    }

    private void OpenDungeonRoomList(DungeonGroupId dgid, Group group, DungeonRewardItemInfo[] rewardItemInfo)
    {
        // 地下迷宮入場せず 
        if (null == AreaMapDataLoader.Instance.IsSittingDungeon(group.groupId))
        {
            // Same null check and refresh-on-OK message as OpenDungeonLevelList, but in town the
            // room list opens instead.
            this.CommonWindowMessage(
                DungeonMessageId.GetMessage(DungeonMessageId.MessageID.NotSittingDungeonTitle),
                DungeonMessageId.GetMessage(DungeonMessageId.MessageID.NotSittingDungeonText),
                this.sendRequestRefreshDungeonList
                );
        }else
        {
            GameObject obj = this.dungeonRoomListPrefab.InstantiateAsChildOf(this.gameObject.transform.parent);
            obj.transform.localPosition = this.gameObject.transform.position + new Vector3(0, 0, -300);
            
            this.dungeonRoomList = obj.GetComponent<DungeonRoomList>();
            this.dungeonRoomList.SetDungeonData(group, this, rewardItemInfo);
        }
    }

	/// <summary>
	/// ダンジョン選択の購読者がいなければtrueを返す
	/// </summary>
	/// <returns></returns>
	public bool StaminaCheck()
	{
		// True when nothing has subscribed to OnSelectDungeon; the result depends only on that.
		if (null == this.OnSelectDungeon)
		{
			return true;
		}
		return false;
	}

    //! ダンジョンを選択した時の処理(ロビー時ダンジョンレベル選択後に呼ばれる)
	public void SelectDungeon(DungeonId id)
    {
		// The destination carries only the dungeon id. Without subscribers the call does nothing.
		t_LobbyDestination dest = new t_LobbyDestination();
		dest.m_dungeonId = id;

		// 購読側に通知する
		if (null != this.OnSelectDungeon)
		{
			this.OnSelectDungeon(dest, this);
		}
    }

    public event System.Action<t_LobbyDestination, DungeonList> OnSelectDungeon;

    //! キャッシュの取得
    private GuildCommonParameterByClient common
    {
        get
        {
            return GuildCommonParameterByClient.Instance;
        }
    }

    //! 地下迷宮一覧データを更新依頼
    public void sendRequestRefreshDungeonList()
    {
        CGmClCli.Instance.sendGmsvRequestToShowDungeonList(new GmsvRequestToShowDungeonList());
        common.Waiter.Darken();
    }

    //! すべてのダンジョン一覧ウインドウを削除する(ロビーログアウトなど)
	static public void CloseWidows()
	{
		// Looks up windows by Unity's default "(Clone)" instance names under the main anchor. The
		// level list is closed before the list, and each is skipped when not found.
		DungeonList dungeonList = MainScene.Instance.Anchor.FindChildAs<DungeonList>("DungeonList(Clone)");
		DungeonLevelList dungeonLevelList = MainScene.Instance.Anchor.FindChildAs<DungeonLevelList>("DungeonLevelList(Clone)");
		
		if (null != dungeonLevelList)
		{
			dungeonLevelList.Close();
		}
		
		if (null != dungeonList)
		{
			dungeonList.Close();
		}
	}
	
	#region コモンウィンドウ

    private void CommonWindowMessage(string titleText, string mainText, System.Action action)
    {
        // The dialog is parented to this window 300 units nearer the camera. Its single OK button
        // closes the dialog background before running action.
        CommonWindow.CreateAsync(new CommonWindow.BasicDialogCreateParam
        {
            parent = this.gameObject,
            offsetZ = -300.0f,

            title = titleText,
            mainText = mainText,
            buttons = new List<CommonWindow.ButtonCreateParam>
            {
                new CommonWindow.ButtonCreateParam
                {
                    text = DungeonMessageId.GetMessage(DungeonMessageId.MessageID.ButtonOk),
					onButtonClicked = w => 
					{
						MirrorzExtensions.CloseDestroyDialogBackground(w);
						
						// OK押下時
						// 地下迷宮一覧データ更新を依頼
						action();
					}
                    
                }
            }
        }).Start(new CoroutineRunner(this));
    }
	#endregion

	// 通信関連
	#region スタミナ通信
	private void RecvGmsvStaminaNotify(GmsvStaminaNotify Param)
	{
		// Ends the wait that RecvGmsvConfirmUseAPPotion starts by setting waitUpdatingStamina.
		if (null != this.apRecovery)
		{
			this.apRecovery.waitUpdatingStamina = false;
		}
	}

	private void RecvGmsvStaminaPaymentInformation(GmsvStaminaPaymentInformation param)
	{
		// Pops the main scene darkening whichever branch follows, including the warp branch.
		MainScene.Instance.Darken.Pop();
		
		if (this.waitToResultEntryToDungeon)
		{
			this.waitToResultEntryToDungeon = false;
			RecvGmsvWarp(new GmsvWarp());
		}
		else
		{
			// A new recovery object is created for each payment prompt, replacing the previous
			// one.
			this.apRecovery = new UIAPRecovery();
			apRecovery.ConfirmPayVP(param);
		}
	}
	
	private void RecvGmsvConfirmUseAPPotion(GmsvConfirmUseAPPotion param)
	{
		MainScene.Instance.Darken.Pop();
		this.apRecovery = new UIAPRecovery();
		// Marked as waiting before the confirmation dialog opens; RecvGmsvStaminaNotify clears the
		// flag.
		this.apRecovery.waitUpdatingStamina = true;
		this.apRecovery.ConfirmUseAPPotion(param);
	}
	
	public void RecvGmsvWarp(GmsvWarp a)
	{
        // The argument is not used; this only runs the darkening fade as a coroutine on this
        // window.
        this.darken.FadeAsync().Start(new CoroutineRunner(this));
	}

	/// <summary>
	/// Only pops the darkening; no message is shown for this reply.
	/// </summary>
	private void RecvGmsvOverMaxStamina(GmsvOverMaxStamina param)
	{
		MainScene.Instance.Darken.Pop();
	}

	private void RecvGmsvNotEnoughStamina(GmsvNotEnoughStamina param)
	{
		MainScene.Instance.Darken.Pop();
	}

	#endregion

}
