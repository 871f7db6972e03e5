/*
 * Drives the game through Program as the console start does and checks component state and the
 * lines that the stubs print. xUnit builds the class anew for each test, so the constructor
 * reseeds PlayerPrefs with a best of 10 and an ad counter of 0, then rebuilds the level with one
 * played second.
 */
using System.IO;
using UnityEngine;
using Xunit;

// One class, as PlayerPrefs and the game's statics are shared.
public class GameTests {

	GameManager game => Program.game;

	public GameTests () {
		PlayerPrefs.SetInt ("highscore", 10);
		PlayerPrefs.SetInt ("adCounter", 0);
		// Empty input ends Main's read loop at once.
		System.Console.SetIn (TextReader.Null);
		Program.Main ();
	}

	// Each command plays a second, as in the start.
	static string Run (params string[] commands) {
		var said = new StringWriter ();
		// The stubs print sounds, ads and links, so the captured text is what the tests check.
		System.Console.SetOut (said);
		foreach (string command in commands) {
			Program.Command (command);
			Program.Play (1);
		}
		return said.ToString ();
	}

	[Fact]
	public void Camera () {
		Run ("tap");
		Assert.Equal (0, Program.camera.position.y);
		Run ("land 4", "", "");
		Assert.Equal (7, Program.camera.position.y, 2);
	}

	[Fact]
	public void Colours () {
		Assert.Equal (new Color (88 / 255f, 1, 214 / 255f, 1), game.GetComponent<ColorController> ().color [2]);
		Assert.All (GameObject.FindGameObjectsWithTag ("BG"), bg => Assert.Equal (ColorController.colorToApply, bg.GetComponent<SpriteRenderer> ().color));
	}

	[Fact]
	public void Rotator () {
		Run ("");
		Assert.Equal (2, Program.decoration.eulerAngles.z, 3);
	}

	[Fact]
	public void Cookies () {
		Run ("cookie");
		Assert.Equal ("1", game.cookieGUI.text);
	}

	[Fact]
	public void RoundStart () {
		Run ("tap", "", "", "", "");
		Assert.Equal ("start -77.17", game.introAnim.trigger + " " + game.scoreTransform.position.y.ToString ("0.00"));
	}

	[Fact]
	public void GameOver () {
		// The seeded best is 10, so 12 is a new best and plays highscore; after Restart the best
		// is already 12, so a second 12 does not.
		Assert.EndsWith ("Sound highscore\nBanner shown\nSound GameOver2\nMusic plays\n", Run ("score 12", "die"));
		Assert.Equal ("12 12", game.finalScore.text + " " + game.bestScore.text);
		Assert.DoesNotContain ("highscore", Run ("Restart", "score 12", "die"));
	}

	[Fact]
	public void Ads () {
		// No capital C before the end: the first three game overs show no Chartboost ad and the
		// fourth does, counting from 0.
		Assert.Matches ("^[^C]*shown\nChartboost gameover\nSound GameOver2\nMusic plays\n$", Run ("die", "Restart", "die", "Restart", "die", "Restart", "die"));
	}

	[Fact]
	public void RestartAndShop () {
		Assert.EndsWith ("Banner hidden\n", Run ("die", "Restart"));
		Assert.Null (game.finalScore.text);
		Assert.StartsWith ("Banner hidden", Run ("LoadShop"));
		Assert.False (game);
	}

	[Fact]
	public void LeaderBoards () {
		// The leaderboard stub keeps 13 as the best for high_scores, the ID given in BuildLevel.
		Assert.Contains ("Leaderboard high_scores: 13\n", Run ("score 13", "die", "LeaderBoards"));
	}

	[Fact]
	public void Links () {
		// The pattern ends at MoreGames, so FB while offline is expected to print nothing.
		Assert.Matches ("^Open https://play.*\nOpen fb:.*\nOpen https://www.facebook.*\nChartboost more games\n$", Run ("Rate", "FB", "MoreGames", "offline", "FB"));
	}
}
