/*
 * Awake wires the serialized button's click to OnClickMotion. Because of the empty default
 * handler, the event can be raised without a null check.
 */
using System;
using UnityEngine;

/// <summary>
/// メインメニューのギルドモーション (ギルド勧誘・動向) を開くボタン
/// </summary>
public class OpenGuildMotionWindow : MonoBehaviour
{
    [SerializeField] private UIImageButton button;

    public CMainMenu Menu { get; set; }

    public event Action OnClickMotion = () => { };

    public bool ButtonEnable
    {
        set { button.isEnabled = value; }
    }

    private void Awake()
    {
        UIClickListener.Get(button.gameObject).onClick += _ => OnClickMotion();
    }
}
