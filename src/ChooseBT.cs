using UnityEngine;

/// <summary>
/// The two buttons of 8.BTSelect set a static key that survives scene loads; PlayInfo reads it in
/// the band scene to take the Delay clip for Bluetooth speakers or the NoDelay clip.
/// </summary>
public class ChooseBT : MonoBehaviour {

	public static string key = null;

	public void PressDelay ()
	{
		key = "Delay";
	}

	public void PressNoDelay ()
	{
		key = "NoDelay";
	}
}
