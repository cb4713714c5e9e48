// Stand-in for the Google Analytics plug-in (not its code). Analytics is a service: this prints
// what it would send.
using UnityEngine;

public class GoogleAnalyticsV3 : MonoBehaviour
{
	public void LogEvent(string eventCategory, string eventAction, string eventLabel, long value)
	{
		Debug.Log("Analytics: event " + eventCategory + "/" + eventAction + "/" + eventLabel + " " + value);
	}
}

public class GoogleAnalytics
{
	public static readonly GoogleAnalytics instance = new GoogleAnalytics();

	public void SendlogForView(GameAnalytics_Views view)
	{
		Debug.Log("Analytics: view " + view);
	}
}
