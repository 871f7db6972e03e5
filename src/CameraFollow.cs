/*
 * Eases the camera vertically toward a point three units above the spider while a round runs.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour {

	public Transform target;
	public Spider spider;
	public float followSpeed;

	void Start () {
		spider = target.GetComponent<Spider>();
	}

	void Update () {
		if (!GameManager.isGameOver && spider.hasLanded && GameManager.hasStarted) {
			// The lerp factor is deltaTime times followSpeed, so 0.02 × 5 closes 10% of the gap
			// this frame.
			float newY = Mathf.Lerp (transform.position.y, (spider.currPos.y + 3), Time.deltaTime * followSpeed);
			transform.position = new Vector3 (transform.position.x, newY, -10);
		}
	}
}
