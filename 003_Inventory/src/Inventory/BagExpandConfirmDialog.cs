/*
 * Runs the bag capacity expansion dialog. SetUp writes the per-expansion capacity step into the
 * description and wires the buttons. It then asks the server for the expansion cost and dims the
 * screen until the reply arrives. The reply handler unsubscribes itself and calls Display, which
 * shows either the confirm view or the VL point purchase view. Executing sends the expansion
 * request; a successful result switches to the success view and reports the new capacity through
 * OnRecvSuccessExpandCapacity. Each darken Push before a request is matched by a Pop in that
 * request's result handler.
 */
using System;
using SolteRex;
using UnityEngine;

namespace Inventory
{
	/// <summary>
	/// 持ち物の容量拡張ダイアログ
	/// </summary>
	public class BagExpandConfirmDialog : MonoBehaviour
	{
		/// <summary>
		/// キャンセルボタン
		/// </summary>
		[SerializeField]
		private UIImageLabelButton cancelButton;

		/// <summary>
		/// 拡張ボタン
		/// </summary>
		[SerializeField]
		private UIImageLabelButton executeButton;

		/// <summary>
		/// VLポイント購入ボタン
		/// </summary>
		[SerializeField]
		private UIImageLabelButton buyVLPointExecuteButton;

		/// <summary>
		/// 確認ボタン
		/// </summary>
		[SerializeField]
		private UIImageLabelButton confirmButton;

		/// <summary>
		/// VLポイント不足メッセージ
		/// </summary>
		[SerializeField]
		private UISysFontLabel vlPointMessage;

		/// <summary>
		/// 現在拡張可能な回数
		/// </summary>
		[SerializeField]
		private UISysFontLabel capacityExpanableTimes;

		/// <summary>
		/// 持ち物容量拡張の概要.
		/// </summary>
		[SerializeField]
		private UISysFontLabel description;

		/// <summary>
		/// 拡張成功メッセージ
		/// </summary>
		[SerializeField]
		private UISysFontLabel successExpandMessage;

		/// <summary>
		/// 持ち物容量拡張確認画面
		/// </summary>
		[SerializeField]
		private GameObject expandConfirmView;

		/// <summary>
		/// VLポイント購入画面
		/// </summary>
		[SerializeField]
		private GameObject buyVLPointView;

		/// <summary>
		/// 容量拡張成功画面
		/// </summary>
		[SerializeField]
		private GameObject successExpandView;

		[SerializeField]
		private ChargeVLPointController chargeVLPointViewPrefab;

		/// <summary>
		/// Taken from MainScene in SetUp, so SetUp must run before OnExecute, which pushes onto it.
		/// </summary>
		private DarkenStack darken;

		/// <summary>
		/// 1回の操作で拡張できる容量
		/// </summary>
		private static uint ExpandBagCapacityStep;

		/// <summary>
		/// 拡張できる回数
		/// </summary>
		private uint expandbleTimes;

		/// <summary>
		/// 持ち物容量拡張応答成功受信コールバック
		/// </summary>
		public Action<uint> OnRecvSuccessExpandCapacity;

		/// <summary>
		/// セットアップ
		/// </summary>
		/// <param name="expandbleTimes">拡張できる回数</param>
		/// <param name="isEntry">自分の意思で開いた時はfalse、初めて入った時はtrue</param>
		public void SetUp(uint expandbleTimes, bool isEntry)
		{
			darken = MainScene.Instance.Darken;

			this.expandbleTimes = expandbleTimes;
			// Static, so every instance shares it and each SetUp call overwrites it; it is only
			// used to format the description.
			ExpandBagCapacityStep = (uint)CommonParameterLoader.Instance.getIntData(e_CommonParameter_Int.EXPAND_BAG_CAPACITY_STEP);

			//持ち物初めて時と自分の意思で開いた時でメッセージが変わる
			var messageId = isEntry ? new MessageDataId(5, 0, 500) : new MessageDataId(5, 0, 503);
			// The loaded message is formatted with the capacity step as argument {0}.
			description.Text = String.Format(MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, messageId), ExpandBagCapacityStep);

			// Handlers are added with +=, so every call of SetUp adds another subscription to each
			// button.
			UIClickListener.Get(executeButton.gameObject).onClick += OnExecute;
			UIClickListener.Get(cancelButton.gameObject).onClick += go =>
				{
					Destroy(gameObject);
				};

			UIClickListener.Get(confirmButton.gameObject).onClick += go =>
				{
					// The confirm button belongs to the success view, so after a successful
					// expansion this is the way out.
					Destroy(gameObject);
				};

			UIClickListener.Get(buyVLPointExecuteButton.gameObject).onClick += OnBuyVLPointRequest;

			CGmClCli.Instance.sendGmsvInquireCostToExpandBagRequest(new GmsvInquireCostToExpandBagRequest());
			// The handler removes itself on the first inquiry result it receives.
			CGmClCli.Instance.OnRecvGmsvInquireCostToExpandBagResult += RecvInquireCostToExpandResult;

			//クライアントからのリクエスト待ちの間だけ煙幕を張る
			darken.Push();
		}

		/// <summary>
		/// 元々設定してあったActionを外した上で持ち物容量拡張情報表示
		/// </summary>
		/// <param name="param">持ち物容量拡張情報応答パラメータ</param>
		private void RecvInquireCostToExpandResult(GmsvInquireCostToExpandBagResult param)
		{
			//クライアントからのリクエスト待ちの終了
			MainScene.Instance.Darken.Pop();

			// Unsubscribing here keeps later inquiry results from reaching this dialog.
			CGmClCli.Instance.OnRecvGmsvInquireCostToExpandBagResult -= RecvInquireCostToExpandResult;
			// Uses the count stored by SetUp together with the point values from the server.
			Display(expandbleTimes, param.usablePoint, param.requirePoint);
		}

		/// <summary>
		/// 有料VLPoint、必要VLPointに合わせて表示
		/// </summary>
		/// <param name="expandableTimes">現在拡張可能な回数</param>
		/// <param name="usablePoint">有料VL保有数</param>
		/// <param name="requirePoint">拡張に必要なVLポイント</param>
		public void Display(uint expandableTimes, VLPoint usablePoint, VLPoint requirePoint)
		{
			//VLポイントが足りていればOKボタンにおかしボタンを表示
			var enoughVLPoint = usablePoint >= requirePoint;
			// With 50 usable and 100 required points, the purchase view shows and the labels below
			// keep their text; with 100 and 100, >= holds and the confirm view shows.
			buyVLPointView.gameObject.SetActive(!enoughVLPoint);
			expandConfirmView.gameObject.SetActive(enoughVLPoint);
			cancelButton.gameObject.SetActive(true);
			successExpandView.gameObject.SetActive(false);

			//足りたらメッセージも変更
			if (enoughVLPoint)
			{
				MessageDataSheet sheet = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYS2);
				// Argument {0} is the required points and {1} is the usable points.
				vlPointMessage.Text = String.Format(sheet.GetString(new MessageDataId(1, 0, 200)), requirePoint, usablePoint);

				//現在拡張可能な回数も表示
				capacityExpanableTimes.Text = String.Format(sheet.GetString(new MessageDataId(5, 0, 501)), expandableTimes);
			}
		}

		/// <summary>
		/// 拡張
		/// </summary>
		/// <param name="go">ボタンのゲームオブジェクト</param>
		private void OnExecute(GameObject go)
		{
			CGmClCli.Instance.sendGmsvExpandBagCapacityRequest(new GmsvExpandBagCapacityRequest());
			// Subscribed once per click; the handler removes itself when the result comes back.
			CGmClCli.Instance.OnRecvGmsvExpandBagCapacityResult += OnRecvGmsvExpandBagCapacityResult;

			//クライアントからのリクエスト待ちの間だけ煙幕を張る
			darken.Push();
		}

		/// <summary>
		/// VLポイント購入します
		/// </summary>
		/// <param name="go">ボタンのGameObject</param>
		private void OnBuyVLPointRequest(GameObject go)
		{
			// Created as a child of this dialog, so destroying the dialog also removes the charge
			// window.
			var vlpoint = chargeVLPointViewPrefab.InstantiateAsChildOf(gameObject);

			vlpoint.OnClose += () =>
			{
				// On close, a point refresh is requested and the dialog is destroyed, whatever
				// happened inside the charge window.
				CGmClCli.Instance.sendGmsvReferenceVLPointRequest(null);
				Destroy(gameObject);
			};

			// The coroutine runs on this component, so Unity stops it once this dialog's
			// GameObject is destroyed.
			StartCoroutine(vlpoint
				.OpenWindowAsync(-100.0f));
		}

		/// <summary>
		/// 容量拡張成功応答受信
		/// </summary>
		/// <param name="param">拡張応答結果</param>
		private void OnRecvGmsvExpandBagCapacityResult(GmsvExpandBagCapacityResult param)
		{
			// The success view and callback appear only when the state is Success and a subscriber
			// is set; otherwise the confirm view stays as it was. The unsubscription and Pop below
			// run in every case.
			if (OnRecvSuccessExpandCapacity != null && param.state == ExpandBagCapacityState.Success)
			{
				DisplaySuccessDialog(param.capacity);
				// Passes the same capacity that the success message shows.
				OnRecvSuccessExpandCapacity(param.capacity);
			}

			CGmClCli.Instance.OnRecvGmsvExpandBagCapacityResult -= OnRecvGmsvExpandBagCapacityResult;

			//クライアントからのリクエスト待ちの終了
			darken.Pop();
		}

		/// <summary>
		/// 持ち物容量拡張成功ダイアログを表示
		/// </summary>
		/// <param name="expandedCapacity">拡張後に増えた容量</param>
		private void DisplaySuccessDialog(uint expandedCapacity)
		{
			buyVLPointView.gameObject.SetActive(false);
			expandConfirmView.gameObject.SetActive(false);
			// Hiding cancel leaves the confirm button in the success view as the way to close.
			cancelButton.gameObject.SetActive(false);
			successExpandView.gameObject.SetActive(true);
			successExpandMessage.Text = String.Format(MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, new MessageDataId(5, 0, 504)), expandedCapacity);
		}
	}
}
