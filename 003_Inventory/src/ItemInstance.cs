/*
 * Holds one owned item built from a server record and works out its display and game values on
 * demand. The constructor copies the record's fields. Grade is recomputed on every read from the
 * static item data (looked up through SrcId) and the number of equipment slots. Grade then drives
 * MaxLevel, the socket count and the split of slots into enabled and sealed ones, and that split
 * in turn drives SellPrice. Clearing IsNew from true sends a confirmation to the server, and the
 * name helpers build and clip the tooltip name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using SolteRex;


public sealed class ItemInstance
{
    public ItemInstance(t_ItemData itemData)
    {
        UniqueId = itemData.m_uid;
        SrcId = itemData.m_srcId;
        SlotNo = itemData.m_slotNo;
        Level = (uint)new ValueWrapper<uint>(itemData.m_level);
        Exp = itemData.m_exp;
        GrowthValueOfAttack = itemData.m_growthValueOfAttack;
        GrowthValueOfDefense = itemData.m_growthValueOfDefense;
        var slots = itemData.m_equipmentSlots;
        // Each slot record is wrapped in a CEquipmentSlot. The length of this read-only list is
        // the count that Grade is derived from.
        EquipmentSlots = slots.Select(s => new CEquipmentSlot(s)).ToList().AsReadOnly();
        // The flag is the inverse of the record's confirmed value, so an unconfirmed item starts
        // as new. It is written to the field and not through IsNew, so building an item never
        // sends a confirmation.
        isNew = !itemData.confirmed;
        // ToList makes a separate list, so adding or removing sockets here leaves the record's own
        // collection as it was.
        GemSockets = itemData.m_gemSockets.ToList<GemSocket>();
        EvoFusionLevel = itemData.m_evoLevel;
        IsLocked = itemData.locked;
    }

    public ulong UniqueId { get; private set; }
    public ItemSrcId SrcId { get; private set; }
    /// <summary>
    /// 装備品以外はなにに使ってもこの値は-1で変更してはいけない
    /// </summary>
    public int SlotNo { get; set; }
    public uint Level { get; private set; }
    public uint Exp { get; private set; }
    public uint GrowthValueOfAttack { get; private set; }
    public uint GrowthValueOfDefense { get; private set; }
    public List<GemSocket> GemSockets { get; private set; }
    public EvoLevel EvoFusionLevel { get; private set; }


    public ReadOnlyCollection<CEquipmentSlot> EquipmentSlots { get; private set; }

    /// <summary>
    /// このアイテムが保持している追加効果のうち有効な追加効果のこと
    /// </summary>
    public ReadOnlyCollection<CEquipmentSlot> EnableEquipmentSlots {
        // Takes the first N slots, where N is GetEffectiveBonusEffectCount. With 4 slots and N =
        // 3, slots 0 to 2 are enabled and SealedEquipmentSlots returns slot 3, so the two
        // properties together cover the list with no overlap.
        get {
            return
                EquipmentSlots
                .Take( (int)GetEffectiveBonusEffectCount() )
                .ToList()
                .AsReadOnly();
        }
    }

    /// <summary>
    /// このアイテムが保持している追加効果のうち封印されている追加効果のこと
    /// </summary>
    public ReadOnlyCollection<CEquipmentSlot> SealedEquipmentSlots {
        get {
            return
                EquipmentSlots
                .Skip( (int)GetEffectiveBonusEffectCount() )
                .ToList()
                .AsReadOnly();
        }
    }


    //*******************************
    // 新着品 getter setter
    private bool isNew;
    public bool IsNew {
        get { return isNew; }
        set {
            // The server is notified only on the change from new to confirmed. Setting false again
            // does nothing extra, and setting true again only changes the local flag.
            if( isNew == true && value == false )
                ConfirmItem();
            
            isNew = value;
        }
    }
    

    /// <summary>新着品を確認済み品にする</summary>
    private void ConfirmItem() {
        // Sends this item's UniqueId through the shared client instance so the server can record
        // it as confirmed.
        var cli = CGmClCli.Instance;
        var conf = new GmsvConfirmedItem();
        conf.m_uid = UniqueId;
        cli.sendGmsvConfirmedItem( conf );
    }

    public bool IsLocked { get; set; }

    /// <summary>初期値</summary>
    public ItemSrc SrcData
    {
        get {
            // The static data is looked up again on every read, and most derived properties below
            // go through this lookup.
            return ItemSrcDataLoader.Instance.Find( SrcId );
        }
    }


    /// <summary>種別ソート順</summary>
    public Storage.SortGroup SortGroup
    {
        get { return Storage.SortGroupSelector.GetSortGroup( SrcId ); }
    }

    public ValueWrapper<e_ItemGrade> Grade
    {
        get
        {
            // Recomputed on each read from the static data and the current slot count, so it
            // follows any change to EquipmentSlots.
            return new ValueWrapper<e_ItemGrade>( ItemRarityUtility.calcItemGrade(SrcData,EquipmentSlots.Count) );
        }
    }

    /// <summary>開催中最大レベル</summary>
    public uint MaxLevel
    {
        get
        {
            return GetMaxLevel(Grade.Value);
        }
    }

    public static uint GetMaxLevel(e_ItemGrade grade)
    {
        // Each grade maps to its own configured upper-limit level read from the common parameter
        // table.
        switch(grade)
        {
        case e_ItemGrade.Common:        return CommonParameterLoader.Instance.getUintData( e_CommonParameter_Int.EQUIPMENT_UPPER_LIMIT_LEVEL_COMMON );
        case e_ItemGrade.UnCommon:         return CommonParameterLoader.Instance.getUintData( e_CommonParameter_Int.EQUIPMENT_UPPER_LIMIT_LEVEL_UNCOMMON );
        case e_ItemGrade.UnCommonPlus:        return CommonParameterLoader.Instance.getUintData( e_CommonParameter_Int.EQUIPMENT_UPPER_LIMIT_LEVEL_UNCOMMON_PLUS );
        case e_ItemGrade.Rare:         return CommonParameterLoader.Instance.getUintData( e_CommonParameter_Int.EQUIPMENT_UPPER_LIMIT_LEVEL_RARE );
        case e_ItemGrade.RarePlus:        return CommonParameterLoader.Instance.getUintData( e_CommonParameter_Int.EQUIPMENT_UPPER_LIMIT_LEVEL_RARE_PLUS );
        case e_ItemGrade.SuperRare:         return CommonParameterLoader.Instance.getUintData( e_CommonParameter_Int.EQUIPMENT_UPPER_LIMIT_LEVEL_SUPER_RARE );
        case e_ItemGrade.SuperRarePlus:        return CommonParameterLoader.Instance.getUintData( e_CommonParameter_Int.EQUIPMENT_UPPER_LIMIT_LEVEL_SUPER_RARE_PLUS );
        case e_ItemGrade.UltraRare:         return CommonParameterLoader.Instance.getUintData( e_CommonParameter_Int.EQUIPMENT_UPPER_LIMIT_LEVEL_ULTRA_RARE );
        case e_ItemGrade.UltraRarePlus:        return CommonParameterLoader.Instance.getUintData( e_CommonParameter_Int.EQUIPMENT_UPPER_LIMIT_LEVEL_ULTRA_RARE_PLUS );
        case e_ItemGrade.GodRare:         return CommonParameterLoader.Instance.getUintData( e_CommonParameter_Int.EQUIPMENT_UPPER_LIMIT_LEVEL_GOD_RARE );
        case e_ItemGrade.GodRarePlus:        return CommonParameterLoader.Instance.getUintData( e_CommonParameter_Int.EQUIPMENT_UPPER_LIMIT_LEVEL_GOD_RARE_PLUS );
        }
        // A grade not listed above gives a maximum level of 0.
        return 0;
    }

    /// <summary>装備タイプ</summary>
    public int EquipType
    {
        get
        {
            // Categories that cover more than one body part combine flags with OR, so Helm_Armor
            // yields Head | UBody. A category not listed gives 0.
            switch( SrcData.Category )
            {
            case e_ItemCategory.Helm:
                return (int)e_EquipType.Head;
            case e_ItemCategory.Armor:
                return (int)e_EquipType.UBody;
            case e_ItemCategory.Fold:
                return (int)e_EquipType.LBody;
            case e_ItemCategory.Helm_Armor:
                return (int)(e_EquipType.Head | e_EquipType.UBody);
            case e_ItemCategory.Helm_Fold:
                return (int)(e_EquipType.Head | e_EquipType.LBody);
            case e_ItemCategory.Helm_Armor_Fold:
                return (int)(e_EquipType.Head | e_EquipType.UBody | e_EquipType.LBody);
            case e_ItemCategory.Shield:
                return (int)e_EquipType.LHand;
            case e_ItemCategory.OneHandWeapon:
                return (int)e_EquipType.RHand;
            case e_ItemCategory.TwoHandWeapon:
                return (int)e_EquipType.TwoHand;
            case e_ItemCategory.Ring:
                return (int)e_EquipType.Ring;
            case e_ItemCategory.Necklace:
                return (int)e_EquipType.Necklace;
            case e_ItemCategory.Belt:
                return (int)e_EquipType.Belt;
            case e_ItemCategory.Wrist:
                return (int)e_EquipType.Wrist;
            default: return 0;
            }
        }
    }

    /// <returns>スロットの売却価格</returns>
    uint CalculateSellPrice(CEquipmentSlot slot, double rate)
    {
        var magic = slot.BonusEffect.MagicEffect;
        // A slot is worth ConstraintLv × 100 × SellRate × rate, truncated to uint. For example,
        // level 3, sell rate 0.5 and rate 0.8 give 3 × 100 × 0.5 × 0.8 = 120.
        return (uint)((magic.ConstraintLv*100 * magic.SellRate) * rate);
    }

    /// <summary>売却価格を取得する</summary>
    public uint SellPrice
    {
        get
        {
            var loader = CommonParameterLoader.Instance;

            var exampPrice = SrcData.SellPrice;

            // Starting from the base price, enabled slots are added at the enabled-slot rate and
            // sealed slots at the sealed-slot rate. Each slot is truncated on its own before it is
            // summed.
            exampPrice = EnableEquipmentSlots.Aggregate(exampPrice,(p,s)=>p+=this.CalculateSellPrice( s, loader.getFloatData(e_CommonParameter_Float.ENABLE_SOCKET_OR_BONUSEFFECT_RATE )));

            exampPrice = SealedEquipmentSlots.Aggregate(exampPrice,(p,s)=>p+=this.CalculateSellPrice( s, loader.getFloatData(e_CommonParameter_Float.SEALED_SOCKET_OR_BONUSEFFECT_RATE )));
            return exampPrice;
        }
    }


    public CalcedEquipmentStatus CalcStatus(PassiveSkillEffectContainer skillEffectContainer,
                                            EquipEffectContainer equipEffectContainer, 
                                            ref Dictionary<SubEquipBonusHelper.TotalEffectKey, double> remainEquipWeaponTotalEffects,
                                            ref Dictionary<SubEquipBonusHelper.TotalEffectKey, double> remainEquipArmorTotalEffects,
                                            List<Effect> equipMasteryEffects,
                                            bool bDualWeapon,
                                            EquipCostPenalty costPenalty,
                                            bool leftWeapon)
    {
        // The two dictionaries are passed by reference, so whatever the status constructor does to
        // them, including replacing them, is seen by the caller afterwards.
        CalcedEquipmentStatus status = new CalcedEquipmentStatus(this, skillEffectContainer, equipEffectContainer, 
                                                                 ref remainEquipWeaponTotalEffects, 
                                                                 ref remainEquipArmorTotalEffects, 
                                                                 equipMasteryEffects, 
													             bDualWeapon,
                                                                 costPenalty, leftWeapon );
        return status;
    }

    //----------------------------
    // ToolTipのアイテム名用

    public string ItemFullName()
    {
        // Level is unsigned, so the suffix is left off only at level 0. A level 3 item reads
        // "Name+3".
        return  SrcData.Name + ( Level <= 0? String.Empty : "+" + Level );
    }



    static string ThreePointLeader { get { return "…"; } }


    public string ClippedItemName( int clippingPixels, int fontSize ) {
        return ClippedItemName( ItemFullName(), clippingPixels, fontSize );
    }

    public static string ClippedItemName( string itemName, int clippingPixels, int fontSize ) {
        if( clippingPixels == 0 )
            return itemName;
      
        // This is the number of characters that fit in the width. For example, 100 pixels at font
        // size 12 gives 8.
        int maxChar = (int)clippingPixels/fontSize;
      
        if( itemName.Length <= maxChar )
            return itemName;

        // Keeps maxChar − 1 characters and adds the ellipsis, so the result is exactly maxChar
        // characters long. A 10-character name clipped to 8 keeps 7 characters plus "…".
        itemName = itemName.Substring( 0, maxChar-1 ) + ThreePointLeader;
        return itemName;
    }


    /// <summary>このアイテムが保持している追加効果のうち有効な追加効果のこと</summary>
    public uint GetEffectiveBonusEffectCount() {
        // Shields, accessories and materials use a separate table that has no plus grades. For
        // these items, any grade not listed reaches the exception below.
        if( SrcData.IsShield || SrcData.IsAccessory || SrcData.IsMaterial == true ) {
            switch(Grade.Value) {
                case e_ItemGrade.Common: return 0;
                case e_ItemGrade.UnCommon:
                    // One effect is always enabled, plus one for every interval levels, up to the
                    // grade's cap. For example, at level 7, 7 / 5 = 1, giving 2.
                    return 1 + Math.Min( Level / interval, 1 );
                case e_ItemGrade.Rare:
                    return 1 + Math.Min( Level / interval, 2 );
                case e_ItemGrade.SuperRare:
                    return 1 + Math.Min( Level / interval, 3 );
                case e_ItemGrade.UltraRare:
                    return 1 + Math.Min( Level / interval, 4 );
                case e_ItemGrade.GodRare:
                    return 1 + Math.Min( Level / interval, 5 );
            }
        } else {
            switch(Grade.Value) {
                case e_ItemGrade.Common:  return 0;
                case e_ItemGrade.UnCommon:  return 1;
                // The base count rises with the grade and the level bonus is capped. For example,
                // Rare at level 12 gives 1 + min(12 / 5, 2) = 1 + 2 = 3.
                case e_ItemGrade.UnCommonPlus: return 1 + Math.Min( Level / interval, 1 );
                case e_ItemGrade.Rare: return 1 + Math.Min( Level / interval, 2 );
                case e_ItemGrade.RarePlus: return 2 + Math.Min( Level / interval, 2 );
                case e_ItemGrade.SuperRare: return 2 + Math.Min( Level / interval, 3 );
                case e_ItemGrade.SuperRarePlus: return 3 + Math.Min( Level / interval, 3 );
                case e_ItemGrade.UltraRare: return 3 + Math.Min( Level / interval, 4 );
                case e_ItemGrade.UltraRarePlus: return 4 + Math.Min( Level / interval, 4 );
                case e_ItemGrade.GodRare: return 4 + Math.Min( Level / interval, 5 );
                case e_ItemGrade.GodRarePlus: return 5 + Math.Min( Level / interval, 5 );
            }
        }
        // Reached only when the grade has no entry in the table for this kind of item.
        throw new Exception( string.Format( "ItemUID({0})'s grade is  illegal.", UniqueId ) );
    }

    /// <summary>このアイテムが保持しているソケット数の個数</summary>
    public uint GetMaxSocketCount()
    {
        return GetMaxSocketCountFromItemGrade(SrcData,Grade.Value);
    }

    public static uint GetMaxSocketCountFromItemGrade( ItemSrc srcItem, e_ItemGrade grade)
    {
        // Shields, accessories and materials never have sockets, whatever their grade.
        if( srcItem.IsAccessory || srcItem.IsShield || srcItem.IsMaterial == true  ) {
            return 0;
        }
        // Other items get 1 socket from SuperRare and 2 from UltraRare upward.
        switch( grade ) {
            case e_ItemGrade.Common: return 0;
            case e_ItemGrade.UnCommon:  return 0;
            case e_ItemGrade.UnCommonPlus: return 0;
            case e_ItemGrade.Rare: return 0;
            case e_ItemGrade.RarePlus: return 0;
            case e_ItemGrade.SuperRare: return 1;
            case e_ItemGrade.SuperRarePlus: return 1;
            case e_ItemGrade.UltraRare: return 2;
            case e_ItemGrade.UltraRarePlus: return 2;
            case e_ItemGrade.GodRare: return 2;
            case e_ItemGrade.GodRarePlus: return 2;
        }
        return 0;
    }

    /// <summary>
    /// The number of item levels needed for each extra enabled bonus effect in
    /// GetEffectiveBonusEffectCount.
    /// </summary>
    private static uint interval = 5;
}
