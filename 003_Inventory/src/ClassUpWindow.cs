/*
 * Runs a two-step class-up screen: a select view offering two classes, then a detail view for the
 * chosen class. Awake wires the view events, and Start shows the select view first. On submit, a
 * confirmation dialog sends a change-class request to the CGmClCli singleton, with or without a
 * skill reset. The window destroys itself when the response arrives. A shared darken overlay is
 * pushed while the detail view refreshes and while a request is pending, and popped when each
 * finishes. The CGmClCli subscription made in Awake is removed in OnDestroy.
 */
using System.Collections.Generic;
using System.Linq;
using Aiming.IteratorTasks;
using SolteRex;
using UnityEngine;

public class ClassUpWindow : MonoBehaviour {
	protected enum ClassUpWindowLabelType{
		OK,
		Cancel,
		SkillReset,
	};

	/// <summary>
	/// Entries are written with bare enum values, so keys reach the dictionary through
	/// ValueWrapper's conversion from the enum. Lookups at submit time work the same way.
	/// </summary>
	private static Dictionary<ValueWrapper<ClassUpWindowLabelType>, MessageDataId> m_ClassUpWindowUILabel = new Dictionary<ValueWrapper<ClassUpWindowLabelType>, MessageDataId>{
		{ClassUpWindowLabelType.OK, new MessageDataId(71, 0, 6)},
		{ClassUpWindowLabelType.Cancel, new MessageDataId(71, 0, 7)},
		{ClassUpWindowLabelType.SkillReset, new MessageDataId(71, 0, 5)}
	};
	
	[SerializeField]
	protected ClassUpSelectView _selectView;

	[SerializeField]
	protected ClassUpDetailView _detailView;

	[SerializeField]
	protected Garvoria.UI.DarkenComponent darken;

	public void Setup(e_Class leftItem, e_Class rightItem) {
		_selectView.SetUp(leftItem, rightItem);
	}

	void Awake()
	{
		_detailView.OnRefreshStart += () =>
		{
			// Pushes and pops must stay paired, because the same darken counter is also pushed at
			// request time.
			darken.Darken.Push();
		};
		_detailView.OnRefreshComplete += () =>
		{
			darken.Darken.Pop();
		};
		_detailView.OnClose += () =>
		{
			ShowSelectView();
		};
		_detailView.OnSubmit += OnSubmit;
		_selectView.OnSelectClassUpModel += OnSelectClass;
		_selectView.OnCancel += () =>
		{
			OnClickCloseButton();
		};

		AttachGmClCliReceiver();
	}

	void Start ()
	{
		// If the overlay stays pushed too long, for example while waiting for a server reply, the
		// player is sent back to the title screen.
		darken.Darken.OnTimeout += _ =>
		{
			MainSystem.Instance.ReturnTitleByTimeouted();
		};
		ShowSelectView();
	}

	/// <summary>
	/// OnDestroy only calls DetachGmClCliReceiver, so an override here needs a matching override
	/// there to remove the same handler.
	/// </summary>
	protected virtual void AttachGmClCliReceiver() {
		CGmClCli.Instance.OnRecvGmsvResponseChangingToHigherClass += RecvGmsvResponseChangingToHigherClass;
	}

	protected virtual void DetachGmClCliReceiver() {
		CGmClCli.Instance.OnRecvGmsvResponseChangingToHigherClass -= RecvGmsvResponseChangingToHigherClass;
	}

	void OnDestroy()
	{
		DetachGmClCliReceiver();
	}

	/// <summary>
	/// Exactly one of the two views is enabled at a time. Closing the detail view returns here.
	/// </summary>
	void ShowSelectView()
	{
		_detailView.isEnabled = false;
		_selectView.isEnabled = true;
	}

	protected virtual void ShowDetailView(e_Class selectedItem)
	{
		_selectView.isEnabled = false;
		_detailView.isEnabled = true;
		_detailView.Refresh(selectedItem);
	}

	void OnClickCloseButton()
	{
		UnityEngine.Object.Destroy(gameObject);
	}

	void OnSelectClass(e_Class targetClass)
	{
		ShowDetailView(targetClass);
	}

	protected virtual void OnSubmit(e_Class targetClass)
	{
		// The dialog body uses the SkillReset text, and the two button captions come from the same
		// SHAP sheet.
		string message = MessageDataLoader.Instance.GetString (MessageDataSheetNames.SHAP, m_ClassUpWindowUILabel [ClassUpWindowLabelType.SkillReset]);
		var sheet = MessageDataLoader.Instance.FindSheet (MessageDataSheetNames.SHAP);
		// The dialog is placed under this window's parent, with z 100 lower than this window.
		CommonWindow.CreateAsync(new CommonWindow.BasicDialogCreateParam{
			parent = transform.parent.gameObject,
			offsetZ = this.transform.localPosition.z - 100,
			title = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, new MessageDataId(1, 1, 0)),
			mainText = message,
			buttons = new[]{
				new CommonWindow.ButtonCreateParam{
					text = sheet.GetString(m_ClassUpWindowUILabel[ClassUpWindowLabelType.OK]),
					onButtonClicked = (w) =>
					{
						// Both buttons send the request; they differ only in the toResetSkills
						// flag.
						SendGmsvRequestChangingToHigherClass(targetClass, true);
						w.CloseDestroyDialogBackground();
					}
				},
				new CommonWindow.ButtonCreateParam{
					text = sheet.GetString(m_ClassUpWindowUILabel[ClassUpWindowLabelType.Cancel]),
					onButtonClicked = (w) =>
					{
						SendGmsvRequestChangingToHigherClass(targetClass, false);
						w.CloseDestroyDialogBackground();
					}
				}
			}.ToList()
		})
		.Start(new CoroutineRunner(this));
	}

	void SendGmsvRequestChangingToHigherClass(e_Class targetClass, bool toResetSkills) {
		var request = new GmsvRequestChangingToHigherClass ();
		request.targetClass = targetClass;
		request.toResetSkills = toResetSkills;
		CGmClCli.Instance.sendGmsvRequestChangingToHigherClass (request);
		// This push is popped in RecvGmsvResponseChangingToHigherClass.
		darken.Darken.Push();
	}

	/// <summary>
	/// Player data is updated from the result before the window is destroyed. Destroying it then
	/// triggers OnDestroy, which removes this handler.
	/// </summary>
	void RecvGmsvResponseChangingToHigherClass(GmsvResponseChangingToHigherClass result) {
		darken.Darken.Pop();
		COwnPlayerData.Instance.OnRecvGmsvResponseChangingToHigherClass (result);
		// UI削除
		UnityEngine.Object.Destroy(gameObject);
	}
}
