/*
 * Wraps Application.LoadLevel so the game loads a level by name through one static call.
 */
using UnityEngine;

public class Loader {

	public static void LoadLevel (string name) {
		Application.LoadLevel (name);
	}
}
