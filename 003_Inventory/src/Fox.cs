/*
 * Sends tracking calls through FoxPlugin, gated by a static flag that Awake sets once from a
 * resource-file existence check and by the review-mode flag on MainSystem. Start sends the
 * conversion and the session start, then copies the purchase event name from a
 * FoxPurchaseEventParameter on the same GameObject into a static field. The static LTV methods can
 * then be called from anywhere. Before Awake runs they send nothing, and before Start runs a
 * purchase event carries an empty name.
 */
using UnityEngine;
using SolteRex;

public class Fox : MonoBehaviour {
    #region Serialize Fields
    #endregion // Serialize Fields

    #region Private Variables
    private static bool isEnabled;
    #endregion // Private Variables

    #region Private Variables constant
    private static string SchemeSuffix = "://";
    private static readonly int TutorialLtvID = 1985;
    private static readonly int PurchaseLtvID = 1153;
    private static readonly int ForestStageLtvID = 5874;
    #endregion // Private Variables constant

    private static string purchaseEventName = string.Empty;

    #region Unity Methods
    private void Awake()
    {
            isEnabled = ResourceFileExistenceChecker.Exists(CheckingResourceFile.CyberZEnabled);
    }
    void Start () {
            // Unity runs Awake before Start, so isEnabled is already set here; unlike the static
            // methods, this check also tolerates a missing MainSystem instance.
            if( isEnabled && MainSystem.Instance != null && false == MainSystem.Instance.IsAppleReviewMode )
            {
                    SendConversion();
                    FoxPlugin.sendStartSession();
            }

        // purchaseGameObjectParameterからイベント名を取得
        FoxPurchaseEventParameter purchaseGameObjectParameter = this.gameObject.GetComponent<FoxPurchaseEventParameter>();
        // Kept static so the static SendLtvPurchase can read it. GetComponent looks only on this
        // GameObject, so the parameter component must sit beside Fox.
        purchaseEventName = purchaseGameObjectParameter.PurchaseEventName;

    }
    #endregion // Unity Methods

    #region Public Methods

    /// <summary>
    /// Each LTV method adds the AccountUID parameter first and then sends its fixed LTV id.
    /// </summary>
    public static void SendLtvCompleteTutorial(AccountUID who)
    {
            if( isEnabled && ( false == MainSystem.Instance.IsAppleReviewMode ) )
            {
                    FoxPlugin.addParameter("AccountUID", who.ToString());
                    FoxPlugin.sendLtv(TutorialLtvID);
            }
    }
    public static void SendLtvCompleteForestStage(AccountUID who)
    {
            if( isEnabled && ( false == MainSystem.Instance.IsAppleReviewMode ) )
            {
                    FoxPlugin.addParameter("AccountUID", who.ToString());
                    FoxPlugin.sendLtv(ForestStageLtvID);
            }
    }
    public static void SendLtvPurchase(AccountUID who, string orderId, string productId, PuClVLPoint point, PuClVLPrice price)
    {
            if( isEnabled && ( false == MainSystem.Instance.IsAppleReviewMode ) )
            {
                    FoxPlugin.addParameter("_sku", productId);
                    FoxPlugin.addParameter("_price", price.ToString());
                    FoxPlugin.addParameter("AccountUID", who.ToString());
                    FoxPlugin.sendLtv(PurchaseLtvID);

                    // Appends a VC suffix, so a point that prints as 100 becomes 100VC. The price
                    // goes out as a double with quantity 1 and currency JPY.
                    string pointValue = string.Format("{0}VC", point.ToString());
                    FoxPlugin.sendEventPurchase(purchaseEventName, (string)null, (string)null, orderId, productId, pointValue, (double)price.Value, 1, "JPY");

            }
    }

    public static void SendConversion()
    {
        string url = Scheme.Get() + SchemeSuffix;
        Debug.Log( string.Format( "Fox.SendConversion: {0}", url ));

        FoxPlugin.sendConversion(url);
    }

    #endregion // Public Methods
}
