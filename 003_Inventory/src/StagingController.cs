/*
 * Builds a staging object that holds instantiated player and camera animation handlers, runs their
 * initialize animations as a chained task, and then sets Initialized. The extension methods wrap
 * playback into a Task: it plays a named clip on every handler, waits until as many end events as
 * handlers have arrived or a shared Skip flag is set, and then stops, rewinds and unhooks each
 * handler.
 */
using Aiming.IteratorTasks;
using SolteRex;
using System;
using System.Linq;
using UnityEngine;

public class StagingController
{
	public GameObject StagingRoot {
		get;
		private set;
	}

	public UICharShapeAnimationEventHandler Player {
		get;
		private set;
	}

	public UICameraAnimationEventHandler Cam {
		get;
		private set;
	}

	public void	Clear() 
	{
		// Destroying the root also destroys the player and camera instances, since they are its
		// children.
		UnityEngine.Object.Destroy (StagingRoot);
	}
	

	public StagingController(MonoBehaviour owner, UICharShapeAnimationEventHandler playerStagingPrefab, t_CharShape playerShape, UICameraAnimationEventHandler cameraStagingPrefab)
	{
		this.StagingRoot = new GameObject("Staging Camera Studio");
		// Offset 100 units along x from the origin.
		this.StagingRoot.transform.localPosition = Vector3.right * 100.0f;
		this.StagingRoot.layer = playerStagingPrefab.gameObject.layer;
		
		this.Player = playerStagingPrefab.InstantiateAsChildOf<UICharShapeAnimationEventHandler>(StagingRoot);
		this.Cam = cameraStagingPrefab.InstantiateAsChildOf<UICameraAnimationEventHandler>(StagingRoot);
		
		// カメラの初期化まち
		TaskExtension.DelayFrameTask ( Task.Empty().ContinueWithTask(
			() => Cam.AnimationAsync ("initialize")
			), 1).ContinueWithTask(
			() => Player.Model.SetShapeAsync(playerShape)
		).ContinueWithTask(
            () => Player.AnimationAsync("initialize")
		).OnComplete(
            _ =>
            {
                // Set only after the chained camera initialize animation, shape change and player
                // initialize animation have all completed.
                this.Initialized = true;
            }
		).Start(new CoroutineRunner(owner));;

	}

	public bool Initialized {
		get;
		private set;
	}
}


public class Skip
{
    /// <summary>
    /// Passed by reference so that a caller can set Value and end a running DoAnimation early.
    /// </summary>
    public bool Value { get; set; }
}

public static class StagingExtension 
{
	public static Task AnimationAsync(this UIBaseAnimationEventHandler seq, string animName)
	{
		return AnimationAsync (new UIBaseAnimationEventHandler[]{ seq }, animName);
	}

    public static Task AnimationAsync(this UIBaseAnimationEventHandler seq, string animName, Skip skip)
    {
        return AnimationAsync(new UIBaseAnimationEventHandler[] { seq }, animName, skip);
    }

    public static Task AnimationAsync(this System.Collections.Generic.IEnumerable<UIBaseAnimationEventHandler> seq, string animName)
    {
        // No caller holds this flag, so this overload always waits for the end events.
        var skip = new Skip();
        return new Task(() => 
            DoAnimation(seq, animName, skip)
        );
    }

    public static Task AnimationAsync(this System.Collections.Generic.IEnumerable<UIBaseAnimationEventHandler> seq, string animName, Skip skip)
    {
        return new Task(() => 
            DoAnimation(seq, animName, skip)
        );
    }

    public static System.Collections.IEnumerator DoAnimation(System.Collections.Generic.IEnumerable<UIBaseAnimationEventHandler> seq, string animName, Skip skip)
    {
        // Counts end events, not handlers: with two handlers, the loop exits after any two end
        // events.
        var nPlay = seq.Count();
        var nEnd = 0;
        Action<UIBaseAnimationEventHandler> onEnd = (UIBaseAnimationEventHandler handler) => {
            nEnd++;
        };
        seq.ForEach(x =>
        {
            x.OnAnimationEnd += onEnd;
            x.Play(animName);
        });

        while (nEnd < nPlay && !skip.Value)
        {
            yield return null;
        }

        // Runs whether the wait ended by completion or by skip, so the shared callback is always
        // detached.
        seq.ForEach(x =>
        {
            x.Stop();
            x.Rewind();
            x.OnAnimationEnd -= onEnd;
        });
    }

}
