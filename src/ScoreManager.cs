/*
 * Holds the score in a static that Awake sets back to zero each time the component is added.
 */
using UnityEngine;

public class ScoreManager : MonoBehaviour {

	public static int score;

	void Awake () {
		score = 0;
	}
}
