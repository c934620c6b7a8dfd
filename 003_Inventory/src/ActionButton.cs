/*
 * Lays out a ring of skill buttons, an optional bonus skill button and an attack button, and turns
 * taps, drags, number keys and gamepad buttons into skill and attack input. Awake works out the
 * arc anchors, wires the UI listeners, builds two pages of three skill buttons and hooks the skill
 * cache so that RefreshSkillSlot fills the icons. Update refreshes cooldown and usability on every
 * button each frame. It also handles the debug keys, Tab and the gamepad. Page turns hide every
 * button, animate the old and new pages in a coroutine, then snap them to the anchors. The active
 * page is kept in the shared player data, and skill presses are raised through
 * OnSkillButtonClicked.
 */
using Aiming.IteratorTasks;
using SolteRex;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using UnityEngine;

public sealed class ActionButton : MonoBehaviour
{
	/// <summary>
	/// Skill buttons sit on a circle of this radius, with slot n at base + n × span degrees; with
	/// the defaults, slot 0 is at 180° (-150, 0), slot 1 at 135° and slot 2 at 90°, straight up.
	/// </summary>
	[SerializeField] float skillButtonPlacementRadius = 150;
	[SerializeField] float skillButtonPlacementBaseAngleDeg = 180;
	[SerializeField] float skillButtonPlacementAngleSpanDeg = -45;
	const int SkillButtonPerPage = 3;
	[SerializeField] SkillActionButton skillButtonPrefab;
	/// <summary>
	/// Background anchors are the arc positions one step past each end of the page (index 3 and -1,
	/// which is 45° and 225° by default), where the other page's edge buttons show; all other
	/// buttons are parked at the hidden anchor.
	/// </summary>
	Vector3 backgroundSkillIconAnchorL, backgroundSkillIconAnchorR, hiddenSkillIconAnchor;
	SkillActionButton m_BonusSkillButton;
	List<Vector3> m_skillIconAnchors = new List<Vector3>();
	UISprite m_AttackButton;
	UIStateSprite m_SlotToggleButton;
	/// <summary>
	/// Minimum seconds between accepted page turns through the bool overload of
	/// RotateSkillSlotPage.
	/// </summary>
	[SerializeField] float m_MinimumToggleSlotInterval = 0.2f;
	float m_LastToggleTime;
	[SerializeField] float timeToRotateSlot = 0.1f;
	KeyCode[] m_DebugKeyCode = new[] { KeyCode.Alpha1, KeyCode.Alpha2, KeyCode.Alpha3, KeyCode.Alpha4, KeyCode.Alpha5, KeyCode.Alpha6, KeyCode.Alpha7, KeyCode.Alpha8, KeyCode.Alpha9, KeyCode.Alpha0 };
	/// <summary>
	/// Held state of the attack input, set by the on-screen button's press events and by gamepad
	/// button 14.
	/// </summary>
	bool m_IsInputAttackBtn;
	/// <summary>
	/// One skill id per debug key, filled by RefreshSkillSlot; a nonzero entry replaces the slot
	/// that key would otherwise fire.
	/// </summary>
	SkillId[] m_DebugSkill;
	UIRoot root;
	const int CountOfSkillSlotPages = 2;

	/// <summary>
	/// Starts with an empty handler, so it can be raised without a null check.
	/// </summary>
	public event Action<SkillSrc> OnSkillButtonClicked = _ => { };

	public SkillActionButton BonusSkillButton { get { return m_BonusSkillButton; } }

	bool IsEnableToUseBonusSkillButton { get { return m_BonusSkillButton != null && m_BonusSkillButton.gameObject.activeSelf; } }

	/// <summary>
	/// The page is stored in the shared player data, not in this component, so the value outlives
	/// this object and is read back when the buttons are built.
	/// </summary>
	int ActiveSlotPage
	{
		get { return COwnPlayerData.Instance.ActiveSlotPage; }
		set { COwnPlayerData.Instance.ActiveSlotPage = value; }
	}

	public ReadOnlyCollection<ReadOnlyCollection<SkillActionButton>> SkillButtons { get; set; }
	ReadOnlyCollection<SkillActionButton> ActiveSkillButtons { get { return SkillButtons[ActiveSlotPage]; } }
	/// <summary>
	/// Both properties wrap around the page list; with two pages, both come from the page that is
	/// not active: its last button and its first button.
	/// </summary>
	SkillActionButton LastPrevInactiveButton { get { return SkillButtons[(ActiveSlotPage != 0 ? ActiveSlotPage : CountOfSkillSlotPages) - 1].Last(); } }
	SkillActionButton FirstNextInactiveButton { get { return SkillButtons[ActiveSlotPage + 1 != CountOfSkillSlotPages ? ActiveSlotPage + 1 : 0].First(); } }
	IEnumerable<SkillActionButton> GetInactiveSkillButtons()
	{
		return SkillButtons.Where((x, i) => i != ActiveSlotPage).SelectMany(x => x);
	}

	/// <summary>
	/// The debug keep-attack setting wins; on iPhone and Android only the on-screen or gamepad flag
	/// counts, and elsewhere Space also holds attack.
	/// </summary>
	public bool IsAttackButtonPressed
	{
		get
		{
			if (CDebugCommandMgr.IsKeepingAttack) return true;
			switch (Application.platform)
			{
				case RuntimePlatform.IPhonePlayer:
				case RuntimePlatform.Android:
					return m_IsInputAttackBtn;
				default:
					return Input.GetKey(KeyCode.Space) || m_IsInputAttackBtn;
			}
		}
	}

	Vector3 GetAnchorPos(int index)
	{
		var rad = (skillButtonPlacementBaseAngleDeg + skillButtonPlacementAngleSpanDeg * index) * Mathf.Deg2Rad;
		return (new Vector3(Mathf.Cos(rad), Mathf.Sin(rad), 0)) * skillButtonPlacementRadius;
	}

	void Awake()
	{
		for (var i = 0; i < SkillButtonPerPage; ++i) m_skillIconAnchors.Add(GetAnchorPos(i));
		backgroundSkillIconAnchorR = GetAnchorPos(SkillButtonPerPage);
		backgroundSkillIconAnchorL = GetAnchorPos(-1);
		hiddenSkillIconAnchor = new Vector3(1000, -1000, 0);

		m_AttackButton = transform.FindChildAs<UISprite>("AttackButton");
		if (null != m_AttackButton) UIClickListener.Get(m_AttackButton.gameObject).onPress += OnPressAttackButton;
		if (null != m_AttackButton) UIEventListener.Get(m_AttackButton.gameObject).onDrag += OnDragAttackButton;
		m_SlotToggleButton = transform.FindChildAs<UIStateSprite>("SlotToggleButton");

		// Drags on the Slider strip turn pages just like drags on a skill button, and releasing it
		// re-arms the one-turn-per-drag flag.
		UIClickListener.Get(transform.FindChildObject("Slider")).onUp = _ => OnDragReleaseSkillButton();
		UIEventListener.Get(transform.FindChildObject("Slider")).onDrag = OnDragSkillButton;

		CreateSkillButtons();
		// Pointing the cache's UpdateSkillSlot hook at RefreshSkillSlot lets later cache updates
		// refill the buttons; Start also starts a load without forcing it.
		SkillCache.Load(true).OnComplete(x => x.Result.UpdateSkillSlot = RefreshSkillSlot).Start(new CoroutineRunner(this));
	}

	void CreateSkillButtons()
	{
		// The collider centre is picked by the running creation count modulo three, so slot 0 gets
		// (-15,-15), slot 1 gets (-15,15) and slot 2 gets (15,15) on both pages; ToList runs the
		// creation in page order, which keeps index and the names skillicon0 to skillicon5 in
		// step.
		var colliderCenterOffset = new[] { new Vector3(-15, -15, -0.25f), new Vector3(-15, 15, -0.25f), new Vector3(15, 15, -0.25f) };
		var index = 0;
		this.SkillButtons = Enumerable.Range(0, CountOfSkillSlotPages).Select(pageno => m_skillIconAnchors.Select((anchor, slotno) =>
		{
			var x = skillButtonPrefab.InstantiateAsChildOf(gameObject);
			x.name = "skillicon" + (pageno * SkillButtonPerPage + slotno);
			x.transform.localPosition = anchor;
			((BoxCollider)x.GetComponent<Collider>()).center = colliderCenterOffset[index % SkillButtonPerPage];
			UIClickListener.Get(x.gameObject).onClick += OnClickSkillButton;
			UIEventListener.Get(x.gameObject).onDrag += OnDragSkillButton;
			UIClickListener.Get(x.gameObject).onUp += _ => OnDragReleaseSkillButton();
			index += 1;
			return x;
		}).ToList().AsReadOnly()).ToList().AsReadOnly();

		m_BonusSkillButton = transform.FindChildAs<SkillActionButton>("BonusSkillButton");
		if (null != m_BonusSkillButton)
		{
			m_BonusSkillButton.gameObject.SetActive(false);
			UIClickListener.Get(m_BonusSkillButton.gameObject).onClick += OnClickSkillButton;
			UIClickListener.Get(m_BonusSkillButton.gameObject).onUp += _ => OnDragReleaseSkillButton();
		}

		// Calls the int overload directly, skipping the toggle throttle, to hide the other page
		// and animate the stored page into place.
		RotateSkillSlotPage(ActiveSlotPage);
	}


	void Start()
	{
		Refresh(false);
	}

	void Update()
	{
		var p = CharManager.Instance.OwnPlayer;
		if (p != null)
		{
			var rate = 0.0f;
			// Cooldown rate is looked up by skill id in the player's cooldown list, and a button
			// with no matching entry gets 0; buttons on both pages are updated, not only the
			// visible ones.
			for (var i = 0; i < SkillButtons.Count; ++i)
			{
				for (var j = 0; j < SkillButtons[i].Count; ++j)
				{
					var b = SkillButtons[i][j];
					rate = 0.0f;
					for (var k = 0; k < p.CoolTimeStates.Count; k++)
					{
						if (p.CoolTimeStates[k].Id != b.Icon.SkillId) continue;
						rate = p.CoolTimeStates[k].Rate;
						break;
					}
					b.SetRate(rate);
					b.SetUseable(!b.Icon.Empty && p.CheckSkillSuitable(b.Icon.Learn.CurrentSkill));
				}
			}
			if (IsEnableToUseBonusSkillButton)
			{
				rate = 0.0f;
				for (var i = 0; i < p.CoolTimeStates.Count; i++)
				{
					if (p.CoolTimeStates[i].Id != m_BonusSkillButton.Icon.SkillId) continue;
					rate = p.CoolTimeStates[i].Rate;
					break;
				}
				m_BonusSkillButton.SetRate(rate);
				m_BonusSkillButton.SetUseable(!m_BonusSkillButton.Icon.Empty && p.CheckSkillSuitable(m_BonusSkillButton.Icon.Learn.CurrentSkill));
			}

		}
		var buttons = ActiveSkillButtons;
		// Keys 1 to 0 map to indices 0 to 9; with no debug skill set, an index below the active
		// page's button count fires that slot, and index 6 (key 7) fires the bonus button if it is
		// shown.
		for (var i = 0; i < m_DebugKeyCode.Length; ++i)
		{
			if (Input.GetKeyDown(m_DebugKeyCode[i]))
			{
				var se = m_DebugSkill[i];
				if (se.Value != 0)
				{
					var s = SkillSrcDataLoader.Instance.Find(se);
					OnSkillButtonClicked(s);
				}
				else if (i < buttons.Count && !buttons[i].Icon.Empty)
				{
					OnSkillButtonClicked(buttons[i].Icon.Learn.CurrentSkill);
				}
				else if (i == 6 && IsEnableToUseBonusSkillButton)
				{
					OnSkillButtonClicked(m_BonusSkillButton.Icon.Learn.CurrentSkill);
				}
			}
		}
		if (Input.GetKeyDown(KeyCode.Tab))
		{
			RotateSkillSlotPage(true);
		}
		JoystickUpdate();
	}

	void JoystickUpdate()
	{
		// Buttons 8 and 9 turn the page forward and back, buttons 15, 12 and 13 fire active slots
		// 0, 1 and 2, and button 14 is held for attack.
		if (!CDebugCommandMgr.IsGamePadMode) return;
		if (Input.GetKeyDown(KeyCode.Joystick1Button8)) RotateSkillSlotPage(true);
		else if (Input.GetKeyDown(KeyCode.Joystick1Button9)) RotateSkillSlotPage(false);

		if (Input.GetKeyDown(KeyCode.Joystick1Button15))
		{
			if (!ActiveSkillButtons[0].Icon.Empty) OnSkillButtonClicked(ActiveSkillButtons[0].Icon.Learn.CurrentSkill);
		}
		else if (Input.GetKeyDown(KeyCode.Joystick1Button12))
		{
			if (!ActiveSkillButtons[1].Icon.Empty) OnSkillButtonClicked(ActiveSkillButtons[1].Icon.Learn.CurrentSkill);
		}
		else if (Input.GetKeyDown(KeyCode.Joystick1Button13))
		{
			if (!ActiveSkillButtons[2].Icon.Empty) OnSkillButtonClicked(ActiveSkillButtons[2].Icon.Learn.CurrentSkill);
		}

		if (Input.GetKeyDown(KeyCode.Joystick1Button14))
			m_IsInputAttackBtn = true;
		else if (Input.GetKeyUp(KeyCode.Joystick1Button14))
			m_IsInputAttackBtn = false;
	}

	public void Refresh(bool forceInvalidate = false)
	{
		SkillCache.Load(forceInvalidate).OnComplete(x => RefreshSkillSlot(x.Result.ActiveSkills)).Start(new CoroutineRunner(this));
	}

	void RefreshSkillSlot(IList<LearnedSkillInstance> slots)
	{
		var cfg = new ClientConfigReader();
		// Debug skills are read again from client config on every refresh, under the keys SKILL0
		// to SKILL9.
		m_DebugSkill = Enumerable.Range(0, m_DebugKeyCode.Length).Select(i => SkillId.Parse(cfg.Get("SKILL" + i, "000_000_00000"))).ToArray();
		// Learned skills are paired in order with the six icons, page 0 first, so slot entries 0
		// to 5 fill both pages; Count() only walks the pairing.
		slots.ZipWith(SkillButtons.SelectMany(x => x).Select(x => x.Icon), (l, b) =>
		{
			b.Learn = l;
			return 0;
		}).Count();

		if (m_BonusSkillButton != null)
		{
			// Entry 6 of the slot list is the bonus skill; the button shows only when its current
			// skill, or its next skill if there is no current one, has a nonzero id.
			var l = slots.AtOr(6, null);
			if (l != null)
			{
				m_BonusSkillButton.gameObject.SetActive((l.CurrentSkill ?? l.NextSkill).Id.Value != 0);
				m_BonusSkillButton.Icon.Learn = l;
			}
			else m_BonusSkillButton.gameObject.SetActive(false);
		}
	}

	void RotateSkillSlotPage(int page)
	{
		foreach (var s in SkillButtons.SelectMany(x => x)) s.transform.localPosition = hiddenSkillIconAnchor;
		var oldPage = ActiveSlotPage;
		var oldButtons = ActiveSkillButtons;
		// Brings the page into 0..1: for example, -1 % 2 is -1 and the loop adds 2 to give 1,
		// while 2 becomes 0.
		ActiveSlotPage = page % CountOfSkillSlotPages;
		while (ActiveSlotPage < 0) ActiveSlotPage += CountOfSkillSlotPages;
		var newButtons = ActiveSkillButtons;
		// Direction compares the old page with the raw requested page, so 1 → 2 (which wraps to 0)
		// still counts as forward and 0 → -1 as backward.
		StartCoroutine(DoRotateSkillSlotPage(oldPage < page, oldButtons, newButtons));
		m_SlotToggleButton.State = ActiveSlotPage;
	}
	/// <summary>
	/// Angle is brought into 0 to 360, and angles past 270° move by six spans (270° with the
	/// default -45). Example: index 0 at offset 135 gives 315°, which becomes 585° and wraps to
	/// 225°, the left background anchor; a negative index at 315° ends at 45°.
	/// </summary>
	Vector3 GetAnchorPosWithOffset(float offsetdeg, int index)
	{
		var a = skillButtonPlacementBaseAngleDeg + offsetdeg + (skillButtonPlacementAngleSpanDeg * index);
		for (; a < 0; a += 360) ;
		for (; a > 360; a -= 360) ;
		if (a > 270)
		{
			if (index >= 0) a -= skillButtonPlacementAngleSpanDeg * 3 * 2;
			else a += skillButtonPlacementAngleSpanDeg * 3 * 2;
		}
		for (; a < 0; a += 360) ;
		for (; a > 360; a -= 360) ;
		var rad = a * Mathf.Deg2Rad;
		return (new Vector3(Mathf.Cos(rad), Mathf.Sin(rad), 0)) * skillButtonPlacementRadius;
	}
	/// <summary>
	/// Sweeps the outgoing page away from its anchors by ±135° (three spans). The incoming page is
	/// indexed three slots further along in the sweep direction, so it ends exactly on the page
	/// anchors: incoming slot 0 at offset 135 lands at 180 + 135 - 135 = 180°.
	/// </summary>
	System.Collections.IEnumerator DoRotateSkillSlotPage(bool dir, IList<SkillActionButton> disappears, IList<SkillActionButton> appears)
	{

		var t = Time.time;
		var endTime = t + timeToRotateSlot;
		var sign = dir ? 1 : -1;
		var targetAngle = Mathf.Abs(skillButtonPlacementAngleSpanDeg * 3) * sign;
		while (t < endTime)
		{
			// Progress is elapsed time over timeToRotateSlot: with 0.1 s, at 0.05 s the fraction
			// is 0.5 and the angle 67.5°; a zero duration skips the loop.
			var currentAngle = Mathf.LerpAngle(0, targetAngle, 1f - (endTime - t) / timeToRotateSlot);
			disappears.Select((s, i) =>
			{
				s.transform.localPosition = GetAnchorPosWithOffset(currentAngle, i);
				return 0;
			}).Count();
			appears.Select((s, i) =>
			{
				s.transform.localPosition = GetAnchorPosWithOffset(currentAngle, i + 3 * sign);
				return 0;
			}).Count();
			yield return null;
			t = Time.time;
		}
		// Places both pages at the full angle, because frame timing rarely lands exactly on
		// endTime.
		var angle = Mathf.LerpAngle(0, targetAngle, 1);
		disappears.Select((s, i) =>
		{
			s.transform.localPosition = GetAnchorPosWithOffset(angle, i);
			return 0;
		}).Count();
		appears.Select((s, i) =>
		{
			s.transform.localPosition = GetAnchorPosWithOffset(angle, i + 3 * sign);
			return 0;
		}).Count();
		yield return null;
		// After one more frame, the page that is active now (not the captured one) snaps to the
		// anchors and the other page's edge buttons move to the background anchors; the rest stay
		// hidden.
		ActiveSkillButtons.ZipWith(m_skillIconAnchors, (s, a) =>
		{
			s.transform.localPosition = a;
			return 0;
		}).Count();
		LastPrevInactiveButton.transform.localPosition = backgroundSkillIconAnchorL;
		FirstNextInactiveButton.transform.localPosition = backgroundSkillIconAnchorR;
		yield break;
	}
	void RotateSkillSlotPage(bool fwd = true)
	{
		var t = Time.time;
		if (t < m_LastToggleTime + m_MinimumToggleSlotInterval) return;
		m_LastToggleTime = t;
		RotateSkillSlotPage(ActiveSlotPage + (fwd ? 1 : -1));
	}

	void OnPressAttackButton(GameObject go, bool pressed)
	{
		if (pressed)
		{
			if (m_AttackButton != null) m_AttackButton.spriteName = "AttackP";
			m_IsInputAttackBtn = true;
		}
		else
		{
			if (m_AttackButton != null) m_AttackButton.spriteName = "Attack";
			m_IsInputAttackBtn = false;
		}
	}
	UIRoot Root
	{
		// Finds the UI root once and caches it in the root field.
		get { return root = root ?? NGUITools.FindInParents<UIRoot>(this.gameObject); }
	}
	void OnDragAttackButton(GameObject go, Vector2 delta)
	{
		// Drag delta is scaled by the UI root's pixel size adjustment; a single drag step wider
		// than half the screen releases the attack, as if the finger had lifted.
		if (Mathf.Abs(delta.x * Root.pixelSizeAdjustment) > Screen.width / 2) ForceRelease();
	}
	public void ForceRelease()
	{
		OnPressAttackButton(this.gameObject, false);
	}
	void OnClickSkillButton(GameObject go)
	{
		// Only buttons on the visible page and the bonus button fire; background and hidden
		// buttons ignore clicks, and an empty icon fires nothing.
		if (ActiveSkillButtons.Select(b => b.gameObject).Contains(go) || m_BonusSkillButton.gameObject == go)
		{
			var b = go.GetComponent<SkillActionButton>();
			if (b.Icon.Empty) return;
			OnSkillButtonClicked(b.Icon.Learn.CurrentSkill);
		}
	}
	void OnClickRotateSkillSlotButton(GameObject go)
	{
		RotateSkillSlotPage(true);
	}
	bool rotated;
	void OnDragSkillButton(GameObject go, Vector2 a)
	{
		UICamera.currentTouch.clickNotification = UICamera.ClickNotification.BasedOnDelta;
		var delta = UICamera.currentTouch.totalDelta;
		// Angle of the whole drag so far, from 0 to 360. Drags from 135° up to just under 315°
		// turn the page forward and the rest turn it back; e.g. a drag of (-100, 0) has angle 180
		// and squared length 10000, so it turns forward.
		var angle = (Mathf.Atan2(delta.y, delta.x) * Mathf.Rad2Deg + 360) % 360;
		if (!rotated && delta.sqrMagnitude > 7000) // 7000 => 84px
		{
			if (135 <= angle && angle < 315) RotateSkillSlotPage(true);
			else RotateSkillSlotPage(false);
			// Allows one page turn per drag; OnDragReleaseSkillButton clears this flag when the
			// touch is released.
			rotated = true;
		}
	}
	void OnDragReleaseSkillButton()
	{
		rotated = false;
	}
}
