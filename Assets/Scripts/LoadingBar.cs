/*
 * Turns its object by -2.5 degrees about Z every frame, so spin speed follows frame rate.
 */
using UnityEngine;

public class LoadingBar : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
        transform.Rotate(0,0,-2.5f);
	}
}
