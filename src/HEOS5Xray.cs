/*
 * Shows a two-step x-ray view of a speaker. Start extends its five driver parts and plays the
 * spline narration. The second-step handler swaps to the faceplate with its left and right splines
 * and caption. Two handlers load other scenes asynchronously while filling the loading bar, and
 * each stops both narration sources first.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class HEOS5Xray : MonoBehaviour
{
	public GameObject Woofer1;
	public GameObject Woofer2;
	public GameObject Tweeter1;
	public GameObject Tweeter2;
	public GameObject Radiator;
	public GameObject Splines;
	public CanvasGroup SpeakerFeatures;
	public CanvasGroup SpeakerLR;
	public CanvasGroup SpeakerNext1;
	public CanvasGroup SpeakerNext2;
	public GameObject FacePlate;
	public GameObject LRSplines;
	public GameObject LeftSpline;
	public GameObject RightSpline;
    public GameObject LoadingScene;
    public UnityEngine.UI.Image LoadingBar;
	public GoogleAnalyticsV4 googleAnalytics;
	
	void Start()
	{
		Woofer1.GetComponent<Animation> ().Play ("Extend");
		Woofer2.GetComponent<Animation> ().Play ("Extend");
		Tweeter1.GetComponent<Animation> ().Play ("Extend");
		Tweeter2.GetComponent<Animation> ().Play ("Extend");
		Radiator.GetComponent<Animation> ().Play ("Extend");
		
		SpeakerFeatures.alpha = 1;
		SpeakerNext1.alpha = 1;
		SpeakerNext1.blocksRaycasts = true;
		Splines.GetComponent<AudioSource> ().Play ();


		SpeakerNext2.alpha = 0;
		SpeakerNext2.blocksRaycasts = false;
		SpeakerLR.alpha = 0;

		FacePlate.SetActive (false);
		LRSplines.SetActive (false);

	}
	/// <summary>
	/// Second step: hides the feature splines and caption, moves the tap from SpeakerNext1 to
	/// SpeakerNext2, plays the faceplate audio and extends the left and right splines.
	/// </summary>
	public void HEOS5Scene()
	{
		Splines.SetActive (false);
		SpeakerNext1.alpha = 0;
		SpeakerNext1.blocksRaycasts = false;
		SpeakerNext2.alpha = 1;
		SpeakerNext2.blocksRaycasts = true;
		FacePlate.SetActive (true);
		FacePlate.GetComponent<AudioSource> ().Play ();
		Splines.GetComponent<AudioSource> ().Stop ();

		SpeakerFeatures.alpha = 0;
		SpeakerLR.alpha = 1;
		LRSplines.SetActive (true);

		LeftSpline.GetComponent<Animation> ().Play ("Extend");
		RightSpline.GetComponent<Animation>().Play("Extend");

	}

	public void LoadInfo()
	{
		googleAnalytics.LogEvent("app_event", "heos_icon_5", "", 1);
		Splines.GetComponent<AudioSource> ().Stop ();
		FacePlate.GetComponent<AudioSource> ().Stop ();
		StartCoroutine(LevelCoroutine1());
	}
	/// <summary>
	/// Shows LoadingScene and fills LoadingBar from the async progress each frame. Dividing by 0.9
	/// fills the bar when loading reaches 0.9, the point where LoadLevelAsync waits for activation.
	/// </summary>
	IEnumerator LevelCoroutine1()
	{
		LoadingScene.SetActive (true);
		AsyncOperation async = Application.LoadLevelAsync("Informational");
		
		while(!async.isDone)
		{
			LoadingBar.fillAmount = async.progress / 0.9f;
			yield return null;
		}
	}
	/// <summary>
	/// Stops both narration sources and then loads InfoFlyer with the same loading bar.
	/// </summary>
	public void LoadFlyerInfo()
	{
		Splines.GetComponent<AudioSource> ().Stop ();
		FacePlate.GetComponent<AudioSource> ().Stop ();
		StartCoroutine(LevelCoroutine2());
	}
	
	IEnumerator LevelCoroutine2()
	{
		LoadingScene.SetActive (true);
		AsyncOperation async = Application.LoadLevelAsync("InfoFlyer");
		
		while(!async.isDone)
		{
			LoadingBar.fillAmount = async.progress / 0.9f;
			yield return null;
		}
	}

	/// <summary>
	/// Stops only the faceplate audio before the synchronous load.
	/// </summary>
	public void Aim()
	{
		FacePlate.GetComponent<AudioSource> ().Stop ();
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
