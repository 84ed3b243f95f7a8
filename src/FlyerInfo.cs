/*
 * Runs a one-scene guided tour with four walkthroughs (wireless, streaming, app and multiroom),
 * plus buttons that leave the scene or the app. Each public method is a button handler. An entry
 * handler shrinks Icons, hides Topic, removes Singer and shows the walkthrough's first next
 * button. Each later NextN handler hides its own button, shows the next one and swaps which
 * objects, audio and videos are live, and the last one brings the menu back. Timed parts run as
 * coroutines started by name, and the state lives in the scene objects and the Volume field, so
 * each handler assumes the previous step of its walkthrough has run.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class FlyerInfo : MonoBehaviour
{
	public GameObject Icons;
	public GameObject Wireless;
	/// <summary>
	/// Canvas groups here are shown by setting alpha to 1 and blocksRaycasts to true, and hidden by
	/// setting 0 and false. Both must change together, or a hidden button still takes taps or a
	/// visible one ignores them.
	/// </summary>
	public CanvasGroup BackButton;
	public CanvasGroup Topic;
	public GameObject Singer;
	public GameObject Streaming;
	public CanvasGroup Next1;
    public GameObject Radio;
    public GameObject Stream;
	public GameObject Files;
	public GameObject Devices;
	public CanvasGroup RadioText;
	public CanvasGroup StreamText;
	public CanvasGroup FilesText;
	public CanvasGroup Next2;
	public CanvasGroup Next3;
	public CanvasGroup Next4;
    public GameObject Cloud;
	public GameObject Step1Audio;
	public GameObject Step2Audio;
	public GameObject Step3Audio;
	public CanvasGroup AppNext1;
	public CanvasGroup AppNext2;
	public CanvasGroup AppNext3;
	public CanvasGroup AppNext4;
	public GameObject AppScene;
	public GameObject AppGraphic;
	AudioClip BandClip;
	public GameObject Highlight;
	public GameObject VolAnim;
	public MediaPlayerCtrl GroupVid;
	public MediaPlayerCtrl PinchVid;
	public MediaPlayerCtrl Band1Vid;
	public GameObject Band1;
	public GameObject GroupAudio;
	public GameObject PinchAudio;
	public CanvasGroup MultiNext1;
	public CanvasGroup MultiNext2;
	public CanvasGroup MultiNext3;
    public CanvasGroup MultiNext4;
	public GameObject MultiroomScene;
	public GameObject MultiLogos;
	public GameObject PhoneScreen;
	public GameObject HEOS1Outline;
	public GameObject HEOS3Outline;
	public GameObject HEOS5Outline;
	public GameObject HEOS7Outline;
	public GameObject Band1VidObj;
	public GameObject GroupVidObj;
	public GameObject PinchVidObj;
	public GameObject Step1VidObj;
	public GameObject Step2VidObj;
	public GameObject Step3VidObj;
	/// <summary>
	/// Put back as the main texture on video surfaces once their player stops, so they show this
	/// instead of whatever the player left there.
	/// </summary>
	public Texture origTexture;
    public GameObject LoadingScene;
    public UnityEngine.UI.Image LoadingBar;
	public GoogleAnalyticsV4 googleAnalytics;
	public GameObject HomeButton;
	public GameObject LandButton;
	/// <summary>
	/// Holds the volume that the next stage will apply to Band1's audio, because each stage applies
	/// the value first and then sets it. Traced: Start applies 0.5 and leaves 0.1, the app entry
	/// applies 0.1 and leaves 0.3, and VolumeUp applies 0.3 and leaves 0.1.
	/// </summary>
	float Volume = 0.5f;

	/// <summary>
	/// Sets up the baseline that every entry handler assumes: only the topic menu, the landing
	/// button and Singer show, and all walkthrough panels and next buttons are hidden and don't
	/// take taps.
	/// </summary>
	void Start()
	{
		LandButton.SetActive (true);
		HomeButton.SetActive (false);

		Singer.SetActive (true);

		BackButton.alpha = 0;
		BackButton.blocksRaycasts = false;
		Topic.alpha = 1;
		Topic.blocksRaycasts = true;

		Wireless.SetActive(false);
		Streaming.SetActive (false);

		Next1.alpha = 0;
		Next1.blocksRaycasts = false;
		RadioText.alpha = 1;
		StreamText.alpha = 0;
		FilesText.alpha = 0;

		Next2.alpha = 0;
		Next2.blocksRaycasts = false;

		Next3.alpha = 0;
		Next3.blocksRaycasts = false;

		Next4.alpha = 0;
		Next4.blocksRaycasts = false;

		AppScene.SetActive (false);
		Highlight.SetActive (false);

		AppNext1.alpha = 0;
		AppNext1.blocksRaycasts = false;
		AppNext2.alpha = 0;
		AppNext2.blocksRaycasts = false;

		AppNext3.alpha = 0;
		AppNext3.blocksRaycasts = false;

		AppNext4.alpha = 0;
		AppNext4.blocksRaycasts = false;

		MultiroomScene.SetActive (false);
		MultiNext1.alpha = 0;
		MultiNext1.blocksRaycasts = false;
		MultiNext2.alpha = 0;
		MultiNext2.blocksRaycasts = false;
		MultiNext3.alpha = 0;
		MultiNext3.blocksRaycasts = false;
		MultiNext4.alpha = 0;
		MultiNext4.blocksRaycasts = false;

		HEOS1Outline.SetActive (false);
		HEOS3Outline.SetActive (false);
		HEOS5Outline.SetActive (false);
		HEOS7Outline.SetActive (false);

		// Band1 starts at 0.5, and 0.1 is left pending for the app or multiroom entry to apply.
		Band1.GetComponent<AudioSource> ().volume = Volume;
				if (Volume == 0.3f) {
					Volume = 0.1f;
				} else {
					Volume = 0.1f;
				}
	}
		
	/// <summary>
	/// Opens the wireless page. Unlike the other walkthroughs it has no steps, only BackWireless to
	/// close it.
	/// </summary>
	public void WirelessPage()
	{
		LandButton.SetActive (false);
		HomeButton.SetActive (true);
		googleAnalytics.LogEvent("app_event", "wireless_f", "", 1);

		// Cancels a WirelessOff still waiting from BackWireless. Without this, reopening within a
		// second of going back would switch Wireless off under the open page. A stop by name only
		// reaches coroutines started by name, which is how BackWireless starts it.
		StopCoroutine ("WirelessOff");
		Wireless.SetActive (true);
		// Each entry handler removes Singer for good and sets InfoOff to 1. Aim and Quit delete
		// that key.
		Destroy (Singer);
		PlayerPrefs.SetInt("InfoOff", 1);

		Icons.GetComponent<Animation> ().Play ("IconsShrink");
		Wireless.GetComponent<Animation> ().Play ("WirelessGrow");

		BackButton.alpha = 1;
		BackButton.blocksRaycasts = true;
		Topic.alpha = 0;
		Topic.blocksRaycasts = false;

		Wireless.GetComponent<AudioSource>().Play();

	}

	public void BackWireless()
	{
		// Wireless is switched off only after one second, in WirelessOff, so that its shrink
		// animation can play before the object goes inactive.
		StartCoroutine ("WirelessOff");
		Icons.GetComponent<Animation> ().Play ("IconsGrow");
		Wireless.GetComponent<Animation> ().Play ("WirelessShrink");
	
		BackButton.alpha = 0;
		BackButton.blocksRaycasts = false;
		Topic.alpha = 1;
		Topic.blocksRaycasts = true;
		Wireless.GetComponent<AudioSource>().Stop();

		LandButton.SetActive (true);
		HomeButton.SetActive (false);
	}
	IEnumerator WirelessOff()
	{
		yield return new WaitForSeconds(1);
		Wireless.SetActive(false);
	}

	/// <summary>
	/// Starts the four-step streaming walkthrough at the radio step, with Next1 leading to
	/// StreamNext1.
	/// </summary>
	public void StreamingPage()
	{
		LandButton.SetActive (false);
		HomeButton.SetActive (true);
		googleAnalytics.LogEvent("app_event", "streaming_f", "", 1);
		Streaming.SetActive (true);
		Destroy (Singer);
		PlayerPrefs.SetInt("InfoOff", 1);

		Icons.GetComponent<Animation> ().Play ("IconsShrink");
		Cloud.SetActive (true);

		Next1.alpha = 1;
		Next1.blocksRaycasts = true;
		Topic.alpha = 0;
		Topic.blocksRaycasts = false;

		Radio.GetComponent<AudioSource> ().Play ();
        Radio.SetActive(true);
        Stream.SetActive (false);
        Files.SetActive (false);
		Devices.SetActive (false);

	}

    /// <summary>
    /// Step two: swaps radio for stream in the object, the caption and the audio, and moves the tap
    /// from Next1 to Next2.
    /// </summary>
    public void StreamNext1()
    {
        Stream.SetActive(true);
        RadioText.alpha = 0;
		Radio.GetComponent<AudioSource> ().Stop ();
		Stream.GetComponent<AudioSource> ().Play ();
        StreamText.alpha = 1;
        Radio.SetActive(false);
        Next1.alpha = 0;
        Next1.blocksRaycasts = false;
        Next2.alpha = 1;
        Next2.blocksRaycasts = true;
    }

    /// <summary>
    /// Step three: swaps stream for files and moves the tap from Next2 to Next3.
    /// </summary>
    public void StreamNext2()
    {
		Files.SetActive (true);
        Stream.SetActive (false);
        StreamText.alpha = 0;
        Next2.alpha = 0;
        Next2.blocksRaycasts = false;

		FilesText.alpha = 1;
		Stream.GetComponent<AudioSource> ().Stop ();
		Files.GetComponent<AudioSource> ().Play ();

		Next3.alpha = 1;
		Next3.blocksRaycasts = true;
    }

	/// <summary>
	/// Step four: hides Cloud and Files, shows Devices with its audio, and moves the tap from Next3
	/// to Next4.
	/// </summary>
	public void StreamNext3()
	{
		Cloud.SetActive (false);
		Devices.SetActive (true);
		Files.SetActive (false);

		FilesText.alpha = 0;
		Next3.alpha = 0;
		Next3.blocksRaycasts = false;

		Next4.alpha = 1;
		Next4.blocksRaycasts = true;
		Files.GetComponent<AudioSource> ().Stop ();
		Devices.GetComponent<AudioSource> ().Play ();
	}

	/// <summary>
	/// Closes streaming and resets the captions to RadioText only, with Radio on, so a later
	/// StreamingPage starts at the radio step again. Stream is left active, but StreamingPage turns
	/// it off on entry.
	/// </summary>
	public void StreamNext4()
	{
		Streaming.SetActive (false);
		Devices.SetActive (false);
        Stream.SetActive (true);

		Next4.alpha = 0;
		Next4.blocksRaycasts = false;

		Icons.GetComponent<Animation> ().Play ("IconsGrow");

		Devices.GetComponent<AudioSource> ().Stop ();

		FilesText.alpha = 0;
		StreamText.alpha = 0;
		Topic.alpha = 1;
		Topic.blocksRaycasts = true;
		RadioText.alpha = 1;
        Radio.SetActive (true);
		LandButton.SetActive (true);
		HomeButton.SetActive (false);
	}

	/// <summary>
	/// Enters the four-step app walkthrough. It first switches off every step video, step audio and
	/// the volume animation, clearing anything left from an earlier run.
	/// </summary>
	public void HEOSAppScene()
	{
		LandButton.SetActive (false);
		HomeButton.SetActive (true);
		googleAnalytics.LogEvent("app_event", "app_f", "", 1);
		Band1VidObj.SetActive (false);
		Step1VidObj.SetActive (false);
		Step2VidObj.SetActive (false);
		Step3VidObj.SetActive (false);
		VolAnim.SetActive (false);

		Destroy (Singer);
		PlayerPrefs.SetInt("InfoOff", 1);

		Step1Audio.SetActive (false);
		Step2Audio.SetActive (false);
		Step3Audio.SetActive (false);
		AppScene.SetActive (true);

		Icons.GetComponent<Animation> ().Play ("IconsShrink");
		AppScene.GetComponent<Animation> ().Play ("AppGrow");

		Topic.alpha = 0;
		Topic.blocksRaycasts = false;
		AppNext1.alpha = 1;
		AppNext1.blocksRaycasts = true;

		AppScene.GetComponent<AudioSource> ().Play ();


		// Applies the pending Volume (0.1 after Start) and leaves 0.3 for VolumeUp to apply during
		// step three.
		Band1.GetComponent<AudioSource> ().volume = Volume;
		if (Volume == 0.1f) {
			Volume = 0.3f;
		} else {
			Volume = 0.3f;
		}
	}
		
	/// <summary>
	/// Step one. Step1Play starts its narration after 0.5 s and HighlightProduct shows Highlight
	/// after 3 s. Neither is stopped if the user taps on sooner.
	/// </summary>
	public void HeosAppNext1()
	{
		Step1VidObj.SetActive (true);
		StartCoroutine ("Step1Play");
		StartCoroutine ("HighlightProduct");

		AppGraphic.SetActive (false);
		AppScene.GetComponent<AudioSource> ().Stop ();

		AppNext2.alpha = 1;
		AppNext2.blocksRaycasts = true;
		AppNext1.alpha = 0;
		AppNext1.blocksRaycasts = false;
	}
	IEnumerator Step1Play()
	{
		yield return new WaitForSeconds (0.5f);
		Step1Audio.SetActive (true);
		Step1Audio.GetComponent<AudioSource> ().Play ();
	}
	IEnumerator HighlightProduct()
	{
		yield return new WaitForSeconds (3f);
		Highlight.SetActive (true);
	}

	/// <summary>
	/// Step two: replaces step-one video and audio with step two, and turns the band video surface
	/// back on. After 2 s, BandStart and BandVideo start the band audio and video together.
	/// </summary>
	public void HeosAppNext2()
	{
		StartCoroutine ("Step2Play");
		Step2VidObj.SetActive (true);
		Band1VidObj.SetActive (true);
		Band1VidObj.GetComponent<MeshRenderer>().enabled = true;
		Band1.GetComponent<Animation> ().Play ("BandAnim2");
		Step1VidObj.SetActive (false);
		Step1Audio.SetActive (false);
		Step1Audio.GetComponent<AudioSource> ().Stop ();

		AppNext3.alpha = 1;
		AppNext3.blocksRaycasts = true;
		AppNext2.alpha = 0;
		AppNext2.blocksRaycasts = false;

		StartCoroutine ("BandStart");
		StartCoroutine ("BandVideo");
	}

	IEnumerator Step2Play()
	{
		yield return new WaitForSeconds (0.5f);
		Step2Audio.SetActive (true);
		Step2Audio.GetComponent<AudioSource> ().Play ();
	}
	IEnumerator BandVideo()
	{
		yield return new WaitForSeconds (2f);
		Band1Vid.Play ();
	}
	IEnumerator BandStart()
	{
		yield return new WaitForSeconds (2f);
		Band1.GetComponent<AudioSource> ().Play ();
		// ignoreListenerVolume makes this source skip the AudioListener's global volume, so only
		// the source's own volume counts.
		Band1.GetComponent<AudioSource> ().ignoreListenerVolume = true;
	}

	/// <summary>
	/// Step three: swaps to the step-three video. After 0.5 s, Step3Start plays the narration and
	/// VolAnim, and after 2 s, VolumeUp changes the band volume.
	/// </summary>
	public void HeosAppNext3()
	{
		Step3VidObj.SetActive (true);
		Step2VidObj.SetActive (false);
		Step2Audio.SetActive (false);
		Step2Audio.GetComponent<AudioSource> ().Stop ();

		AppNext4.alpha = 1;
		AppNext4.blocksRaycasts = true;
		AppNext3.alpha = 0;
		AppNext3.blocksRaycasts = false;

		StartCoroutine ("VolumeUp");
		StartCoroutine ("Step3Start");

	}
	IEnumerator Step3Start()
	{
		yield return new WaitForSeconds (0.5f);
		Step3Audio.SetActive (true);
		VolAnim.SetActive (true);
		VolAnim.GetComponent<Animation> ().Play ();
		Step3Audio.GetComponent<AudioSource> ().Play ();
	}
	/// <summary>
	/// Applies the pending Volume (0.3 if the app entry ran) two seconds into step three and leaves
	/// 0.1 pending.
	/// </summary>
	IEnumerator VolumeUp()
	{
		yield return new WaitForSeconds (2f);

		Band1.GetComponent<AudioSource> ().volume = Volume;
		if (Volume == 0.3f) {
			Volume = 0.1f;
		} else {
			Volume = 0.1f;
		}

		Band1.GetComponent<AudioSource> ().ignoreListenerVolume = true;
	}
	/// <summary>
	/// Ends the app walkthrough. It stops the band video and audio, puts origTexture back on Band1,
	/// restores AppGraphic and the menu, hides Highlight and replays BandAnim.
	/// </summary>
	public void HeosAppNext4()
	{
		VolAnim.SetActive (false);
		Step3VidObj.SetActive (false);
		Band1VidObj.SetActive (false);
		Step3Audio.SetActive (false);
		AppScene.SetActive (false);
		Band1Vid.Stop ();
		Band1.GetComponent<Renderer> ().material.mainTexture = origTexture;

		Band1.GetComponent<AudioSource> ().Stop ();
		Step3Audio.GetComponent<AudioSource> ().Stop ();

		Icons.GetComponent<Animation> ().Play ("IconsGrow");

		AppNext4.alpha = 0;
		AppNext4.blocksRaycasts = false;
		Topic.alpha = 1;
		Topic.blocksRaycasts = true;

		AppGraphic.SetActive (true);
		Highlight.SetActive (false);

		Band1.GetComponent<Animation> ().Play ("BandAnim");
		LandButton.SetActive (true);
		HomeButton.SetActive (false);
	}

	/// <summary>
	/// Enters the four-step multiroom walkthrough. It hides the group and pinch videos and switches
	/// off the outlines, then grows MultiroomScene with the phone screen and MultiNext1 shown.
	/// </summary>
	public void Multiroom()
	{
		LandButton.SetActive (false);
		HomeButton.SetActive (true);
		googleAnalytics.LogEvent("app_event", "multiroom_f", "", 1);
		GroupVidObj.SetActive (false);
		PinchVidObj.SetActive (false);
		Band1VidObj.SetActive (true);
		Band1VidObj.GetComponent<MeshRenderer>().enabled = true;
		Band1.GetComponent<Animation> ().Play ("BandAnim");

		Destroy (Singer);
		PlayerPrefs.SetInt("InfoOff", 1);

		HEOS1Outline.SetActive (false);
		HEOS3Outline.SetActive (false);
		HEOS7Outline.SetActive (false);

		Topic.alpha = 0;
		Topic.blocksRaycasts = false;

		Icons.GetComponent<Animation> ().Play ("IconsShrink");

		MultiroomScene.SetActive (true);

		MultiNext2.alpha = 0;
		MultiNext2.blocksRaycasts = false;
		MultiNext3.alpha = 0;
		MultiNext3.blocksRaycasts = false;

        MultiNext4.alpha = 0;
        MultiNext4.blocksRaycasts = false;

		// The band video starts at once here, unlike the 2 s delay in the app walkthrough. The
		// band audio starts just below.
		Band1Vid.Play ();

		// Applies the pending Volume (0.1 after Start or VolumeUp, 0.3 straight after the app
		// entry) and leaves 0.1 pending.
		Band1.GetComponent<AudioSource> ().volume = Volume;
		if (Volume == 0.3f) {
			Volume = 0.1f;
		} else {
			Volume = 0.1f;
		}
		Band1.GetComponent<AudioSource> ().Play ();
		Band1.GetComponent<AudioSource> ().ignoreListenerVolume = true;

		PinchAudio.SetActive (false);
		GroupAudio.SetActive (false);

		MultiroomScene.GetComponent<Animation> ().Play ("MultiGrow");

		PhoneScreen.SetActive (true);
		MultiLogos.SetActive (false);

		MultiNext1.alpha = 1;
		MultiNext1.blocksRaycasts = true;

		MultiroomScene.GetComponent<AudioSource> ().Play ();

		StartCoroutine ("Outline");
	}
	IEnumerator Outline()
	{
		yield return new WaitForSeconds (1);
		HEOS5Outline.SetActive (true);
	}
	/// <summary>
	/// Step two: hides the phone screen, then plays the group video and audio after 0.5 s and shows
	/// one outline after 2 s.
	/// </summary>
	public void MultiroomNext1()
	{
		StartCoroutine ("GroupStart");
		StartCoroutine ("GroupVidStart");
		GroupVidObj.SetActive (true);
		PinchVidObj.SetActive (true);

		PhoneScreen.SetActive (false);
		MultiroomScene.GetComponent<AudioSource> ().Stop ();

		MultiNext1.alpha = 0;
		MultiNext1.blocksRaycasts = false;
		MultiNext2.alpha = 1;
		MultiNext2.blocksRaycasts = true;
	}
	IEnumerator GroupStart()
	{
		yield return new WaitForSeconds (2);
		HEOS7Outline.SetActive (true);
	}
	IEnumerator GroupVidStart()
	{
		yield return new WaitForSeconds (0.5f);
		GroupVid.Play ();
		GroupAudio.SetActive (true);
		GroupAudio.GetComponent<AudioSource> ().Play ();
	}

	/// <summary>
	/// Step three: stops the group video and audio and puts origTexture back on its renderer. The
	/// pinch video and audio start after 0.5 s, and two outlines appear after 1 s.
	/// </summary>
	public void MultiroomNext2()
	{
		PinchVidObj.SetActive (true);
		GroupVidObj.SetActive (false);

		StartCoroutine ("PinchVidStart");
		StartCoroutine ("PinchStart");
		GroupAudio.GetComponent<AudioSource> ().Stop ();
		GroupAudio.SetActive (false);
		GroupVid.Stop();
		GroupVid.GetComponent<Renderer> ().material.mainTexture = origTexture;

		MultiNext2.alpha = 0;
		MultiNext2.blocksRaycasts = false;
		MultiNext3.alpha = 1;
		MultiNext3.blocksRaycasts = true;

	}
	IEnumerator PinchStart()
	{
		yield return new WaitForSeconds (1);
		HEOS1Outline.SetActive (true);
		HEOS3Outline.SetActive (true);
	}
	IEnumerator PinchVidStart()
	{
		yield return new WaitForSeconds (0.5f);
		PinchVid.Play ();
		PinchAudio.SetActive (true);
		PinchAudio.GetComponent<AudioSource> ().Play ();
	}

	/// <summary>
	/// Step four: stops the pinch video, shows the phone screen and logos with their audio, and
	/// switches off the three outlines that the earlier steps turned on.
	/// </summary>
	public void MultiroomNext3()
	{
		PinchVid.Stop();
		PinchVid.GetComponent<Renderer> ().material.mainTexture = origTexture;
		PinchVidObj.SetActive (false);
		PhoneScreen.SetActive (true);
		MultiLogos.SetActive (true);
		MultiLogos.GetComponent<AudioSource> ().Play ();
		PinchAudio.SetActive (false);
		PinchAudio.GetComponent<AudioSource> ().Stop ();

		MultiNext3.alpha = 0;
		MultiNext3.blocksRaycasts = false;
		MultiNext4.alpha = 1;
		MultiNext4.blocksRaycasts = true;

		HEOS1Outline.SetActive (false);
		HEOS3Outline.SetActive (false);
		HEOS7Outline.SetActive (false);
	}

    /// <summary>
    /// Ends multiroom. It stops the band video and audio, restores origTexture, hides the scene and
    /// the last outline left on, and brings the menu back.
    /// </summary>
    public void MultiroomNext4()
    {
		Band1Vid.Stop();
		Band1VidObj.GetComponent<AudioSource>().Stop();
		Band1VidObj.GetComponent<Renderer> ().material.mainTexture = origTexture;
		Band1VidObj.SetActive(false);
		Band1VidObj.SetActive (false);
		MultiroomScene.SetActive (false);
		MultiLogos.SetActive (false);

		MultiNext4.alpha = 0;
		MultiNext4.blocksRaycasts = false;
		Topic.alpha = 1;
		Topic.blocksRaycasts = true;
		Band1.GetComponent<AudioSource> ().Stop ();

		HEOS5Outline.SetActive (false);


		Icons.GetComponent<Animation>().Play("IconsGrow");
		LandButton.SetActive (true);
		HomeButton.SetActive (false);
    }

	/// <summary>
	/// Leaves for the FlyerBand scene, with the same Singer and InfoOff handling as the walkthrough
	/// entries.
	/// </summary>
	public void LoadFlyerBand()
	{
		googleAnalytics.LogEvent("app_event", "mamas_gun_f", "", 1);
		Destroy (Singer);
		PlayerPrefs.SetInt("InfoOff", 1);
		StartCoroutine(LevelCoroutine1());
	}
	IEnumerator LevelCoroutine1()
	{
		LoadingScene.SetActive (true);
		// Application.LoadLevelAsync reports progress up to 0.9 until the scene activates, so
		// dividing by 0.9 fills the bar at that point. For example, a progress of 0.45 gives a
		// fill of 0.5.
		AsyncOperation async = Application.LoadLevelAsync("FlyerBand");
		
		while(!async.isDone)
		{
			LoadingBar.fillAmount = async.progress / 0.9f;
			yield return null;
		}
	}

	/// <summary>
	/// Clears InfoOff and then loads the aiming scene synchronously.
	/// </summary>
	public void Aim()
	{
		PlayerPrefs.DeleteKey("InfoOff");
		Application.LoadLevel ("5.Aiming");

	}

	public void Quit()
	{
		PlayerPrefs.DeleteKey("InfoOff");
		Application.Quit();
	}

	public void Land()
	{
		// Destroys the object tagged MainCamera, then replaces the scene with the landing page.
		Destroy(GameObject.FindWithTag("MainCamera"));
		Application.LoadLevel("2.5 Landing Page");
	}

	public void Home()
	{
		// Loads the InfoFlyer scene synchronously.
		Application.LoadLevel("InfoFlyer");
	}

}
