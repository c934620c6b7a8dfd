namespace SolteRex
{
    public enum e_AttributeKind
    {
        /// <summary>
        /// Top and Fire share 1, and Last and Wind share 4; Num is 5.
        /// </summary>
        None,
        Top,
        Fire = 1,
        Water,
        Earth = 3,
        Wind,
        Num,
        Last = 4,
        Dark = 6,
        E_ATTRIBUTE_KIND_NONE,
        EntryEnd,
        FIRE,
        ICE,
        Light,
        Max,
        NONE,
        Neutral,
        NoneYet,
        Null,
        SOIL,
        THUNDER,
        UNKNOWN,
        attribute_type_elec,
        attribute_type_fire,
        attribute_type_ice,
        attribute_type_light,
        eAK_EARTH,
        eAK_FIRE,
        eAK_NORMAL,
        eAK_WATER,
        eAK_WIND,
        kAttributeKind_Earth,
        kAttributeKind_Fire,
        kAttributeKind_Water,
        kAttributeKind_Wind,
        nothing,
    }
}
