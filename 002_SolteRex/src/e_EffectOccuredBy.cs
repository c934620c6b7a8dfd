/*
 * Source of an effect, numbered 0–3: enemy, own player, party player or environment.
 */
using System;

namespace SolteRex
{
	public enum e_EffectOccuredBy
	{
		Enemy,
		OwnPlayer,
		PartyPlayer,
		Environment,
	}
}
