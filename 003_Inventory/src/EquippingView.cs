/*
 * Draws a 15-slot equipment grid over several pages. Page 1 shows main equipment from the shared
 * equipped-item data, and pages 2 to 4 each show three sub-equipment types from the player's
 * sub-equipment holder. Awake builds the slots and wires click and drag handlers, and Start orders
 * the grid, hooks pager movement and draws page 1. Each page move empties every slot, redraws the
 * page, reapplies SetType marks for attachTarget's item, restores that page's remembered selection
 * and then raises pageChangeEvent. Outside code adds its own slot handlers and page-change
 * callbacks through the Set...Event methods.
 */
using SolteRex;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class EquippingView : MonoBehaviour {
	/// <summary>
	/// Values follow pager.Now minus one, so pager page 1 is Main and pages 2 to 4 are Sub1 to
	/// Sub3.
	/// </summary>
	public enum PageName {
		Main,
		Sub1,
		Sub2,
		Sub3
	}

	[SerializeField]
	private ItemSlot slotPrefab;
	[SerializeField]
	private Pager pager;
	[SerializeField]
	private OrderedGrid grid;
	/// <summary>
	/// Slot outside the grid whose item is matched by UniqueId against the shown slots to decide
	/// SetType marks; it is deselected along with the grid slots.
	/// </summary>
	[SerializeField]
	private ItemSlot attachTarget;

	private List<ItemSlot> slots;

	public List<ItemSlot> Slots { get { return slots; } }


	/// <summary>
	/// The same 15 slots serve both layouts: the main page uses the indices in mainTypes, and sub
	/// pages use three blocks of five.
	/// </summary>
	private static readonly int SlotNum = 15;
	private EquippingItemData mainEquipments;
	private SubEquipmentHolder subEquipments;

	/// <summary>
	/// Starts as a no-op so it can be invoked before any callback has been added.
	/// </summary>
	private Action<int> pageChangeEvent = (now) => {};

	private UnlockedSlotList unlockedSlots;


	/// <summary>
	/// Keys are indices into slots for the main page; indices not listed here stay empty on that
	/// page.
	/// </summary>
	private Dictionary<ValueWrapper<int>, SolteRex.e_EquipType> mainTypes =
		new Dictionary<ValueWrapper<int>, SolteRex.e_EquipType> {
			{ 0, SolteRex.e_EquipType.LHand },
			{ 1, SolteRex.e_EquipType.RHand },
			{ 5, SolteRex.e_EquipType.Head },
			{ 6, SolteRex.e_EquipType.UBody },
			{ 7, SolteRex.e_EquipType.LBody },
			{ 10, SolteRex.e_EquipType.Ring},
			{ 11, SolteRex.e_EquipType.Necklace },
			{ 12, SolteRex.e_EquipType.Belt },
			{ 13, SolteRex.e_EquipType.Wrist }
		};

	// 武器
	// アクセ
	// 防具
	private List<List<SolteRex.e_EquipType>> subTypes =
		new List<List<SolteRex.e_EquipType>>() {
			new List<SolteRex.e_EquipType> {
				SolteRex.e_EquipType.LHand,
				SolteRex.e_EquipType.RHand,
				SolteRex.e_EquipType.Ring
			},
			new List<SolteRex.e_EquipType> {
				SolteRex.e_EquipType.Necklace,
				SolteRex.e_EquipType.Belt,
				SolteRex.e_EquipType.Wrist
			},
			new List<SolteRex.e_EquipType> {
				SolteRex.e_EquipType.Head,
				SolteRex.e_EquipType.UBody,
				SolteRex.e_EquipType.LBody
			}
		};


	/// <summary>
	/// One remembered selection per page, so moving between pages restores each page's own
	/// selection.
	/// </summary>
	private Dictionary<ValueWrapper<PageName>, ItemSlot> m_SelectedSlots = new Dictionary<ValueWrapper<PageName>, ItemSlot>();

	/// <summary>
	/// For example, pager.Now 3 gives 2, which is Sub2.
	/// </summary>
	public PageName NowPage { get { return (PageName)(pager.Now - 1); } }

	public ItemSlot currentSelectedSlot {
		// A page with no entry yields whatever GetOrDefault returns; the setter overwrites the
		// entry for the current page only.
		get { return m_SelectedSlots.GetOrDefault((ValueWrapper<PageName>)NowPage); }
		set { m_SelectedSlots[(ValueWrapper<PageName>)NowPage] = value; }
	}


	/// <summary>
	/// Clears the highlight on every grid slot and on attachTarget, then reselects only the slot
	/// stored for the current page.
	/// </summary>
	private void RefreshSelectedSlots() {
		foreach (var s in Slots) {
			s.Deselect();
		}
		if(null != attachTarget) { attachTarget.Deselect(); }
		if (null != currentSelectedSlot) {
			currentSelectedSlot.Select();
		}
	}


	/// <summary>
	/// Deselects the remembered slot of every page and forgets all of them, so no page has a
	/// selection until one is set again.
	/// </summary>
	public void ClearSelectedSlots() {
		foreach (var s in m_SelectedSlots) {
			if (null != s.Value) { s.Value.Deselect(); }
		}

		if (0 < m_SelectedSlots.Count()) {
			m_SelectedSlots.Clear();
		}
	}

	void Awake() {
		// 初期化
		mainEquipments = mainEquipments.FindOrCreateGlobalGameObject ("EquippedItemData");

		// Sub pages read subEquipments and unlockedSlots, so when no player is found they stay
		// unset and only the main page has data to show.
		var p = CharManager.Instance ? CharManager.Instance.OwnPlayer : null;
		if (p != null) {
			subEquipments = p.SubEquipments;
			unlockedSlots = p.UnlockedSlotList;
		}

		for (var i = 0; i < SlotNum; ++i) {
			// SelectSlot and DragSlot are subscribed here first, so handlers added later through
			// SetSelectEvent or SetDragEvent run after them.
			var slot = slotPrefab.InstantiateAsChildOf (grid.gameObject);
			slot.SlotNo = i;
			UIClickListener.Get (slot.gameObject).onClick += SelectSlot;
			UIEventListener.Get (slot.gameObject).onDrag += DragSlot;
		}
		// Index lookups in mainTypes and in the sub-page blocks rely on this list following the
		// slots' child order.
		slots = grid.transform.GetComponentsInChildren<ItemSlot>().ToList();

	}

	void Start() {
		// The grid sorts its children by SlotNo before laying them out.
		grid.comparer = CompareToSlotNo;
		grid.Reposition ();
		SetPagerEvent();
		SetEmpty();

		// SortSlotNo must run first: SetMainEquipments reads slotNoList by position, in the same
		// enumeration order. slotNoList is filled only here, so later redraws of the main page
		// reuse this mapping.
		SortSlotNo (mainEquipments.Equipments.Values);
		SetMainEquipments (mainEquipments.Equipments.Values);
	}

	private List<ValueWrapper<int>> slotNoList = new List<ValueWrapper<int>>();
	private void SetMainEquipments(IEnumerable<ItemInstance> equipments) {
		foreach (var m in mainTypes) {
			var slot = slots [m.Key];
			slot.isDraggable = false;
			SetDefaultIcon (slot, IconIdData.FindBlankIconId (m.Value));
		}

		int count = 0;
		foreach (var e in equipments) {

			// The count-th equipment goes to the slot index SortSlotNo found for the count-th
			// entry.
			var slot = slots [slotNoList [count]];
			slot.Item = e;
			slot.Active = slot.isDraggable = true;
			// An item whose maximum socket count is zero is tinted with FadingRed.
			if (e.GetMaxSocketCount () == 0) { slot.FadingRed = true; }

			// A two-handed weapon also fills the LHand slot, so it shows in two slots at once.
			if (e.SrcData.IsTwoHandedWeapon) {
				// The LHand key is 0, so the weapon is also placed in slot 0 with the same
				// draggable state as its own slot.
				var twoHanded = mainTypes.FirstOrDefault (x => x.Value == e_EquipType.LHand).Key;
				var slot2 = slots [twoHanded];
				slot2.Item = e;
				slot2.Active = true;
				slot2.isDraggable = slot.isDraggable;
				if(e.GetMaxSocketCount() == 0) { slot2.FadingRed = true; }
			}
			++count;
		}
	}


	private void SetSubEquipments(List<SolteRex.e_EquipType> types) {

		IEnumerable<KeyValuePair<ValueWrapper<SolteRex.e_EquipType>, List<SubEquipment>>> s =
			subEquipments.Equipments.Where (x => types.Any (y => (SolteRex.e_EquipType)x.Key == y));
		foreach (var i in Enumerable.Range(0, 3)) {
			// Each type owns a block of five slots, e.g. i = 1 covers slots 5 to 9.
			var nowSlotStart = 5 * i;
			SolteRex.e_EquipType type = types [i];

			// 予約：デフォルトをセットする
			var blankId = IconIdData.FindBlankIconId (type);

			// Range yields four indices, nowSlotStart to nowSlotStart + 3; each gets the blank
			// icon and a Lock state.
			foreach (var n in Enumerable.Range(nowSlotStart, 4)) {
				SetDefaultIcon (slots [n], blankId);

				if (n != nowSlotStart + 4) {
					// The offset 0 to 3 is cast to SubSlotPlace; a slot stays locked until
					// IsFinishedAnimation reports true for that place.
					slots [n].Lock = !unlockedSlots.IsFinishedAnimation ((SubSlotPlace)(n - nowSlotStart));
				}
			}


			// With no entry for this type the block keeps only its blank icons.
			if (!s.Any (x => (SolteRex.e_EquipType)x.Key == type)) {
				continue;
			}

			KeyValuePair<ValueWrapper<SolteRex.e_EquipType>, List<SubEquipment>> one = s.First (x => (SolteRex.e_EquipType)x.Key == type);

			foreach (var l in one.Value) {
				var nowSlot_no = 5 * i;	// 5slot/type
				// Place is an offset within the type's block; e.g. the second type (i = 1) with
				// Place value 2 lands in slot 7.
				var slot = slots [nowSlot_no + (int)l.Place];
				slot.Item = l.Item;
				slot.Active = slot.isDraggable = true;
				if (l.Item.GetMaxSocketCount () == 0) {
					slot.FadingRed = true;
				}
			}
		}

	}

	/// <summary>
	/// Resets item and flags on all 15 slots; icons and SetType are left as they are.
	/// </summary>
	private void SetEmpty() {
		foreach (var s in slots) {
			s.Item = null;
			s.Active = s.isDraggable = s.Lock = false;
			s.FadingRed = false;
		}
	}

	/// <summary>
	/// Also clears isDraggable, so callers mark slots that hold items as draggable only after this.
	/// </summary>
	private void SetDefaultIcon(ItemSlot s, MulId id) {
		s.Icon.FallbackAtlas = IconDataLoader.Instance.GetAtlas (e_IconType.Item, id);
		s.Icon.FallbackSpriteName = id.ToString ();
		s.isDraggable = false;
	}

	private void SetPagerEvent() {
		pager.OnUpdateCounter = counter => {
			// For example, Now 3 and Max 4 show the sub-equipment label followed by "2/3".
			if(pager.Now == 1) {
				counter.Text = GemMessageData.MainEquipment;
			}
			else {
				counter.Text = string.Format(GemMessageData.SubEquipment + " {0}/{1}", pager.Now - 1, pager.Max - 1);
			}
		};

		// count is the new pager.Now: 1 draws the main page, 2 to 4 pick subTypes[count - 2].
		Action<int> toMove = count => {
			SetEmpty();

			if (count - 1 == 0) {
				SetMainEquipments(mainEquipments.Equipments.Values);
			}
			else {
				SetSubEquipments(subTypes[count - 2]);
			}

			// SetType marks look for items in the freshly filled slots, so they come after the
			// redraw; the selection is restored last, then outside callbacks run.
			RememberSetType();
			RefreshSetType();
			RefreshSelectedSlots();
			pageChangeEvent(count);
		};

		pager.OnMoveBack += toMove;
		pager.OnMoveNext += toMove;
	}

	/// <summary>
	/// 外部クラスからページを変えたときに起こるイベント
	/// </summary>
	/// <param name="onPageChangeEvent">引数int → (now)</param>
	public void SetPageChangeEvent(Action<int> onPageChangeEvent) {
		// Adds to the existing multicast delegate, so the initial no-op is kept.
		pageChangeEvent += onPageChangeEvent;
	}

	/// <summary>
	/// Redraws the current page like a page move, but leaves SetType marks and selection untouched.
	/// </summary>
	public void Show() {

		SetEmpty();

		if(pager.Now -1 == 0) {
			SetMainEquipments(mainEquipments.Equipments.Values);	// メイン装備
		}
		else {
			SetSubEquipments(subTypes[pager.Now - 2]);	// サブ装備
		}
	}

	/// <summary>
	/// Subscribes on every slot; each call adds another subscription, so calling twice fires the
	/// handler twice.
	/// </summary>
	public void SetSelectEvent(UIClickListener.VoidDelegate onSelect) {
		foreach (var s in slots) {
			UIClickListener.Get (s.gameObject).onClick += onSelect;
		}
	}

	public void SetDragEvent(UIEventListener.VectorDelegate onDrag) {
		foreach (var s in slots) {
			UIEventListener.Get (s.gameObject).onDrag += onDrag;
		}
	}

	public void SetDropEvent(UIEventListener.ObjectDelegate onDrop) {
		foreach (var s in slots) {
			UIEventListener.Get (s.gameObject).onDrop += onDrop;
		}
	}


	/// <summary>
	/// Ignores non-slot objects, inactive or locked slots and the current selection; otherwise
	/// deselects every ItemSlot under the grid. It does not store the clicked slot as
	/// currentSelectedSlot.
	/// </summary>
	private void SelectSlot(GameObject go) {

		var is_item = go.GetComponent<ItemSlot> ();
		if (is_item == null) { return; }
		if (!is_item.Active || is_item.Lock) {
			return;
		}
		if (currentSelectedSlot == is_item) {
			return;
		}
		var allSlot = grid.GetComponentsInChildren<ItemSlot> ();
		foreach (var s in allSlot) {
			s.Deselect ();
		}
	}

	/// <summary>
	/// Same guards and deselection as SelectSlot, run on drag.
	/// </summary>
	private void DragSlot(GameObject go, Vector2 delta) {

		var is_item = go.GetComponent<ItemSlot> ();
		if (is_item == null) { return; }
		if (!is_item.Active || is_item.Lock) {
			return;
		}
		if (currentSelectedSlot == is_item) {
			return;
		}
		var allSlot = grid.GetComponentsInChildren<ItemSlot> ();
		foreach (var s in allSlot) {
			s.Deselect ();
		}
	}


	private int CompareToSlotNo (Transform x, Transform y)
	{
		// :ERROR 2014/10/23 null チェック
		if (null == x || null == y) {return 1;}
		ItemSlot x1 = x.GetComponent<ItemSlot>();
		ItemSlot y1 = y.GetComponent<ItemSlot>();
		if (null == x1 || null == y1) {return 1;}
		return x1.SlotNo.CompareTo(y1.SlotNo);
	}


	/// <summary>
	/// EquipType メインSlot.No
	/// </summary>
	private void SortSlotNo(IEnumerable<ItemInstance> equipments)
	{
		var t = new List<SolteRex.e_EquipType>();
		foreach (var m in equipments) {
			// For example, an item with SlotNo 3 gives the enum value 1 << 3 = 8.
			t.Add ((SolteRex.e_EquipType)(1 << m.SlotNo));	// ビット演算で求めた数値が取り扱いENUMと同じだから
		}
		foreach (SolteRex.e_EquipType tt in t) {
			// A type absent from mainTypes yields the default pair and its default key.
			var slotNo = mainTypes.FirstOrDefault (pair => pair.Value == tt);
			slotNoList.Add (slotNo.Key);
		}
	}


	/// <summary>
	/// 記憶したスロットにItemSlotを付けなおす
	/// </summary>
	public void RememberSetType() {

		// Nothing is marked while attachTarget is empty.
		if (attachTarget.Item == null) { return; }

		// Takes the first shown slot holding an item with the same UniqueId.
		var tmp = slots.Find (x => x.Item != null && x.Item.UniqueId == attachTarget.Item.UniqueId);
		if (tmp == null) { return; }

		tmp.SetType = ItemSlot.e_SetType.Base;
	}


	/// <summary>
	/// 装飾品チェック(新装備 vs 武器)
	/// </summary>
	public void RefreshSetType() {
		// Only the main page shows the two weapon slots.
		if(NowPage != PageName.Main) { return; }
		ItemSlot records = null;
		if (attachTarget.Item != null) {
			records = slots.Find (x => x.Item != null && x.Item.UniqueId == attachTarget.Item.UniqueId);
		}
		var tmpSword	= mainTypes.FirstOrDefault (x => x.Value == e_EquipType.LHand).Key;
		// These are the LHand and RHand slot keys, 0 and 1; a two-handed weapon shown in both
		// slots takes the same SetType.
		var tmpTwoHanded= mainTypes.FirstOrDefault (x => x.Value == e_EquipType.RHand).Key;
		ItemSlot sword	= slots[tmpSword];	// 装備側(すでに付けてたヤツ)
		ItemSlot twoHanded = slots[tmpTwoHanded];	// 検証側(新しく付けたヤツ)

		// 武器(装備側 & 検証側)かどうか
		if (sword.Item != null && twoHanded.Item != null &&
			sword.Item.SrcData.IsTwoHandedWeapon && twoHanded.Item.SrcData.IsTwoHandedWeapon) {
			ItemSlot.e_SetType state = ItemSlot.e_SetType.None;
			// Both slots get Base when attachTarget's item is shown in either of them, otherwise
			// None. E.g. with attachTarget holding the two-handed weapon that fills slots 0 and 1,
			// Find hits slot 0 first and both become Base.
			if (null != records) {
				// 以前 装備側 or 新装備側
				if (records == twoHanded || records == sword) {
					state = ItemSlot.e_SetType.Base;
				}
			}
			sword.SetType		= state;
			twoHanded.SetType	= state;
		}

	}
}
