/*
 * Result record for one character: a CharacterUID, an e_CharGroup starting at NormalNpc, uint kill
 * and death counts, and signed int totals for damage dealt, damage received, assist, suppression
 * and boss damage. clear zeroes every counter and restores NormalNpc, matching the initializers.
 * Pack and Unpack go through Boxers and MsgPack.
 */
using System.Security;

namespace SolteRex
{
	public class GmsvPvPConclusionMember
	{
	  public	CharacterUID		m_cuid	= new CharacterUID();
	  public	e_CharGroup		m_group	= e_CharGroup.NormalNpc;
	  public	uint		m_countOfKill	= 0;
	  public	uint		m_countOfDie	= 0;
	  public	int		m_totalDamage	= 0;
	  public	int		m_receivedDamage	= 0;
	  public	int		m_assist	= 0;
	  public	int		m_suppression	= 0;
	  public	int		m_bossTotalDamage	= 0;

	  public	void	clear()
	  {
	    // 送る方と受信する方は初期化が同じでなければらん
	    m_cuid = new CharacterUID();
	  	m_group	= e_CharGroup.NormalNpc;
	  	m_countOfKill	= 0;
	  	m_countOfDie	= 0;
	  	m_totalDamage	= 0;
	  	m_receivedDamage	= 0;
	  	m_assist	= 0;
	  	m_suppression	= 0;
	  	m_bossTotalDamage	= 0;
	    
	  }
		public	byte[]	Pack()
		{
			return	MsgPackEncoder.Encode( Boxers.Box_GmsvPvPConclusionMember(this) );
		}
		static public GmsvPvPConclusionMember Unpack(byte[] bin)
		{
			GmsvPvPConclusionMember	item;
			Boxers.Unbox_GmsvPvPConclusionMember( out item, MsgPackDecoder.Decode(bin) );
			return	item;
		}
	}
}
