/*
 * Packs fields into bits: loop mode in bits 0–1, bind in 4–5 and billboard type in 6–7, each
 * isolated by its _Mask; 0x200 and 0x400 are single flags.
 */
using System;

namespace SolteRex
{
	[Flags]
	public enum e_EffectFlag
	{
		Loop_Once = 0,
		Loop_Loop = 1,
		Loop_Animation = 2,
		Loop_Mask = 3,
		Bind_None = 0,
		Bind_Bind = 0x10,
		Bind_Local = 0x20,
		Bind_Mask = 0x30,
		Normal = 0,
		Billboard = 0x40,
		YBillboard = 0x80,
		Type_Mask = 0xc0,
		IgnoreAngle = 0x200,
		UseUICamera = 0x400
	}
}
