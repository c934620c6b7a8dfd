/*
 * Remembers the chosen target and lets the owner react. It then opens that window through
 * MainScene and destroys itself.
 */
using System;
using UnityEngine;

/// <summary>
/// アイテム関連ウィンドウ (装備・合成・進化) への切り替えメニュー。ボタンを押すと選んだ先を覚えて
/// OnOpenNewWindow を呼ぶ。呼び出し元が自分を閉じてから OpenSelectingWindow で選んだ先を開く。
/// </summary>
public class ItemShortcutWindow : MonoBehaviour
{
	public enum ItemWindow
	{
		Inventory,
		Synthesis,
		EvoFusion,
	}

	[SerializeField]
	private UIButton inventoryButton;
	[SerializeField]
	private UIButton synthesisButton;
	[SerializeField]
	private UIButton evoFusionButton;
	[SerializeField]
	private GameObject closeButton;

	public event Action OnOpenNewWindow = () => {};

	/// <summary>
	/// Defaults to Inventory, the first enum value, if OpenSelectingWindow runs before any button
	/// is pressed.
	/// </summary>
	private ItemWindow selecting;

	private void Awake()
	{
		UIClickListener.Get(inventoryButton.gameObject).onClick += _ => Select(ItemWindow.Inventory);
		UIClickListener.Get(synthesisButton.gameObject).onClick += _ => Select(ItemWindow.Synthesis);
		UIClickListener.Get(evoFusionButton.gameObject).onClick += _ => Select(ItemWindow.EvoFusion);
		// The close button and the Android back key destroy the menu without raising
		// OnOpenNewWindow.
		UIMixedEventListener.Get(closeButton).SetClickOrAndroidback(_ => Destroy(gameObject));
	}

	/// <summary>
	/// 今開いているウィンドウのボタンを押せなくする
	/// </summary>
	public void DisableButton(ItemWindow window)
	{
		GetButton(window).isEnabled = false;
	}

	public void OpenSelectingWindow()
	{
		switch (selecting)
		{
			case ItemWindow.Inventory:
				MainScene.Instance.OpenInventoryWindow(Inventory.InventoryRootWindow.PageType.Equip);
				break;
			case ItemWindow.Synthesis:
				MainScene.Instance.OpenSynthesisWindow();
				break;
			case ItemWindow.EvoFusion:
				MainScene.Instance.OpenEvoFusionWindow();
				break;
		}
		// The menu is destroyed after the new window is requested, whichever target was chosen.
		Destroy(gameObject);
	}

	private void Select(ItemWindow window)
	{
		selecting = window;
		// The event fires after selecting is stored, so a handler can call OpenSelectingWindow
		// directly.
		OnOpenNewWindow();
	}

	private UIButton GetButton(ItemWindow window)
	{
		switch (window)
		{
			case ItemWindow.Synthesis: return synthesisButton;
			case ItemWindow.EvoFusion: return evoFusionButton;
			// Inventory and any unlisted value map to inventoryButton.
			default: return inventoryButton;
		}
	}
}
