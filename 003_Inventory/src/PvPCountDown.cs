/*
 * Shows a number from 0 to 99 with two digit sprites, and plays a scale tween plus a colour tween
 * on each digit every time SetNumber is called. Awake caches the tweens and disables them so they
 * run only when BeginTween starts them. Each per-digit colour tween copies its settings and
 * colours from the master TweenColor on the root object.
 */
using System.Linq;
using UnityEngine;

public class PvPCountDown : MonoBehaviour
{
	[SerializeField]
	private UISprite m_Number01 = null;
	[SerializeField]
	private UISprite m_Number10 = null;

	/// <summary>
	/// The index equals the digit it draws.
	/// </summary>
	private readonly string[] TEXTURE_NAME = {"count_number00", "count_number01", "count_number02", "count_number03", "count_number04", "count_number05", "count_number06", "count_number07", "count_number08", "count_number09"};
	private TweenScale m_TweenScale;
	private TweenColor m_TweenColorMaster;
	/// <summary>
	/// Indexed by the Number enum; Count gives the array size.
	/// </summary>
	private TweenColor[]  m_TweenColor = new TweenColor[(int)Number.Count];

	#region Awake
	void Awake()
	{
		m_TweenScale =this.GetComponent<TweenScale>();
		m_TweenColorMaster = this.GetComponent<TweenColor>();
		m_TweenColor[(int)Number.Number01] = m_Number01.GetOrAddComponent<TweenColor>();
		m_TweenColor[(int)Number.Number10] = m_Number10.GetOrAddComponent<TweenColor>();
		this.m_TweenScale.enabled = false;
		this.m_TweenColorMaster.enabled = false;
		m_TweenColor.ForEach(t => t.enabled = false);
	}
	#endregion

	/// <summary>
	/// Splits the value into digits: 37 gives 7 for the ones sprite and 3 for the tens sprite; 5
	/// gives a tens digit of 0, which hides the tens sprite.
	/// </summary>
	public void SetNumber(int Number)
	{
		if (Number / 100 != 0)
		{
			// 3桁以上の数字未対応
			Debug.LogError("not support over 100");
			return;
		}
		var NumberDigit01 = Number % 10;
		var NumberDigit10 = Number / 10;

		SetNumber01(NumberDigit01);
		SetNumber10(NumberDigit10);
		BeginTween();
	}

	void SetNumber01(int Number)
	{
		m_Number01.spriteName = TEXTURE_NAME[Number];
		// Cleared so the digit stays invisible until the colour tween sets its colour.
		this.m_Number01.color = Color.clear;
	}

	void SetNumber10(int Number)
	{
		if (Number == 0)
		{
			this.m_Number10.enabled = false;
			// A lone digit is centred; with two digits the ones sprite uses a left pivot beside
			// the tens sprite.
			this.m_Number01.pivot = UIWidget.Pivot.Center;
		}
		else
		{
			m_Number10.spriteName = TEXTURE_NAME[Number];
			this.m_Number10.color = Color.clear;
			this.m_Number10.enabled = true;
			this.m_Number01.pivot = UIWidget.Pivot.Left;
		}
	}

	void BeginTween()
	{
		// Starts the scale tween from nothing. Calling Reset after Play restarts each tween from
		// its beginning on every new number.
		this.transform.localScale = Vector3.zero;
		m_TweenScale.Play(true);
		m_TweenScale.Reset();
		m_TweenColor.ForEach(t =>
		{
			t.CopyPropertyFrom(this.m_TweenColorMaster);
			t.from = this.m_TweenColorMaster.from;
			t.to = this.m_TweenColorMaster.to;
			t.Play(true);
			t.Reset();
		});
	}

	enum Number
	{
		Number01 = 0,
		Number10 = 1,

		Count,
	}
}
