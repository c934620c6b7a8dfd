/*
 * Shows a dropped treasure box: loads its model, throws it from the drop point to a random nearby
 * spot, spins it, then flies it into the own player and adds a box icon to the UI. Create builds
 * the object and chains these steps as one task run on the object's own coroutine runner.
 */
using UnityEngine;
using System.Collections;
using SolteRex;
using Aiming.IteratorTasks;
using System.Collections.Generic;
public sealed class DroppedTreasureBoxShape : MonoBehaviour
{
	/// <summary>
	/// Random range in world units for each axis of the landing offset.
	/// </summary>
	const float droppedSideLower = 1.5f;
	const float droppedSideUpper = 3;

	const float angleYAtSecLower = -120;
	const float angleYAtSecUpper = -80;

	const float fallenTime = 3f;
	const float timeToPickup = 0.5f;

	// y = x^2 における "a"
	const float pickupParabolaK = 30f;

	/// <summary>
	/// Spin speed in degrees per second, drawn from -120 to -80.
	/// </summary>
	private float angleYAtSec;

	private Vector3 droppedPosXZStart;
	private Vector3 droppedPosXZEnd;


	#region Shape Objects
	private GameObject root;
	#endregion



	/// <summary>
	/// Loads the model for id and swaps it in as the child root, destroying any earlier root. The
	/// result yields this component.
	/// </summary>
	private Task<DroppedTreasureBoxShape> SetMeshAsync(MulId id)
	{
		return ModelCache.Instance.LoadAsync(id).OnComplete(
			(t) => {
				var oldObject = root;
				root = t.Result.Instantiate();
				if (oldObject != null) {
					Destroy(oldObject);
				}

				if (root != null) {
					root.transform.parent = transform;
					root.transform.localPosition = Vector3.zero;
					root.transform.localScale = Vector3.one;
					root.transform.localRotation = Quaternion.identity;
				}
			}
		).Select(() => this);
	}

	void Update()
	{
		transform.Rotate( Vector3.up, angleYAtSec * Time.deltaTime );
	}

	/// <summary> 宝箱ドロップエフェクト情報から表示物を生成する </summary>
	public static DroppedTreasureBoxShape Create(GmsvDroppedTreasureBoxEffect param, Vector3? position)
	{
		var renderer = new GameObject().AddComponent<DroppedTreasureBoxShape>();
		renderer.boxId = param.m_TreasureBoxId;
		var dropBoxCli = TreasureBoxDataLoader.Instance.Find(param.m_TreasureBoxId);
		// With no table entry, the object is destroyed but the component is still returned.
		if (dropBoxCli == null) {
			Debug.LogWarning("dropBoxCli is not found.");
			Destroy(renderer.gameObject);
			return renderer;
		}
		renderer.treasureBoxData = dropBoxCli;
		
		// Uses treasureBoxData, which the lookup above has found.
		renderer.name = string.Format("{0}-{1}", renderer.boxId, renderer.treasureBoxData.m_CategoryID);
		
		// Without a drop position, the icon is added at once and no animation runs.
		if (!position.HasValue) {
			Debug.LogWarning("Dropping enemy is not found.");
			renderer.ShowTreasureBoxIcon();
			Destroy(renderer.gameObject);
			return renderer;
		}

		renderer.transform.position = position.Value + Vector3.up;

		renderer.droppedPosXZStart = renderer.transform.position;
		renderer.droppedPosXZStart.y = 0;
		
		// Cos and sin use separate random angles and separate radii, so the offset is not on a
		// circle. Each axis is at most 3 units.
		float cos = Mathf.Cos(UnityEngine.Random.Range(0, 360) * Mathf.Deg2Rad);
		float sin = Mathf.Sin(UnityEngine.Random.Range(0, 360) * Mathf.Deg2Rad);
		var delta = Vector3.right * UnityEngine.Random.Range(droppedSideLower, droppedSideUpper) * cos
			+ Vector3.forward * UnityEngine.Random.Range(droppedSideLower, droppedSideUpper) * sin;
		renderer.droppedPosXZEnd = renderer.droppedPosXZStart + delta;
		renderer.droppedPosXZEnd.y = 0;

		renderer.angleYAtSec = UnityEngine.Random.Range(angleYAtSecLower, angleYAtSecUpper);
		
		renderer.transform.localScale = Vector3.one * 0.8f;
		
		var id = new MulId(renderer.treasureBoxData.m_ModelId);
		
		
		// Order: load model, play the drop arc, play the model effect, wait fallenTime seconds,
		// play pickup effects and scale to zero, fly to the player, play the finish effect, add
		// the icon, then destroy.
		renderer.SetMeshAsync(id).ContinueWithTask(() => new Task(() => renderer.DoDrop()))
			.OnComplete((_) => {
				
				EffectGenerator.Instance.Play(renderer.treasureBoxData.m_ModelEffectId, (EffectPlayPosition)renderer.root.transform);
			}).DelayTask(fallenTime).OnComplete((_) => {
				
				pickupStartEffectIds.ForEach( (effectId) => EffectGenerator.Instance.Play( effectId, (EffectPlayPosition)renderer.root.transform ) );
				renderer.transform.localScale = Vector3.zero;
			}).ContinueWithTask(() => new Task(() => renderer.DoPickup())).OnComplete((_) => { 
				
				EffectGenerator.Instance.Play( pickupFinishedEffectId, (EffectPlayPosition)PickupFinishedTransform );
				renderer.ShowTreasureBoxIcon();
				Destroy(renderer.gameObject);
			}).Start(new CoroutineRunner(renderer));

		return renderer;
	}

	private IEnumerator DoDrop()
	{
		float startTime = Time.time;
		var pos = transform.position;
		float startY = pos.y;

		// Ground height at the landing spot; the arc stops there.
		float endY = MirrorzExtensions.AdjustYPosByGroundHeight( droppedPosXZEnd ).y;

		while (true) {
			float withinFallenTime = Time.time - startTime;
			// Vector3.Lerp clamps t, so the XZ move ends after one second.
			var posXZ = Vector3.Lerp( droppedPosXZStart, droppedPosXZEnd, withinFallenTime );
			// Arc height from startY peaks near t = 0.23 s at about +1.82. Example: if endY is
			// startY - 1, solving 1 + 7t - 15t² = -1 gives landing at t = 2/3 s.
			posXZ.y = startY + GetCurrentHeightDuringDropMotion( withinFallenTime );

			if ( posXZ.y < endY )
				posXZ.y = endY;

			transform.position = posXZ;

			if (posXZ.y <= endY) {
				break;
			}

			yield return null;
		}
	}

	private IEnumerator DoPickup()
	{
		// Waits frame by frame until the own player exists.
		var ownPlayer = CharManager.Instance.OwnPlayer;
		while (ownPlayer == null) {
			yield return null;
			ownPlayer = CharManager.Instance.OwnPlayer;
		}
		
		System.Func<float, float> f = (float x) => (x * x * pickupParabolaK);
		float startTime = Time.time;
		Vector3 startPos = transform.position;


		while (true) {
			float withinDropTime = Time.time - startTime;
			// While the target is missing the timer keeps running, so the flight resumes later in
			// its arc.
			var endTransform = PickupFinishedTransform;
			if (null == endTransform) {
				yield return null;
				continue;
			}
			
			Vector3 pos = Vector3.Slerp(startPos, endTransform.position, withinDropTime / timeToPickup);
			// Adds 30 * (0.0625 - (t - 0.25)²): zero at t = 0 and t = 0.5, peaking at 1.875 at t =
			// 0.25.
			pos.y += (f(0.25f) - f(withinDropTime - 0.25f));
			transform.position = pos;

			if (timeToPickup < withinDropTime) {
				break;
			}

			yield return null;

		}
	}

	private static float GetCurrentHeightDuringDropMotion(float t)
	{
		return 1 /* 初期値 */ + 7 * t - 15 * t * t /* 二次関数 */;
	}


	/// <summary>
	/// Any missing scene, anchor or window along the path skips the icon without error.
	/// </summary>
	void ShowTreasureBoxIcon()
	{
		var mainScene = MainScene.Instance;
		if (mainScene == null) {
			return;
		}
		var anchor = mainScene.Anchor;
		if (anchor == null) {
			return;
		}
		var window = anchor.FindChildAs<DroppedTreasureBoxWindow>("MainMenu", "UnderFrame", "DroppedTreasureBoxList");
		if (window == null) {
			return;
		}
		window.AddTreasureBoxIcon(new MulId(treasureBoxData.m_IconId));
	}
	

	/// <summary>
	/// The own player's centre bone, falling back to the model root.
	/// </summary>
	private static Transform PickupFinishedTransform {
		get {
			var own = CharManager.Instance.OwnPlayer;
			var model = own.Model;
			return model.GetTransform(e_CharBone.CENTER_CENTER) ?? model.transform;
		}
	}

	private static readonly List<EffectId> pickupStartEffectIds = new List<EffectId> { new EffectId( 9, 0, 250 ),new EffectId( 9, 0, 251 ),};
	private static readonly EffectId pickupFinishedEffectId = new EffectId( 17, 30, 1 );
	
	private SolteRex.TreasureBoxId boxId;
	private DropTreasureBoxCli treasureBoxData;
}
