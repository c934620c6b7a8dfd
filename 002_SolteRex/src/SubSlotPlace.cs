namespace SolteRex
{
    public enum SubSlotPlace
    {
        /// <summary>
        /// Zero-based slot positions: First is 0 and Fourth is 3.
        /// </summary>
        First,
        Second,
        Third,
        Fourth,
        ARM,
        BODY,
        HEAD,
        LEG,
        LV10,
        LV3,
        LV5,
        NONE,
        sub_equipment_01,
        sub_equipment_02,
    }
}
