/// <summary>
/// Always returns the Android billing implementation, whatever platform is running.
/// </summary>
public static class InAppPurchaseFactory
{
    public static InAppPurchaseBase Create()
    {
        return new AndroidInAppPurchase();
    }
}
