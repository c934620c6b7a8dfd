// Stands in for the purchase server (TLS): answers unpaid, nothing credited, unless a test sets PaidPoints.
using System;
using System.Collections.Generic;
using SolteRex;
using P = SolteRex.CPuClCliBase.e_Protocol;

namespace Servers
{
	public sealed class PurchaseServer : StubServer
	{
		/// <summary>Points one receipt credits. 0, the default, answers every receipt as invalid; only tests set it.</summary>
		public int PaidPoints;
		public VLPointProductMaster[] Products = new VLPointProductMaster[0];
		readonly Dictionary<ulong, int> balance = new Dictionary<ulong, int>();

		/// <summary>Port 0 takes a free one.</summary>
		public PurchaseServer(int port) : base(port, true) { }

		protected override void Handle(Link l, int id, byte[] b)
		{
			Log?.Invoke("PurchaseServer < " + (P)id);
			switch ((P)id)
			{
			case P.E_PROTOCOL_PurchaseGetVLPointProductMaster:
				Reply(l, P.E_PROTOCOL_PurchaseGetVLPointProductMasterResponse, new PurchaseGetVLPointProductMasterResponse { response = { VLPointProductMst = Products } }.Pack());
				break;
			case P.E_PROTOCOL_PurchaseSaveReceipt:
				Reply(l, P.E_PROTOCOL_PurchaseSaveReceiptResponse, new PurchaseSaveReceiptResponse { response = { SaveResult = PaidPoints > 0 ? e_PurchaseCodeSaveResult.Success : e_PurchaseCodeSaveResult.InvalidReceipt } }.Pack());
				break;
			case P.E_PROTOCOL_PurchaseChargeVLPoint:
				var c = PurchaseChargeVLPoint.Unpack(b);
				if (PaidPoints <= 0) { Reply(l, P.E_PROTOCOL_PurchaseChargeVLPointResponseFailure, new PurchaseChargeVLPointResponseFailure { result = e_PurchaseCodeChargeResult.InvalidReceipt }.Pack()); break; }
				Reply(l, P.E_PROTOCOL_PurchaseChargeVLPointResponse, new PurchaseChargeVLPointResponse { response = {
					UserPoint = Credit(c.accountUID, PaidPoints), VaryPoint = new PuClVLPoint(PaidPoints), TransactionId = new PuClTransactionId(Guid.NewGuid().ToString()) } }.Pack());
				break;
			case P.E_PROTOCOL_PurchaseChargeVLPointForGooglePlay:
				var g = PurchaseChargeVLPointForGooglePlay.Unpack(b);
				if (PaidPoints <= 0) { Reply(l, P.E_PROTOCOL_PurchaseChargeVLPointForGooglePlayResponseFailure, new PurchaseChargeVLPointForGooglePlayResponseFailure { result = e_PurchaseCodeChargeResult.InvalidReceipt }.Pack()); break; }
				var n = PaidPoints * g.receipts.Length;
				Reply(l, P.E_PROTOCOL_PurchaseChargeVLPointForGooglePlayResponse, new PurchaseChargeVLPointForGooglePlayResponse { response = {
					UserPoint = Credit(g.accountUID, n), VaryPoint = new PuClVLPoint(n), ProductId = new PuClProductId(ProductOf(g.receipts)) } }.Pack());
				break;
			}
		}

		// The product of the first order (Google Play order JSON), which the client consumes once credited.
		static string ProductOf(ReceiptForGooglePlay[] r)
		{
			try { return System.Text.Json.JsonDocument.Parse(r[0].order.Value).RootElement.GetProperty("productId").GetString() ?? ""; }
			catch (Exception) { return ""; }
		}

		PuClVLPoint Credit(ulong account, int points)
		{
			lock (balance)
			{
				balance.TryGetValue(account, out var v);
				return new PuClVLPoint(balance[account] = v + points);
			}
		}
	}
}
