/// <summary>
/// このアプリを起動する URL のスキーム(Resources/LaunchScheme)
/// </summary>
public static class Scheme
{
	public static string Get()
	{
		return PurchaseCliBase.RedirectScheme;
	}
}
