/*
 * Plays a zoom-in glow animation on start; when it ends, sets AnimationEnded and switches to the
 * looping glow animation.
 */
using UnityEngine;

public class OpenResultWindow : MonoBehaviour
{
    [SerializeField]
    private UIBaseAnimationEventHandler m_AnimHandler;

    public bool AnimationEnded { get; private set; }

    private void Start()
    {
        m_AnimHandler.OnAnimationEnd += OnAnimationEnd;
        m_AnimHandler.Anim.Play("ZoomFade_Glow");
    }

    private void OnAnimationEnd(UIBaseAnimationEventHandler a)
    {
        AnimationEnded = true;

        m_AnimHandler.Anim.Play("Glow_Loop");
    }
}
