/*
 * Shows the detail view for one present: the sender name, the subtitle, the message body split
 * into rows on a scrollable grid, the commodity title tinted by grade, and an item icon. Refresh
 * rebinds the open button to the given present, clears the old message rows and raises the
 * refresh-start event. It then starts the text splitter as a coroutine, which raises
 * refresh-complete only after its rows are laid out, while the title and icon are set right away.
 * Close removes the spawned icon and raises the back event.
 */
using UnityEngine;
using System.Collections.Generic;
using Aiming.IteratorTasks;
using SolteRex;

public class PresentBoxDetail : MonoBehaviour
{
	[SerializeField] UIButton m_OpenButton = null;
	[SerializeField] UIButton m_BackButton = null;
	[SerializeField] UISysFontLabel m_SenderName = null;
	[SerializeField] UISysFontLabel m_SubTitle = null;
	[SerializeField] UISysFontLabel m_MessageBody = null;
	[SerializeField] UISysFontLabel m_BoxTitle = null;
	[SerializeField] UISysFontLabel m_TimeLimit = null;
	[SerializeField] UIDraggablePanel m_MessageView = null;
	[SerializeField] UIDragPanelContents m_MessageViewItem = null;
	[SerializeField] ItemIcon itemIconPrefab;
	[SerializeField] GameObject ItemIconPosition;

	/// <summary>
	/// Each event is backed by a private delegate that starts as an empty lambda, so it can be
	/// invoked with no null check even when nobody has subscribed.
	/// </summary>
	System.Action<SolteRex.PresentUID> onClickOpenButton = _ => { };
	public event System.Action<SolteRex.PresentUID> OnClickOpenButton {
		add { onClickOpenButton += value; }
		remove { onClickOpenButton -= value; }
	}
	System.Action onClickBackButton = () => { };
	public event System.Action OnClickBackButton {
		add { onClickBackButton += value; }
		remove { onClickBackButton -= value; }
	}
	System.Action onRefreshStart = () => { };
	public event System.Action OnRefreshStart {
		add { onRefreshStart += value; }
		remove { onRefreshStart -= value; }
	}
	System.Action onRefreshComplete = () => { };
	public event System.Action OnRefreshComplete {
		add { onRefreshComplete += value; }
		remove { onRefreshComplete -= value; }
	}

	void Awake()
	{
		// The back handler is bound once here; the open button is rebound in Refresh because its
		// handler captures that present's data.
		UIClickListener.Get(m_BackButton.gameObject).onClick = Close;
	}

	void Close(GameObject obj)
	{
		// Finds the icon that SetIcon instantiated under this object by its clone name and
		// destroys it, so the next present's icon is not stacked on top of it.
		var iconObj = gameObject.FindChildObject("ItemIcon(Clone)");
		if (null != iconObj) {
			Destroy(iconObj);
		}
		onClickBackButton();
	}

	public bool isEnabled
	{
		get { return gameObject.activeSelf; }
		set {
			// Disabling waits one frame through DoDisable, so activeSelf still reads true until
			// then; enabling takes effect at once.
			if(value == false) {
				StartCoroutine(DoDisable());
			}
			else {
				gameObject.SetActive(value);
			}
		}
	}

	System.Collections.IEnumerator DoDisable()
	{
		yield return null;
		gameObject.SetActive(false);
	}

	public void Refresh(SolteRex.PresentData data)
	{
		// Assigning with = replaces the previous handler, so the button sends only the UID of the
		// present shown last.
		UIClickListener.Get(m_OpenButton.gameObject).onClick = (GameObject _) => onClickOpenButton(data.presentUID);

		// ClearMessageList runs before the splitter starts, so rows from the previous present are
		// gone before new ones are added.
		BeginRefresh();
		{
			m_SenderName.Text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.PRSN, new MessageDataId(data.senderID.Value));
			m_SubTitle.Text = data.title;
			var grid = m_MessageView.FindChildAs<UIGrid>("Grid");
			var original = m_MessageViewItem.FindChildAs<UISysFontLabel>("Label");
			// The splitter gets the template label and the grid's cell width, and it runs as a
			// coroutine on this object, so the title and icon lines below finish before any
			// message row exists.
			TextLabelSplitter.SplitContents(data.message, original, grid.cellWidth)
				.OnComplete(x => {
					foreach (var message in x.Result) {
						// Each piece becomes a clone of the row template under the grid, with its
						// drag-panel component stripped, and the grid is repositioned after each
						// row is added.
						var o = m_MessageViewItem.InstantiateAsChildOf(grid);
						o.RemovePanel<UIDragPanelContents>();
						o.FindChildAs<UISysFontLabel>("Label").Text = message;
						grid.Reposition();
					}

					// Completion is raised only here, after every row is placed and the scroll
					// position is reset.
					m_MessageView.ResetPosition();
					EndRefresh();
				})
				.Start(new CoroutineRunner(this));
			m_BoxTitle.Text = CommodityName.GetName(data.commodity);
			m_BoxTitle.color = ItemRarityUtility.itemGradeColor(data.commodity.grade);
			SetIcon(data);
		}
	}

	private void SetIcon (PresentData data)
	{
		ItemIcon itemIcon = itemIconPrefab.InstantiateAsChildOf(gameObject);
		itemIcon.transform.localPosition = ItemIconPosition.transform.localPosition;
		itemIcon.SetByCommodity (data.commodity);
	}

	void BeginRefresh()
	{
		ClearMessageList();
		onRefreshStart();
	}

	void EndRefresh()
	{
		onRefreshComplete();
	}

	void ClearMessageList()
	{
		var grid = m_MessageView.FindChildAs<UIGrid>("Grid");

		var children = new List<Transform>();
		var t = grid.transform;
		foreach (Transform child in t)
			children.Add(child);
		children.ForEach(child => {
							// Each child is unparented before Destroy, because Destroy only takes
							// effect at the end of the frame, and Reposition below would otherwise
							// still lay out the old rows. The children are collected first so the
							// transform is not changed while it is being enumerated.
							child.parent = null;
							Destroy(child.gameObject);
						});

		grid.Reposition();
	}
}
