using UnityEngine;

/// <summary>
/// The landing page's language dropdown names the language in a static key that survives scene
/// loads; InfoPage reads it beside SetLang.Language.
/// </summary>
public class DropDownMenu : MonoBehaviour {

	public static string key = null;

	static readonly string[] Languages = { "English", "Dutch", "French", "German" };

	/// <summary>
	/// Wired to the dropdown's value change, which hands on the index of the option chosen.
	/// </summary>
	public void DropDownChange (int index)
	{
		key = Languages[index];
	}
}
