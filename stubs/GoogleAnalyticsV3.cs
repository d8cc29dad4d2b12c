// Stand-in for the analytics plug-in: it writes each event as one line to standard output and sends nothing.
using UnityEngine;

public class GoogleAnalyticsV3 : MonoBehaviour {
	public void LogEvent (string category, string action, string label, long value) {
		System.Console.WriteLine("analytics: " + category + " " + action + " " + label + " " + value);
	}
}
