using UnityEngine;

/// <summary>
/// 角度の整数表現 (65536 で一周、16384 で 90 度) と度・回転との変換。
/// </summary>
public static class Angle
{
    private const int Full = 65536;

    public static float Ang2Deg(int ang) { return ang * 360f / Full; }
    public static int Deg2Ang(float deg) { return (int)System.Math.Round(deg * Full / 360f); }
    public static float Sin(int ang) { return Mathf.Sin(Ang2Deg(ang) * Mathf.Deg2Rad); }
    public static float Cos(int ang) { return Mathf.Cos(Ang2Deg(ang) * Mathf.Deg2Rad); }

    /// <summary> Y 軸回りの回転 </summary>
    public static Quaternion LookRotation(int ang) { return Quaternion.Euler(0f, Ang2Deg(ang), 0f); }
    public static Quaternion GetQuaternion(int x, int y, int z) { return Quaternion.Euler(Ang2Deg(x), Ang2Deg(y), Ang2Deg(z)); }
    public static int GetRotateY(Quaternion rot) { var f = rot * Vector3.forward; return Deg2Ang(Mathf.Atan2(f.x, f.z) * Mathf.Rad2Deg); }

    /// <summary> 向きの XZ 平面上の単位ベクトル </summary>
    public static Vector3 LookVector(int ang) { return LookRotation(ang) * Vector3.forward; }
    public static Vector3 LookVector(Quaternion rot) { var v = rot * Vector3.forward; v.y = 0f; return v.normalized; }

    /// <summary> 補間の進み (Full で完了)。0 は補間していないことを表すので 1 から始める。 </summary>
    public static int InitLerpFactor() { return 1; }

    /// <summary> secSpeed 秒で終わるように k を進めて補間係数を返す。終われば k は 0。 </summary>
    public static float LerpFactor(ref int k, float secSpeed)
    {
        k = secSpeed > 0f ? k + (int)Mathf.Ceil(Time.deltaTime / secSpeed * Full) : Full;
        if (k < Full) return (float)k / Full;
        k = 0;
        return 1f;
    }
}
