/*
 * In Awake, activates or deactivates MoveBack according to the static ArrowKeyF set by PressHome
 * or PressAiming; while it is still null, MoveBack keeps its scene state.
 */
using UnityEngine;

public class MoveBackChoiceF : MonoBehaviour 
{
	
	public GameObject MoveBack;


	public static string ArrowKeyF = null;
	
	public void PressHome ()
	{
		
		ArrowKeyF = "DestroyArrows";
		
	}
	
	public void PressAiming ()
	{
		
		ArrowKeyF = "CreateArrows";
		
	}
	
	void Awake ()
	{
		
		if (ArrowKeyF == "DestroyArrows"){
			MoveBack.SetActive(false);
			}
		
		else if (ArrowKeyF == "CreateArrows"){
			
			MoveBack.SetActive(true);
		}
		
	}
}
