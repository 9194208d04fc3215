// Stand-in for the GameAnalytics SDK: events are written to the log, nothing is sent.
using UnityEngine;

namespace GameAnalyticsSDK
{
	public enum GAProgressionStatus { Complete, Fail }

	public static class GameAnalytics
	{
		public static void Initialize () { Debug.Log ("GameAnalytics: initialized"); }

		public static void NewProgressionEvent (GAProgressionStatus status, string progression01, string progression02)
		{
			Debug.Log ("GameAnalytics: " + status + " " + progression01 + progression02);
		}
	}
}
