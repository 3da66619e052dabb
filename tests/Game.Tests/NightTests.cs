/*
 * Checks the night clock: the hour shown, the tick length of each night, the wrap at 6 and the 6am
 * load of the next night. It also checks the timed lightning, closet and house light, setting
 * TimeManager.time directly to jump the clock.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class NightTests
{
	static readonly string[] Nights = { "1st", "2nd", "3rd", "4th", "5th", "6th", "Final" };

	static string Clock => Play.Get<UnityEngine.UI.Text>("GameControl").text;

	[Fact]
	public void TheClockShowsTheNightAndGoesUpEvery25Seconds()
	{
		// Calm keeps the enemies away, and the first hour ticks at 25 seconds, so 24.9 still shows
		// 0am and 25.1 shows 1am.
		var play = new Play().ToFirstNight().Calm().Do("wait 24.9");
		Assert.Equal("0am 1st Night", Clock);
		play.Do("wait 0.2");
		Assert.Equal("1am 1st Night", Clock);
	}

	[Fact]
	public void EachLaterNightShowsItsNameAndTicks5SecondsSlower()
	{
		var play = new Play().ToFirstNight();
		for (int night = 2; night <= 7; night++)
		{
			// Night n ticks every 20 + 5n seconds, 25 for the first and 55 for the seventh; the
			// wait stops 0.1 short, and the next 0.2 passes the tick.
			play.NextNight().Calm().Do("wait " + (20 + 5 * night - 0.1f));
			Assert.Equal("0am " + Nights[night - 1] + " Night", Clock);
			play.Do("wait 0.2");
			Assert.Equal(1, TimeManager.time);
		}
	}

	[Fact]
	public void TheClockWrapsAt6OnLaterNightsButNotTheFirst()
	{
		var play = new Play().ToFirstNight();
		// ControlScript is disabled while the clock is set to 6, so only the display of hour 6 is
		// checked.
		ControlScript.control.enabled = false;
		TimeManager.time = 6;
		play.Do("wait 0.1");
		Assert.Equal("6am 1st Night", Clock);
		ControlScript.control.enabled = true;
		play.NextNight();
		ControlScript.control.enabled = false;
		TimeManager.time = 6;
		play.Do("wait 0.1");
		Assert.Equal("0am 2nd Night", Clock);
	}

	[Fact]
	public void At6amTheNextNightLoadsWithItsImageAndTheRoomReset()
	{
		var play = new Play().ToFirstNight();
		var granny = GameObject.Find("Granny");
		// Closet and door states other than the starting ones let the test see the 6am reload put
		// them back.
		Play.Get<Animator>("Closet").SetBool("Closetthird", true);
		Play.Get<Animator>("BedroomDoors").SetBool("Open", true);
		TimeManager.time = 6;
		play.Do("wait 0.02");
		Assert.Equal(3, Application.loadedLevel);
		Assert.True(granny == null);
		Assert.NotNull(GameObject.Find("RawImage"));
		Assert.Equal("animator Closetthird=False Closetsecond=False Closetfirst=True", Play.State<Animator>("Closet"));
		Assert.Equal("animator Open=False", Play.State<Animator>("BedroomDoors"));
		play.Do("wait 0.02");
		Assert.Null(GameObject.Find("RawImage"));
	}

	[Fact]
	public void TheSeventhNightsMorningLoadsTheCredits()
	{
		var play = new Play().ToFirstNight();
		for (int night = 1; night <= 7; night++) play.NextNight();
		// The first two scene lines, loaded before the first night, are skipped, and scene 9 is
		// expected to be absent from the list.
		string[] loads = play.Output.Split('\n').Where(l => l.StartsWith("scene ")).Select(l => l.Trim()).ToArray();
		Assert.Equal(new[] { "scene 2 FirstNight", "scene 3 SecondNight", "scene 4 ThirdNight", "scene 5 FourthNight", "scene 6 FifthNight",
			"scene 7 SixthNight", "scene 8 SeventhNight", "scene 10 CreditScene" }, loads[2..]);
		Assert.True(TimeManager.text.enabled);
	}

	[Fact]
	public void LightningClosetAndHouseLightFollowTheirTimers()
	{
		var play = new Play().ToFirstNight().Calm();
		// The lightning plane must appear within 7.1 seconds and be gone one frame later.
		play.Until(() => GameObject.Find("LightningPlane") != null, 7.1f).Do("wait 0.02");
		Assert.Null(GameObject.Find("LightningPlane"));
		play.Until(() => Play.State<Animator>("Closet").Contains("Closetsecond=True"), 13.1f);
		Assert.Equal("audio playing", Play.State<AudioSource>("Closet"));
		play.Until(() => GameObject.Find("LivingRoomLight") == null, 10.1f);
		play.Until(() => Play.State<Animator>("Closet").Contains("Closetsecond=False Closetthird=True"), 10.1f);
		// Setting the clock back to 0 is expected to bring the living-room light back.
		TimeManager.time = 0;
		play.Do("wait 0.02");
		Assert.NotNull(GameObject.Find("LivingRoomLight"));
	}

	[Fact]
	public void EachNightSpawnsOneGrannyAndOneMonsterAndTheKeptLevelScriptRespawns()
	{
		var play = new Play().ToFirstNight();
		var granny = GameObject.Find("GrannyGran");
		Assert.NotNull(GameObject.Find("MonsterShadow"));
		Assert.False(Play.Get<Light>("Flashlight").enabled);
		// A destroyed GrannyGran is expected to be replaced by a new object of that name within
		// 0.04 seconds.
		Object.Destroy(granny);
		play.Do("wait 0.04");
		Assert.True(granny == null);
		Assert.NotNull(GameObject.Find("GrannyGran"));
		play.NextNight();
		Assert.Single(Engine.Roots, o => o.name == "GrannyGran");
		Assert.Single(Engine.Roots, o => o.name == "MonsterShadow");
		Assert.Equal("animator Open=False", Play.State<Animator>("BedroomDoors"));
	}
}
