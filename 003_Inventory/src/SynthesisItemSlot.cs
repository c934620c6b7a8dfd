/*
 * Extends ItemSlot for the synthesis window. It turns the slot's synthesis role into the base set
 * type and toggles the max and lock markers. Slots marked m_BlankSlots skip the base Awake and
 * Start and the child sprite lookup, so they keep only their inspector references.
 */
using SolteRex;
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class SynthesisItemSlot : ItemSlot
{
	[SerializeField] private bool m_BlankSlots;
	[SerializeField] private UISprite m_MaxIcon;
	[SerializeField] private UISprite m_LockIcon;
	
	public ItemSlotTypeInSynthesisWindow m_SlotType;
	private ItemSlotTypeInSynthesisWindow m_IsSetSynthesisItem;
	private bool IsDontSetItem;

	/// <summary>
	/// Hides the base Awake and calls it explicitly. Resetting DontSetItem after the lookup makes
	/// sure the max marker starts hidden.
	/// </summary>
	protected new void Awake()
	{
		if (m_BlankSlots)
			return;
		
		base.Awake();
		m_MaxIcon = gameObject.FindChildAs<UISprite>("max");
		m_LockIcon = gameObject.FindChildAs<UISprite>("lock");
		var sprite = gameObject.FindChildAs<UISprite>("cursor");
		sprite.color = new Color(1.0f, 0, 0.23137255f, 1);
		this.DontSetItem = false;
	}
	
	protected new void Start()
	{
		if (m_BlankSlots)
			return;
		
		base.Start();
	}

	/// <summary>
	/// The setter always calls ChangeSetState, so SetType stays in step. InventoryItem and any
	/// other value map to e_SetType.None.
	/// </summary>
	public ItemSlotTypeInSynthesisWindow SynthesisItemType
	{
		get { return m_IsSetSynthesisItem; }
		set
		{
			m_IsSetSynthesisItem = value;
			ChangeSetState();
		}
	}

	private void ChangeSetState()
	{
		if (SynthesisItemType == ItemSlotTypeInSynthesisWindow.BaseItem)
		{
			SetType = e_SetType.Base;
		}
		else if (SynthesisItemType == ItemSlotTypeInSynthesisWindow.MaterialItem)
		{
			SetType = e_SetType.Material;
		}
		else
		{
			SetType = e_SetType.None;
		}
	}

	public bool DontSetItem
	{
		get { return IsDontSetItem; }
		set
		{
			IsDontSetItem = value;
			if (m_MaxIcon != null)
			    m_MaxIcon.enabled = IsDontSetItem;
		}
	}
	
	public bool IsBlankSlots { get { return m_BlankSlots; } }
	
	/// <summary>
	/// Also greys the item icon while locked. Does nothing when no lock sprite was found.
	/// </summary>
	public void EnableLockIcon(bool enabled)
	{
		if (m_LockIcon != null)
		{
			m_LockIcon.enabled = enabled;
			this.Icon.color = enabled ? Color.gray : Color.white;
		}
	}
}
