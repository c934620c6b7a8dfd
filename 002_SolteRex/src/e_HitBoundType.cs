/*
 * Hit shapes by position; Num is 14, and AroundHit, CrossHit and SelfHit continue after it as
 * 15–17.
 */
namespace SolteRex
{
	public enum e_HitBoundType
	{
		Circle,
		Torus,
		Line,
		Sector,
		ClippedSector,
		BoundingBox,
		Missile,
		Breakaway,
		Trap,
		Summon,
		AffectCircle,
		AffectBoundingBox,
		Always,
		Icicle,
		Num,
		AroundHit,
		CrossHit,
		SelfHit,
	}
}
