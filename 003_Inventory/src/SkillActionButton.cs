/*
 * Skill button that combines two readiness flags, usable and cooldown finished. It spawns the
 * enable effect under its anchor each time both become true again after either was false.
 * SetUseable also tints a mask while the skill is unusable.
 */
using UnityEngine;

public sealed class SkillActionButton : MonoBehaviour
{
    private static readonly Color usableMaskColor = new Color(1, 1, 1, 0.5f);

    [SerializeField] private GameObject enableEffectPrefab;
    [SerializeField] private UISprite useableMask;

    public UISkillIcon Icon { get; private set; }
    public UISkillCooldown Cooldown { get; private set; }
    public GameObject EffectAnchor { get; private set; }

    /// <summary>
    /// Index 0 is usability and index 1 is cooldown finished; both start true and bEnabled starts
    /// true, so no effect plays at startup.
    /// </summary>
    private bool[] states = new bool[2];
    private bool bEnabled;

    private void Awake()
    {
        Icon = this.FindChildAs<UISkillIcon>("Icon");
        Cooldown = this.FindChildAs<UISkillCooldown>("Cooldown");
        EffectAnchor = this.FindChildObject("EffectAnchor");

        for (int i = 0; i < states.Length; ++i)
        {
            states[i] = true;
        }

        bEnabled = true;
    }

    //if false then useableMask will appeared.
    public void SetUseable(bool b)
    {
        useableMask.transform.localScale = Icon.transform.localScale;
        useableMask.color = b ? Color.clear : usableMaskColor;
        states[0] = b;
        EventCheck();
    }
    public void SetRate(float r)
    {
        Cooldown.Rate = r;
        // Any rate at or below zero counts as finished.
        states[1] = r <= 0f;
        EventCheck();
    }

    private void EventCheck()
    {
        if (!bEnabled && states[0] && states[1])
        {
            enableEffectPrefab.InstantiateAsChildOf(EffectAnchor);
            bEnabled = true;
        }
        else if (!states[0] || !states[1])
        {
            bEnabled = false;
        }
    }
}
