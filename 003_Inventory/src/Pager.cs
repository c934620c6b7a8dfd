/*
 * Keeps a 1-based current page against a maximum and turns back and next button clicks into page
 * moves, calling OnMoveBack or OnMoveNext with the new page. When a counter label is set,
 * OnUpdateCounter refreshes it after each move and whenever Max changes. Awake replaces that
 * delegate with a now/max formatter.
 */
using System;
using UnityEngine;

/// <summary>
/// ページ切り替え
/// </summary>
public class Pager : MonoBehaviour
{
	[SerializeField]
	private GameObject nextButton;
	[SerializeField]
	private GameObject backButton;

	/// <summary>
	/// 次のページボタンを押した場合に呼ばれます
	/// </summary>
	public Action<int> OnMoveNext = (now) => {};

	/// <summary>
	/// 前のページボタンを押した場合に呼ばれます
	/// </summary>
	public Action<int> OnMoveBack = (now) => {};

	/// <summary>
	/// カウンターに送りたいテキスト更新処理を登録してください。
	/// </summary>
	public Action<UISysFontLabel> OnUpdateCounter = (counter) => {};

	/// <summary>
	/// もし <see cref="UISysFontLabel"/> を設定している場合、<see cref="OnUpdateCounter"/>に渡されます
	/// </summary>
	[SerializeField]
	private UISysFontLabel counter;

	/// <summary>
	/// 最大ページ数を取得・設定します。
	/// この値に書き換えると<see cref="OnUpdateCounter"/>が実行されます。
	/// </summary>
	/// <value>The max.</value>
	public int Max
	{
		get { return max; }
		set
		{
			// Only the counter is refreshed here: Now keeps its value and no move callback runs.
			max = value;
			if(this.counter != null)
			{
				OnUpdateCounter(this.counter);
			}
		}
	}

	[SerializeField]
	private int max = 1;

	public int Now
	{
		get { return this.now; }
	}
	private int now = 1;

	/// <summary>
	/// trueにするとbackとnextが折り返すようになります。
	/// </summary>
	public bool IsLoop = true;


	public void Jump(int page)
	{
		//今のページと同じ時は実行しない
		if(page >= 1 && page <= this.max && page == this.now){ return;}

		// A page below Now counts as a back move and any other page as a next move; for example,
		// with Now at 3, Jump(1) calls OnMoveBack(1).
		if(page < this.now){
			this.OnMoveBack(page);
		}else{
			this.OnMoveNext(page);
		}
		this.now = page;
		if(this.counter != null)
		{
			OnUpdateCounter(this.counter);
		}
	}

	private void Next(GameObject go)
	{
		if(IsLoop)
		{
			// Looping wraps past the end: with Max 4 and Now 4, a click gives Now 1 and calls
			// OnMoveNext(1).
			this.now ++;
			if(this.now > this.max)
			{
				this.now = 1;
			}
			OnMoveNext(this.now);
			if(counter != null)
			{
				OnUpdateCounter(counter);
			}
		}else{
			// Without looping, a click on the last page changes nothing and calls nothing.
			if(this.now < this.max)
			{
				this.now ++;
				OnMoveNext(this.now);
				if(counter != null)
				{
					OnUpdateCounter(counter);
				}
			}
		}
	}

	private void Back(GameObject go)
	{
		if(IsLoop)
		{
			this.now --;
			if(this.now < 1)
			{
				this.now = this.max;
			}
			OnMoveBack(this.now);
			if(counter != null)
			{
				OnUpdateCounter(counter);
			}
		}else{
			if(this.now > 1)
			{
				this.now --;
				OnMoveBack(this.now);
				if(counter != null)
				{
					OnUpdateCounter(counter);
				}
			}
		}
	}

	void Awake()
	{
		//初期化
		OnUpdateCounter = (counter) =>
		{
			// Reads now and max at call time, so page 2 of 5 shows 2/5.
			counter.Text = string.Format("{0}/{1}", now, max);
		};
	}

	void Start()
	{
		UIClickListener.Get(backButton).onClick += this.Back;
		UIClickListener.Get(nextButton).onClick += this.Next;

		if(counter != null)
		{
			OnUpdateCounter(counter);
		}
	}
}
