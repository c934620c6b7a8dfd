/*
 * Mission result record holding the clear time, rank, guild points, the top damage and top kill
 * players with their totals, reward money, an array of reward commodities and wave count data.
 * Pack boxes the nested player records and the array through Boxers before MsgPack encoding.
 */
using MsgPack;

namespace   SolteRex
{
public class GmsvResultInfo
{
    public MilliSeconds		m_clearTime = new MilliSeconds();		// クリア時間
    public e_MissionClearRank	m_clearRank;	// ミッションのクリアランク
    public GuildPoint		m_clearPoint = new GuildPoint();		// ギルドポイント
    public t_ResultPlayerInfo	m_maxDamagePlayer = new t_ResultPlayerInfo();	// 最大ダメージ数を与えたプレイヤー
    public int				m_maxDamage;	// 最大ダメージ数
    public t_ResultPlayerInfo	m_maxKillPlayer = new t_ResultPlayerInfo();	// 最大撃破数を与えたプレイヤー
    public int				m_maxKill;	// 最大撃破数
    public uint				m_rewardMoney;
    /// <summary>
    /// The array starts empty instead of null and clear empties it again, so callers can iterate it
    /// without a null check.
    /// </summary>
    public t_Commodity[]	m_rewards = new t_Commodity[0];
    public bool				m_getFirstReward;
    public bool				hasWaveCount;
    public int				waveCount;

    //-- clear
    public 					void			clear()
    {
        m_clearTime = new MilliSeconds();
        m_clearRank = e_MissionClearRank.None;
        m_clearPoint = new GuildPoint();
        m_maxDamagePlayer = new t_ResultPlayerInfo();
        m_maxDamage = 0;
        m_maxKillPlayer = new t_ResultPlayerInfo();
        m_maxKill = 0;
        m_rewardMoney = 0;
        m_rewards = new t_Commodity[0];
        m_getFirstReward = false;
        // hasWaveCount and waveCount are reset together, to false and 0.
        hasWaveCount = false;
        waveCount = 0;
    }

    //-- Pack
    public byte[]			Pack()
    {
        return              MsgPackEncoder.Encode(Boxers.Box_GmsvResultInfo(this));
    }

    //-- Unpack
    static public GmsvResultInfo	Unpack(byte[] bin)
    {   GmsvResultInfo                  dst;
        Boxers.Unbox_GmsvResultInfo(out dst, MsgPackDecoder.Decode(bin));
        return dst;
    }
}//class
}//namespace
