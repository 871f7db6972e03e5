/*
 * Keeps one persistent instance that activates Play Games as the social platform and signs the
 * user in during Awake. It also exposes static helpers for reporting scores and opening
 * leaderboards. The leaderboard id is copied from the inspector into a static field in Start, so
 * the field is null before then.
 */
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class GooglePlayLeaderBoards : MonoBehaviour {

	public static GooglePlayLeaderBoards instance;

	public static string id;
	public string leaderboardID;

	void Awake ()
	{
		// A later copy, e.g. after reloading the scene, destroys itself so sign-in runs once.
		if(instance)
		{
			GameObject.Destroy(this.gameObject);
			return;
		}

		GameObject.DontDestroyOnLoad(this.gameObject);
		instance = this;
		InitLeaderBoards ();
	}

	void Start ()
	{
		id = leaderboardID;
	}

	void InitLeaderBoards ()
	{
		PlayGamesPlatform.Activate ();
		Social.localUser.Authenticate ((bool success) => {
			if(success){
				Debug.Log("Authentication Successful!");
			}else{
				Debug.Log("Authentication Failed");
			}
		});

	}

	public static void ReportScore (long score)
	{
		// The result callback ignores success.
		Social.ReportScore(score, id, (bool success) => { });
	}

	public static void ShowLeaderBoards()
	{
		if(Social.localUser.authenticated) {
			Social.ShowLeaderboardUI();
		}

	}

	public  static void ShowSpecificLeaderBoard()
	{
		((PlayGamesPlatform) Social.Active).ShowLeaderboardUI(id);
	}
}
