/*
 * Plays audio through instance, set by the latest Sounds to awaken: one-shots go to effects, and
 * every music source is stopped or started together; calls made before that Awake find no
 * instance.
 */
using UnityEngine;

public class Sounds : MonoBehaviour {

	public static Sounds instance;
	public AudioSource effects;
	public AudioSource[] music;

	void Awake () {
		instance = this;
	}

	public static void Play (AudioClip clip) {
		instance.effects.PlayOneShot (clip);
	}

	public static void StopAllBGM () {
		foreach (AudioSource source in instance.music) {
			source.Stop ();
		}
	}

	public static void PlayAllBGM () {
		foreach (AudioSource source in instance.music) {
			source.Play ();
		}
	}
}
