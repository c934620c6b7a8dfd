/*
 * Setting ClassType also switches the required UIStateSprite to the icon number found for that
 * class in classIconNo, or to GetOrDefault's fallback.
 */
using SolteRex;
using UnityEngine;

/// <summary>
/// クラスのアイコン (UIStateSprite の状態をクラスに合わせる)
/// </summary>
[RequireComponent(typeof(UIStateSprite))]
public class ClassIcon : MonoBehaviour
{
    private e_Class classType;

    public e_Class ClassType
    {
        get { return classType; }
        set
        {
            classType = value;
            GetComponent<UIStateSprite>().State = CharStatusExtensions.classIconNo.GetOrDefault(value);
        }
    }
}
