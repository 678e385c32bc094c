/*
 * Every frame, stores the plane's x distance from the character and moves this object beside the
 * character at the camera's height.
 */
using System;
using UnityEngine;

[Serializable]
public class AynaKontrol : MonoBehaviour {
	public GameObject plane;
	public GameObject character;
	public GameObject kamera;
	public float offset;

	public Direction directionFaced;

	public void Update () {
		offset = plane.transform.position.x - character.transform.position.x;
		// For example, a character at (2, 0, 4) and camera y 3 give (3, 3, 4).
		transform.position = new Vector3(character.transform.position.x + 1F, kamera.transform.position.y, character.transform.position.z);
	}
}

[Serializable]
public enum Direction {
	X,
	Y,
	Z
}
