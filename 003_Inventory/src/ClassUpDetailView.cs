/*
 * Shows confirmation details for one chosen class: the model item, the confirm text, and a
 * scrollable description split into grid rows. The OK button raises OnSubmit with the class from
 * the most recent Refresh, and Cancel raises OnClose. Refresh raises OnRefreshStart and clears the
 * old rows. It then fills new rows asynchronously and raises OnRefreshComplete once splitting
 * finishes. Every event starts with an empty handler, so invoking one never needs a null check.
 */
using Aiming.IteratorTasks;
using SolteRex;
using System;
using System.Collections.Generic;
using UnityEngine;

public class ClassUpDetailView : MonoBehaviour
{
	private const string labelStr = "Label";

	[SerializeField]
	protected UIButton _buttonOK;
	[SerializeField]
	private UIButton _buttonCancel;
	[SerializeField]
	private ClassUpModelItem _classUpModel;
	[SerializeField]
	private UIGrid _grid;
	[SerializeField]
	private UIDragPanelContents _scrollContents;

	[SerializeField]
	protected UISysFontLabel _confirmText;

	protected e_Class _selectedClass;
	public event Action<e_Class> OnSubmit = x => {};
	public event Action OnClose = () => {};
	public event Action OnRefreshStart = () => {};
	public event Action OnRefreshComplete = () => {};

	protected virtual void Awake()
	{
		UIClickListener.Get(_buttonCancel.gameObject).onClick += (o) => 
		{
			OnClose();
		};

		UIClickListener.Get(_buttonOK.gameObject).onClick += (o) => 
		{
			// Sends _selectedClass, which is the default e_Class value until Refresh has run.
			OnSubmit(_selectedClass);
		};
	}

	public bool isEnabled
	{
		get
		{
			return gameObject.activeSelf;
		}
		set
		{
			// Turning the view off waits one frame through DoDisable. Turning it on goes through
			// ActivePanel, so derived views can change how activation happens.
			if (!value)
			{
				StartCoroutine(DoDisable());
			}
			else
			{
				ActivePanel();
			}
		}
	}

	/// <summary>
	/// アクティベート処理
	/// 派生クラスでオーバーライド可能
	/// </summary>
	protected virtual void ActivePanel()
	{
		gameObject.SetActive(true);
	}

	private System.Collections.IEnumerator DoDisable()
	{
		yield return null;
		gameObject.SetActive(false);
	}

	public virtual void Refresh(e_Class selectedClass)
	{
		BeginRefresh();

		_selectedClass = selectedClass;
		_classUpModel.Setup(selectedClass);
		SetConfirmTextLabel(selectedClass);
		// The third part of the id is 1 plus the class's numeric value. For example, a class with
		// value 2 reads MessageDataId(0, 3, 3).
		var description = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SHAP, new MessageDataId(0, 3, 1 + (uint)selectedClass));

		var label = _scrollContents.FindChildAs<UISysFontLabel>(labelStr);
		// The "Label" child of _scrollContents is used to split the description into chunks that
		// fit _grid.cellWidth.
		TextLabelSplitter.SplitContents(description, label, _grid.cellWidth)
		.OnComplete(x =>
		{
			foreach (var content in x.Result)
			{
				// Each chunk gets its own clone of _scrollContents with its panel removed. The
				// grid is repositioned after every added row.
				var item = _scrollContents.InstantiateAsChildOf(_grid);
				item.RemovePanel();
				item.FindChildAs<UISysFontLabel>(labelStr).Text = content;
				_grid.Reposition();
			}

			// This runs only inside the completion callback, so OnRefreshComplete fires after all
			// rows exist.
			EndRefresh();
		})
		.Start(new CoroutineRunner(this));
	}

	protected virtual void SetConfirmTextLabel(e_Class selectedClass)
	{
		_confirmText.Text = string.Format(MessageDataLoader.Instance.GetString(MessageDataSheetNames.SHAP, new MessageDataId(71, 0, 3)), selectedClass.ToDisplayName());
	}

	// 一旦消す
	private void BeginRefresh()
	{
		OnRefreshStart();
		ClearMessageList();
	}

	private void EndRefresh()
	{
		OnRefreshComplete();
	}

	private void ClearMessageList()
	{
		// Children are gathered first, so the grid's transform is not changed while it is being
		// enumerated. Detaching each child takes it out of the grid at once, because Destroy
		// completes only later in the frame.
		var childs = new Stack<Transform>();
		foreach (Transform transform in _grid.transform)
		{
			childs.Push(transform);
		}

		foreach (var item in childs)
		{
			item.parent = null;
			GameObject.Destroy(item.gameObject);
		}
	}
}
