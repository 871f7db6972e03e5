/*
 * Spins the object by eulersPerSecond degrees per second, one degree about z by default.
 */
using UnityEngine;

public class Rotator : MonoBehaviour {

	private Transform myTransform;
	public Vector3 eulersPerSecond = new Vector3( 0, 0, 1);

	public void Start() {
		myTransform = transform;
	}

	private void Update () {
		myTransform.Rotate(eulersPerSecond * Time.deltaTime);
	}
}
