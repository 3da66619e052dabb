/*
 * Drives the main menu, the pause window, the game over screen and the credits through clicks. It
 * checks which scene each one leads to, and that SaveMethod and ScreenRotationScript stay single
 * across returns to the menu.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void NewGameLoadsTheIntroFilm()
	{
		var play = new Play().Do("show", "click 700 230", "wait 1", "show");
		// The New Game click at 700 230 falls inside this rectangle, which spans x 592.4 to 1050.4
		// and y 209.5 to 257.1.
		Assert.Contains("Button \"New Game\" (592.4, 209.5, 458, 47.6)", play.Output);
		Assert.Contains("scene 1 IntroFilm", play.Output);
		Assert.Contains("Button \"Skip\"", play.Output);
	}

	[Fact]
	public void ContinueLoadsTheSavedNightAndNothingBeforeTheFirst()
	{
		var play = new Play().Do("click 700 330", "wait 0.1");
		Assert.DoesNotContain("scene 1", play.Output);
		// Three nights in, at scene 4, the pause button at 900 60 and then 500 320 return to the
		// menu, where Continue must load scene 4 again.
		play.ToFirstNight().NextNight().NextNight().Do("click 900 60", "wait 0.1", "click 500 320", "wait 0.1", "click 700 330", "wait 0.1");
		Assert.Equal(4, Application.loadedLevel);
	}

	[Fact]
	public void QuitEndsTheProgram()
	{
		var play = new Play().Do("click 700 420", "wait 1");
		Assert.True(Engine.Quit);
		Assert.EndsWith("quit", play.Output.Trim());
	}

	[Fact]
	public void SaveMethodRecordsTheNightAndHidesGameControlOnTheMenu()
	{
		var play = new Play().ToFirstNight();
		// The saved level is the night number, one below the scene index: scene 2 saves 1, and
		// scene 3 saves 2.
		Assert.Equal(1, SaveMethod.method.level);
		play.NextNight();
		Assert.Equal(2, SaveMethod.method.level);
		play.Do("click 900 60", "wait 0.1", "click 500 320", "wait 0.1");
		Assert.Null(GameObject.Find("GameControl"));
		Assert.Single(Engine.Roots, o => o.name == "SaveMethod");
		Assert.Equal(2, SaveMethod.method.level);
	}

	[Fact]
	public void OneKeptScreenRotationSetsLandscapeLeft()
	{
		new Play().Do("click 700 230", "wait 0.1", "click 900 540", "wait 0.1", "click 900 60", "wait 0.1", "click 500 320", "wait 0.1");
		Assert.Equal(ScreenOrientation.LandscapeLeft, Screen.orientation);
		Assert.Single(Engine.Roots, o => o.name == "ScreenRotationScript");
	}

	[Fact]
	public void GameOverTriesTheSavedNightAgainOrGivesUp()
	{
		var play = new Play().ToFirstNight().NextNight();
		Application.LoadLevel("GameOver");
		play.Do("wait 0.1");
		Assert.Null(GameObject.Find("GameControl"));
		// From the second night (saved level 2), 700 290 reloads scene 3, and 700 345 goes to the
		// menu, scene 0.
		play.Do("click 700 290", "wait 0.02");
		Assert.Equal(3, Application.loadedLevel);
		Application.LoadLevel("GameOver");
		play.Do("wait 0.1", "click 700 345", "wait 0.02");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void TryAgainWithNoNightReachedLoadsNothing()
	{
		var play = new Play();
		Application.LoadLevel("GameOver");
		play.Do("wait 0.1", "click 700 290", "wait 0.1");
		Assert.Equal(9, Application.loadedLevel);
	}

	[Fact]
	public void PauseStopsTimeAndOffersResumeAndTheMainMenu()
	{
		var play = new Play().ToFirstNight().Do("click 900 60", "wait 0.1");
		Assert.Equal(0, Time.timeScale);
		// The window is centred on the 1000 by 600 screen: (1000 - 125) / 2 = 437.5 and (600 -
		// 100) / 2 = 250. Resume sits 5 in and 20 down, so the click at 500 280 hits it.
		Assert.Contains("Window \"\" (437.5, 250, 125, 100)", Engine.Drawn);
		Assert.Contains("Button \"Resume\" (442.5, 270, 115, 30)", Engine.Drawn);
		float clock = Play.Get<TimeManager>("GameControl").timer;
		play.Do("wait 1");
		Assert.Equal(clock, Play.Get<TimeManager>("GameControl").timer);
		play.Do("click 500 280", "wait 0.1");
		Assert.Equal(1, Time.timeScale);
		TimeManager.time = 3;
		play.Do("click 900 60", "wait 0.1", "click 500 320", "wait 0.02");
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(0, TimeManager.time);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void CreditsRiseThenTheMainMenuLoads()
	{
		var play = new Play().ToFirstNight();
		for (int night = 1; night <= 7; night++) play.NextNight();
		Assert.Equal(10, Application.loadedLevel);
		play.Do("wait 1");
		Assert.Null(GameObject.Find("GameControl"));
		Assert.InRange(GameObject.Find("CreditScene").transform.position.y, 19, 21);
		play.Do("wait 14");
		Assert.Equal(0, Application.loadedLevel);
	}
}
