// Stands in for the purchase server (TLS): answers unpaid, nothing credited, unless a test sets Paid; a paid charge
// credits each receipt's product (its Products entry: points plus gratis; a receipt for another product is invalid) to the game server's account that the receipt's account uid names.
using System;
using System.Linq;
using SolteRex;
using P = SolteRex.CPuClCliBase.e_Protocol;

namespace Servers
{
	public sealed class PurchaseServer : StubServer
	{
		/// <summary>Purchases are paid. False, the default, answers every receipt as invalid; only tests set it.</summary>
		public bool Paid;
		public VLPointProductMaster[] Products = new VLPointProductMaster[0];
		readonly GameServer game;

		/// <summary>Port 0 takes a free one. The points go to the accounts of game.</summary>
		public PurchaseServer(int port, GameServer game) : base(port, true) { this.game = game; }

		protected override void Handle(Link l, int id, byte[] b)
		{
			Log?.Invoke("PurchaseServer < " + (P)id);
			switch ((P)id)
			{
			case P.E_PROTOCOL_PurchaseGetVLPointProductMaster:
				Reply(l, P.E_PROTOCOL_PurchaseGetVLPointProductMasterResponse, new PurchaseGetVLPointProductMasterResponse { response = { VLPointProductMst = Products } }.Pack());
				break;
			case P.E_PROTOCOL_PurchaseSaveReceipt:
				Reply(l, P.E_PROTOCOL_PurchaseSaveReceiptResponse, new PurchaseSaveReceiptResponse { response = { SaveResult = Paid ? e_PurchaseCodeSaveResult.Success : e_PurchaseCodeSaveResult.InvalidReceipt } }.Pack());
				break;
			case P.E_PROTOCOL_PurchaseChargeVLPoint:
				var c = PurchaseChargeVLPoint.Unpack(b);
				var p = Points(c.receipt);
				if (!Paid || p == null || AccountOf(c.accountUID) == null) { Reply(l, P.E_PROTOCOL_PurchaseChargeVLPointResponseFailure, new PurchaseChargeVLPointResponseFailure { result = Refusal(p != null) }.Pack()); break; }
				Reply(l, P.E_PROTOCOL_PurchaseChargeVLPointResponse, new PurchaseChargeVLPointResponse { response = {
					UserPoint = Credit(c.accountUID, p.Value), VaryPoint = new PuClVLPoint(p.Value), TransactionId = new PuClTransactionId(Guid.NewGuid().ToString()) } }.Pack());
				break;
			case P.E_PROTOCOL_PurchaseChargeVLPointForGooglePlay:
				var g = PurchaseChargeVLPointForGooglePlay.Unpack(b);
				var ps = g.receipts.Select(r => Points(r.order.Value)).ToArray();
				if (!Paid || ps.Contains(null) || AccountOf(g.accountUID) == null) { Reply(l, P.E_PROTOCOL_PurchaseChargeVLPointForGooglePlayResponseFailure, new PurchaseChargeVLPointForGooglePlayResponseFailure { result = Refusal(!ps.Contains(null)) }.Pack()); break; }
				var n = (int)ps.Sum();
				Reply(l, P.E_PROTOCOL_PurchaseChargeVLPointForGooglePlayResponse, new PurchaseChargeVLPointForGooglePlayResponse { response = {
					UserPoint = Credit(g.accountUID, n), VaryPoint = new PuClVLPoint(n), ProductId = new PuClProductId(ProductOf(g.receipts.FirstOrDefault()?.order.Value)) } }.Pack());
				break;
			}
		}

		// The product an order (Google Play order JSON) names; the first order's is the one the client consumes once credited.
		static string ProductOf(string order)
		{
			try { return System.Text.Json.JsonDocument.Parse(order).RootElement.GetProperty("productId").GetString() ?? ""; }
			catch (Exception) { return ""; }
		}

		// What an order credits: its product's points plus gratis (null for a product not on sale here).
		int? Points(string order) { var p = Products.FirstOrDefault(x => x.ProductId.Value == ProductOf(order)); return p == null ? null : p.Point.Value + p.GratisPoint.Value; }

		// Unpaid, or for a product not on sale here: the receipt is invalid; paid, for an account the game server does not hold: the points cannot be credited.
		e_PurchaseCodeChargeResult Refusal(bool onSale) => !Paid || !onSale ? e_PurchaseCodeChargeResult.InvalidReceipt : e_PurchaseCodeChargeResult.UpdateVLPointFailure;

		Account AccountOf(ulong uid) { lock (game.Accounts) return game.Accounts.Values.FirstOrDefault(a => a.Uid == uid); }

		PuClVLPoint Credit(ulong account, int points)
		{
			lock (game.Accounts) return new PuClVLPoint(AccountOf(account).VLPoints += points);
		}
	}
}
