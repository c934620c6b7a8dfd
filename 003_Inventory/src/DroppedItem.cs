/*
 * Shows dropped items as billboard icons. Each icon arcs down to a walkable cell next to the drop
 * point, and once pickup starts it flies to the player and then destroys itself. Create builds one
 * GameObject per entry in the server's drop message and spreads the entries over the eight
 * half-cell offsets around the first entry's position. Each frame, Update runs the drop arc or the
 * pickup flight and then draws the icon.
 */
using System.Collections.Generic;
using System.Linq;
using SolteRex;
using UnityEngine;

public sealed class DroppedItem : MonoBehaviour {
	const float TimeToPickup = 0.5f;
	/// <summary>
	/// Multiplies the squared time in CalculatePickUpParabola, which sets how high the pickup
	/// flight rises.
	/// </summary>
	const float PickUpParabolaK = 30f;

	float startTime;
	MulId iconId;
	EffectId dropEffectId;
	bool dropping;
	bool picking;
	e_IconType iconType;
	Vector3 currentPos;

	/// <summary>
	/// Offsets of the eight neighbouring positions, halved in GenerateCandidateGrids.
	/// </summary>
	static readonly List<Vector2> candidateGridPositions = new List<Vector2> {
		new Vector2(-1.0f, -1.0f), // left  bottom
		new Vector2(0.0f,  -1.0f), // mid   bottom
		new Vector2(1.0f,  -1.0f), // right bottom
		new Vector2(-1.0f, 0.0f),  // left  mid
		new Vector2(1.0f,  0.0f),  // right mid
		new Vector2(-1.0f, 1.0f),  // left  top
		new Vector2(0.0f,  1.0f),  // mid   top
		new Vector2(1.0f,  1.0f)   // right top
	};

	static List<Vector3> GenerateCandidateGrids(Vector2 basePos)
	{
		// A base of (10,4) gives points from (9.5,3.5) to (10.5,4.5); only points whose grid has
		// the IsEnter flag are kept.
		var transposition = candidateGridPositions.Select(v => basePos + (v * 0.5f));
		var candidatePositions = transposition.Select(v => new Vector3(v.x, 0, v.y)).Where(v =>
		                                                                                   ( MainScene.Instance.Geometry.GetGridAt(v) & MapDataGridInfo.IsEnter ) != 0);
		// When no neighbour can be entered, the base point alone is returned, so the list is never
		// empty.
		if ( candidatePositions.Any() ) return candidatePositions.ToList();

		var center = new List<Vector3>();
		center.Add(new Vector3(basePos.x, 0, basePos.y));
		return center;
	}

	public static IEnumerable<DroppedItem> Create(GmsvDropItem param)
	{
		// Every item shares the first entry's position as its base, so an empty drop list fails at
		// index 0.
		var basePos = new Vector2(param.m_aDropItem[0].m_x, param.m_aDropItem[0].m_y);
		var candidateGrids = GenerateCandidateGrids(basePos);
		var time = Time.time;
		foreach ( var itemData in param.m_aDropItem ) {
			// Each candidate is removed once it is used; with nine or more items the list is
			// refilled and positions repeat.
			if ( !candidateGrids.Any() )
				candidateGrids = GenerateCandidateGrids(basePos);
			// The integer overload excludes the upper bound, so the index is always valid.
			var selectedIndex = UnityEngine.Random.Range(0, candidateGrids.Count);
			var position = candidateGrids[selectedIndex];
			candidateGrids.RemoveAt(selectedIndex);

			// A jitter of ±0.25 on x and z keeps items that share a candidate from landing on the
			// same point.
			position.x = position.x + UnityEngine.Random.Range(-0.25f, 0.25f);
			position.z = position.z + UnityEngine.Random.Range(-0.25f, 0.25f);

			var item = new GameObject(itemData.m_uid.ToString()).AddComponent<DroppedItem>();
			item.Uid = itemData.m_uid;
			item.Index      = itemData.m_slotNo;
			item.iconId     = ItemSrcDataLoader.Instance.Find(itemData.m_srcId).IconId;
			item.currentPos = new Vector3(itemData.m_x, 0, itemData.m_y).AdjustYPosByGroundHeight();
			item.DroppedPos = position.AdjustYPosByGroundHeight();
			item.iconType   = e_IconType.Item;
			item.dropping    = true;
			item.startTime   = time;
			item.dropEffectId = new EffectId( 1, 7, 2 ); // 아이템이 떨어질 때 바닥에 나타나는 이펙트

			// The iterator is lazy: items are created only as the caller enumerates, and all of
			// them share the start time taken before the loop.
			yield return item;
		}
	}
	public ulong Uid { get; private set; }
	public int Index { get; private set; }
	public Vector3 DroppedPos { get; private set; }

	public void StartPickup()
	{
		picking    = true;
		dropping    = false;
		startTime  = Time.time;
	}

	static float GetCurrentHeightDuringDropMotion(float t)
	{
		// Height above the landing point: 1 at t=0, a peak of about 1.82 at t≈0.233 s, and below 0
		// after about 0.58 s, which is when the drop ends.
		return 1 + 7*t - 15*t*t;
	}

	static float CalculatePickUpParabola(float t)
	{
		return t * t * PickUpParabolaK;
	}

	void Update()
	{
		var alpha = 1f;
		if ( dropping ) {
            currentPos = DroppedPos;
            currentPos.y += GetCurrentHeightDuringDropMotion(Time.time - startTime);
            // The drop ends when the arc goes below the landing height; the effect plays there and
            // the icon snaps to the ground.
            if ( currentPos.y < DroppedPos.y ) {
                EffectGenerator.Instance.Play(dropEffectId, currentPos);
                currentPos = currentPos.AdjustYPosByGroundHeight();
                dropping    = false;
            }
        }
		if ( picking ) {
			var player = CharManager.Instance.OwnPlayer;
			// Returning here also skips drawing the icon for this frame.
			if ( player == null ) return;

			var currentTime   = Time.time - startTime;
			currentPos = Vector3.Slerp(DroppedPos, player.Model.transform.position, currentTime / TimeToPickup);
			// The lift is 30·0.25² − 30·(t−0.25)²: 0 at t=0 and t=0.5, and 1.875 at the midpoint.
			currentPos.y += CalculatePickUpParabola(TimeToPickup/2) - CalculatePickUpParabola(currentTime - (TimeToPickup/2));

			if ( currentTime > TimeToPickup ) {
				// Destroy takes effect after this frame, so the icon is still drawn once more
				// below.
				Destroy(gameObject);
			}
		}
		IconBillboardRenderer.DrawIcon(iconType, iconId, currentPos, alpha);
	}


}
