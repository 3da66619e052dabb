/*
 * Brings one enemy in early on the first night by setting its timeBetweenEnable to 1, then steps
 * frames through Play.Until until an animator or audio state appears within a time limit. Each
 * enemy is expected to stop its agent, attack, and remove itself with the clock back at 0, and the
 * bedroom door is expected to rattle, then open.
 */
using UnityEngine;
using Xunit;

public class EnemyTests
{
	/// <summary>
	/// With no part names it is true, since TrueForAll holds on an empty array.
	/// </summary>
	static bool Visible(params string[] parts) => System.Array.TrueForAll(parts, p => Play.Get<SkinnedMeshRenderer>(p).enabled);

	[Fact]
	public void GrannyWalksToThePlayerAttacksThenRemovesHerself()
	{
		var play = new Play().ToFirstNight();
		var granny = Play.Get<GrannyScript>("Granny");
		granny.timeBetweenEnable = 1;
		play.Until(() => Play.State<Animator>("Granny").Contains("Attacking=True"), 8);
		Assert.Equal("agent off to (-6, 0, -12)", Play.State<NavMeshAgent>("Granny"));
		Assert.True(Visible("GrannyGlasses", "GrannyEye", "GrannySkin"));
		play.Until(() => Play.State<AudioSource>("Granny") == "audio playing", 1.1f);
		TimeManager.time = 4;
		// Relies on == reporting a destroyed object as null, so the loop ends when Granny is
		// removed, not when the reference is cleared.
		play.Until(() => granny == null, 3.1f);
		Assert.Equal(0, TimeManager.time);
	}

	[Fact]
	public void GrannySpawnShowsAStunnedGrannyAgain()
	{
		var play = new Play().ToFirstNight().Do("click 950 250", "wait 0.1", "click 950 300", "wait 0.02");
		Assert.False(Play.Get<NavMeshAgent>("Granny").enabled);
		Assert.False(Visible("GrannyGlasses"));
		play.Until(() => Play.Get<NavMeshAgent>("Granny").enabled, 30);
		Assert.True(Visible("GrannyGlasses", "GrannyEye", "GrannySkin"));
	}

	[Fact]
	public void TheMonsterChasesThePlayerAttacksThenRemovesItself()
	{
		var play = new Play().ToFirstNight();
		var monster = Play.Get<MonsterScript>("Monster");
		monster.timeBetweenEnable = 1;
		play.Until(() => Play.State<Animator>("Monster").Contains("Attack=True"), 10);
		Assert.Equal("agent off to (-6, 0, -12)", Play.State<NavMeshAgent>("Monster"));
		Assert.Equal("audio playing attackSound", Play.State<AudioSource>("Monster"));
		Assert.True(Visible("MonsterSkin", "MonsterEye"));
		TimeManager.time = 4;
		play.Until(() => monster == null, 3.1f);
		Assert.Equal(0, TimeManager.time);
	}

	[Fact]
	public void GrannyRattlesTheDoorThenOpensIt()
	{
		var play = new Play().ToFirstNight();
		Play.Get<GrannyScript>("Granny").timeBetweenEnable = 1;
		play.Until(() => Play.State<AudioSource>("BedroomDoors") == "audio playing doorRattle", 6);
		Assert.Equal("animator", Play.State<Animator>("BedroomDoors"));
		play.Until(() => Play.State<Animator>("BedroomDoors") == "animator Open=True", 0.6f);
		Assert.Equal("audio playing doorOpen", Play.State<AudioSource>("BedroomDoors"));
	}
}
