// Stand-in for the Google Analytics plug-in: the analytics service is not reached, each hit is printed instead.
using UnityEngine;

public class GoogleAnalytics
{
	public static GoogleAnalytics instance = new GoogleAnalytics();

	public void LogScreen(string title)
	{
		Debug.Log("Analytics screen: " + title);
	}

	public void LogEvent(string category, string action)
	{
		Debug.Log("Analytics event: " + category + " / " + action);
	}
}
