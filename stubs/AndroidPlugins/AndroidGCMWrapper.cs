// Stands in for the push-notification wrapper: this device's registration id, made once per run.
public class AndroidGCMWrapper
{
	static readonly string registrationId = System.Guid.NewGuid().ToString("N");

	public static string GetRegistrationID() { return registrationId; }
}
