/*
 * Wraps one raw item source record in typed properties and adds classification helpers. The
 * constructor copies each field, casts the numeric codes to their enums and wraps the icon and
 * model ids in MulId. It builds the attribute defense list and one MagicEffectId per bonus entry,
 * and maps evolution levels to requirement groups. The category tests compare against ordered enum
 * ranges, so they depend on how the categories are ordered. BoxType combines those tests to pick a
 * bag box, and Name is looked up from message data on each read.
 */
using SolteRex;
using System;
using System.Collections.Generic;
using System.Linq;

public sealed class ItemSrc
{
    public ItemSrc(t_ItemSrcData data)
    {
        this.Id = data.m_id;
        this.IconId = new MulId(data.m_iconId);
        MaxStackCount = data.m_maxStackCount;

        this.SellPrice = data.m_sell;

        Category = (e_ItemCategory)data.m_category;
        WeaponType = (e_WeaponType)data.m_weaponType;
        MasteryType = (e_MasteryType)data.m_mastery;

        this.ModelId = new MulId(data.m_modelId);
        this.Color = data.m_color;
        AttackId = data.m_attackid;
        AttackSetTypeId = data.m_attackSetTypeId;
        AtkMax = data.m_atkMax;
        AtkMin = data.m_atkMin;
        CriticalRate = data.m_critical;
        AttributeAtkKind = (e_AttributeKind)data.m_attrAtkType;
        AttributeAtkMax = data.m_attrAtkMax;
        AttributeAtkMin = data.m_attrAtkMin;
        Def = data.m_def;
        // Copied into a new list. GetAttributeDef reads it with an offset of one.
        this.AllAttributeDef = data.m_attrDef.ToList();
        BlockRate = data.m_blockRate;
        BlockDamageReduce = data.m_blockDamageReduce;
        Weight = data.m_weight;
        this.Cost = data.m_cost;
        ConstraintLv = data.m_constraintLv;
        // Counted once here; the loop below adds one MagicEffectId per bonus, so the two always
        // match.
        this.UniqueBonusCount = data.m_aBonus.Count();
        this.MagicEffectId = new List<MagicEffectId>();
        for (var i = 0; i < data.m_aBonus.Count(); ++i)
        {
            // Each bonus entry's Upper, Middle and Lower parts, in that order, make one effect id.
            this.MagicEffectId.Add(new MagicEffectId(data.m_aBonus[i].Upper, data.m_aBonus[i].Middle, data.m_aBonus[i].Lower));
        }

        GlobalCategory = data.m_globalCategory;

        // Keyed by level, so ToDictionary throws if two stages share a level.
        this.EvoStages = data.m_evoStages.ToDictionary(c => c.level, c => c.requirementId);
    }

    /// <summary>
    /// Its initial empty dictionary is always replaced in the constructor.
    /// </summary>
    public Dictionary<EvoLevel, EvoRequirementGroupId> EvoStages = new Dictionary<EvoLevel, EvoRequirementGroupId>();


    public ItemSrcId Id { get; private set; }
    public MulId IconId { get; private set; }
    public int MaxStackCount { get; private set; }
    public UInt32 SellPrice { get; private set; }

    public e_ItemCategory Category { get; private set; }
    public e_WeaponType WeaponType { get; private set; }
    /// <summary>
    /// Gives the dual-wield form of a one-handed type, for example Sword to BladeX. Every other
    /// type, two-handed ones included, gives None.
    /// </summary>
    public e_WeaponType DualWeaponType
    {
        get
        {
            switch( WeaponType )
            {
                case e_WeaponType.Dagger:   return e_WeaponType.DaggerX;
                case e_WeaponType.Sword:    return e_WeaponType.BladeX;
                case e_WeaponType.Axe:      return e_WeaponType.AxeX;
                case e_WeaponType.Mace:     return e_WeaponType.MaceX;
                case e_WeaponType.Wand:     return e_WeaponType.WandX;
                default:                    return e_WeaponType.None;
            }
        }
    }
    public e_MasteryType MasteryType { get; private set; }

    public MulId ModelId { get; private set; }
    public UInt32 Color { get; private set; }
    public CombinationAttackId AttackId { get; private set; }
    public AttackSetTypeId AttackSetTypeId { get; private set; }
    public Double AtkMax { get; private set; }
    public Double AtkMin { get; private set; }
    public Double CriticalRate { get; private set; }
    public e_AttributeKind AttributeAtkKind { get; private set; }
    public Double AttributeAtkMax { get; private set; }
    public Double AttributeAtkMin { get; private set; }
    public Double Def { get; private set; }
    public List<Double> AllAttributeDef { get; private set; }
    public Double GetAttributeDef(e_AttributeKind eKind)
    {
        // Indices are shifted by one because AllAttributeDef starts at Fire; e.g. Fire at value 1
        // reads element 0. Kinds outside Fire to below Num give 0.
        if (eKind < e_AttributeKind.Fire || eKind >= e_AttributeKind.Num)
        {
            return 0;
        }

        return AllAttributeDef[(Int32)eKind - 1];
    }
    public Double BlockRate { get; private set; }
    public Double BlockDamageReduce { get; private set; }

    public Double Weight { get; private set; }
    public UInt16 Cost { get; private set; }
    public UInt16 ConstraintLv { get; private set; }
    /// <summary>
    /// マジック効果数
    /// </summary>
    public int UniqueBonusCount { get; private set; }
    public List<MagicEffectId> MagicEffectId { get; private set; }

    public ItemGlobalCategory GlobalCategory { get; private set; }

    /// <summary>
    /// Bows and crossbows are the two-handed weapons placed on the left; every other two-handed
    /// weapon counts as right.
    /// </summary>
    public bool IsTwoHandedOnLeft { get { return Category == e_ItemCategory.TwoHandWeapon && (WeaponType == e_WeaponType.Bow || WeaponType == e_WeaponType.Crossbow); } }
    public bool IsTwoHandedOnRight { get { return Category == e_ItemCategory.TwoHandWeapon && !IsTwoHandedOnLeft; } }

    /// <summary>
    /// 片手武器であるか
    /// </summary>
    public bool IsOneHandedWeapon { get { return Category == e_ItemCategory.OneHandWeapon; } }
    /// <summary>
    /// 両手武器であるか
    /// </summary>
    public bool IsTwoHandedWeapon { get { return Category == e_ItemCategory.TwoHandWeapon; } }
    /// <summary>
    /// 盾であるか
    /// </summary>
    public bool IsShield { get { return Category == e_ItemCategory.Shield; } }

    public string Name
    {
        get
        {
            // Looked up in the ITEM sheet by the id's value on each read; a missing entry gives an
            // empty string.
            return MessageDataLoader.Instance.GetString(MessageDataSheetNames.ITEM, new MessageDataId(this.Id.Value)) ?? string.Empty;
        }
    }

    public bool IsWeapon { get { return Category == e_ItemCategory.OneHandWeapon || Category == e_ItemCategory.TwoHandWeapon; } }
    /// <summary>
    /// Inclusive range from Helm to Shield; any category declared between them counts as armor.
    /// </summary>
    public bool IsArmor { get { return e_ItemCategory.Helm <= Category && Category <= e_ItemCategory.Shield; } }
    public bool UsesDifferentModelByGender
    {
        get
        {
            // Shields are armor but are excluded here.
            return IsArmor && Category != e_ItemCategory.Shield;
        }
    }
    public bool IsAccessory { get { return e_ItemCategory.Ring <= Category && Category <= e_ItemCategory.Wrist; } }
    public bool IsMaterial { get { return e_ItemCategory.SynthesisMaterial <= Category && Category <= e_ItemCategory.GoldMaterial; } }
    public bool IsGem { get { return Category == e_ItemCategory.GemWeapon || Category == e_ItemCategory.GemArmor; } }
    /// <summary>
    /// Like the other range checks, this relies on InventoryUse and InventoryUseMax bounding the
    /// usable categories in enum order.
    /// </summary>
    public bool IsUsedInInventory { get { return e_ItemCategory.InventoryUse <= Category && Category <= e_ItemCategory.InventoryUseMax; } }
    public bool IsUsedWhenPickedUp { get { return e_ItemCategory.PickupUse <= Category && Category <= e_ItemCategory.PickupUseMax; } }
    /// <summary>
    /// Uses non-short-circuit | so all three tests are evaluated; the result is the same as with
    /// ||.
    /// </summary>
    public bool IsEquipmentItem { get { return IsWeapon | IsArmor | IsAccessory; } }

    public bool EnableToEquip(e_Class c)
    {
        // Returns true for every class; the argument is not read.
        return true;
    }

    public e_ItemBoxType BoxType
    {
        get
        {
            // Armor is checked first, and anything not armor, weapon, accessory or material is in
            // no bag box (Unknown).
            if (IsArmor) return e_ItemBoxType.BagArmor;
            if (IsWeapon) return e_ItemBoxType.BagWeapon;
            if (IsAccessory) return e_ItemBoxType.BagAccessory;
            if (IsMaterial) return e_ItemBoxType.BagMaterial;
            return e_ItemBoxType.Unknown;
        }
    }
}
