/*
 * Copies a player status row's HP, mana, strength, dexterity and intelligence into read-only
 * doubles. The static constructor builds Empty from a fresh row set to level 1, HP 1 and mana 1,
 * with the other stats left as the new row holds them.
 */
using SolteRex;

public sealed class PlayerStatusSrc
{

    public PlayerStatusSrc(t_PlayerStatusTableOne one)
    {
        HP = one.m_hp;
        MP = one.m_mana;
        Str = one.m_str;
        Dex = one.m_dex;
        Int = one.m_int;
    }

    public double HP
    {
        get;
        private set;
    }

    public double MP
    {
        get;
        private set;
    }

    public double Str
    {
        get;
        private set;
    }

    public double Dex
    {
        get;
        private set;
    }

    public double Int
    {
        get;
        private set;
    }

    public static readonly PlayerStatusSrc Empty;
    
    static PlayerStatusSrc()
    {
        var one = new t_PlayerStatusTableOne();
        one.m_lv = new CharacterLevel(1);
        one.m_hp = 1;
        one.m_mana = 1;
        Empty = new PlayerStatusSrc(one);
    }
}
