/*
 * Setting Items parks every banner except the first one item width to the right and restarts the
 * stop timer. Once the timer passes, Update checks that there are at least two items and that
 * EnabledScroll allows a scroll. It then calls OnBeginScroll, slides the current banner out and
 * the next one in over MoveDuration. When the tween finishes, it advances activeIndex and restarts
 * the timer.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// バナーを一枚ずつ表示し、StopDuration 秒ごとに横へ送って次のバナーに切り替える
/// 切り替えの始めに OnBeginScroll(今のバナー, 次のバナー) が呼ばれるので、次のバナーの中身はそこで入れる。
/// </summary>
public class SingleBannerController : MonoBehaviour
{
	/// <summary>
	/// 表示するバナー一枚
	/// </summary>
	public abstract class Item : MonoBehaviour
	{
		public abstract bool Equals(Item other);
	}

	public enum Direction
	{
		Forward,
		Backward,
	}

	[SerializeField] private GameObject itemPrefab;
	/// <summary>バナー一枚の幅(送る距離)</summary>
	[SerializeField] private float itemWidth = 600f;

	private List<Item> items = new List<Item>();
	private int activeIndex;
	private float moveTime;
	/// <summary>
	/// moving blocks a new scroll while a tween is running.
	/// </summary>
	private bool moving;

	public event Action<Item, Item> OnBeginScroll = (before, after) => { };
	public event Action OnEmptyItems = () => { };

	/// <summary>止まっている秒数</summary>
	public float StopDuration { get; set; }
	/// <summary>送るのにかける秒数</summary>
	public float MoveDuration { get; set; }
	public Direction MoveDirection { get; set; }
	/// <summary>送ってよいか</summary>
	public Func<bool> EnabledScroll { get; set; }

	public SingleBannerController()
	{
		StopDuration = 5f;
		MoveDuration = 0.5f;
		EnabledScroll = () => true;
	}

	/// <summary>
	/// 表示するバナー(最初のものを表示する)
	/// </summary>
	public List<Item> Items
	{
		get { return items; }
		set
		{
			// Null becomes an empty list, and the empty-list check below then raises OnEmptyItems.
			items = value ?? new List<Item>();
			activeIndex = 0;
			for (var i = 0; i < items.Count; i++)
			{
				items[i].transform.localPosition = i == 0 ? Vector3.zero : new Vector3(itemWidth, 0f, 0f);
			}
			ResetMoveTime();
			if (items.Count == 0)
			{
				OnEmptyItems();
			}
		}
	}

	public Item ActiveItem
	{
		get { return items.Count == 0 ? null : items[activeIndex]; }
	}

	public GameObject InstantiatePrefab()
	{
		return itemPrefab.InstantiateAsChildOf(gameObject);
	}

	/// <summary>
	/// 次に送るまでの時間を始めから数え直す
	/// </summary>
	public void ResetMoveTime()
	{
		moveTime = Time.time + StopDuration;
	}

	/// <summary>
	/// すぐに送る
	/// </summary>
	public void BeginMoveNow()
	{
		moveTime = Time.time;
	}

	private void Update()
	{
		if (moving || items.Count < 2 || Time.time < moveTime || !EnabledScroll())
		{
			return;
		}
		var sign = MoveDirection == Direction.Forward ? 1 : -1;
		var before = ActiveItem;
		// Adding Count keeps the result non-negative. With 3 items, moving backward from 0 gives
		// (0 - 1 + 3) % 3 = 2.
		var nextIndex = (activeIndex + sign + items.Count) % items.Count;
		var after = items[nextIndex];
		OnBeginScroll(before, after);

		moving = true;
		// The next banner is placed on the side it enters from. Backward scrolls therefore come in
		// from the left, wherever Items parked the banner.
		after.transform.localPosition = new Vector3(itemWidth * sign, 0f, 0f);
		TweenPosition.Begin(before.gameObject, MoveDuration, new Vector3(-itemWidth * sign, 0f, 0f));
		var tween = TweenPosition.Begin(after.gameObject, MoveDuration, Vector3.zero);
		tween.onFinished = _ =>
		{
			// The index changes only when the incoming tween finishes, so ActiveItem still returns
			// the old banner during the slide.
			activeIndex = nextIndex;
			moving = false;
			ResetMoveTime();
		};
	}
}
