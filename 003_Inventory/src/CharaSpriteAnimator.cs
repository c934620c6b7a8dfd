/*
 * Turns on and plays each configured sprite animation in array order, waiting a shorter gap after
 * each start. OnEndedAnimation is raised when the last target reports its animation end.
 */
using System;
using System.Collections;
using UnityEngine;

public class CharaSpriteAnimator : MonoBehaviour
{
    public event System.Action OnEndedAnimation = () => { };

    [SerializeField]
    private UISpriteAnimationEventHandler[] _animationTarget;

    public void StartAnimation() {
        StartCoroutine(DoAnimation());
    }

    private void Destroy() {
        StopAllCoroutines();
    }

    private IEnumerator DoAnimation() {
        float waitTime = 0.5f;
        foreach(var target in _animationTarget) {
            target.gameObject.SetActive(true);
            target.Play();
            if(target == _animationTarget[_animationTarget.Length-1]) {
                target.OnAnimationEnd += (obj) => OnEndedAnimation();
            }
			// The product is stored before the wait, so the gaps are 0.375 s, then 0.28125 s, each
			// three quarters of the one before.
			yield return new WaitForSeconds( waitTime *= 0.75f );
        }
    }



}
