/*
 * Plays one model effect prefab that is bound to a character bone, a transform or a world point,
 * and reports its end through a callback. Wrapper is the IEffectPlayer given to callers. Its
 * constructor calls StartPlay, and it drops its reference when the effect stops, so afterwards
 * StopPlay does nothing and IsPlaying returns false. StartPlay instantiates the prefab hidden,
 * starts its animation, places and scales the object, and shows the materials one frame later.
 * Update turns the object toward the camera and stops the effect when its character hides, when
 * its animation changes in loop-during-animation mode, or when its animation finishes.
 */
using UnityEngine;
using System;
using System.Linq;

/// <summary>
/// モデルエフェクトです
/// </summary>
public sealed class ModelEffect : MonoBehaviour
{
	public class Wrapper : IEffectPlayer
	{
		public Wrapper(
			ModelEffect obj,
			Action<ModelEffect> onStopped,
			ModelEffectSrc src,
			CharShape bindShape,
			Transform bindTransform,
			Vector3 pos,
			EffectPlayDetail playDetail)
		{
			EffectObject = obj;
			Id = src.Id;
			PlayDetail = playDetail;
			
			obj.StartPlay(
				this,
				o =>
				{
					EffectObject = null;
					onStopped(o);
				},
				src,
				bindShape,
				bindTransform,
				pos);
		}
		
		#region IEffectPlayer
		
		/// <summary>
		/// The interface exposes the GameObject, or null once the effect has stopped.
		/// </summary>
		GameObject IEffectPlayer.EffectObject { get { return EffectObject != null ? EffectObject.gameObject : null; } }
		
		public ModelEffect EffectObject { get; private set; }
		public SolteRex.EffectId Id { get; private set; }
		public EffectPlayDetail PlayDetail { get; private set; }
		
		public void StopPlay()
		{
			if(EffectObject != null)
			{
				EffectObject.StopPlay();
			}
		}
		
		public bool IsPlaying()
		{
			return EffectObject != null && EffectObject.IsPlaying();
		}
		
		#endregion
	}
	
	private Action<ModelEffect> onStopped;
	
	private ModelEffectSrc src;  //再生データ
	private CharShape shape;     //キャラクターに付いている場合は、キャラクター情報がある
	
	private GameObject effect;
	private Transform myTransform;
	private FourCC currentAnimationId;  //アニメーションが切り替わったかどうかの判定用
	private bool playing;

	private void Awake()
	{
		myTransform = transform;
	}

	private void Update()
	{
		// Nothing runs until StartPlay finishes. A missing animation leaves playing false, so that
		// effect never updates or stops on its own.
		if(!playing) { return; }
		
		//カメラの方に画像を向ける
		var cam = Camera.main;
		
		if(cam != null)
		{
			switch(src.RenderType)
			{
				case EffectRenderType.Billboard:
				{
					transform.LookAt(cam.transform.position);
					break;
				}
				case EffectRenderType.YBillboard:
				{
					// For YBillboard the target is moved to the object's own height, so the object
					// rotates only around the vertical axis.
					transform.LookAt(cam.transform.position - new Vector3(0, cam.transform.position.y - transform.position.y, 0));
					break;
				}
			}
		}
		
		//キャラクターに紐付いているエフェクトの場合で、キャラクターが非表示になったら、終了
		//アニメーションが切り替わったら、終了
		if(
			(shape != null &&
			!shape.gameObject.activeSelf) ||
			(src.LoopType == AnimationLoopType.LoopDuringAnimation &&
			(shape == null ||
			 shape.AnimationId != currentAnimationId)))
		{
			StopPlay();
		}

		//アニメーション終わったので、終了
		if (!effect.GetComponent<Animation>().IsPlaying(src.AnimationName))
		{
			StopPlay();
		}
	}
	
	//親の拡大率を打ち消したサイズを求めて返す
	private Vector3 DefaultScale(ModelEffectSrc src)
	{
		// When both limits are zero there is no correction. Otherwise each axis is scaled back
		// inside its limits, and a zero limit is ignored: a lossy scale of 2 with max 1 gives 0.5,
		// and a lossy scale of 0.5 with min 1 gives 2.
		if(Vector3.zero == src.MinScale && Vector3.zero == src.MaxScale)
		{ return Vector3.one; }
		
		Func<float, float, float, float> f = (now, min, max) =>
		{
			if(min != 0 && now < min) { return min / now; }
			if(max != 0 && max < now) { return max / now; }
			return 1;
		};
		
		return new Vector3(
			f(myTransform.lossyScale.x, src.MinScale.x, src.MaxScale.x),
			f(myTransform.lossyScale.y, src.MinScale.y, src.MaxScale.y),
			f(myTransform.lossyScale.z, src.MinScale.z, src.MaxScale.z));
	}

	private void StartPlay(
		Wrapper wrapper,
		Action<ModelEffect> onStopped,
		ModelEffectSrc src,
		CharShape shape,
		Transform tr,
		Vector3 pos)
	{
		this.onStopped = onStopped;
		
		this.src = src;
		this.shape = shape;

		//生成
		{
			//すでに生成してあれば、そのままにする
			var obj = effect ?? UnityExtensions.Instantiate(src.Prefab);
			
			//親変更
			obj.transform.parent = transform;
			obj.transform.localPosition = Vector3.zero;
			obj.transform.localScale = Vector3.one;
			obj.transform.localRotation = Quaternion.identity;
			
			//透明にする
			foreach (var mat in
				obj.GetComponentsInChildren<Renderer>()
					.SelectMany(r => r.materials))
			{
				// Materials start clear so nothing is seen in the first frame; the delayed task
				// below restores src.Color one frame later.
				mat.SetColor("_Color", Color.clear);
			}
			
			//親エフェクトセットアップ
			foreach(var e in obj.GetComponentsInChildren<EffectEventWrapper>())
			{
				e.parentEffect = wrapper;
			}
			
			var anime = obj.GetComponent<Animation>()[src.AnimationName];
			
			if(anime == null)
			{
				Debug.Log("EffectId:" + src.Id + " / AnimationName " + src.AnimationName + " not found.");
				return;
			}
			
			// Any non-default loop type loops the animation; the default type plays it once.
			anime.wrapMode = src.LoopType != default(AnimationLoopType) ? WrapMode.Loop : WrapMode.Once;
			anime.time = 0;

			obj.SetActive(true);

			//親をキャラの所属しているレイヤーに押すことで、フォグなどを回避できる
			if (shape != null)
			{
				obj.transform.SetLayerRecursively(shape.gameObject.layer);
			}

			//ボーン位置の再計算ができるように
			obj.GetComponent<Animation>().cullingType = AnimationCullingType.AlwaysAnimate;

			//現在のボーン位置計算都合発生させたいので、playしておく
			obj.GetComponent<Animation>().Play(src.AnimationName);
			
			this.effect = obj;
			
			TaskExtension.DelayFrameTask(Aiming.IteratorTasks.Task.Empty(), 1)
				.OnComplete(_ =>
				{
					// The object may have been destroyed during the one-frame wait, and then
					// nothing is restored.
					if(obj == null || obj.transform == null)
					{
						return;
					}
					
					//色をもとに戻す(生成の段階では透明だったので、ここで実は可視化)
					foreach(var mat in
						obj.GetComponentsInChildren<Renderer>()
							.SelectMany(r => r.materials))
					{
						mat.SetColor("_Color", src.Color);
					}
				}).RunInGlobalContext();
		}

		//位置を合わせる
		if(shape != null)
		{
			tr = shape.GetTransform(src.Bone);
			
			this.currentAnimationId = shape.AnimationId;
		}

		if(tr != null)
		{
			if(src.BindType == AnimationBindType.Position)
			{
				// Position binding copies the bone's pose once, so the effect stays where it
				// started. The other binding parents the effect to the bone, so it follows the
				// bone.
				myTransform.position = tr.TransformPoint(src.Offset);
				myTransform.localScale = src.Scale;
				myTransform.rotation = tr.rotation * src.Rotate;
			}
			else
			{
				myTransform.parent = tr;
				myTransform.localPosition = src.Offset;
				myTransform.localScale = src.Scale;
				myTransform.localRotation = src.Rotate;
			}
		}
		else
		{
			myTransform.position = pos + src.Offset;
			myTransform.localScale = src.Scale;
			myTransform.rotation = src.Rotate;
		}

		//補正入りスケーリング
		myTransform.localScale = Vector3.Scale(transform.localScale, DefaultScale(src));

		//Fパーティクルがあったら再生
		foreach(var t in transform
			.EnumRecursively(a => a)
			.Where(x => x.name.StartsWith("F"))
			.Distinct())
		{
			SolteRex.EffectId id;
			
			// Children whose names start with F carry an effect id in the 13 characters after the
			// F and start that effect; a name that is too short is skipped.
			if(t.name.Length >= 14 && SolteRex.EffectId.TryParse(t.name.Substring(1, 13), out id))
			{
				EffectGenerator.Instance.Play(id, t, wrapper.PlayDetail);
			}
		}
		
		//音エフェクトがあったら再生する
		if(src.SoundEffectId.Value != MulId.Zero.Value)
		{
			EffectGenerator.Instance.Play(src.SoundEffectId, transform);
		}
		
		playing = true;
	}
	
	private void StopPlay()
	{
		if(playing)
		{
			playing = false;
			// The playing flag makes the callback run only once, even though Update can call
			// StopPlay twice in the same frame.
			onStopped(this);
		}
	}
	
	private bool IsPlaying() { return playing; }
}
