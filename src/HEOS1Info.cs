/*
 * Shows a two-step speaker feature view. Start extends the woofer and tweeter, shows the feature
 * caption and plays the spline narration. The second-step handler swaps in the GoPack object with
 * its spline, caption and audio. An info panel fades in and out by alpha only, and the other
 * handlers leave the scene or the app.
 */
using UnityEngine;
using UnityEngine.UI;

public class HEOS1Info : MonoBehaviour
{
	public GameObject Woofer1;
	public GameObject Tweeter1;
	public CanvasGroup SpeakerFeatures;
	public CanvasGroup SpeakerNext1;
	public CanvasGroup SpeakerNext2;
	public GameObject GoPack;
	public GameObject Splines;
	public GameObject GoPackSpline;
	public CanvasGroup GoPackText;
	public CanvasGroup HEOS5Info;
    public GameObject LoadingScene;
    public UnityEngine.UI.Image LoadingBar;
	public GoogleAnalyticsV4 googleAnalytics;

	void Start()
	{
		HEOS5Info.alpha = 0;

		Splines.SetActive (true);

		Woofer1.GetComponent<Animation> ().Play ("Extend");
		Tweeter1.GetComponent<Animation> ().Play ("Extend");

		SpeakerFeatures.alpha = 1;
		SpeakerNext1.alpha = 1;
		SpeakerNext1.blocksRaycasts = true;
		Splines.GetComponent<AudioSource> ().Play ();

		GoPackSpline.SetActive (false);
		GoPackText.alpha = 0;
		SpeakerNext2.alpha = 0;
		SpeakerNext2.blocksRaycasts = false;

		GoPack.SetActive (false);
	}

	/// <summary>
	/// Second step: hides Splines and the feature caption, extends GoPackSpline and moves the tap
	/// from SpeakerNext1 to SpeakerNext2. The narration switches from Splines to GoPack.
	/// </summary>
	public void HEOS5Scene()
	{
		GoPackSpline.SetActive (true);
		GoPackSpline.GetComponent<Animation> ().Play ("Extend");
		GoPackText.alpha = 1;
		Splines.SetActive (false);
		SpeakerFeatures.alpha = 0;
		SpeakerNext1.alpha = 0;
		SpeakerNext1.blocksRaycasts = false;
		SpeakerNext2.alpha = 1;
		SpeakerNext2.blocksRaycasts = true;
		GoPack.SetActive (true);
		GoPack.GetComponent<AudioSource> ().Play ();
		Splines.GetComponent<AudioSource> ().Stop ();
	}

	/// <summary>
	/// Fades the info panel in and stops the first-step narration. blocksRaycasts on the panel is
	/// left as the scene sets it.
	/// </summary>
	public void InformationalPanel()
	{
		googleAnalytics.LogEvent("app_event", "heos_icon_1", "", 1);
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
