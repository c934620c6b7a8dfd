/*
 * Slot bits: UBody follows Head as 2, and TwoHand 0xc equals LHand | RHand.
 */
namespace SolteRex
{
	public enum e_EquipType
	{
		Head = 1,
		UBody,
		LHand = 4,
		RHand = 8,
		LBody = 0x10,
		Ring = 0x20,
		Necklace = 0x40,
		Belt = 0x80,
		Wrist = 0x100,
		TwoHand = 0xc
	}
}
