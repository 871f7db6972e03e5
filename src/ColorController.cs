/*
 * Picks one of five fixed tints at random when the scene starts and, after a short wait, applies
 * it to each object tagged BG. The choice is kept in a static field so other scripts can read the
 * round's colour.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class ColorController : MonoBehaviour {

	public GameObject[] background;
	public Color[] color;

	public static Color colorToApply;

	void Start () {
		SetColors ();
		// SetColors must run first because it replaces the inspector array; Range's upper bound is
		// exclusive, so indices 0 to 4 are drawn.
		colorToApply = color [Random.Range (0, (color.Length))];
		StartCoroutine (SetBG ());
	}

	void SetColors () {
		color = new Color[5];
		color [0] = new Color (255f / 255f, 255f / 255f, 255f/255f, 255f/255f); //White
		color [1] = new Color (255f / 255f, 88f / 255f, 88f/255f, 255f/255f); //Red
		color [2] = new Color (88f / 255f, 255f / 255f, 214f/255f, 255f/255f); //Blue
		color [3] = new Color (251f / 255f, 180f / 255f, 255f/255f, 255f/255f); //Pink
		color [4] = new Color (255f / 255f, 194f / 255f, 84f/255f, 255f/255f); //Orange

	}

	IEnumerator SetBG () {
		// Tagged objects are looked up only after this delay, so any that exist by then are
		// included.
		yield return new WaitForSeconds (0.06f);
		background = GameObject.FindGameObjectsWithTag ("BG");

		for (int i = 0; i < (background.Length); i++) {
			background[i].GetComponent<SpriteRenderer> ().color = colorToApply;
		}
	}
}
