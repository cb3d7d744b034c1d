// The start: does the engine's part. It builds the two scenes, loads one, plays the player's moves
// from standard input a line each and prints how the game stands after each move.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.Characters.FirstPerson;
using UnityStandardAssets.ImageEffects;

/// <summary>
/// Runs the game as text: Main registers the scene builders, loads a scene, then turns each input
/// line into frames through Move and prints Status after it. While a zone is entered, held in the
/// static zone field, each frame first sends it OnTriggerStay, so its effect repeats until a leave.
/// Status reports time, position, twirl radius and narrator clip, or the end scene's clip once no
/// FPSController exists.
/// </summary>
public static class Program
{
	/// <summary>
	/// Seconds per frame: wait 4 runs 4 / 0.1 = 40 frames.
	/// </summary>
	const float frameLength = 0.1f;

	static GameObject zone;

	public static void Main(string[] args)
	{
		// Makes float.Parse and Status use a dot as decimal point on any locale.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		SceneManager.builders["Game"] = BuildGame;
		SceneManager.builders["End scene"] = BuildEndScene;
		SceneManager.LoadScene(args.Length > 0 ? args[0] : "Game");
		// zone is static and tests call Main again, so it is cleared here.
		zone = null;
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			var player = GameObject.Find("FPSController")?.GetComponent<Collider>();
			for (int frames = Move(line.Split(' '), player); frames > 0; frames--)
			{
				zone?.SendMessage("OnTriggerStay", player);
				Engine.Frame(frameLength);
			}
			Console.WriteLine(Status());
		}
	}

	/// <summary>Plays one move and returns how many frames it runs, at least one.</summary>
	static int Move(string[] words, Collider player)
	{
		// Axes set by walk persist for later lines until the next walk.
		if (words[0] == "walk")
		{
			Input.axes["Horizontal"] = float.Parse(words[1]);
			Input.axes["Vertical"] = float.Parse(words[2]);
		}
		else if (words[0] == "enter")
		{
			// An unknown name leaves zone null, so no OnTriggerStay follows.
			zone = GameObject.Find(words[1]);
			if (zone == null) Console.WriteLine("no zone " + words[1]);
			zone?.SendMessage("OnTriggerEnter", player);
		}
		else if (words[0] == "leave") zone = null;
		else if (words[0] == "wait") return Math.Max(1, (int)Math.Round(float.Parse(words[1]) / frameLength));
		// Walk, enter, leave and unknown commands run one frame; wait instead returns seconds over
		// frameLength, rounded and at least one: wait 41.9 gives 419 frames, wait 0.01 gives 1.
		return 1;
	}

	static string Status()
	{
		var player = GameObject.Find("FPSController");
		if (player == null) return "End scene: " + GameObject.Find("Main Camera").GetComponent<AudioSource>().clip.name;
		var position = player.transform.position;
		var radius = Camera.main.GetComponent<Twirl>().radius;
		// With no clip set, nothing is printed after narrator=.
		var narrator = GameObject.Find("FPSController/Narrator").GetComponent<AudioSource>().clip;
		return $"t={Time.timeSinceLevelLoad:F1} x={position.x:F1} z={position.z:F1} twirl={radius.x:F2},{radius.y:F2} narrator={narrator?.name}";
	}

	static void BuildGame()
	{
		var player = new GameObject("FPSController");
		player.AddComponent<FirstPersonController>();
		player.AddComponent<Player>();
		player.AddComponent<gamestart>();
		player.AddComponent<Collider>();
		new GameObject("Narrator", player).AddComponent<AudioSource>();
		new GameObject("Nature", player).AddComponent<AudioSource>();
		var camera = new GameObject("Camera", player);
		camera.AddComponent<Camera>();
		camera.AddComponent<Twirl>();
		foreach (var poisonType in new[] { "green", "yellow", "purple" })
			new GameObject(poisonType).AddComponent<runPoison>().poisonType = poisonType;
		new GameObject("welcome").AddComponent<OnTrigger>().clip = Clip("welcome");
		var warning = new GameObject("warning").AddComponent<OnTrigger>();
		warning.clip = Clip("warning");
		// Only warning replays on each entry; welcome keeps the field's default.
		warning.onlyOnce = false;
		new GameObject("goal").AddComponent<Win>();
	}

	static void BuildEndScene()
	{
		var camera = new GameObject("Main Camera");
		camera.AddComponent<AudioSource>();
		var ending = camera.AddComponent<end>();
		ending.slowEnd = Clip("slow ending");
		ending.fastEnd = Clip("fast ending");
	}

	static AudioClip Clip(string name) => new AudioClip { name = name };
}
