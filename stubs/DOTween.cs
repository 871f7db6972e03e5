// Stand-in for DOTween: a tween moves its transform over the frames.
using System.Collections;
using UnityEngine;

namespace DG.Tweening {
	public class Tweener {
		internal float delay;
		public Tweener SetDelay (float seconds) {
			delay = seconds;
			return this;
		}
	}
	public static class ShortcutExtensions {
		static MonoBehaviour runner;
		public static Tweener DOLocalMove (this Transform target, Vector3 end, float duration) {
			Tweener tween = new ();
			if (!runner) runner = new GameObject ("DOTween").AddComponent<MonoBehaviour> ();
			runner.StartCoroutine (Move ());
			return tween;
			IEnumerator Move () {
				yield return null; // lets SetDelay come first
				yield return new WaitForSeconds (tween.delay);
				Vector3 from = target.localPosition;
				for (float k = 0; k < 1; k += Time.deltaTime / duration) {
					// Moves linearly, while DOTween eases with OutQuad by default.
					target.localPosition = from * (1 - k) + end * k;
					yield return null;
				}
				target.localPosition = end;
			}
		}
	}
}
