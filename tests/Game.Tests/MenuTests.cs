using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void NewGameLoadsTheIntroFilm()
	{
		var play = new Play().Do("show", "click 700 230", "wait 1", "show");
		Assert.Contains("Button \"New Game\" (592.4, 209.5, 458, 47.6)", play.Output);
		Assert.Contains("scene 1 IntroFilm", play.Output);
		Assert.Contains("Button \"Skip\"", play.Output);
	}
}
