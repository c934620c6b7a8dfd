/*
 * Confirms spending VC points to salvage a gem, with a second panel that offers buying more points
 * instead. Callers choose the panel with EnabledSalvageView or EnabledBuyVCView, and fill in the
 * message with UpdatePoints. On the salvage panel, execute sends a salvage request for
 * CurrentSocket and raises onExecute. Every exit, including closing the charge window, hides this
 * view and shows the payment selection view again.
 */
using System;
using SolteRex;
using UnityEngine;

namespace Inventory
{
	public class UseVCView : MonoBehaviour
	{
		[SerializeField] private UIImageLabelButton cancelButton;
		[SerializeField] private UIImageLabelButton executeButton;

		[SerializeField] private SelectMethodOfPaymentView selectView;
		[SerializeField] private UISysFontLabel vcMessage;

		[SerializeField] private GameObject useVCView;
		[SerializeField] private GameObject buyVCView;

		[SerializeField] private UIImageLabelButton buyVCCancelButton;
		[SerializeField] private UIImageLabelButton buyVCExecuteButton;

		[SerializeField] private ChargeVLPointController chargeVLPointViewPrefab;
		
		public GemSocket CurrentSocket { get; set; }

		private void Start()
		{
			UIClickListener.Get(executeButton.gameObject).onClick += OnExecute;
			UIClickListener.Get(cancelButton.gameObject).onClick += OnClickCancel;
			UIClickListener.Get(buyVCExecuteButton.gameObject).onClick += OnBuyVCRequest;
			UIClickListener.Get(buyVCCancelButton.gameObject).onClick += OnBuyVCCancel;
		}

		public Action onExecute;

		private void OnExecute(GameObject go)
		{
			// Without a socket nothing is sent, and the view stays open.
			if (CurrentSocket == null)
			{
				return;
			}

			CGmClCli client = CGmClCli.Instance;
			var send = new GmsvSalvageGem();
			send.checkFull = true;
			send.itemUid = CurrentSocket.itemUid;
			send.bonusEffectUid = CurrentSocket.bonusEffect.m_uid;

			client.sendGmsvSalvageGem(send);
			if (onExecute != null)
			{
				onExecute();
			}

			gameObject.SetActive(false);
			selectView.gameObject.SetActive(true);
		}

		private void OnClickCancel(GameObject go)
		{
			gameObject.SetActive(false);
			selectView.gameObject.SetActive(true);
		}

		private void OnBuyVCRequest(GameObject go)
		{
			var window = chargeVLPointViewPrefab.InstantiateAsChildOf(gameObject);
			// When the charge window closes, the point reference request is sent again before this
			// view returns to the payment selection.
			window.OnClose += () =>
			{
				var client = CGmClCli.Instance;
				client.sendGmsvReferenceVLPointRequest(null);
				gameObject.SetActive(false);
				selectView.gameObject.SetActive(true);
			};
			// The charge window is created as a child of this view, and its opening coroutine runs
			// on this view.
			StartCoroutine(window.OpenWindowAsync(-100));
		}
		
		private void OnBuyVCCancel(GameObject go)
		{
			gameObject.SetActive(false);
			selectView.gameObject.SetActive(true);
		}
		
		public void UpdatePoints(VLPoint usablePoint, VLPoint requirePoint)
		{
			// requirePoint fills the first placeholder of the format and usablePoint fills the
			// second.
			vcMessage.Text = string.Format(GemMessageData.RemainVCAndUseVC, requirePoint, usablePoint);
		}

		public void EnabledSalvageView()
		{
			buyVCView.gameObject.SetActive(false);
			useVCView.gameObject.SetActive(true);
		}
		
		public void EnabledBuyVCView()
		{
			buyVCView.gameObject.SetActive(true);
			useVCView.gameObject.SetActive(false);
		}
	}
}
