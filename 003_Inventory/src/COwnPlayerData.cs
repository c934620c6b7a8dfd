/*
 * Holds the client-side state of the own player character as a single instance and pushes each
 * change out through events. Server notifications arrive through the OnRecv methods, which assign
 * class, experience, level, name, money, stamina, passive skills, equip cost and flags. Most of
 * these go through setters that raise their event only when the value really differs. Status
 * figures are not stored: each read of TotalStatus or TotalBuffer builds a fresh seed from level,
 * class, passive skills and equipment and hands it to PlayerStatusCalculator. Item holders and the
 * chat manager are looked up on first access and cached.
 */
using UnityEngine;
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using SolteRex;

public sealed class COwnPlayerData
{
	/// <summary> 使用できるスロットの数  </summary>
	const int CountOfSkillSlot = 7;
	
    /// <summary>
    /// Format string for the debug log written in OnRecvGmsvAddExp; {0} receives the gained amount.
    /// </summary>
    private static readonly string m_AddExpLogMessage = "add exp:{0}";

    /// <summary>
    /// Each event starts with an empty handler, so the code raising it can invoke it directly
    /// without a null check, even before anyone subscribes.
    /// </summary>
    public event Action<e_Class> OnChangedClass = x => { };
    /// <summary> 現在の経験値が変更されたことを通知する</summary>
    public event Action<uint> OnChangedNowExp = x => { };
    /// <summary> 次の経験値が変更されたことを通知する</summary>
    public event Action<uint> OnChangedNextExp = x => { };
    /// <summary> 現在のレベルが変更されたことを通知する</summary>
    public event Action<uint> OnChangedLv = x => { };
    /// <summary> プレイヤー名が変更されたことを通知する </summary>
    public event Action<string> OnChangedName = x => { };
    /// <summary> プレイヤーの金額が変更されたことを通知する </summary>
    public event Action<uint> OnChangedMoney = x => { };
    /// <summary> 現在のスタミナが変更されたことを通知する </summary>
    public event Action<uint> OnChangedStamina = x => { };
    /// <summary> 最大のスタミナ値が変更されたことを通知する </summary>
    public event Action<uint> OnChangedStaminaMax = x => { };
    /// <summary> パッシブスキルに変更があったことを通知する </summary>
    public event Action<List<LearnedSkillInstance>> OnChangedPassiveSkill = x => { };
    /// <summary> 装備しているアイテムに変化があったことを通知する</summary>
    public event Action OnChangedEquippingData = () => { };
    /// <summary> サブ装備に変更があったことを通知する </summary>
    public event Action OnChangedSubEquipments = () => { };
    /// <summary> 装備コストの使用量に変更があったことを通知する</summary>
    public event Action<ushort,ushort> OnChangedEquipCost = (total,	capacity) => { };

	/// <summary>
	/// Null until the first EquippingItemData read, then kept for later reads.
	/// </summary>
	private EquippingItemData equippingItems;
    
    /// <summary>
    /// Null until the first HavingItems read, then kept for later reads.
    /// </summary>
    private HavingItemData havingItems;
	
	private CMagicEffectBuffer masteryEffectBuffer;
    
    /// <summary> プレイヤーが取得しているスキル </summary>
    private List<LearnedSkillInstance> passiveSkills;
	
	public int ActiveSlotPage = 0;
    
    /// <summary>
    /// Recomputed on every read from a new StatusSeed; nothing is cached between reads.
    /// </summary>
    public PlayerStatus TotalStatus { get { return PlayerStatusCalculator.TotalStatus(StatusSeed); } }

    public PlayerStatusSeed StatusSeed
    {
        get
        {
            // A new seed is built per call, so it reflects level, class, skills and equipment as
            // they stand at the moment of reading.
            PlayerStatusSeed result = new PlayerStatusSeed();
            result.Level = this.Lv;
            result.PlayerClass = this.PlayerClass;
            result.LearnedSkills = this.passiveSkills;
            // Reading EquippingItemData here may create the global holder object if it does not
            // exist yet.
            result.EquippingItems = this.EquippingItemData.EquippingItems;
            // Null when CharManager has no own player, in which case the seed carries no
            // sub-equipment holder.
            result.SubEquipmentHolder = this.SubEquipmentHolder;
            return result;
        }
    }

    public EquippingItemData EquippingItemData
    {
        get
        {
            if (this.equippingItems == null)
            {
                // Looks up the global object named EquippedItemData or creates it; the result is
                // stored so later reads skip the lookup.
                this.equippingItems = UnityExtensions.FindOrCreateGlobalGameObject<EquippingItemData>(
                        this.equippingItems, "EquippedItemData");
            }
            return this.equippingItems;
        }
    }

    public HavingItemData HavingItems
    {
        get
        {
            if (this.havingItems == null)
            {
                this.havingItems = UnityExtensions.FindOrCreateGlobalGameObject<HavingItemData>(
                        this.havingItems, "HavingItemData");
            }
            return this.havingItems;
        }
    }

    private SubEquipmentHolder SubEquipmentHolder
    {
        get
        {
            // Not cached: CharManager is asked on every read, so this follows whichever own player
            // exists at that moment.
            COwnPlayer ownPlayer = CharManager.Instance.OwnPlayer;
            if (ownPlayer == null)
            {
                return null;
            }
            return ownPlayer.SubEquipments;
        }
    }
    
    /// <summary>
    /// Uses the same seed as TotalStatus together with the item to try on, so the preview starts
    /// from the current level, class, skills and equipment; the out values come back from
    /// PlayerStatusCalculator.
    /// </summary>
    public PlayerStatus CalcTryEquipedTotalStatus(out ItemInstance rightWeapon, out ItemInstance leftWeapon, out bool useRightAttack,ItemInstance tryEquip)
    {
        return PlayerStatusCalculator.CalcTryEquipedTotalStatus(StatusSeed, out rightWeapon, out leftWeapon, out useRightAttack, tryEquip);
    }
	
    public CMagicEffectBuffer TotalBuffer { get { return PlayerStatusCalculator.TotalBuffer(StatusSeed); } }
    
    /// <summary> 所持しているアイテム数 </summary>
    private Dictionary<TicketName,ValueWrapper<int>> _contableItems = new Dictionary<TicketName,ValueWrapper<int>>();
    /// <summary>
    /// Returns the live dictionary itself, so callers can add or change counts directly.
    /// </summary>
    public Dictionary<TicketName,ValueWrapper<int>> CountableItems { get { return this._contableItems; } }
    
    /// <summary>
    /// チャットメッセージマネージャ
    /// </summary>
    private Chat.ChatMessageManager chatMessageMgr;
    public Chat.ChatMessageManager ChatMessageManager
    {
        get
        {
            // The ChatSystem child under MainScene's anchor is looked up once; later reads reuse
            // the same manager.
            if (null == this.chatMessageMgr)
            {
                var obj = MainScene.Instance.Anchor.FindChildObject("ChatSystem");
                this.chatMessageMgr = obj.GetComponent<Chat.ChatSystem>().MessageManager;
            }
            return this.chatMessageMgr;
        }
    }
    
    /// <summary> 自キャラのインスタンス </summary>
    public static COwnPlayerData Instance { get; private set; }

    /// <summary>
    /// Each call builds a new object whose constructor replaces Instance; handlers attached to an
    /// earlier instance stay on that earlier object.
    /// </summary>
    public static void CreateInstance(CharacterUID uid, InvitationCode code) { new COwnPlayerData(uid, code); }
    private COwnPlayerData(CharacterUID uid, InvitationCode code) 
    {
        // Because the name starts as an empty string, a first Name of empty raises no
        // OnChangedName.
        _Name = string.Empty;
        Instance = this;
        this.Uid = uid;
        this.InvitationCode = code;
        // Empty until the first skill list arrives, so a StatusSeed read before then carries no
        // learned skills.
        this.passiveSkills = new List<LearnedSkillInstance>();
    }
    
    public CharacterUID Uid { get; private set; }
    /// <summary>
    /// Null until the first flag notification builds it.
    /// </summary>
    public PlayerFlagMemorizer PlayerFlagMemorizer { get; private set; }
    
    public InvitationCode InvitationCode { get; private set; }

    private e_Class _Class;
    public e_Class PlayerClass
    {
        get { return this._Class; }
        private set
        {
            // Writes equal to the current value are ignored, so handlers see only real changes;
            // the other value setters in this class follow the same pattern.
            if (this._Class != value)
            {
                this._Class = value;
                this.OnChangedClass(value);
            }
        }
    }

    private uint _NowExp;
    public uint NowExp
    {
        get { return this._NowExp; }
        private set
        {
            if (this._NowExp != value)
            {
                this._NowExp = value;
                this.OnChangedNowExp(value);
            }
        }
    }

    private uint _NextExp;
    public uint NextExp
    {
        get { return this._NextExp; }
        private set
        {
            if (this._NextExp != value)
            {
                this._NextExp = value;
                this.OnChangedNextExp(value);
            }
        }
    }

    private uint _Lv;
    public uint Lv
    {
        get { return this._Lv; }
        private set
        {
            if (this._Lv != value)
            {
                this._Lv = value;
                this.OnChangedLv(value);
            }
        }
    }
    
    /// <summary>
    /// PvPの解禁レベルに到達しているかどうか
    /// </summary>
    public bool PermitPvP
    {
        get
        {
            // Reaching the configured level counts as permitted: with a permit level of 10, level
            // 10 returns true and level 9 false.
            return CommonParameterLoader.Instance.getUintData(e_CommonParameter_Int.PVP_PERMIT_LEVEL) <= Lv;
        }
    }

    private string _Name;
    public string Name
    {
        get { return this._Name; }
        private set
        {
            if (this._Name != value)
            {
                this._Name = value;
                this.OnChangedName(value);
            }
        }
    }

    private uint _Money;
    public uint Money
    {
        get { return this._Money; }
        private set
        {
            if (this._Money != value)
            {
                this._Money = value;
                this.OnChangedMoney(value);
            }
        }
    }

    private uint _Stamina;
    public uint Stamina
    {
        get { return this._Stamina; }
        // Unlike the other values, stamina and its maximum have public setters and can be written
        // from outside.
        set
        {
            if (this._Stamina != value)
            {
                this._Stamina = value;
                this.OnChangedStamina(value);
            }
        }
    }

    private uint _StaminaMax;
    public uint StaminaMax
    {
        get { return this._StaminaMax; }
        set
        {
            if (this._StaminaMax != value)
            {
                this._StaminaMax = value;
                this.OnChangedStaminaMax(value);
            }
        }
    }

    public void ChangeEquippingData() { this.OnChangedEquippingData(); }
    public void ChangeSubEquipments() { this.OnChangedSubEquipments(); }

    /// <summary>
    /// Written only by OnRecvGmsvEquipCostNotify, together with the capacity.
    /// </summary>
    public ushort EquipTotalCost { get; private set; }

    public ushort EquipCostCapacity { get; private set; }

    /// <summary>
    /// Level and name are not part of this message; they arrive through OnRecvUpdateBasicStatus.
    /// </summary>
    public void OnRecvUpdatePlayerStatus(GmsvPlayerStatusChanged param)
    {
        this.PlayerClass = param.m_class;
        this.NowExp = param.m_nowExp;
        this.Money = param.m_money;
    }
    
    public void OnRecvUpdateBasicStatus(GmsvBasicCharStatusChanged param)
    {
        this.Lv = param.m_level.Value;
        this.Name = param.m_name;
        // The next-level threshold is not sent by the server; it is looked up in the experience
        // table for the new level.
        this.NextExp = ExpTableLoader.Instance.Find(param.m_level.Value);
    }

    public void OnRecvLvUp(GmsvLvUp param)
    {
        // Lv is set before NowExp and NextExp, so OnChangedLv handlers still read the old
        // experience values.
        this.Lv = param.m_lv.Value;
        this.NowExp = param.m_nowExp;
        this.NextExp = ExpTableLoader.Instance.Find(param.m_lv.Value);
    }


    public void OnRecvGmsvUseableSkillList(IEnumerable<LearnedSkillInstance> skills)
    {
        // Only passive skills are kept, and the event fires with the new list even when its
        // content is unchanged.
        this.passiveSkills = skills.Where(x => x.Type == e_SkillType.Passive).ToList();
        this.OnChangedPassiveSkill(this.passiveSkills);
    }

    public void OnRecvGmsvAddExp(GmsvAddExp param)
    {
		Debug.Log (string.Format(m_AddExpLogMessage, param.m_exp));
        // At or past the level cap the gain is discarded and experience is held at 0: with a cap
        // of 50, a player at level 50 ends at 0. Below the cap it accumulates, so 120 plus a gain
        // of 30 gives 150.
        uint permitLevel = CommonParameterLoader.Instance.getUintData(e_CommonParameter_Int.LEVEL_CAP);
        if (permitLevel <= this.Lv)
        {
            this.NowExp = 0;
        }
        else
        {
            this.NowExp += param.m_exp;
        }
		
    }

    public void OnRecvGmsvEquipCostNotify(GmsvEquipCostNotify param)
    {
        // No change check here: both values are written and OnChangedEquipCost fires on every
        // notification.
        this.EquipTotalCost = param.m_equipTotalCost;
        this.EquipCostCapacity = param.m_equipCostCapacity;
        this.OnChangedEquipCost(this.EquipTotalCost, this.EquipCostCapacity);
    }

    public void OnRecvGmsvPlayerFlagNotify(GmsvPlayerFlagNotify param)
    {
        // Replaces any previous flag holder with a new one built from the message.
        this.PlayerFlagMemorizer = new PlayerFlagMemorizer(param);
    }

    public void OnRecvGmsvStaminaNotify(GmsvStaminaNotify param)
    {
        // The maximum first, so handlers of the stamina change compare against the new one.
        this.StaminaMax = param.m_staminaCapacity;
        this.Stamina = param.m_stamina;
    }
    
    public void OnRecvGmsvResponseChangingToHigherClass(GmsvResponseChangingToHigherClass param)
    {
        // Both class-change responses only assign the resulting class; OnChangedClass fires only
        // if it differs from the current one.
        this.PlayerClass = param.afterClass;
    }
    
    public void OnRecvGmsvResponseChangingSameClass(GmsvResponseChangingSameClass param)
    {
        this.PlayerClass = param.afterClass;
    }
}
