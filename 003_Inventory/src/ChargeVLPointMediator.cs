/*
 * Result record for a resumed point purchase: success or failure, with the paid and free points
 * granted. Both point fields are preset, so neither starts out null.
 */
using SolteRex;

/// <summary>
/// 中断していたポイント購入を再開したときの結果 (PurchaseResumeResultWindow が1件ずつ表示する)
/// </summary>
public static class ChargeVLPointMediator
{
	public enum ProvisionResult
	{
		Success,
		Failure,
	}

	public class ProvisionResultInfo
	{
		public ProvisionResult result;
		/// <summary>付与された有償ポイント</summary>
		public PuClVLPoint varyPoint = new PuClVLPoint();
		/// <summary>付与された無償ポイント</summary>
		public PuClVLPoint gratisVaryPoint = new PuClVLPoint();
	}
}
