/*
 * The tests build HUD labels in the stub scene, set GameController or player values, advance
 * simulated time with Engine.Run and check the label text. The constructor clears the static scene
 * and time for each test and adds a tagged controller, so every label can find its counts.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in's scene and time are static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class HudTests
{
	private GameController gameController;

	public HudTests()
	{
		Engine.Clear();
		GameObject gameControllerObject = new GameObject();
		gameControllerObject.tag = "GameController";
		gameController = gameControllerObject.AddComponent<GameController>();
	}

	/// <summary>
	/// Unlike the example's helper, this one adds no TextScale, so fontSize stays as each test sets
	/// it.
	/// </summary>
	private static Text Label<T>() where T : MonoBehaviour, new()
	{
		GameObject label = new GameObject();
		Text text = label.AddComponent<Text>();
		label.AddComponent<T>();
		return text;
	}

	[Fact]
	public void LivesShowOneGlyphEachThenHide()
	{
		Text text = Label<TextLives>();
		gameController.lives = 2;
		Engine.Run(0.5f);
		// Two lives show two glyphs; after five more seconds the label is empty.
		Assert.Equal("CC", text.text);
		Engine.Run(5f);
		Assert.Equal("", text.text);
	}

	[Fact]
	public void PeopleShowOneGlyphEachThenHide()
	{
		Text text = Label<TextPeople>();
		gameController.people = 3;
		Engine.Run(0.5f);
		Assert.Equal("DDD", text.text);
		Engine.Run(5f);
		Assert.Equal("", text.text);
	}

	[Fact]
	public void ScoreShowsNumberThenHidesAfterTime()
	{
		Text text = Label<TextScore>();
		gameController.score = 150;
		Engine.Run(0.5f);
		Assert.Equal("150", text.text);
		// At t=5.4375 the score is still shown, and one more step to t=5.5 hides it.
		Engine.Run(5f - Engine.Step);
		Assert.Equal("150", text.text);
		Engine.Run(Engine.Step);
		Assert.Equal("", text.text);
	}

	[Fact]
	public void WeaponShowsGlyphOfNameClearsAtIndexZeroKeepsOnUnknownName()
	{
		Text text = Label<TextWeapons>();
		vp_FPPlayerEventHandler player = new GameObject().AddComponent<vp_FPPlayerEventHandler>();
		text.GetComponent<TextWeapons>().m_PlayerEventHandler = player;
		player.CurrentWeaponIndex.Current = 2;
		player.CurrentWeaponName.Current = "2Shotgun";
		Engine.Run(0.5f);
		Assert.Equal("(", text.text);
		player.CurrentWeaponName.Current = "3Shotgun2";
		Engine.Run(0.5f);
		// An unrecognised name keeps the previous glyph, while index 0 clears the label.
		Assert.Equal("(", text.text);
		player.CurrentWeaponIndex.Current = 0;
		Engine.Run(0.5f);
		Assert.Equal("", text.text);
	}

	[Fact]
	public void ScaleMultipliesFontSizeByWidthOnceRoundedDown()
	{
		Screen.width = 1000;
		Text text = Label<TextScale>();
		text.fontSize = 20;
		Engine.Run(1f);
		// A full second of 16 frames still leaves 16, so the scale is applied once and not again
		// each frame.
		Assert.Equal(16, text.fontSize);
	}

	[Fact]
	public void ChangeShowsAtNextPollOnly()
	{
		Text text = Label<TextScore>();
		Engine.Run(0.5f);
		gameController.score = 7;
		Engine.Run(0.5f - Engine.Step);
		// A change made at t=0.5 is still unseen at t=0.9375 and appears at t=1.0.
		Assert.Equal("0", text.text);
		Engine.Run(Engine.Step);
		Assert.Equal("7", text.text);
	}

	[Fact]
	public void ChangeRestartsHideTimer()
	{
		Text text = Label<TextPeople>();
		gameController.people = 1;
		Engine.Run(3f);
		gameController.people = 2;
		Engine.Run(3f);
		// At t=6 the label is still shown, more than five seconds after the first value, because
		// the change at t=3 restarted the timer; by t=8.5 it is hidden.
		Assert.Equal("DD", text.text);
		Engine.Run(2.5f);
		Assert.Equal("", text.text);
	}

	[Fact]
	public void ShowFalseClearsLabel()
	{
		Text text = Label<TextLives>();
		gameController.lives = 1;
		Engine.Run(0.5f);
		text.GetComponent<TextLives>().show = false;
		Engine.Run(0.5f);
		Assert.Equal("", text.text);
	}

	[Fact]
	public void StartWithoutGameControllerLogs()
	{
		// Clearing removes the controller the constructor added, so the label's Start finds no
		// tagged object; Debug.Log writes to Console, which the test redirects to capture the
		// message.
		Engine.Clear();
		StringWriter log = new StringWriter();
		TextWriter console = Console.Out;
		Console.SetOut(log);
		Label<TextScore>();
		Engine.Run(0.5f);
		Console.SetOut(console);
		Assert.Contains("Cannot find 'GameController' script", log.ToString());
	}
}
