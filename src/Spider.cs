/*
 * Copies its position into currPos every frame and sets hasLanded when a collision message
 * arrives; nothing here clears it.
 */
using UnityEngine;

public class Spider : MonoBehaviour {

	public bool hasLanded;
	public Vector3 currPos;

	void Update () {
		currPos = transform.position;
	}

	void OnCollisionEnter2D () {
		hasLanded = true;
	}
}
