// The start: builds the Game level, plays frames and runs typed commands.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Program {

	public static GameManager game;
	public static Spider spider;
	public static Transform camera, decoration;

	public static void Main () {
		// Set before LoadLevel, which calls levelBuilder with the level name and would throw on a
		// null delegate.
		Application.levelBuilder = BuildLevel;
		Loader.LoadLevel ("Game");
		// Gives each component its Start before the first command is run.
		Play (1);
		for (string line; (line = Console.ReadLine ()) != null;) {
			Command (line);
			Play (1);
			// Skipped once the GameManager's object has left the scene, as its bool test is then
			// false.
			if (game) Console.WriteLine ($"camera {camera.position.y:0.00} cookies {game.cookieGUI.text} final {game.finalScore.text} best {game.bestScore.text}");
		}
	}

	public static void Command (string line) {
		// An empty line yields the word "" and reaches the default case, where no method matches,
		// so it only plays a second.
		var word = line.Split (' ');
		switch (word [0]) {
			case "tap": GameManager.hasStarted = true; break;
			// Needs a number after the word; each component on the spider's object then gets
			// OnCollisionEnter2D, which sets Spider.hasLanded.
			case "land": spider.transform.position = new Vector2 (0, float.Parse (word [1])); spider.SendMessage ("OnCollisionEnter2D"); break;
			case "score": ScoreManager.score = int.Parse (word [1]); break;
			case "cookie": GameManager.UpdateCookies (1); break;
			case "die": GameManager.isGameOver = true; break;
			case "offline": Application.internetReachability = NetworkReachability.NotReachable; break;
			// Calls the method of that name on each component of the GameManager's object.
			default: game.SendMessage (word [0]); break; // the buttons
		}
	}

	public static void Play (float seconds) {
		// Starting half a step in keeps float error from adding a frame: one second gives t =
		// 0.025 up to 0.975, so 20 frames of 0.05 s each.
		for (float t = 0.025f; t < seconds; t += 0.05f) Application.PlayFrame (0.05f);
	}

	public static void BuildLevel (string level) {
		if (level != "Game") return;
		spider = Add<Spider> ();
		var follow = Add<CameraFollow> ();
		follow.target = spider.transform;
		follow.followSpeed = 3;
		camera = follow.transform;
		for (int i = 0; i < 2; i++) Add<SpriteRenderer> ().gameObject.tag = "BG";
		decoration = Add<Rotator> ().transform;
		Add<GooglePlayLeaderBoards> ().leaderboardID = "high_scores";
		// Its Awake runs here, before the fields below are set; they are all in place before the
		// first played frame, where Start would run.
		game = Add<GameManager> ();
		var manager = game.gameObject;
		manager.AddComponent<ColorController> ();
		manager.AddComponent<ScoreManager> ();
		var sounds = manager.AddComponent<Sounds> ();
		sounds.effects = manager.AddComponent<AudioSource> ();
		sounds.music = new [] { manager.AddComponent<AudioSource> () };
		game.cookieGUI = Add<Text> ();
		game.finalScore = Add<Text> ();
		game.bestScore = Add<Text> ();
		game.anim_overlay = Add<Animator> ();
		game.introAnim = Add<Animator> ();
		game.highScore = new GameObject ("HighScore");
		game.highScore.SetActive (false);
		game.scoreTransform = new GameObject ("ScorePanel").transform;
		game.tweenMoveLocal = new [] { Add<Tweener> () };
		game.tweenMoveLocal [0].localTarget = new Vector2 (0, 2);
		game.sound_result = Clip ("result");
		game.sound_GameOver = Clip ("GameOver");
		game.sound_GameOver2 = Clip ("GameOver2");
		game.sound_highscore = Clip ("highscore");
	}

	/// <summary>
	/// Each call makes a new object named after the type, so Add&lt;Text&gt;() gives an object
	/// named Text with one Text on it.
	/// </summary>
	static T Add<T> () where T : Component, new () => new GameObject (typeof (T).Name).AddComponent<T> ();

	static AudioClip Clip (string name) => new AudioClip { name = name };
}
