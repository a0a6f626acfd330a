// Stand-in for the Google Analytics plug-in's component, which is not rebuilt here: it prints each
// event it is given.
using System;
using UnityEngine;

public class GoogleAnalyticsV3 : MonoBehaviour {

    public void LogEvent(string eventCategory, string eventAction, string eventLabel, long value) {
        Console.WriteLine("Analytics: " + eventCategory + " / " + eventAction + " / " + eventLabel + " / " + value);
    }
}
