/*
 * Drives a two-step walkthrough. Start plays the "Extend" animation on the speaker parts, shows
 * the first-step panel with its Splines narration, and hides the second-step controls. HEOS5Scene
 * swaps in the second step with FacePlate and the left and right splines. InformationalPanel and
 * ClosePanel show and hide the HEOS5Info overlay, which also silences both narrations. The
 * remaining methods are scene-change and quit buttons.
 */
using UnityEngine;
using UnityEngine.UI;

public class HEOS7Info : MonoBehaviour 
{
	public GameObject Woofer1;
	public GameObject Woofer2;
	public GameObject Tweeter1;
	public GameObject Tweeter2;
	public GameObject Radiator;
	public GameObject Radiator2;
	public GameObject Subwoofer;
	public GameObject Splines;

	public CanvasGroup SpeakerFeatures;

	public CanvasGroup SpeakerLR;
	public CanvasGroup SpeakerNext1;
	public CanvasGroup SpeakerNext2;

	public GameObject FacePlate;
	public GameObject LRSplines;
	public GameObject LeftSpline;
	public GameObject RightSpline;

	public CanvasGroup HEOS5Info;

	public GoogleAnalyticsV4 googleAnalytics;

	private void Start ()
	{
		HEOS5Info.alpha = 0f;

		Woofer1.GetComponent<Animation>().Play ("Extend");
		Woofer2.GetComponent<Animation>().Play ("Extend");
		Tweeter1.GetComponent<Animation>().Play ("Extend");
		Tweeter2.GetComponent<Animation>().Play ("Extend");
		Radiator.GetComponent<Animation>().Play ("Extend");
		Radiator2.GetComponent<Animation>().Play ("Extend");
		Subwoofer.GetComponent<Animation>().Play ("Extend");

		SpeakerFeatures.alpha = 1f;
		SpeakerNext1.alpha = 1f;
		// Each panel's blocksRaycasts follows its alpha, so a hidden button does not catch taps
		// and a shown one does.
		SpeakerNext1.blocksRaycasts = true;
		Splines.GetComponent<AudioSource>().Play ();

		//Second Scene
		SpeakerNext2.alpha = 0f;
		SpeakerNext2.blocksRaycasts = false;

		SpeakerLR.alpha = 0f;
		FacePlate.SetActive(false);
		LRSplines.SetActive(false);
	}

	/*SCENES!*/

	public void HEOS5Scene ()
	{
		// Turning off Splines and its audio, then turning on FacePlate and its audio, hands the
		// narration over from the first step to the second.
		Splines.SetActive(false);
		SpeakerNext1.alpha = 0f;
		SpeakerNext1.blocksRaycasts = false;
		SpeakerNext2.alpha = 1f;
		SpeakerNext2.blocksRaycasts = true;
		FacePlate.SetActive(true);
		FacePlate.GetComponent<AudioSource>().Play();
		Splines.GetComponent<AudioSource>().Stop();

		SpeakerFeatures.alpha = 0f;

		SpeakerLR.alpha = 1f;

		LRSplines.SetActive(true);
		LeftSpline.GetComponent<Animation>().Play("Extend");
		RightSpline.GetComponent<Animation>().Play("Extend");

	}


	/*EXTRA SCREENS!*/

	public void InformationalPanel ()
	{
		googleAnalytics.LogEvent("app_event", "heos_icon_7", string.Empty, 1);
		// ClosePanel hides this overlay again but restarts neither narration stopped below.
		HEOS5Info.alpha = 1f;
		Splines.GetComponent<AudioSource>().Stop();
		FacePlate.GetComponent<AudioSource>().Stop();
	}

	public void ClosePanel ()
	{
		HEOS5Info.alpha = 0f;
	}

	
		public void Aim ()
		{
			Application.LoadLevel("5.Aiming");
		}

		public void Quit ()
		{
			// The stored "InfoOff" preference is removed before quitting, so the next launch
			// starts without it.
			PlayerPrefs.DeleteKey ("InfoOff");
			Application.Quit();
			
		}
		public void Land ()
		{
			Destroy(GameObject.FindWithTag("MainCamera"));
			Application.LoadLevel("2.5 Landing Page");
		}
}
