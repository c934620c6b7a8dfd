/*
 * Holds static lookup tables that map an animation id to a clip name, a cross-fade value and a
 * layer, built once in the static constructor. Human shapes get one table per sex and weapon
 * category, in which the idle and run names include the weapon letter and the sex index. Every
 * other shape uses one shared table. Get chooses the table from the shape's hierarchy id and
 * indexes it directly.
 */
using UnityEngine;
using SolteRex;
public class CharAnim
{
	public class Info
	{
		public int id;
		public string name;
		public float crossFadeSpd;
		public e_CharAnimLayer eLayer;
		/// <summary>
		/// The layer defaults to Normal when the caller does not give one.
		/// </summary>
		public Info(int id, string name,float crossFadeSpd, e_CharAnimLayer eLayer = e_CharAnimLayer.Normal  )
		{
			this.id=id;
			this.name=name;
			this.crossFadeSpd = crossFadeSpd;
			this.eLayer = eLayer;
		}
	}
	/// <summary>
	/// Number of weapon categories; m_aWeaponChar holds one letter per category, and several
	/// categories share a letter.
	/// </summary>
	private const int iWeaponCatNum = 17;
	static Info[,,] m_aHuamnInfo;
	static Info[]   m_aNpcInfo;
	static char[] m_aWeaponChar;
	static CharAnim()
	{
		// Dimensions are sex (0 or 1), weapon category and animation id, with 11 animation slots
		// indexed 0 to 10.
		m_aHuamnInfo = new Info[2,iWeaponCatNum,11];
		m_aNpcInfo = new Info[11];
		m_aWeaponChar = new char[iWeaponCatNum]{'N','B','B','B','D','W','G'
			,'A','A','L','C','S','X','X','X','Y','Z'};
			
		for (int j = 0; j < 2; j++)
		{
			for (int i = 0; i < iWeaponCatNum; i++)
			{	
				char ca= m_aWeaponChar[i];
				m_aHuamnInfo[j,i,0] = new Info(0,"stn"+j.ToString(),0.3f);
				m_aHuamnInfo[j,i,2] = new Info(2,"wak",0.4f);
				m_aHuamnInfo[j,i,4] = new Info(5,"dmg",0,e_CharAnimLayer.Damage);
				
				m_aHuamnInfo[j,i,5] = new Info(5,"knk",0);
				m_aHuamnInfo[j,i,6] = new Info(6,"stun",0);
				
				m_aHuamnInfo[j,i,7] = new Info(7,"ded0",0.3f,e_CharAnimLayer.Dead);
				m_aHuamnInfo[j,i,8] = new Info(8,"ded1",0.3f,e_CharAnimLayer.Dead);
				m_aHuamnInfo[j,i,9] = new Info(9,"revi",0.3f);
				
				// Idle and run names depend on both the weapon letter and the sex. For example,
				// category 1 ('B') with sex 1 gives "idB1" and "ruB1". The stand name depends only
				// on sex.
				m_aHuamnInfo[j,i,1] = new Info(1,"id"+ca+j.ToString(),0.3f);
				m_aHuamnInfo[j,i,3] = new Info(3,"ru"+ca+j.ToString(),0.2f);
				m_aHuamnInfo[j,i,10] = new Info(10,"none",0.2f,e_CharAnimLayer.DirectId);
				

			}
		}

		m_aNpcInfo[0] = new Info(0,"idl0",0.3f);
		m_aNpcInfo[1] = new Info(1,"idl0",0.3f);
		m_aNpcInfo[2] = new Info(2,"wak",0.4f);
		m_aNpcInfo[3] = new Info(3,"run",0.2f);
		
		m_aNpcInfo[4] = new Info(4,"dmg",0,e_CharAnimLayer.Damage);
		m_aNpcInfo[5] = new Info(5,"knk",0);
		m_aNpcInfo[6] = new Info(6,"stun",0);
		
		m_aNpcInfo[7] = new Info(7,"ded0",0.3f,e_CharAnimLayer.Dead);
		m_aNpcInfo[8] = new Info(8,"ded1",0.3f,e_CharAnimLayer.Dead);
		m_aNpcInfo[9] = new Info(9,"revi",0.3f);
		
		m_aNpcInfo[10] = new Info(10,"none",0.2f,e_CharAnimLayer.DirectId);
		
	}
	public static Info Get(e_Animation eId, t_CharShape tShape)
	{
		// Only shapes with exactly this hierarchy id use the human table. m_sex must be 0 or 1,
		// m_weaponType 0 to 16 and eId below 11; otherwise the array access throws
		// IndexOutOfRangeException.
		if (tShape.m_hierarchyId == 16777216u)
		{
			sbyte sWeaponType = tShape.m_weaponType;
			return m_aHuamnInfo[tShape.m_sex, sWeaponType, (int)eId];
		}
		else
		{
			// Non-human shapes ignore sex and weapon type and are looked up by animation id alone.
			return m_aNpcInfo[(int)eId];
		}
	}
}
