/*
 * Picks the video player's audio clip from ChooseBT.key on Awake, and loads the aiming scene on
 * request.
 */
using UnityEngine;
using UnityEngine.Audio;


public class PlayInfo : MonoBehaviour {

    public MediaPlayerCtrl InfoGuy;


	public AudioClip Delay;
	public AudioClip NoDelay;

	private string bluetoothChoice;

	public void Awake()
	{
		bluetoothChoice = ChooseBT.key;

		AudioSource sound = InfoGuy.GetComponent<AudioSource> ();

		if (bluetoothChoice == "Delay") {
			sound.clip = Delay;
		} else if (bluetoothChoice == "NoDelay") {
			sound.clip = NoDelay;
		} else if (bluetoothChoice == null) {
			sound.clip = NoDelay;
		}
	}

    public void Aim()
    {
        Application.LoadLevel("5.Aiming");
    }
}
