// Stand-in for the Google Analytics plug-in: LogScreen prints the title, sends nothing.
using System;
using UnityEngine;

public class GoogleAnalyticsV3 : MonoBehaviour {
	public static GoogleAnalyticsV3 instance;

	public void LogScreen (string title) => Console.WriteLine("LogScreen " + title);
}
