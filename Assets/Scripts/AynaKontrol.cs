using System;
using UnityEngine;

[Serializable]
public class AynaKontrol : MonoBehaviour {
	public GameObject plane;
	public GameObject character;
	public GameObject kamera;
	public float offset;

	public Direction1 directionFaced;

	public AynaKontrol () {}

	public virtual void Update () {
		// offset is recomputed every frame but only stored; nothing in this script reads it, so
		// moving the plane has no effect on placement.
		offset = plane.transform.position.x - character.transform.position.x;
		float targetX = character.transform.position.x + 1F;
		// Vector3 is a struct, so each axis is edited on a copy and written back to
		// transform.position.
		Vector3 position = transform.position;
		position.x = targetX;
		transform.position = position;
		float targetY = kamera.transform.position.y;
		position = transform.position;
		position.y = targetY;
		transform.position = position;
		float targetZ = character.transform.position.z;
		position = transform.position;
		position.z = targetZ;
		transform.position = position;
	}

	public virtual void Main () {}
}

[Serializable]
public enum Direction1 {
	X,
	Y,
	Z
}
