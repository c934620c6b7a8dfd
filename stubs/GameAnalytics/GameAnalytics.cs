// Stands in for the GameAnalytics SDK: events go to the console instead of the service.
using System;

namespace GameAnalyticsSDK
{
	public class GameAnalytics : UnityEngine.MonoBehaviour
	{
		public static void NewErrorEvent(GA_Error.GAErrorSeverity severity, string message)
		{
			GA_Wrapper.Send(severity + ": " + message);
		}
	}

	public class GA_Error
	{
		public enum GAErrorSeverity { GAErrorSeverityWarning, GAErrorSeverityError, GAErrorSeverityCritical }
	}

	public class GA_Wrapper
	{
		static string gameKey;

		public static void Initialize(string gameKey, string secretKey) { GA_Wrapper.gameKey = gameKey; }

		/// <summary>Events before Initialize are dropped, as the SDK does.</summary>
		internal static void Send(string e)
		{
			if (gameKey != null) Console.WriteLine("[GameAnalytics " + gameKey + "] " + e);
		}
	}
}
