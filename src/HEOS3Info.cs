/*
 * Shows a one-step speaker feature view. Start extends the woofer and both tweeters, shows the
 * caption and plays the spline narration. An info panel fades in and out by alpha, and the other
 * handlers leave the scene or the app.
 */
using UnityEngine;
using UnityEngine.UI;

public class HEOS3Info : MonoBehaviour
{
	public GameObject Woofer1;
	public GameObject Tweeter1;
	public GameObject Tweeter2;
	public CanvasGroup SpeakerFeatures;
	public CanvasGroup SpeakerNext1;
	public GameObject Splines;
	public CanvasGroup HEOS5Info;
	public GoogleAnalyticsV4 googleAnalytics;
	
	void Start()
	{
		HEOS5Info.alpha = 0;

		Splines.SetActive (true);
		
		Woofer1.GetComponent<Animation> ().Play ("Extend");
		Tweeter1.GetComponent<Animation> ().Play ("Extend");
		Tweeter2.GetComponent<Animation> ().Play ("Extend");
		
		SpeakerFeatures.alpha = 1;
		SpeakerNext1.alpha = 1;
		SpeakerNext1.blocksRaycasts = true;
		Splines.GetComponent<AudioSource> ().Play ();
	}
	/// <summary>
	/// Logs the panel open, shows it, and stops the narration so the panel isn't read over audio.
	/// </summary>
	public void InformationalPanel()
	{
		googleAnalytics.LogEvent("app_event", "heos_icon_3", "", 1);
		HEOS5Info.alpha = 1;
		Splines.GetComponent<AudioSource> ().Stop ();
	}

	
	public void ClosePanel()
	{
		HEOS5Info.alpha = 0;
	}
	
	public void Aim()
	{
		Application.LoadLevel ("5.Aiming");
		
	}
	
	public void Quit()
	{
		PlayerPrefs.DeleteKey("InfoOff");
		Application.Quit();
	}
	public void Land()
	{
		Destroy(GameObject.FindWithTag("MainCamera"));
		Application.LoadLevel("2.5 Landing Page");
	}
}
