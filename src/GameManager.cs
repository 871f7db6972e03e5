/*
 * Runs the round's start and game-over flow through static flags shared with other scripts, and
 * keeps cookies and the high score in CryptoPlayerPrefs. Update watches isGameOver. On the first
 * frame it is true, Update plays result sounds, pauses music for 0.8 seconds, shows the overlay
 * and tweens, saves and reports a new best, fills in the score texts and shows an ad. While the
 * round runs, Update triggers the intro animation and slides the score label away. Button handlers
 * hide ads and load scenes, or open leaderboards and outside pages.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using DG.Tweening;

public class GameManager : MonoBehaviour {

	public static bool hasStarted = false;
	public static bool isGameOver;

	/// <summary>
	/// Static copy of cookieGUI so the static UpdateCookies can reach the label; it stays null
	/// until Start runs.
	/// </summary>
	public static Text cookies;
	public Text cookieGUI;
	public Text finalScore, bestScore;
	public Animator anim_overlay;

	public AudioClip BGM;
	public AudioClip sound_result, sound_GameOver, sound_GameOver2, sound_highscore;

	public Tweener[] tweenMoveLocal;

	public Animator introAnim;
	public GameObject highScore;
	public Transform scoreTransform;
	private bool hasShownResults;
	private bool hasTakenScreenshot;

	void Start () {
		// Statics survive scene loads, so both flags are reset on each load.
		isGameOver = false;
		hasStarted = false;
		cookies = cookieGUI;
		cookies.text = CryptoPlayerPrefs.GetInt ("cookies").ToString ();
		hasShownResults = false;
	}
	
	void Update () {

		if (isGameOver) {
			scoreTransform.DOLocalMove (new Vector2 (0, 1), 0.4f);
			// Ensures the game-over sequence runs once per load even though isGameOver stays true
			// every frame.
			if (!hasShownResults) {
				hasShownResults = true;
				Sounds.Play (sound_result);
				Sounds.Play (sound_GameOver);
				Sounds.StopAllBGM ();
				StartCoroutine (ResumeBGM());

				anim_overlay.SetTrigger ("show");

				for (int i = 0; i < tweenMoveLocal.Length; i++) {
					tweenMoveLocal [i].MoveLocal ();
				}

				// The stored best is compared before it is overwritten, so bestScore below shows
				// the new value; a tie does not count.
				if (ScoreManager.score > CryptoPlayerPrefs.GetInt ("highscore", 0)) {
					CryptoPlayerPrefs.SetInt ("highscore", ScoreManager.score);
					GooglePlayLeaderBoards.ReportScore (ScoreManager.score);
					highScore.SetActive (true);
					Sounds.Play (sound_highscore);
				}
				finalScore.text = ScoreManager.score.ToString ();
				bestScore.text = CryptoPlayerPrefs.GetInt ("highscore", 0).ToString ();

				ShowAd ();
			}
		}

		if(hasStarted && !isGameOver)
		{
			introAnim.SetTrigger ("start");
			scoreTransform.DOLocalMove (new Vector2 (0, -77.17f), 0.4f).SetDelay (0.7f);
		}
	}

	IEnumerator ResumeBGM ()
	{
		yield return new WaitForSeconds (0.8f);
		Sounds.Play (sound_GameOver2);
		Sounds.PlayAllBGM ();
	}

	public static void UpdateCookies (int val)
	{
		// Adds val to the stored total (default 0), e.g. 12 plus 3 stores 15, then refreshes the
		// label.
		CryptoPlayerPrefs.SetInt ("cookies" ,CryptoPlayerPrefs.GetInt ("cookies", 0) + val);
		cookies.text = CryptoPlayerPrefs.GetInt ("cookies").ToString ();
	}

	public void Restart()
	{
		AdMobUnityPlugin.HideAds();
		Loader.LoadLevel ("Game");
	}

	public void LoadShop()
	{
		AdMobUnityPlugin.HideAds();
		Loader.LoadLevel ("Shop");
	}

	public static void ShowAd ()
	{
		AdMobUnityPlugin.ShowAds();
		// The counter cycles 0 to 3; the call that finds 3 resets it and shows the extra gameover
		// ad, so that ad appears every fourth call.
		int adCounter = PlayerPrefs.GetInt ("adCounter",0);
		if (adCounter < 3) {
			PlayerPrefs.SetInt ("adCounter", adCounter + 1);
		}
		else {
			PlayerPrefs.SetInt ("adCounter", 0);
			ChartboostController.ShowAds ("gameover");
		}
	}

	public void LeaderBoards()
	{
		GooglePlayLeaderBoards.ShowSpecificLeaderBoard ();
		print("LEADERBOARDS");
	}

	public void MoreGames()
	{
		ChartboostController.ShowMoreGames ();
	}

	public void Rate()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.welbemex.spidermunch");
	}
		
	public void FB() {
		if (Application.internetReachability != NetworkReachability.NotReachable)
		{
			float start = Time.timeSinceLevelLoad;
			Application.OpenURL ("fb://profile/100000000000000");
			if(Time.timeSinceLevelLoad - start <= 1)
			{
				Application.OpenURL ("https://www.facebook.com/welbemex");
			}
		}
	}

}
