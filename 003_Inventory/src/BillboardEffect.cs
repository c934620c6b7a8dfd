/*
 * Plays one billboard sprite animation. Each frame it picks the current frame and pushes a
 * camera-facing quad into a shared BillboardRenderer. The Wrapper class is the IEffectPlayer
 * handed to callers. Constructing it starts play at once, and its stop callback clears the
 * wrapper's reference so it reports not playing afterwards. Play follows a character bone, a given
 * transform or a fixed position. It ends when the animation finishes without looping, when the
 * bound shape is deactivated, or, for animations that loop only during the shape's animation, when
 * that animation changes.
 */
using System;
using UnityEngine;
using Garvoria;
using SolteRex;

public class BillboardEffect : MonoBehaviour
{
	private Action<BillboardEffect> onStopped;
	private BillboardRenderer parentRenderer;
	private CharShape shape;
	private BillboardAnimation src;
	private int angle = 0;
	private int animationIndex = 0;
	
	private float animationStartedTime = 0.0f;
	private float frameStartedTime = 0.0f;
	
	private FourCC currentAnimationId;
	
	private bool playing = false;
	
	private void Update()
	{
		if (!IsPlaying())
		{
			return;
		}
		
		// Seconds since StartPlay. frameStartedTime is measured on this same clock.
		var deltaTime = Time.time - animationStartedTime;
		
		// update rotation angle
		angle = (int)(src.Rotate * deltaTime);
		
		// Stops when the bound shape is inactive. For LoopDuringAnimation it also stops when the
		// shape is gone or has switched animation since the last frame.
		if (
			(shape != null && !shape.gameObject.activeSelf) ||
			(src.LoopType == AnimationLoopType.LoopDuringAnimation && (shape == null || shape.AnimationId != currentAnimationId))
		)
		{
			StopPlay();
			return;
		}
		if (shape != null)
		{
			currentAnimationId = shape.AnimationId;
		}
		
		// update current frame
		var f = src.Frames[animationIndex];
		// Advances at most one frame per Update. Example: frame 0 has Time 0.1; at 0.12 s elapsed
		// the index moves to 1 and frameStartedTime becomes 0.12.
		if (f.Time < deltaTime - frameStartedTime)
		{
			if (src.Frames.Length <= ++animationIndex)
			{
				animationIndex = 0;
				// A non-looping animation stops after its last frame, and nothing is drawn for
				// that Update.
				if (src.LoopType == AnimationLoopType.NoLoop)
				{
					StopPlay();
					f = null;
				}
				else
				{
					f = src.Frames[0];
				}
			}
			else
			{
				f = src.Frames[animationIndex];
			}
			
			frameStartedTime = deltaTime;
		}

        if (f != null)
        {
            var position = transform.position;
            position.y += src.YOffset;
            // Queued into the shared renderer rather than drawn by this object. YOffset lifts the
            // quad in world space.
            parentRenderer.Push(src.Origin, position, f.Color, f.Uv, angle, src.Size);
        }
	}
	
	private void StartPlay(Action<BillboardEffect> onStopped, BillboardRenderer renderer, BillboardAnimation src, CharShape shape, Transform tr, Vector3 pos)
	{
		angle = 0;
		animationIndex = 0;
		animationStartedTime = Time.time;
		frameStartedTime = 0f;
		
		this.onStopped = onStopped;
		
		var factory = BillboardRendererFactory.Instance;
		
        // Picks a renderer on the layer of the shape or transform, derived from the given renderer
        // so the material stays shared.
        if (shape != null)
        {
            parentRenderer = factory.FindOrCreate(shape.gameObject.layer, renderer);
        }
        else if (tr != null)
        {
            parentRenderer = factory.FindOrCreate(tr.gameObject.layer, renderer);
        }
        else
        {
            parentRenderer = renderer;
        }

		this.shape = shape;
		this.src = src;
		
		if (shape != null)
		{
			// With a shape, the named bone replaces any transform passed in. The animation id is
			// captured for the LoopDuringAnimation check.
			tr = shape.GetTransform(src.Bone);
			currentAnimationId = shape.AnimationId;
		}
		
		if (tr != null)
		{
			switch (src.BindType)
			{
				// None (no bind flag) copies the pose once and does not follow it; every other bind type
				// parents to the transform and follows it.
				case HierarchyBindType.None:
					transform.position = tr.position;
					transform.rotation = tr.rotation;
					break;
				default:
					transform.parent = tr;
					transform.localRotation = Quaternion.identity;
					transform.localPosition = Vector3.zero;
					transform.localScale = Vector3.one;
					break;
			}
		}
		else
		{
			transform.position = pos;
		}

        // An accompanying sound effect plays only when its id differs from the zero id.
        if (src.SoundEffectId.Value != MulId.Zero.Value)
		{
			EffectGenerator.Instance.Play(
				src.SoundEffectId,
				transform);
		}
		
		playing = true;
	}
	
	private void StopPlay()
	{
		// The guard makes onStopped run once even if stop is requested repeatedly.
		if (playing)
		{
			playing = false;
			onStopped(this);
		}
	}
	
	private bool IsPlaying()
	{
		return playing;
	}
	
	public class Wrapper : IEffectPlayer
	{
		GameObject IEffectPlayer.EffectObject
		{
			get
			{
				return EffectObject != null ? EffectObject.gameObject : null;
			}
		}
		
		public BillboardEffect EffectObject { get; internal set; }
		public EffectId Id { get; private set; }
		public EffectPlayDetail PlayDetail { get; private set; }
		
		public Wrapper(
			BillboardEffect obj,
			Action<BillboardEffect> onStopped,
			BillboardRenderer renderer,
			BillboardAnimation src,
			CharShape bindShape,
			Transform bindTransform,
			Vector3 pos,
			EffectPlayDetail playDetail
			)
		{
			this.EffectObject = obj;
			this.Id = src.Id;
			this.PlayDetail = playDetail;

            obj.StartPlay(
				o =>
				{	// play stopped
					// Clearing the reference before forwarding makes IsPlaying false and StopPlay
					// a no-op from here on.
					EffectObject = null;
					onStopped(o);
				},
				renderer,
				src,
				bindShape,
				bindTransform,
				pos
				);
		}
		
		public void StopPlay()
		{
			if (EffectObject != null)
			{
				EffectObject.StopPlay();
			}
		}
		
		public bool IsPlaying()
		{
			return EffectObject != null && EffectObject.IsPlaying();
		}
	}
}
