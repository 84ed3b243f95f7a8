// Stand-in for the GoogleAnalyticsV4 plug-in: it sends nothing and keeps each hit it is given in
// Hits, where the host and the tests read them.
using System.Collections.Generic;
using UnityEngine;

public class GoogleAnalyticsV4 : MonoBehaviour
{
    public static readonly List<string> Hits = new List<string>();

    public void LogEvent(string eventCategory, string eventAction, string eventLabel, long value) =>
        Hits.Add($"event {eventCategory}/{eventAction}/{eventLabel}/{value}");

    public void LogScreen(string title) => Hits.Add("screen " + title);
}
