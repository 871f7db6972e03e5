// Stand-in for Google Play Games sign-in and leaderboards, the only platform of Unity's Social here.
global using Social = GooglePlayGames.PlayGamesPlatform;
using System;
using System.Collections.Generic;

namespace UnityEngine.SocialPlatforms { }

namespace GooglePlayGames.BasicApi.SavedGame { }

namespace GooglePlayGames {
	public class PlayGamesPlatform {
		public static PlayGamesPlatform Active;
		public static PlayGamesPlatform localUser => Active;
		Dictionary<string, long> best = new ();
		public bool authenticated { get; private set; }
		public static void Activate () => Active = new PlayGamesPlatform ();
		/// <summary>
		/// Always succeeds at once, whereas a real sign-in can fail.
		/// </summary>
		public void Authenticate (Action<bool> done) => done (authenticated = true);
		public static void ReportScore (long score, string board, Action<bool> done) {
			Active.best [board] = Math.Max (score, Active.best.GetValueOrDefault (board));
			done (true);
		}
		public static void ShowLeaderboardUI () => Console.WriteLine ("Leaderboards");
		public void ShowLeaderboardUI (string board) => Console.WriteLine ("Leaderboard " + board + ": " + best.GetValueOrDefault (board));
	}
}
