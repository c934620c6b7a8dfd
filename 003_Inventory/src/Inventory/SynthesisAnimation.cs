/*
 * Plays the synthesis staging sequence and calls FinishAnimation when it has ended. Awake builds
 * the own player's character shape, with the weapon type and both hand models overridden, and
 * hands it to a StagingController. PlayAnime pops the object in and runs a coroutine that steps a
 * SynthesisDrawingStaging one frame at a time. That object waits for the controller, instantiates
 * prefabs, loads room meshes, and plays the handler groups side by side. All groups share one Skip
 * flag, which a click on the input blocker sets. Disposal destroys the spawned handlers, scales
 * the object back to zero, and restores the audio listeners and the background.
 */
using System;
using System.Collections;
using System.Linq;
using UnityEngine;
using SolteRex;
using Aiming.IteratorTasks;

namespace Inventory
{
	public class SynthesisAnimation : MonoBehaviour
	{
		[SerializeField]
		UICharShapeAnimationEventHandler m_PlayerStagingPrefab;
		[SerializeField]
		UICameraAnimationEventHandler m_CameraStagingPrefab;
		[SerializeField]
		UIBaseAnimationEventHandler[] m_StagingPrefabs;

		StagingController m_StagingController;

		/// <summary>
		/// Invoked directly, with no null check, when the closing scale tween finishes, so it must
		/// be assigned before the sequence ends.
		/// </summary>
		public Action FinishAnimation;


		void Awake ()
		{
			var own = CharManager.Instance.OwnPlayer;
			var charShape = CharShapeDataLoader.Instance.GenerateCharShape ( own.Style, own.ShowingEquipment );
			charShape.m_weaponType = 1;
			charShape.m_miLeft = new t_ModelId();
			charShape.m_miRight = new t_ModelId{ m_id = new MulId(3,15,10).Value, m_color = Color.white.Touint() };

			this.m_StagingController = new StagingController( this, this.m_PlayerStagingPrefab, charShape, this.m_CameraStagingPrefab );
		}

		void OnDestroy ()
		{
			this.m_StagingController.Clear();
		}

		public void PlayAnime ( RunSynthesisKind kind )
		{
			// Starts from zero scale and tweens to full size over 0.15 seconds, then sits at z =
			// -100 in front of its parent.
			this.gameObject.transform.localScale = Vector3.zero;
			TweenScale.Begin( this.gameObject, 0.15f, Vector3.one );
			this.gameObject.transform.localPosition = Vector3.back * 100f;

			StartCoroutine( RunSynthesisAnimation( kind ) );
		}

		IEnumerator RunSynthesisAnimation ( RunSynthesisKind kind )
		{
			// The using block makes sure Dispose runs once the staging enumeration finishes, which
			// triggers the closing tween and FinishAnimation.
			using ( var drawing = new SynthesisDrawingStaging( this, this.m_StagingController, kind ) )
			{
				var enumerator = drawing.GetEnumerator();
				// The inner enumerator is stepped by hand, so every step costs exactly one frame
				// whatever the inner code yields.
				while ( enumerator.MoveNext() )
				{
					yield return null;
				}
			}
		}

		class SynthesisDrawingStaging : IDisposable
		{
			SynthesisAnimation self;
			StagingController stagingController;
			RunSynthesisKind kind;
			UIBaseAnimationEventHandler[] stagings;
			InputBlocker _inputBlocker;
			Skip skip = new Skip();


			public SynthesisDrawingStaging ( SynthesisAnimation self, StagingController stagingController, RunSynthesisKind kind )
			{
				this.self = self;
				this.stagingController = stagingController;
				this.kind = kind;
				// Gives audio to the staging camera and mutes the main camera; nothing changes
				// unless both have an AudioListener.
				ChangeAudioListener( true );

				OnStaging( () => this.skip.Value = true );
			}

			void IDisposable.Dispose ()
			{
				foreach ( var handler in this.stagings )
				{
					UnityEngine.Object.Destroy( handler.gameObject );
				}

				var tweenScale = TweenScale.Begin( this.self.gameObject, 0.15f, Vector3.zero );
				tweenScale.onFinished += x =>
				{
					this.self.FinishAnimation();
				};
				ChangeAudioListener( false );
				OffStaging();
				SwitchShowStaging( false );
			}


			public IEnumerator GetEnumerator ()
			{
				while ( !this.stagingController.Initialized )
				{
					yield return null;
				}
				// The spawned handlers are kept in stagings so that Dispose can destroy them.
				this.stagings = this.self.m_StagingPrefabs.Select( pre => pre.InstantiateAsChildOf( this.stagingController.StagingRoot ) ).ToArray();
				yield return null;

				// The deferred sequence holds the stagings array as it is now; children added
				// later through OnMakeChild replace the field, not this array.
				var items = this.stagings.Concat( new UIBaseAnimationEventHandler[]{ this.stagingController.Player, this.stagingController.Cam } );
				// These handlers outlive their animations; the spawned ones are destroyed in
				// Dispose instead.
				items.ForEach( x => x.destroy_on_EndAnimation = false );
				// Every mesh handler whose GameObject name contains "Room" gets the same model
				// loaded, then instantiated and moved to the staging root's layer.
				var meshes = items.Select( x => x as UIMeshAnimationEventHandler )
					.DropNull()
					.Where( x => x.gameObject.name.Contains( "Room" ) )
					.Select( x =>
						{
							var id = new MulId(2,19,20);
							return ModelCache.Instance.LoadAsync( id ).OnComplete( t =>
							{
								x.SetMeshObject( t.Result.Instantiate() );
								x.transform.SetLayerRecursively( this.stagingController.StagingRoot.layer );
							} );
						} )
					.ToArray();

				var axDone = false;
				// The staging is not shown until every mesh load has completed.
				Task.WhenAllTask( meshes ).ThrowOnError().OnComplete( a => axDone = true )
					.Start( new CoroutineRunner( this.self ) );

				while ( !axDone )
				{
					yield return null;
				}

				this.SwitchShowStaging( true );

				var itemAnims = items.ToDictionary( stg => stg, stg => stg.Anim.Cast<AnimationState>().Select( anm => anm.name ).ToList() );
				// The kind-specific name comes first, so a handler holding both clips goes to that
				// group; for NormalSuccess the list is "synthesis_normal", then "synthesis".
				// Handlers with neither clip are left out.
				var normalSynths = new[]{ this.kind != RunSynthesisKind.NormalSuccess ? "synthesis_great" : "synthesis_normal", "synthesis" };
				var animGroups = items
					.Where( stg => normalSynths.Any( name => itemAnims[stg].Contains( name ) ) )
					.ToMultiMap( stg => normalSynths.First( name => itemAnims[stg].Contains( name ) ) );

				animGroups.ForEach( group => group.ForEach( handler =>
				{
					handler.OnGetAnimationArgs = this.OnGetAnimationArgs;
					handler.OnMakeChild += this.OnMakeChild;
					handler.OnDeleteChild += this.OnDeleteChild;
				} ) );

				// 非同期でグループごとに再生
				var groupCount = animGroups.CountKeys;
				var finished = 0;
				animGroups.ForEach( group =>
				{
					var key = group.Key;
					group.AnimationAsync( key, this.skip )
						.OnComplete( ___ => finished++ )	// キャンセルされても数える
						.Start( new CoroutineRunner( this.self ) );
				} );

				// Waits until the counter reaches the number of groups, so the unhooking below
				// runs only after every group is done.
				while ( finished < groupCount )
				{
					yield return null;
				}

				animGroups.ForEach( group => group.ForEach( handler =>
				{
					handler.OnDeleteChild -= this.OnDeleteChild;
					handler.OnMakeChild -= this.OnMakeChild;
					handler.OnGetAnimationArgs = null;
				} ) );
			}

			/// <summary>
			/// Only handlers named with "Player" get an argument: "smA1" for NormalSuccess and
			/// "smA2" for the other kinds.
			/// </summary>
			string OnGetAnimationArgs ( UICharShapeAnimationEventHandler handler )
			{
				return handler.gameObject.name.Contains( "Player" )
					? this.kind == RunSynthesisKind.NormalSuccess ? "smA1" : "smA2"
					: string.Empty;
			}

			void OnMakeChild ( UIBaseAnimationEventHandler a, UIBaseAnimationEventHandler makedHandler )
			{
				// Keeps stagings in step with children spawned during playback, so that Dispose
				// also destroys them.
				this.stagings = this.stagings.Concat( new UIBaseAnimationEventHandler[]{ makedHandler } ).ToArray();
			}

			void OnDeleteChild ( UIBaseAnimationEventHandler a, UIBaseAnimationEventHandler deletedHandler )
			{
				this.stagings = this.stagings.Where( x => x != deletedHandler ).ToArray();
			}

			void ChangeAudioListener ( bool on )
			{
				var a1 = Camera.main.GetComponent<AudioListener>();
				var a2 = this.stagingController.Cam.GetComponent<AudioListener>();
				if ( a1 != null && a2 != null )
				{
					a1.enabled = !on;
					a2.enabled = on;
				}
			}

			void OnStaging ( Action onSkip )
			{
				this._inputBlocker = new InputBlocker( this.self.gameObject, 100f );
				this._inputBlocker.OnClick = _ => onSkip();
			}

			void OffStaging ()
			{
				// The null guard lets this be called more than once.
				if ( this._inputBlocker != null )
				{
					this._inputBlocker.Dispose();
					this._inputBlocker = null;
				}
			}

			void SwitchShowStaging ( bool show )
			{
				// The background shows only while the staging is hidden.
				this.self.gameObject.FindChildObject( "Background" ).gameObject.SetActive( !show );
			}
		}
	}
}
