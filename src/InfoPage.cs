using UnityEngine;
using UnityEngine.SceneManagement;

public class InfoPage : MonoBehaviour
{
private string WebURL;
private string WebURL2;

	/// <summary>
	/// Both language values are copied once here, so later changes are not seen.
	/// </summary>
	void Awake ()
	{
		WebURL = SetLang.Language;
		WebURL2 = DropDownMenu.key;
	}

	public void BackInfo()
	{
		SceneManager.LoadScene("2.5 Landing Page");
	}

	public void Website()
	{
		Application.OpenURL("http://brand-site.example/product3d/");
	}

	public void URLChoice()
	{
		// Checks run in this order, so if the two sources name different languages the earlier
		// language wins. When neither matches any of the four, no page is opened.
		if (WebURL == "English" || WebURL2 == "English")
		{
			Application.OpenURL("http://brand-site.example/product3d/en/index.html#1");
			Debug.Log("EngSite");
		}else if (WebURL == "Dutch" || WebURL2 == "Dutch")
		{
			Application.OpenURL("http://brand-site.example/product3d/nl/index.html#1");
			Debug.Log("DutchSite");
		} else if (WebURL == "French" || WebURL2 == "French")
		{
			Application.OpenURL("http://brand-site.example/product3d/fr/index.html#1");
			Debug.Log("FreSite");
		} else if (WebURL == "German" || WebURL2 == "German")
		{
			Application.OpenURL("http://brand-site.example/product3d/de/index.html#1");
			Debug.Log("GerSite");
		}

	}
}
