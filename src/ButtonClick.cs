using UnityEngine;

public class ButtonClick : MonoBehaviour {
    public GoogleAnalyticsV4 googleAnalytics;
    public string Scene;

	// Use this for initialization
	void Start () {
        // Logs once per scene load; an unassigned googleAnalytics throws here.
        googleAnalytics.LogScreen(Scene);
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
