using UnityEngine;

/// <summary>
/// The landing page's language buttons name the language in a static field that survives scene
/// loads; InfoPage reads it to open that language's site.
/// </summary>
public class SetLang : MonoBehaviour {

	public static string Language = null;

	public void SetLanguage (string language)
	{
		Language = language;
	}
}
