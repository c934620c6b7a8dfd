/*
 * Two evolution equipment effect kinds, Over_UR 0 and All_Over_GR 1.
 */
namespace SolteRex
{
	public enum e_EvoEquipmentEffectType
	{
		Over_UR,
		All_Over_GR
	}
}
