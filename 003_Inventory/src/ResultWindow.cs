/*
 * Builds the mission result screen. Awake starts loading the dropped treasure box cache, wires the
 * close and go-to-town buttons, closes the main menu and releases the virtual stick.
 * recvResultInfo then fills the clear time, points, top damage dealer and top killer, reward rows
 * and rank. It adds a treasure box panel when boxes were dropped. Reward rows and that panel are
 * all children of the UITable under m_ScrollListItem. The chat window is moved in front while
 * results show and restored on close. Once close or go-to-town is confirmed, further button clicks
 * are ignored.
 */
using Aiming.IteratorTasks;
using SolteRex;
using System;
using System.Collections.Generic;
using UnityEngine;

public class ResultWindow : MonoBehaviour {

    [SerializeField]
    private UISysFontLabel m_GotGuildPointText;

    [SerializeField]
    private UISysFontLabel m_ClearTimeText;

	[SerializeField]
    private GameObject m_MostDamageAttacker;

	[SerializeField]
    private GameObject m_MostKiller;

	[SerializeField]
    private UILabelButton m_ResultCloseButton;

	[SerializeField]
    private UILabelButton m_ResultGoToTownButton;

	[SerializeField]
    private RankRendererInResultWindow m_RankRenderer;

    [SerializeField]
    private GameObject m_ScrollListItem;

    [SerializeField]
    private GameObject m_GotTreasureBoxesPrefab;

    [SerializeField]
    private GameObject m_RewardPrefab;

	/// <summary>
	/// The three parts of the icon id given to the money row in AddRewardMoney.
	/// </summary>
	private const uint MULID_UPPER_MONEY	= 100; //@@ MULID: CIconIdMgr.h 先頭
	private const uint MULID_MIDDLE_MONEY	= 90;
	private const uint MULID_LOWER_MONEY	= 70;

	/// <summary>
	/// Raised with this window after the player confirms going to town. The empty default means it
	/// can be invoked with no subscriber.
	/// </summary>
	public event System.Action<ResultWindow> OnGoToTown = x => {};
	
	
	/// <summary>
	/// Set when close is clicked or go-to-town is confirmed. Both click handlers return at once
	/// after that.
	/// </summary>
	private bool m_buttonClicked;
	private GameObject m_ScrollTableItem;
	
    /// <summary>
    /// Looks up the first UITable under m_ScrollListItem on first use and caches it. Every reward
    /// row and the box panel are added under it.
    /// </summary>
    GameObject ScrollTableItem
    {
        get
        {
            if (m_ScrollTableItem == null)
            {
                m_ScrollTableItem = m_ScrollListItem.GetComponentInChildren<UITable>().gameObject;
            }
            return m_ScrollTableItem;
        }
    }

    private GameObject m_ChatObject;
    private Vector3 m_ChatOriginalPosition;
    /// <summary>
    /// Searches the parent's children for a ChatSystem and records its local position at first
    /// discovery so SetChatShown can put it back. If none is found it returns null and searches
    /// again on the next access.
    /// </summary>
    GameObject ChatObject
    {
        get
        {
            if (m_ChatObject == null)
            {
                var chat = transform.parent.GetComponentInChildren<Chat.ChatSystem>();
                if (chat != null)
                {
                    m_ChatObject = chat.gameObject;
                    m_ChatOriginalPosition = m_ChatObject.transform.localPosition;
                }
            }
            return m_ChatObject;
        }
    }
    
	void Awake() {
        DroppedTreasureBoxCache.Load().RunInGlobalContext();
		UIClickListener.Get(m_ResultCloseButton.gameObject).onClick  += OnClick_ResultCloseButton;
		// Go-to-town is only wired when the tutorial-finished flag is set and the map is not a
		// dungeon. Otherwise the button is disabled and never gets a handler.
		if( TutorialFactory.IsPlayerFlag( PlayerFlag.TUTORIAL_FINISH )
         && false == MainScene.IsDungeonMap() ) {
			UIClickListener.Get(m_ResultGoToTownButton.gameObject).onClick  += OnClick_ResultGoToTownButton;
		} else {
			m_ResultGoToTownButton.isEnabled = false;
		}
        
        MainScene.Instance.MainMenu.RequestClose();
        if (MainScene.Instance != null && MainScene.Instance.VirtualStick != null)
        {
            MainScene.Instance.VirtualStick.ForceRelease();
        }
    }
    
    public void recvResultInfo(DroppedTreasureBoxCache cache, GmsvResultInfo param) {
        ShowResultInfo(param);
        //ドロップアイテム　宝箱
        var  dropTreasureBoxesInformation = cache.droppedTreasureBoxes;
        // The box panel is added only when at least one box was dropped. It is added after
        // ShowResultInfo has created the reward rows.
        if (dropTreasureBoxesInformation.GetTreasureBoxes().Count > 0)
        {
            var obj = NGUITools.AddChild(ScrollTableItem, m_GotTreasureBoxesPrefab);
            var c = obj.GetComponent<TreasureBoxRenderInResultWindow>();
            c.SetTreasureBoxInfo(dropTreasureBoxesInformation);
        }
    }
	
    public void ShowResultInfo(GmsvResultInfo param)
    {
        // ダメージ王、キラー
        t_ResultPlayerInfo damageKing = param.m_maxDamagePlayer;
        t_ResultPlayerInfo killingKing = param.m_maxKillPlayer;
        TimeSpan time = TimeSpan.FromMilliseconds(param.m_clearTime.Value);
        // The text has two minute digits, so times of 100 minutes or more are capped. For example,
        // 6,500,000 ms (about 108 minutes) shows as "99:59.999", while 125,000 ms shows as
        // "02:05.000".
        if (time.TotalMinutes >= 100) time = new TimeSpan(days: 0, hours: 1, minutes: 39, seconds: 59, milliseconds: 999); //時分秒ミリ表記なので最大はこの時間
        int clearMinute = Math.Min(99, (int)time.TotalMinutes);
        string clearTimeText = string.Format("{0:00}:{1:00}.{2:D3}", clearMinute, time.Seconds, time.Milliseconds);
        m_ClearTimeText.Text = clearTimeText;
        m_GotGuildPointText.Text = string.Format("+{0}",param.m_clearPoint.Value);

        var mostDamageAttacker_Name = m_MostDamageAttacker.FindChildAs<UISysFontLabel>("Name");
        // A missing Name label ends the method here, so levels, rewards, class icons, rank, the
        // chat move and sounds are all skipped.
        if(mostDamageAttacker_Name == null)
        {
            Debug.LogError("Not found 'MostDamageAttacker/Name'.");
            return;
        }
        var mostKiller_Name = m_MostKiller.FindChildAs<UISysFontLabel>("Name");
        if(mostKiller_Name == null)
        {
            Debug.LogError("Not found 'MostKiller/Name'.");
            return;
        }

        // On the tutorial mission the names are written at once, with no guild or friend lookup
        // and no colour change.
        if (MainScene.Instance.CurrentMap.Id == TutorialConfig.MissionTutorial1)
        {
            mostDamageAttacker_Name.Text = damageKing.m_name;
            mostKiller_Name.Text = killingKing.m_name;
        }
        else
        {
            // Otherwise each name is written only inside its callback. That happens after the
            // guild cache loads and the relation fetch for that player completes.
            GuildCache.Load().OnComplete((guild) =>
            {
                // 相手との関係チェック
                var isSameGuildWithDamageKing =
                    damageKing.m_guildId != new GuildID(0ul) &&
                    damageKing.m_cuid != COwnPlayerData.Instance.Uid &&
                    damageKing.m_guildId == guild.Result.guildData.guildInfo.guildID;
                var isSameGuildWithKillingKing =
                    killingKing.m_guildId != new GuildID(0ul) &&
                    killingKing.m_cuid != COwnPlayerData.Instance.Uid &&
                    killingKing.m_guildId == guild.Result.guildData.guildInfo.guildID;
                var friendColor = CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.CharacterNameColor_Friend);
                var guildColor = CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.CharacterNameColor_GuildMember);
                MyPageData.Instance.FetchRelationsAsync(damageKing.m_cuid).OnComplete(dKing => //関係を取得
                {
                    mostDamageAttacker_Name.Text = damageKing.m_name;
                    // The guild colour wins over the friend colour. With neither, the label keeps
                    // its current colour.
                    if (isSameGuildWithDamageKing)
                    {
                        mostDamageAttacker_Name.color = guildColor;
                    }
                    else if (dKing.Result.GetOr(damageKing.m_cuid, Relation.notFriend) == Relation.friendship) //フレンドは薄緑
                    {
                        mostDamageAttacker_Name.color = friendColor;
                    }
                }).RunInGlobalContext();
                MyPageData.Instance.FetchRelationsAsync(killingKing.m_cuid).OnComplete(kKing => //関係を取得
                {
                    mostKiller_Name.Text = killingKing.m_name;
                    if (isSameGuildWithKillingKing)
                    {
                        mostKiller_Name.color = guildColor;
                    }
                    else if (kKing.Result.GetOr(killingKing.m_cuid, Relation.notFriend) == Relation.friendship) //フレンドは薄緑
                    {
                        mostKiller_Name.color = friendColor;
                    }
                }).RunInGlobalContext();
            }).RunInGlobalContext();
        }

        var mostDamageAttacker_Level = m_MostDamageAttacker.FindChildAs<UISysFontLabel>("Level");
        var mostKiller_Level = m_MostKiller.FindChildAs<UISysFontLabel>("Level");

        mostDamageAttacker_Level.Text = damageKing.m_lv.ToString();
        mostKiller_Level.Text = killingKing.m_lv.ToString();


        // Rows are added as the money row first, then one row per commodity in param.m_rewards
        // order.
        AddRewardMoney(param.m_rewardMoney);
        foreach (var reward in param.m_rewards)
        {
            AddReward(reward);
        }

        var MostDamageAttacker_ClassIcon = m_MostDamageAttacker.FindChildAs<ClassIcon>("ClassIcon");
        var MostKiller_ClassIcon = m_MostKiller.FindChildAs<ClassIcon>("ClassIcon");
        // The class icon is set only when an icon id exists for the class. Otherwise the failure
        // is logged and the icon is left unchanged.
        var result = IconIdData.FindClassIconId(damageKing.m_class);
        if (result == MulId.Invalid)
        {
            Debug.LogError("failed CIconIdMgr.tryFindByClass :ClassType=" + damageKing.m_class.ToDisplayName());
        }
        else
        {
            MostDamageAttacker_ClassIcon.ClassType = damageKing.m_class;
        }
        result = IconIdData.FindClassIconId(killingKing.m_class);
        if (result == MulId.Invalid)
        {
            Debug.LogError("failed CIconIdMgr.tryFindByClass :ClassType=" + killingKing.m_class.ToDisplayName());
        }
        else
        {
            MostKiller_ClassIcon.ClassType = killingKing.m_class;
        }

        var mostDamageAttacker_Num = m_MostDamageAttacker.FindChildAs<UISysFontLabel>("Num");
        var mostKiller_Num = m_MostKiller.FindChildAs<UISysFontLabel>("Num");
        mostDamageAttacker_Num.Text = param.m_maxDamage.ToString();
        mostKiller_Num.Text = param.m_maxKill.ToString();
        {
            // Rank, the chat move and the two result sounds run only after every earlier step has
            // gone through.
            m_RankRenderer.SetRank((uint)param.m_clearRank);
            SetChatShown(true);

            SoundEffect.Play2dSound(PlaySeType.ShowResultWindow);
            SoundEffect.Play2dSound(PlaySeType.ShowResultWindow_add);
        }
    }

	/// <summary>
	/// Restores the chat position, tells the server the window closed and destroys this window.
	/// </summary>
	void OnClick_ResultCloseButton(GameObject go) {
        if(m_buttonClicked) return;   // 二度押し阻止
        SetChatShown(false);
        m_buttonClicked = true;

        // 閉じたで
        CGmClCli.Instance.sendGmsvClosedResultWindow(new GmsvClosedResultWindow() );
        UnityEngine.Object.Destroy(gameObject);
	}

	void OnClick_ResultGoToTownButton(GameObject go) {
        if(m_buttonClicked) return;   // 二度押し阻止

        // The button's collider stays off while the confirm dialog is open, so the dialog cannot
        // be opened twice. Cancel turns it back on.
        go.GetComponent<Collider>().enabled = false;

        var sysmMessageDataSheet = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYSM);
		// The dialog runs as a coroutine on this component.
		CommonWindow.CreateAsync(new CommonWindow.BasicDialogCreateParam {
			parent = MainScene.Instance.Anchor.gameObject,
			offsetZ = -300,
			title = sysmMessageDataSheet.GetString(new MessageDataId(1, 1, 0)),
			mainText = sysmMessageDataSheet.GetString(new MessageDataId(50, 0, 13)),
			buttons = new List<CommonWindow.ButtonCreateParam> {
				new CommonWindow.ButtonCreateParam{ // 町に帰る
					text = sysmMessageDataSheet.GetString(new MessageDataId(1, 0, 0)),
					onButtonClicked = w => {
						w.CloseDestroyDialogBackground();
                        SetChatShown(false);
                        m_buttonClicked = true;
                        OnGoToTown(this);
					}
				},
				new CommonWindow.ButtonCreateParam{ // キャンセル
					text = sysmMessageDataSheet.GetString(new MessageDataId(1, 0, 1)),
					onButtonClicked = w => {
						w.CloseDestroyDialogBackground();
                        go.GetComponent<Collider>().enabled = true;
                    }
                },
            }
        }).Start(new CoroutineRunner(this));
	}
    
    /// <summary>
    /// Nothing is added for zero money. The row uses the money icon, Common text colour and no
    /// rarity, and "0,#" groups digits, so 12345 shows as "12,345".
    /// </summary>
    void AddRewardMoney(uint money)
    {
        if (money > 0)
        {
            var item = AddRewardItem();
            var icon = item.GetComponentInChildren<ItemIcon>();
            icon.IconId = new MulId(MULID_UPPER_MONEY, MULID_MIDDLE_MONEY, MULID_LOWER_MONEY);
            icon.DisplayRarityIcon = false;
            icon.Rarity = null;
            icon.Attribute = null;

            var text = item.GetComponentInChildren<UISysFontLabel>();
            text.color = ItemRarityUtility.itemGradeColor(new e_ItemGrade?(e_ItemGrade.Common));
            text.Text = money.ToString("0,#");
        }
    }

    /// <summary>
    /// Only CC_ITEM equipment gets a rarity and a grade colour. Other items and non-item
    /// commodities keep Common and show no rarity icon.
    /// </summary>
    void AddReward(t_Commodity reward)
    {
        e_ItemGrade itemGrade = e_ItemGrade.Common;
        var item = AddRewardItem();
        var icon = item.GetComponentInChildren<ItemIcon>();
        icon.SetByCommodity(reward);
        if(reward.category == e_CommodityCategory.Equip)
        {
            // The ItemSrc is looked up from the commodity id and stored as the icon's Attribute
            // whether or not it is equipment.
            ItemSrc attribute = ItemSrcDataLoader.Instance.Find(new ItemSrcId(reward.commodityId));
            if (!attribute.IsEquipmentItem)
            {
                icon.DisplayRarityIcon = false;
                icon.Rarity = null;
            }
            else {
                // The grade worked out here also sets the name colour below. Every other path
                // keeps Common.
                itemGrade = ItemRarityUtility.calcItemGrade(attribute);
                icon.Rarity = new e_ItemGrade?(itemGrade);
            }
            icon.Attribute = attribute;
        }
        else
        {
            icon.DisplayRarityIcon = false;
            icon.Rarity = null;
        }

        var text = item.GetComponentInChildren<UISysFontLabel>();
        text.Text = CommodityName.GetName(reward);
        text.color = ItemRarityUtility.itemGradeColor(new e_ItemGrade?(itemGrade));
    }

    /// <summary>
    /// Creates one row from m_RewardPrefab under the scroll table. It calls RemovePanel on the row
    /// and on the first child holding a UIPanel.
    /// </summary>
    GameObject AddRewardItem()
    {
        var item = NGUITools.AddChild(ScrollTableItem, m_RewardPrefab);
        item.RemovePanel();
        item.GetComponentInChildren<UIPanel>().gameObject.RemovePanel();
        return item;
    }

    /// <summary>
    /// Does nothing when no chat exists. When showing, the chat keeps its original x and y but sits
    /// 10 below this window's z; with the window at z -50, the chat goes to z -60.
    /// </summary>
    private void SetChatShown(bool isShow)
    {
        if (ChatObject != null)
        {
            if (isShow)
            {
                var param = m_ChatOriginalPosition;
                param.z = gameObject.transform.localPosition.z - 10;
                ChatObject.transform.localPosition = param;
            }
            else
            {
                ChatObject.transform.localPosition = m_ChatOriginalPosition;
            }
        }
    }
}
