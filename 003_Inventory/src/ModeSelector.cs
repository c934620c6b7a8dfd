/*
 * Inspector-set component exposing which ViewMode its object represents: main equipment, sub
 * equipment or dressing.
 */
using UnityEngine;

public class ModeSelector : MonoBehaviour
{
    [SerializeField]
    private ViewMode mode;

    public ViewMode Mode { get { return mode; } }

    public enum ViewMode
    {
        MainEquipment,
        SubEquipment,
        Dressing
    }
}
