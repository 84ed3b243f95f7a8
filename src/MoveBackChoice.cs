/*
 * Uses the static ArrowKey, set by PressHome or PressAiming and kept across scene loads because it
 * is static, to decide in Awake whether MoveBack and Icons play their start animations or stop
 * them.
 */
using UnityEngine;

public class MoveBackChoice : MonoBehaviour {

	public GameObject MoveBack;
	public GameObject Icons;


	public static string ArrowKey = null;
	
	public void PressHome ()
	{
		
		ArrowKey = "DestroyArrows";
		
	}

	public void PressAiming ()
	{
		
		ArrowKey = "CreateArrows";
		
	}

	void Awake ()
	{

		if (ArrowKey == "DestroyArrows"){
			MoveBack.GetComponent<Animation>().Stop();
			MoveBack.GetComponent<AudioSource>().Stop();
			Icons.GetComponent<Animation> ().Stop ();
		}
		
		else if (ArrowKey == "CreateArrows"){
			
			MoveBack.SetActive(true);
			MoveBack.GetComponent<Animation>().Play("AVRStart");
			Icons.GetComponent<Animation> ().Play ("IconsSlowGrow");
		}

		else if (ArrowKey == null){
			// Before either button has been pressed, ArrowKey is null and gets the same start
			// animations as "CreateArrows".
			MoveBack.SetActive(true);
			MoveBack.GetComponent<Animation>().Play("AVRStart");
			Icons.GetComponent<Animation> ().Play ("IconsSlowGrow");
		}

		print("ARROW KEY = " + ArrowKey);

}
}
