/*
 * Loads the "5.Aiming" scene from a coroutine as soon as this object starts.
 */
using UnityEngine;
using System.Collections;

public class LoadAiming : MonoBehaviour 
{
	// Use this for initialization
	void Start ()
	{
		StartCoroutine("LoadAim");
	}

	IEnumerator LoadAim()
	{
		// Even a zero-second wait suspends the coroutine, so the load runs after Start returns
		// rather than inside it.
		yield return new WaitForSeconds (0);
		Application.LoadLevel("5.Aiming");


	}
	
}
