/*
 * Acts as a button hub. Most load methods log a Google Analytics scan event and then load a scene
 * by name. LoadBand instead fills a loading bar during an asynchronous load. Start sets up two
 * repeating timers that hide and show Tip and Tip2 in turn.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class LevelLoader : MonoBehaviour {

	public GameObject LoadingScene;
	public Image LoadingBar;

	public GoogleAnalyticsV4 googleAnalytics;

	public CanvasGroup Tip;
	public CanvasGroup Tip2;

	void Start ()
	{
		// Both tips run on a 10 s cycle, hidden for 5 s and then shown, with Tip offset by 5 s.
		// From 0 to 5 s Tip2 is hidden; from 5 to 10 s Tip is hidden and Tip2 shown, and so on, so
		// the two alternate.
		InvokeRepeating ("TipsOff", 5f, 10f);
		InvokeRepeating ("Tips2Off", 0f, 10f);
	}

	void Tips2Off ()
	{
		Tip2.alpha = 0f;
		StartCoroutine("Tips2On");
	}

	IEnumerator Tips2On()
	{
		yield return new WaitForSeconds (5);
		Tip2.alpha = 1f;
		
	}

	void TipsOff ()
	{
		Tip.alpha = 0f;
		StartCoroutine("TipsOn");

	}

	IEnumerator TipsOn()
	{
		yield return new WaitForSeconds (5);
		Tip.alpha = 1f;
		
	}

	public void WarningBand ()
	{
		StartCoroutine(LevelCoroutine2());
	}

	IEnumerator LevelCoroutine2()
	{

		// The scene change happens 5 s after WarningBand is called.
		yield return new WaitForSeconds (5);
		Application.LoadLevel("5.Aiming");
	}

	//Band Level Load
	public void LoadBand ()
	{
		StartCoroutine(LevelCoroutine());

	}

	IEnumerator LevelCoroutine()
	{
		LoadingScene.SetActive (true);

		// Frees assets that are no longer referenced before the load starts.
		Resources.UnloadUnusedAssets();
		AsyncOperation async = Application.LoadLevelAsync ("HouseOf Heos 1");
		
		while (!async.isDone)
		{
			// Maps progress 0 to 0.9 onto a full bar; for example, 0.9 gives fillAmount 1.
			LoadingBar.fillAmount = async.progress / 0.9f;
			
			yield return null;
		}
		
	}

	//Info Level Load
	public void LoadInfo ()
	{
		googleAnalytics.LogEvent("app_event", "scan_heos5", string.Empty, 1);
		Application.LoadLevel ("HEOS5_xray");
	}
		//Back and Quit Functions

		public void Back ()
		{
			Application.LoadLevel("5.Aiming");
		}

		public void Quit ()
		{
			// Removes the stored "InfoOff" preference so the next launch starts without it.
			PlayerPrefs.DeleteKey ("InfoOff");
			Application.Quit();

		}

		public void Bluetooth ()
		{
			Application.LoadLevel("HouseOf Heos 1");
		}

		public void BTSelect ()
		{
			Application.LoadLevel("8.BTSelect");
		}

		public void LoadHEOS1 ()
		{
			googleAnalytics.LogEvent("app_event", "scan_heos1", string.Empty, 1);

			Application.LoadLevel ("HEOS1_Info");
		}

		public void LoadHEOS3 ()
		{
			googleAnalytics.LogEvent("app_event", "scan_heos3", string.Empty, 1);

			Application.LoadLevel ("HEOS3_Info");
		}
		
		public void LoadHEOS7 ()
		{
			googleAnalytics.LogEvent("app_event", "scan_heos7", string.Empty, 1);
			
			Application.LoadLevel ("HEOS7_Info");
		}

		public void LoadFlyer ()
		{
			googleAnalytics.LogEvent("app_event", "scan_flyer", string.Empty, 1);
			
			Application.LoadLevel ("InfoFlyer");
		}

		public void LoadAVR ()
		{
			googleAnalytics.LogEvent("app_event", "scan_avr_pos", string.Empty, 1);

			Application.LoadLevel ("HEOS_AVR");
		}
		
		public void LoadFlyerAVR ()
		{
			googleAnalytics.LogEvent("app_event", "scan_avr_flyer", string.Empty, 1);

			Application.LoadLevel ("Flyer_AVR");
		}
		
		public void Aim ()
		{
			Application.LoadLevel("5.Aiming");
		}

		public void Land ()
		{
			Destroy(GameObject.FindWithTag("MainCamera"));
			Application.LoadLevel("2.5 Landing Page");
		}
}
