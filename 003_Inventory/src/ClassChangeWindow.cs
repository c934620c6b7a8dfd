/*
 * Runs a same-class change. When a class is picked, it settles how the change is paid for: a
 * ticket, VL points, or a point purchase first. It then sends the matching server request and
 * handles the reply. The choice is kept in _paymentType. ShowDetailView and the VL-point reply
 * write it, and OnSubmit reads it. Without a ticket, the server reports usable and required
 * points, and that reply fills the detail view. The two reply handlers are added and removed
 * through the base class's attach and detach overrides.
 */
using Aiming.IteratorTasks;
using SolteRex;
using UnityEngine;

public class ClassChangeWindow : ClassUpWindow
{
	[SerializeField]
	private ChargeVLPointController _chargeVLPointViewPrefab;

	/// <summary>
	/// Starts as Nothing, the enum default. OnSubmit refuses to act until it has been set.
	/// </summary>
	private PaymentType _paymentType;

	public enum PaymentType
	{
		Nothing,
		Ticket,
		VLPoint,
		RequiredPurchase,
	}

	protected override void ShowDetailView(e_Class selectedItem)
	{
		// プレイヤーデータがなければ何もしない
		var ownPlayerData = COwnPlayerData.Instance;
		if (ownPlayerData == null)
		{
			return;
		}

		// 転職チケットを持っているか
		var quantityOwnerMap = ownPlayerData.CountableItems;
		var name = TicketKind.ClassChange;
		// Stays null when CountableItems is null, so the check below falls through to the VL-point
		// branch.
		ValueWrapper<int> count = null;
		// A missing ticket entry is stored as zero so later reads see a count; if the map itself
		// is null, count stays null and is treated as holding no ticket.
		if (quantityOwnerMap != null && !quantityOwnerMap.TryGetValue(name, out count))
		{
			quantityOwnerMap[name] = new ValueWrapper<int>(0);
			count = quantityOwnerMap[name];
		}

		// The base view setup runs before _detailView is cast to ClassChangeDetailView and used
		// below.
		base.ShowDetailView(selectedItem);

		if (!ReferenceEquals(count, null) && count.Value != 0)
		{
			// 転職チケットを所持していれば確認画面を更新、モーダル解除
			_paymentType = PaymentType.Ticket;
			((ClassChangeDetailView)_detailView).ShowTicket(count);
			Darken.Pop();
		}
		else
		{
			// 転職チケットを持っていない場合は不足しているポイントをGMから取得してから確認画面表示
			Darken.Push();
			// The reply arrives in RecvGmsvResponseSameClassChangeByVLPoint, which sets the
			// payment type and pops Darken. Until then, _paymentType keeps whatever value it had
			// before.
			CGmClCli.Instance.sendGmsvTryToSameClassChangeByVLPoint(null);
		}
	}

	protected override void AttachGmClCliReceiver()
	{
		var gmclcli = CGmClCli.Instance;
		gmclcli.OnRecvGmsvResponseSameClassChangeByVLPoint     += RecvGmsvResponseSameClassChangeByVLPoint;
		gmclcli.OnRecvGmsvResponseChangingSameClass            += RecvGmsvResponseChangingSameClass;
	}

	protected override void DetachGmClCliReceiver()
	{
		var gmclcli = CGmClCli.Instance;
		gmclcli.OnRecvGmsvResponseSameClassChangeByVLPoint     -= RecvGmsvResponseSameClassChangeByVLPoint;
		gmclcli.OnRecvGmsvResponseChangingSameClass            -= RecvGmsvResponseChangingSameClass;
	}

	protected override void OnSubmit(e_Class targetClass)
	{
		// Blocks a submit made before any payment type was chosen, for example while the point
		// reply is still pending on the first selection.
		if (_paymentType == PaymentType.Nothing)
		{
			Debug.LogError("PaymentType is Nothing");
			return;
		}

		if (_paymentType == PaymentType.RequiredPurchase)
		{
			// Vポイントが足りないのでチャージ画面を表示
			PurchaseAccountPoint();
		}
		else
		{
			// Both Ticket and VLPoint reach this call. The flag is true only for Ticket.
			SendGmsvRequestChangingClass(targetClass, _paymentType == PaymentType.Ticket);
		}
	}

	/// <summary>
	/// クラスチェンジリクエスト
	/// </summary>
	/// <param name="targetClass"></param>
	/// <param name="isUseTicket"></param>
	private void SendGmsvRequestChangingClass(e_Class targetClass, bool isUseTicket)
	{
		// The matching Darken.Pop is in RecvGmsvResponseChangingSameClass.
		Darken.Push();
		if (isUseTicket)
		{
			var param = new GmsvSameClassChangeTicketRequest();
			param.targetClass = targetClass;
			CGmClCli.Instance.sendGmsvSameClassChangeTicketRequest(param);
		}
		else
		{
			var param = new GmsvSameClassChangePaymentRequest();
			param.targetClass = targetClass;
			CGmClCli.Instance.sendGmsvSameClassChangePaymentRequest(param);
		}
	}

	//--------- Gmsv受信関数ここから -----------

	private void RecvGmsvResponseSameClassChangeByVLPoint(GmsvResponseSameClassChangeByVLPoint param)
	{
		// A shortfall forces a purchase. For example, usable 30 and required 50 gives
		// RequiredPurchase, while 50 and 50 gives VLPoint, because an equal amount is enough.
		if (param.usablePoint < param.requirePoint)
		{
			_paymentType = PaymentType.RequiredPurchase;
			((ClassChangeDetailView)_detailView).ShowRequiredPurchase(param.usablePoint, param.requirePoint);
		}
		else
		{
			_paymentType = PaymentType.VLPoint;
			((ClassChangeDetailView)_detailView).ShowVLPoint(param.usablePoint, param.requirePoint);
		}

		Darken.Pop();
	}

	private void RecvGmsvResponseChangingSameClass(GmsvResponseChangingSameClass result)
	{
		Darken.Pop();

		// The player data takes in the result first. The window then destroys its own GameObject,
		// which ends the flow.
		COwnPlayerData.Instance.OnRecvGmsvResponseChangingSameClass(result);
		
		Destroy(this.gameObject);
	}

	/// <summary>
	/// VポイントのチャージにGMから現在のポイントを再取得して再計算する
	/// </summary>
	private void PurchaseAccountPoint()
	{
		var popup = _chargeVLPointViewPrefab.InstantiateAsChildOf(gameObject);
		// After the charge popup closes, the points are requested again. The reply then re-checks
		// whether the balance now covers the cost and updates _paymentType.
		popup.OnClose += () =>
		{
			CGmClCli.Instance.sendGmsvTryToSameClassChangeByVLPoint(null);
			Darken.Push();
		};
		StartCoroutine(popup.OpenWindowAsync(-100f));
	}
}
