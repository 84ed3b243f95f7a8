/*
 * Runs a touch-driven menu of topic walkthroughs (wireless, streaming, app and multiroom), each
 * entered from the Topic menu. Most topics are advanced by tapping a chain of Next canvas groups
 * in order and closed by the last one, which plays "IconsGrow", shows the menu and swaps
 * HomeButton back to LandButton; the wireless topic has only a back button. Start puts every topic
 * into its hidden state, which each entry method builds on. Timed effects run as coroutines
 * started by name, so StopCoroutine can cancel them by that name. The Volume field carries the
 * next level for Band1's audio source from one topic to another, and stopped videos get
 * origTexture back on their material.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

public class Informational : MonoBehaviour
{
	//Animation Objects
	public GameObject Icons;
	public GameObject Wireless;
	public CanvasGroup BackButton;
	public CanvasGroup Topic;

	public GameObject Streaming;
	public CanvasGroup Next1;

	public GameObject Radio;
	public GameObject Stream;
	public GameObject Files;
	public GameObject Devices;

	public CanvasGroup RadioText;
	public CanvasGroup StreamText;
	public CanvasGroup FilesText;

	public GameObject Cloud;

	public CanvasGroup Next2;

	public CanvasGroup Next3;

	public CanvasGroup Next4;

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
	float Volume = 0.5f;
	public GameObject VolAnim;

	public MediaPlayerCtrl GroupVid;
	public MediaPlayerCtrl PinchVid;

	public MediaPlayerCtrl Band1Vid;
	public MediaPlayerCtrl PinchBand;
	public GameObject PinchBandObj;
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

	public Texture origTexture;

	//Loading Scene Objects
	public GameObject LoadingScene;
	public Image LoadingBar;

	public GoogleAnalyticsV4 googleAnalytics;

	public GameObject HomeButton;
	public GameObject LandButton;

	void Start()
	{
		LandButton.SetActive(true);
		HomeButton.SetActive(false);

		// PinchBandObj stays active with its renderer off, so it is present but invisible until
		// Multiroom turns the renderer on.
		PinchBandObj.SetActive(true);
		PinchBandObj.GetComponent<MeshRenderer>().enabled = false;

		//FirstScene Buttons
		BackButton.alpha = 0f;
		BackButton.blocksRaycasts = false;
		Topic.alpha = 1f;
		Topic.blocksRaycasts = true;

		//Wireless Button
		Wireless.SetActive(false);
		//Streaming Buttons
		Streaming.SetActive(false);

		Next1.alpha = 0f;
		Next1.blocksRaycasts = false;

		RadioText.alpha = 1f;
		StreamText.alpha = 0f;
		FilesText.alpha = 0f;

		Next2.alpha = 0f;
		Next2.blocksRaycasts = false;

		Next3.alpha = 0f;
		Next3.blocksRaycasts = false;

		Next4.alpha = 0f;
		Next4.blocksRaycasts = false;


		//App Control Testing/Audio Sync
		AppScene.SetActive(false);
		Highlight.SetActive(false);

		AppNext1.alpha = 0f;
		AppNext1.blocksRaycasts = false;

		AppNext2.alpha = 0f;
		AppNext2.blocksRaycasts = false;

		AppNext3.alpha = 0f;
		AppNext3.blocksRaycasts = false;

		AppNext4.alpha = 0f;
		AppNext4.blocksRaycasts = false;


		//Multiroom Settings
		MultiroomScene.SetActive(false);

		MultiNext1.alpha = 0f;
		MultiNext1.blocksRaycasts = false;

		MultiNext2.alpha = 0f;
		MultiNext2.blocksRaycasts = false;

		MultiNext3.alpha = 0f;
		MultiNext3.blocksRaycasts = false;

		MultiNext4.alpha = 0f;
		MultiNext4.blocksRaycasts = false;

		HEOS1Outline.SetActive(false);
		HEOS3Outline.SetActive(false);
		HEOS5Outline.SetActive(false);
		HEOS7Outline.SetActive(false);


		//Band Sound
		Band1.GetComponent<AudioSource>().volume = Volume;
		if (Volume == 0.3f)
		{
			Volume = 0.1f;
		}
		else
		{
			Volume = 0.1f;
		}
	}

	//Touch Controls
	public void WirelessPage()
	{
		LandButton.SetActive(false);
		HomeButton.SetActive(true);

		googleAnalytics.LogEvent("app_event", "wireless_5", string.Empty, 1);

		// Cancels a WirelessOff still waiting after a quick BackWireless; otherwise its one-second
		// delay could deactivate Wireless just after it was reopened.
		StopCoroutine("WirelessOff");
		Wireless.SetActive(true);

		Icons.GetComponent<Animation>().Play("IconsShrink");
		Wireless.GetComponent<Animation>().Play("WirelessGrow");

		BackButton.alpha = 1f;
		BackButton.blocksRaycasts = true;

		Topic.alpha = 0f;
		Topic.blocksRaycasts = false;

		Wireless.GetComponent<AudioSource>().Play();
	}

	public void BackWireless()
	{
		// Wireless is deactivated one second later rather than at once, so the "WirelessShrink"
		// animation below can play on an active object.
		StartCoroutine("WirelessOff");
		Icons.GetComponent<Animation>().Play("IconsGrow");
		Wireless.GetComponent<Animation>().Play("WirelessShrink");

		BackButton.alpha = 0f;
		BackButton.blocksRaycasts = false;

		Topic.alpha = 1f;
		Topic.blocksRaycasts = true;

		Wireless.GetComponent<AudioSource>().Stop();

		LandButton.SetActive(true);
		HomeButton.SetActive(false);
	}

	IEnumerator WirelessOff()
	{
		yield return new WaitForSeconds (1);
		Wireless.SetActive(false);
	}
	
	public void StreamingPage()
	{
		LandButton.SetActive(false);
		HomeButton.SetActive(true);

		googleAnalytics.LogEvent("app_event", "streaming_5", string.Empty, 1);

		// Cloud is shown for the streaming steps and hidden again in StreamNext3.
		Cloud.SetActive(true);

		Streaming.SetActive(true);
		Icons.GetComponent<Animation>().Play("IconsShrink");
		Next1.alpha = 1f;
		Next1.blocksRaycasts = true;

		Topic.alpha = 0f;
		Topic.blocksRaycasts = false;

		//First audio
		Radio.GetComponent<AudioSource>().Play ();
		Radio.SetActive(true);
		Stream.SetActive(false);
		Files.SetActive(false);
		Devices.SetActive(false);
	}

	/// <summary>
	/// Each Next method hides its own button and shows the following one, so only one of Next1 to
	/// Next4 takes taps at a time and the steps run in order.
	/// </summary>
	public void StreamNext1()
	{
		Stream.SetActive(true);
		RadioText.alpha = 0f;
		Radio.GetComponent<AudioSource>().Stop();
		Stream.GetComponent<AudioSource>().Play();
		StreamText.alpha = 1f;
		Radio.SetActive(false);

		Next1.alpha = 0f;
		Next1.blocksRaycasts = false;

		Next2.alpha = 1f;
		Next2.blocksRaycasts = true;
	}

	public void StreamNext2()
	{
		Files.SetActive(true);
		Stream.SetActive(false);

		StreamText.alpha = 0f;
		Next2.alpha = 0f;
		Next2.blocksRaycasts = false;

		FilesText.alpha = 1f;
		Stream.GetComponent<AudioSource>().Stop();
		Files.GetComponent<AudioSource>().Play();

		Next3.alpha = 1f;
		Next3.blocksRaycasts = true;
	}

	public void StreamNext3()
	{
		Cloud.SetActive(false);
		Devices.SetActive(true);
		Files.SetActive(false);

		FilesText.alpha = 0f;
		Next3.alpha = 0f;
		Next3.blocksRaycasts = false;

		Next4.alpha = 1f;
		Next4.blocksRaycasts = true;
		Files.GetComponent<AudioSource>().Stop();
		Devices.GetComponent<AudioSource>().Play();
	}

	public void StreamNext4()
	{
		Streaming.SetActive(false);
		Devices.SetActive(false);
		Stream.SetActive(true);
		Next4.alpha = 0f;
		Next4.blocksRaycasts = false;

		Icons.GetComponent<Animation>().Play("IconsGrow");
		Devices.GetComponent<AudioSource>().Stop();
		FilesText.alpha = 0f;
		StreamText.alpha = 0f;

		Topic.alpha = 1f;
		Topic.blocksRaycasts = true;
		// RadioText and Radio are put back in the first step's state, so the next StreamingPage
		// starts from step one.
		RadioText.alpha = 1f;
		Radio.SetActive(true);
		LandButton.SetActive(true);
		HomeButton.SetActive(false);
	}

	public void HEOSAppScene()
	{
		LandButton.SetActive(false);
		HomeButton.SetActive(true);

		googleAnalytics.LogEvent("app_event", "app_5", string.Empty, 1);

		// Every video, narration and volume-animation object from an earlier visit is switched
		// off, so the app walkthrough restarts at step one.
		Band1VidObj.SetActive(false);
		Step1VidObj.SetActive(false);
		Step2VidObj.SetActive(false);
		Step3VidObj.SetActive(false);

		VolAnim.SetActive(false);

		Step1Audio.SetActive(false);
		Step2Audio.SetActive(false);
		Step3Audio.SetActive(false);

		AppScene.SetActive(true);
		Icons.GetComponent<Animation>().Play("IconsShrink");
		AppScene.GetComponent<Animation>().Play("AppGrow");

		Topic.alpha = 0f;
		Topic.blocksRaycasts = false;

		AppNext1.alpha = 1f;
		AppNext1.blocksRaycasts = true;

		AppScene.GetComponent<AudioSource>().Play();

		//Band Sound
		Band1.GetComponent<AudioSource>().volume = Volume;
		if (Volume == 0.1f)
		{
			Volume = 0.3f;
		}
		else
		{
			Volume = 0.3f;
		}

	}

	public void HeosAppNext1()
	{
		Step1VidObj.SetActive(true);
		// Step1Play starts the step narration after 0.5 s, and HighlightProduct shows Highlight
		// after 3 s; HeosAppNext4 hides it again.
		StartCoroutine("Step1Play");
		StartCoroutine("HighlightProduct");
		AppGraphic.SetActive(false);

		AppScene.GetComponent<AudioSource>().Stop();

		AppNext2.alpha = 1f;
		AppNext2.blocksRaycasts = true;

		AppNext1.alpha = 0f;
		AppNext1.blocksRaycasts = false;
	}

	IEnumerator Step1Play()
	{
		yield return new WaitForSeconds (0.5f);
		Step1Audio.SetActive (true);
		Step1Audio.GetComponent<AudioSource> ().Play ();
	}

	IEnumerator HighlightProduct ()
	{
		yield return new WaitForSeconds (3f);
		Highlight.SetActive(true);
	}

	public void HeosAppNext2()
	{
		StartCoroutine("Step2Play");
		Step2VidObj.SetActive(true);
		Band1VidObj.SetActive(true);
		Band1VidObj.GetComponent<MeshRenderer>().enabled = true;

		Step1VidObj.SetActive(false);
		Step1Audio.SetActive(false);
		Step1Audio.GetComponent<AudioSource>().Stop();

		AppNext3.alpha = 1f;
		AppNext3.blocksRaycasts = true;

		AppNext2.alpha = 0f;
		AppNext2.blocksRaycasts = false;

		// BandStart waits 2 s, so the band video and audio begin after the step narration that
		// Step2Play starts at 0.5 s.
		StartCoroutine ("BandStart");
	}

	IEnumerator Step2Play()
	{
		yield return new WaitForSeconds (0.5f);
		Step2Audio.SetActive (true);
		Step2Audio.GetComponent<AudioSource> ().Play ();
	}

	IEnumerator BandStart()
	{
		yield return new WaitForSeconds (2f);
		Band1Vid.Play();
		Band1.GetComponent<AudioSource>().Play();
		// ignoreListenerVolume makes this source skip the global AudioListener volume, so only its
		// own volume sets its level.
		Band1.GetComponent<AudioSource>().ignoreListenerVolume = true;
	}

	public void HeosAppNext3()
	{
		Step3VidObj.SetActive(true);
		Step2VidObj.SetActive(false);

		Step2Audio.SetActive(false);
		Step2Audio.GetComponent<AudioSource>().Stop();

		AppNext4.alpha = 1f;
		AppNext4.blocksRaycasts = true;

		AppNext3.alpha = 0f;
		AppNext3.blocksRaycasts = false;

		// Step3Start shows the volume animation and narration after 0.5 s, and VolumeUp changes
		// the band level after 2 s.
		StartCoroutine ("VolumeUp");
		StartCoroutine ("Step3Start");
	}

	IEnumerator Step3Start()
	{
		yield return new WaitForSeconds (0.5f);
		Step3Audio.SetActive (true);
		VolAnim.SetActive(true);
		VolAnim.GetComponent<Animation>().Play ();
		Step3Audio.GetComponent<AudioSource> ().Play ();
	}

	IEnumerator VolumeUp()
	{			
		yield return new WaitForSeconds (2f);
		// Applies the Volume set by HEOSAppScene, which is 0.3. Both branches then return Volume
		// to 0.1: Start takes 0.5 to 0.1, app entry takes 0.1 to 0.3, and this takes 0.3 back to
		// 0.1.
		Band1.GetComponent<AudioSource>().volume = Volume;
		if (Volume == 0.3f)
		{
			Volume = 0.1f;
		}
		else
		{
			Volume = 0.1f;
		}
		Band1.GetComponent<AudioSource>().ignoreListenerVolume = true;
	}

	public void HeosAppNext4()
	{
		VolAnim.SetActive(false);
		Step3VidObj.SetActive(false);
		Band1VidObj.SetActive(false);
		Step3Audio.SetActive(false);

		AppScene.SetActive(false);

		// The band video is stopped and origTexture put back on Band1's material, so a later visit
		// shows that texture until BandStart plays the video again.
		Band1Vid.Stop();
		Band1.GetComponent<Renderer>().material.mainTexture = origTexture;
		Band1.GetComponent<AudioSource>().Stop();
		Step3Audio.GetComponent<AudioSource>().Stop();

		Icons.GetComponent<Animation>().Play("IconsGrow");
		AppNext4.alpha = 0f;
		AppNext4.blocksRaycasts = false;

		Topic.alpha = 1f;
		Topic.blocksRaycasts = true;

		AppGraphic.SetActive(true);
		Highlight.SetActive(false);
		LandButton.SetActive(true);
		HomeButton.SetActive(false);
	}

	public void Multiroom()
	{
		LandButton.SetActive(false);
		HomeButton.SetActive(true);

		googleAnalytics.LogEvent("app_event", "multiroom_5", string.Empty, 1);

		// Band1VidObj's renderer is turned off and PinchBandObj's turned on, so the pinch band
		// video is the one visible in this topic.
		Band1VidObj.GetComponent<MeshRenderer>().enabled = false;

		GroupVidObj.SetActive(false);
		PinchVidObj.SetActive(false);
		PinchBandObj.SetActive(true);
		PinchBandObj.GetComponent<MeshRenderer>().enabled = true;
		HEOS1Outline.SetActive(false);
		HEOS3Outline.SetActive(false);
		HEOS7Outline.SetActive(false);

		Topic.alpha = 0f;
		Topic.blocksRaycasts = false;

		Icons.GetComponent<Animation>().Play("IconsShrink");

		MultiroomScene.SetActive(true);

		MultiNext2.alpha = 0f;
		MultiNext2.blocksRaycasts = false;

		MultiNext3.alpha = 0f;
		MultiNext3.blocksRaycasts = false;

		MultiNext4.alpha = 0f;
		MultiNext4.blocksRaycasts = false;
	
		PinchBand.Play();
		PinchBand.GetComponent<AudioSource>().Play();

		// Volume is applied twice with a reset in between. If Volume arrives as 0.3, the first
		// call applies 0.3 and the second 0.1; otherwise both apply 0.1. Either way Band1 ends at
		// 0.1 and Volume stays 0.1.
		Band1.GetComponent<AudioSource>().volume = Volume;
		if (Volume == 0.3f)
		{
			Volume = 0.1f;
		}
		else
		{
			Volume = 0.1f;
		}

		PinchAudio.SetActive(false);
		GroupAudio.SetActive(false);

		MultiroomScene.GetComponent<Animation>().Play("MultiGrow");

		//Band Sound
		Band1.GetComponent<AudioSource>().volume = Volume;
		if (Volume == 0.3f)
		{
			Volume = 0.1f;
		}
		else
		{
			Volume = 0.1f;
		}

		//Logo Sync
		PhoneScreen.SetActive(true);
		MultiLogos.SetActive(false);

		Band1.GetComponent<AudioSource>().Play();
		Band1.GetComponent<AudioSource>().ignoreListenerVolume = true;

		MultiNext1.alpha = 1f;
		MultiNext1.blocksRaycasts = true;

		MultiroomScene.GetComponent<AudioSource>().Play();

		// Outline shows HEOS5Outline after 1 s; it stays on through the later steps and is hidden
		// only in MultiroomNext4.
		StartCoroutine("Outline");
	}

	IEnumerator Outline()
	{
		yield return new WaitForSeconds (1f);
		HEOS5Outline.SetActive (true);
	}

	public void MultiroomNext1()
	{
		// GroupVidStart begins the group video and its audio after 0.5 s, and GroupStart adds
		// HEOS7Outline after 2 s.
		StartCoroutine("GroupStart");
		StartCoroutine("GroupVidStart");
		GroupVidObj.SetActive(true);
		PinchVidObj.SetActive(true);
		PhoneScreen.SetActive(false);
		MultiroomScene.GetComponent<AudioSource>().Stop();
		MultiNext1.alpha = 0f;
		MultiNext1.blocksRaycasts = false;

		MultiNext2.alpha = 1f;
		MultiNext2.blocksRaycasts = true;

	}

	IEnumerator GroupStart()
	{
		yield return new WaitForSeconds (2f);
		HEOS7Outline.SetActive (true);
	}

	IEnumerator GroupVidStart()
	{
		yield return new WaitForSeconds (0.5f);
		GroupVid.Play();
		GroupAudio.SetActive(true);
		GroupAudio.GetComponent<AudioSource>().Play();
	}

	public void MultiroomNext2()
	{
		PinchVidObj.SetActive(true);
		GroupVidObj.SetActive(false);
		PinchBandObj.SetActive(true);
		// PinchVidStart starts the pinch video and audio after 0.5 s, and PinchStart shows
		// HEOS1Outline and HEOS3Outline after 1 s.
		StartCoroutine("PinchVidStart");
		StartCoroutine("PinchStart");

		GroupAudio.GetComponent<AudioSource>().Stop();
		GroupAudio.SetActive(false);
		GroupVid.Stop();
		// The stopped group video's material gets origTexture back.
		GroupVid.GetComponent<Renderer>().material.mainTexture = origTexture;

        MultiNext2.alpha = 0f;
		MultiNext2.blocksRaycasts = false;

		MultiNext3.alpha = 1f;
		MultiNext3.blocksRaycasts = true;
	}

	IEnumerator PinchStart()
	{
		yield return new WaitForSeconds (1f);
		HEOS1Outline.SetActive (true);
		HEOS3Outline.SetActive (true);
	}

	IEnumerator PinchVidStart()
	{
		yield return new WaitForSeconds (0.5f);
		PinchVid.Play ();	
		PinchAudio.SetActive(true);
		PinchAudio.GetComponent<AudioSource>().Play();
	}

	public void MultiroomNext3()
	{
		PinchVid.Stop();
		PinchVid.GetComponent<Renderer>().material.mainTexture = origTexture;

		PinchVidObj.SetActive(false);

		PhoneScreen.SetActive(true);
		MultiLogos.SetActive(true);
		MultiLogos.GetComponent<AudioSource>().Play();

		PinchAudio.SetActive(false);
		PinchAudio.GetComponent<AudioSource>().Stop();

		MultiNext3.alpha = 0f;
		MultiNext3.blocksRaycasts = false;

		MultiNext4.alpha = 1f;
		MultiNext4.blocksRaycasts = true;

		// Outlines 1, 3 and 7 are hidden for the logos step, while HEOS5Outline stays until
		// MultiroomNext4.
		HEOS1Outline.SetActive(false);
		HEOS3Outline.SetActive(false);
		HEOS7Outline.SetActive(false);

	}

	public void MultiroomNext4()
	{
		// Stopping PinchBand and resetting its material ends the band video that Multiroom
		// started; Band1's audio, also started there, is stopped further down.
		PinchBand.Stop();
		PinchBand.GetComponent<AudioSource>().Stop();
		PinchBand.GetComponent<Renderer>().material.mainTexture = origTexture;

		PinchBandObj.SetActive(false);

		Band1VidObj.SetActive(false);

		MultiroomScene.SetActive(false);
		MultiLogos.SetActive(false);
		MultiNext4.alpha = 0f;
		MultiNext4.blocksRaycasts = false;

		Topic.alpha = 1f;
		Topic.blocksRaycasts = true;
		Band1.GetComponent<AudioSource>().Stop();

		HEOS5Outline.SetActive(false);

		Icons.GetComponent<Animation>().Play("IconsGrow");

		LandButton.SetActive(true);
		HomeButton.SetActive(false);
	}

	//Level Load
	public void LoadBand()
	{
		googleAnalytics.LogEvent("app_event", "mamas_gun_5", string.Empty, 1);

		StartCoroutine(LevelCoroutine());
	}
	
	IEnumerator LevelCoroutine()
	{
		LoadingScene.SetActive (true);

		// LoadingScene is shown while the scene loads in the background.
		AsyncOperation async = Application.LoadLevelAsync ("HouseOf Heos 1");

		while (!async.isDone)
		{
			// progress stays at or below 0.9 while loading, so dividing by 0.9 stretches it to a
			// full bar; for example, progress 0.45 gives fillAmount 0.5.
			LoadingBar.fillAmount = async.progress / 0.9f;
			
			// Updates the bar once per frame until isDone turns true.
			yield return null;
		}
		
	}

		public void Quit ()
		{
			PlayerPrefs.DeleteKey ("InfoOff");
			Application.Quit();
			
		}
		public void Aim ()
		{
			Application.LoadLevel("5.Aiming");
		}

		public void Land ()
		{
			// The object tagged MainCamera is destroyed before the landing scene is loaded.
			Destroy(GameObject.FindWithTag("MainCamera"));
			Application.LoadLevel("2.5 Landing Page");
		}
		public void Home ()
		{
			Application.LoadLevel("Informational");
		}
}
