using UnityEngine;
using UnityEngine.SceneManagement;

public class InfoPage : MonoBehaviour
{
private string ButtonLanguage;
private string DropDownLanguage;

	/// <summary>
	/// Copies both language values once on wake, so later changes to SetLang.Language or
	/// DropDownMenu.key are not seen by URLChoice.
	/// </summary>
	void Awake ()
	{
		ButtonLanguage = SetLang.Language;
		DropDownLanguage = DropDownMenu.key;
	}

	public void BackInfo()
	{
		// The scene is loaded by name, so this string must match a scene included in the build.
		SceneManager.LoadScene("2.5 Landing Page");
	}

	public void Website()
	{
		Application.OpenURL("http://brand-site.example/product3d/");
	}

	public void URLChoice()
	{
		// Either source matching counts, and English is tested first: button "Dutch" with dropdown
		// "English" opens the English site. If neither value matches any of the four languages,
		// nothing opens.
		if (ButtonLanguage == "English" || DropDownLanguage == "English")
		{
			Application.OpenURL("http://brand-site.example/product3d/en/index.html#1");
			Debug.Log("EngSite");
		}else if (ButtonLanguage == "Dutch" || DropDownLanguage == "Dutch")
		{
			Application.OpenURL("http://brand-site.example/product3d/nl/index.html#1");
			Debug.Log("DutchSite");
		} else if (ButtonLanguage == "French" || DropDownLanguage == "French")
		{
			Application.OpenURL("http://brand-site.example/product3d/fr/index.html#1");
			Debug.Log("FreSite");
		} else if (ButtonLanguage == "German" || DropDownLanguage == "German")
		{
			Application.OpenURL("http://brand-site.example/product3d/de/index.html#1");
			Debug.Log("GerSite");
		}

	}
}
