/*
 * Moves its own transform to localTarget over 0.4 seconds through DOTween whenever MoveLocal is
 * called.
 */
using UnityEngine;
using DG.Tweening;

public class Tweener : MonoBehaviour {

	public Vector3 localTarget;

	public void MoveLocal () {
		transform.DOLocalMove (localTarget, 0.4f);
	}
}
