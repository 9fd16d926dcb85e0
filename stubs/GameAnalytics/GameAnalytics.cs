// Stands in for the GameAnalytics SDK (GameAnalyticsSDK.GameAnalytics): design events are logged, not sent.
using UnityEngine;

namespace GameAnalyticsSDK
{
	public class GameAnalytics
	{
		public static void NewDesignEvent(string eventName)
		{
			Debug.Log("GameAnalytics: " + eventName);
		}

		public static void NewDesignEvent(string eventName, float eventValue)
		{
			Debug.Log("GameAnalytics: " + eventName + " " + eventValue);
		}
	}
}
