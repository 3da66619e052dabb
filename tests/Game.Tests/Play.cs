using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine and the scripts keep their state in statics, so the games run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A game started through the player, driven by the player's own commands.</summary>
public class Play
{
	readonly StringWriter output = new StringWriter();
	readonly Player player;

	public Play(bool pc = false) => player = new Player(pc, output);

	public string Output => output.ToString();

	public Play Do(params string[] commands)
	{
		foreach (var command in commands) player.Do(command);
		return this;
	}

	/// <summary>New Game, then Skip: the first night.</summary>
	public Play ToFirstNight() => Do("click 700 230", "wait 0.1", "click 900 540", "wait 0.1");

	/// <summary>6am: the next night loads at the end of the next frame, and plays its first frame.</summary>
	public Play NextNight()
	{
		TimeManager.time = 6;
		return Do("wait 0.04");
	}

	/// <summary>Keeps the enemies from coming for the player, so that the clock runs undisturbed.</summary>
	public Play Calm()
	{
		Get<GrannyScript>("Granny").timeBetweenEnable = 10000;
		Get<MonsterScript>("Monster").timeBetweenEnable = 10000;
		return this;
	}

	/// <summary>Plays frame by frame until the condition holds; fails past the seconds given.</summary>
	public Play Until(Func<bool> condition, float seconds)
	{
		for (float t = 0; !condition(); t += Engine.FrameTime)
		{
			Assert.True(t < seconds, "not within " + seconds + " s");
			Do("wait 0.02");
		}
		return this;
	}

	public static T Get<T>(string name) where T : Component => GameObject.Find(name)?.GetComponent<T>();
	public static string State<T>(string name) where T : Component => Get<T>(name).State;
}
