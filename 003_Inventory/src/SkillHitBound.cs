/*
 * Copies a raw hit-bound record into read-only values: a bound type, an angle, the two offset
 * components joined into a Vector2, and a read-only list copied from the parameter array.
 */
using SolteRex;
using System.Collections.ObjectModel;
using System.Linq;
using UnityEngine;

public sealed class SkillHitBound
{
    public SkillHitBound(t_HitBound src)
    {
        Type = src.m_eType;
        Angle = src.m_angle;
        Offset = new Vector2(src.m_offsetX, src.m_offsetY);
        Params = src.m_aParam.ToList().AsReadOnly();
    }

    public e_HitBoundType Type { get; private set; }
    public int Angle { get; private set; }
    public Vector2 Offset { get; private set; }
    public ReadOnlyCollection<float> Params { get; private set; }
}
