// Does the engine's part: builds the HUD objects as the scene would, then takes commands from standard
// input (lives N, people N, score N, weapon INDEX NAME, wait SECONDS) and prints the labels after each wait.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static void Main(string[] args)
	{
		// Invariant culture makes float.Parse read "0.5" with a dot and makes Time.time print with
		// a dot, whatever the machine's locale.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		// An optional first argument sets the screen width, which TextScale uses to size the
		// fonts; 1200 is used when no argument is given.
		Screen.width = args.Length > 0 ? int.Parse(args[0]) : 1200;
		GameObject gameControllerObject = new GameObject();
		// The tag lets GameObject.FindWithTag find this controller; the stub returns the first
		// scene object with a matching tag.
		gameControllerObject.tag = "GameController";
		GameController gameController = gameControllerObject.AddComponent<GameController>();
		vp_FPPlayerEventHandler player = new GameObject().AddComponent<vp_FPPlayerEventHandler>();
		Text lives = Label<TextLives>();
		Text people = Label<TextPeople>();
		Text score = Label<TextScore>();
		Text weapon = Label<TextWeapons>();
		// Set before any wait, because each component's Start runs only in the first frame that
		// Engine.Run executes.
		weapon.GetComponent<TextWeapons>().m_PlayerEventHandler = player;

		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			// A line that splits into fewer than two words keeps the whole raw line as the
			// command, so a blank line falls through to the final blank check and is ignored.
			string command = words.Length > 1 ? words[0] : line;
			if (command == "lives")
				gameController.lives = int.Parse(words[1]);
			else if (command == "people")
				gameController.people = int.Parse(words[1]);
			else if (command == "score")
				gameController.score = int.Parse(words[1]);
			else if (command == "weapon")
			{
				player.CurrentWeaponIndex.Current = int.Parse(words[1]);
				// The name is optional; a line such as "weapon 0" stores an empty name.
				player.CurrentWeaponName.Current = words.Length > 2 ? words[2] : string.Empty;
			}
			else if (command == "wait")
			{
				// Frames advance in 1/16 s steps until Time.time reaches the target, so "wait 0.5"
				// runs exactly 8 frames; 1/16 is exact in binary, so the times printed carry no
				// drift.
				Engine.Run(float.Parse(words[1]));
				Console.WriteLine("t=" + Time.time + " lives=" + lives.text + " people=" + people.text + " score=" + score.text
					+ " weapon=" + weapon.text + " font=" + lives.fontSize);
			}
			else if (command.Trim() != string.Empty)
				Console.WriteLine("unknown command: " + line);
		}
	}

	/// <summary>
	/// The font size is set to 20 and TextScale is added before the label script; the tests show
	/// the scale turning 20 into 16 at a width of 1000.
	/// </summary>
	private static Text Label<T>() where T : MonoBehaviour, new()
	{
		GameObject label = new GameObject();
		Text text = label.AddComponent<Text>();
		text.fontSize = 20;
		label.AddComponent<TextScale>();
		label.AddComponent<T>();
		return text;
	}
}
