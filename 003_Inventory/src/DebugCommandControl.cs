/*
 * Wires a debug panel's buttons. Two buttons open and close the debug command list and the item
 * catalog, two drive the CDebugConsoleWindow found on the "DebugCommand" object, and two flip the
 * static Hide flags of the PvP banner and minimap. Each window is created from its prefab on its
 * first click and then kept, while an open flag flips on every click and shifts that window's
 * button. Listeners are attached in Awake, but the console is looked up only in Start, so the
 * console buttons rely on Start having run.
 */
using UnityEngine;

public class DebugCommandControl : MonoBehaviour
{
	[SerializeField]
	UIButton openDebugCommandListWindowButton = null;

	[SerializeField]
	UIButton openItemCatalogWindowButton = null;

	[SerializeField]
	UIButton openCommandWindowButton = null;

	[SerializeField]
	UIButton repeatCommandWindowButton = null;

	[SerializeField]
	UIButton hidePvPBannerButton = null;

	[SerializeField]
	UIButton hidePvPMapButton = null;

	[SerializeField]
	ItemCatalog itemCatalogPrefab = null;
	ItemCatalog itemCatalog = null;

	[SerializeField]
	DebugCommandListWindow commandListWindowPrefab = null;
	DebugCommandListWindow commandListWindow = null;

	private bool isItemCatalogOpen = false;

	private bool isDebugCommandListOpen = false;

	private CDebugConsoleWindow debugConsole;

	private void Awake()
	{
		UIClickListener.Get(this.openDebugCommandListWindowButton.gameObject).onClick += g => {
			ClickDebugCommandListButton();
		};

		UIClickListener.Get(this.openItemCatalogWindowButton.gameObject).onClick += g => {
			ClickItemCatalogButton();
		};

		UIClickListener.Get(this.openCommandWindowButton.gameObject).onClick += g =>{
			openCommandWindow();
		};

		UIClickListener.Get(this.repeatCommandWindowButton.gameObject).onClick += g => {
			repeatCommand();
		};

		UIClickListener.Get(this.hidePvPBannerButton.gameObject).onClick += g => {
			PvPBannerController.Hide = !PvPBannerController.Hide;
		};
		
		UIClickListener.Get(this.hidePvPMapButton.gameObject).onClick += g => {
			PvPMinimap.Hide = !PvPMinimap.Hide;
		};
	}

	private void Start()
	{
		// Requires an active object named "DebugCommand" carrying CDebugConsoleWindow, since
		// GameObject.Find does not return inactive objects.
		this.debugConsole = GameObject.Find("DebugCommand").GetComponent <CDebugConsoleWindow> ();
	}

	private void openCommandWindow()
	{
		// Toggling through ConsoleRenderer also shows and focuses, or hides, the console's input
		// field, clearing its text.
		this.debugConsole.ConsoleRenderer = !this.debugConsole.ConsoleRenderer;
	}

	private void repeatCommand()
	{
		this.debugConsole.RepeatLastHistryMessage();
	}

	private void ClickItemCatalogButton()
	{
		if( this.itemCatalog == null)
		{
			// Created once and reused; later clicks only flip the open state.
			this.itemCatalog = this.itemCatalogPrefab.InstantiateAsChildOf(this.openItemCatalogWindowButton);
			this.itemCatalog.transform.localPosition = new Vector3(-178, 42, 5);
			this.itemCatalog.name = itemCatalogPrefab.name;
		}

		this.isItemCatalogOpen = !this.isItemCatalogOpen;
		this.ItemCatalogMove(this.isItemCatalogOpen);
	}

	private void ItemCatalogMove(bool open)
	{
		var itemCatalogButtonPos = this.openItemCatalogWindowButton.transform.localPosition;
		var itemCatalogBgWidth = this.itemCatalog.transform.Find("BackGround").localScale.x;
		// Opening moves the button left by the BackGround's X scale and 50 lower in Z, and closing
		// applies the exact inverse, so two clicks return it to where it began; a scale of 300
		// moves x from 0 to -300 and back.
		itemCatalogButtonPos.x = open ? itemCatalogButtonPos.x - itemCatalogBgWidth : itemCatalogButtonPos.x + itemCatalogBgWidth;
		itemCatalogButtonPos.z = open ? itemCatalogButtonPos.z - 50 : itemCatalogButtonPos.z + 50;
		this.openItemCatalogWindowButton.transform.localPosition = itemCatalogButtonPos;
	}

	private void ClickDebugCommandListButton()
	{
		if( this.commandListWindow == null)
		{
			// Same one-time creation as the item catalog, placed 57 units lower in Y.
			this.commandListWindow = this.commandListWindowPrefab.InstantiateAsChildOf(this.openDebugCommandListWindowButton);
			this.commandListWindow.transform.localPosition = new Vector3(-178, -15, 5);
		}

		this.isDebugCommandListOpen = !this.isDebugCommandListOpen;
		this.DebugCommandListMove(this.isDebugCommandListOpen);
	}

	private void DebugCommandListMove(bool open)
	{
		var commandListButtonPos = this.openDebugCommandListWindowButton.transform.localPosition;
		var commnadListBgWidth = this.commandListWindow.transform.Find("BackGround").localScale.x;
		// Works like ItemCatalogMove, using the command list's BackGround scale.
		commandListButtonPos.x = open ? commandListButtonPos.x - commnadListBgWidth : commandListButtonPos.x + commnadListBgWidth;
		commandListButtonPos.z = open ? commandListButtonPos.z - 50 : commandListButtonPos.z + 50;
		this.openDebugCommandListWindowButton.transform.localPosition = commandListButtonPos;
	}
}
