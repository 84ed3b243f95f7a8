/*
 * Keeps this component's object alive when a new scene loads.
 */
using UnityEngine;

public class DontdestroyCamera : MonoBehaviour {

	void Start () {
        DontDestroyOnLoad(this);
	}

}
