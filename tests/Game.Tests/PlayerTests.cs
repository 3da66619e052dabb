/*
 * Checks the player's controls on the first night: the flashlight and its energy, the camera
 * buttons, touch and mouse turning and its limit, and the sweeping security camera. It also covers
 * movement, the following camera, the enemies' game over and HashIDs.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PlayerTests
{
	/// <summary>
	/// eulerAngles.y runs from 0 to 360, so a turn of 20 degrees to the left reads 340.
	/// </summary>
	static float Yaw(string name) => GameObject.Find(name).transform.rotation.eulerAngles.y;

	[Fact]
	public void TheFlashlightStunsGrannyAndDrainsEnergy()
	{
		var play = new Play().ToFirstNight();
		TimeManager.time = 1;
		play.Do("click 950 250", "wait 1.1");
		Assert.True(Play.Get<Light>("Flashlight").enabled);
		Assert.Equal("audio playing", Play.State<AudioSource>("Flashlighting"));
		Assert.False(Play.Get<NavMeshAgent>("Granny").enabled);
		Assert.False(Play.Get<SkinnedMeshRenderer>("GrannySkin").enabled);
		// About 1.1 seconds of light leave 90 of the 100 that the 0am refill restores.
		Assert.Equal(90, Play.Get<Slider>("EnergySlider").value);
		Assert.Equal(new Color(1, 0, 0, 0.1f), Play.Get<Image>("EnergyImage").color);
	}

	[Fact]
	public void EnergyAtZeroPutsTheLightOutAndIsRefilledAt0am()
	{
		var play = new Play().ToFirstNight();
		TimeManager.time = 1;
		// At about 10 energy per second, the light is expected to go out within the 10.1-second
		// limit.
		play.Do("click 950 250", "wait 0.02").Until(() => !Play.Get<Light>("Flashlight").enabled, 10.1f).Do("wait 1");
		Assert.Equal(0, PoScript.currentEnergy);
		Assert.True(Play.Get<Image>("EnergyImage").color.a < 0.01f);
		TimeManager.time = 0;
		play.Do("wait 0.02");
		Assert.Equal(100, Play.Get<Slider>("EnergySlider").value);
	}

	[Fact]
	public void TheCameraButtonsSwitchTheSecurityCameraNightVisionAndPda()
	{
		var play = new Play().ToFirstNight().Do("click 100 250", "wait 0.02");
		Assert.True(Play.Get<Camera>("SecurityCamera").enabled);
		Assert.NotNull(GameObject.Find("NightVision"));
		Assert.Equal("audio playing", Play.State<AudioSource>("PDA"));
		play.Do("click 100 300", "wait 0.02");
		Assert.False(Play.Get<Camera>("SecurityCamera").enabled);
		Assert.Null(GameObject.Find("NightVision"));
		Assert.Equal("audio stopped", Play.State<AudioSource>("PDA"));
	}

	[Fact]
	public void ADragTurnsTheViewWithin70Degrees()
	{
		// The mouse axis alone leaves the yaw at 0 here, while a 100-pixel touch drag to the left
		// turns it 20 degrees, to 340.
		var play = new Play().ToFirstNight().Do("axis Mouse X -4", "wait 0.1");
		Assert.Equal(0, Yaw("Main Camera"), 2);
		play.Do("touch Began 500 300", "wait 0.02", "touch Moved 400 300", "wait 0.02");
		Assert.Equal(340, Yaw("Main Camera"), 2);
		play.Do("wait 1", "touch Ended 400 300", "wait 0.02", "axis Mouse X 4", "wait 1");
		// 290 is 70 degrees left of 0, the limit in the test's name.
		Assert.Equal(290, Yaw("Main Camera"), 2);
	}

	[Fact]
	public void AnEnemyStayingAtTheCameraLoadsGameOver()
	{
		var play = new Play().ToFirstNight();
		// Shortening timeBetweenEnd and Granny's timer is expected to reach game over, scene 9,
		// within 10 seconds; a fresh Play then does the same with timeBetweenEnd2 and the monster.
		Play.Get<PoScript>("Main Camera").timeBetweenEnd = 2;
		Play.Get<GrannyScript>("Granny").timeBetweenEnable = 1;
		play.Until(() => Application.loadedLevel == 9, 10);
		play = new Play().ToFirstNight();
		Play.Get<PoScript>("Main Camera").timeBetweenEnd2 = 2;
		Play.Get<MonsterScript>("Monster").timeBetweenEnable = 1;
		play.Until(() => Application.loadedLevel == 9, 12);
	}

	[Fact]
	public void OnAPcTheButtonsSwitchAndTheMouseTurns()
	{
		// On a PC play the buttons switch by name, and the mouse axis at -1 turns the view on its
		// own, to the same 290 limit.
		var play = new Play(pc: true).ToFirstNight().Do("press Flashlight", "press Camera", "axis Mouse X -1", "wait 1");
		Assert.True(Play.Get<Light>("Flashlight").enabled);
		Assert.True(Play.Get<Camera>("SecurityCamera").enabled);
		Assert.NotNull(GameObject.Find("NightVision"));
		Assert.Equal("audio playing", Play.State<AudioSource>("PDA"));
		Assert.Equal(290, Yaw("Main Camera"), 2);
		play.Do("press Flashlight", "press Camera", "wait 0.02");
		Assert.False(Play.Get<Light>("Flashlight").enabled);
		Assert.False(Play.Get<Camera>("SecurityCamera").enabled);
	}

	[Fact]
	public void TheSecurityCameraSweepsBackAndForth()
	{
		var play = new Play().ToFirstNight().Until(() => Yaw("CameraModel") > 80, 9);
		Assert.False(GameObject.Find("Cable").renderer.enabled);
		Assert.Equal(Yaw("CameraModel"), Yaw("Swivel"), 2);
		play.Do("wait 1");
		Assert.InRange(Yaw("CameraModel"), 30, 60);
		play.Until(() => Yaw("CameraModel") is > 260 and < 280, 14).Do("wait 1");
		Assert.InRange(Yaw("CameraModel"), 290, 330);
	}

	[Fact]
	public void TheAxesMoveThePlayerWhoFacesTheMouseOnTheFloor()
	{
		var play = new Play().ToFirstNight().Do("mouse 100 500", "wait 0.02");
		Assert.Equal(314, Yaw("Player"), 1);
		play.Do("axis Horizontal 1", "wait 1", "axis Horizontal 0", "click 30 80", "wait 0.02");
		Assert.Equal(0, GameObject.Find("Player").transform.position.x, 2);
		Assert.Equal("animator flashlightOn", Play.State<Animator>("Player"));
	}

	[Fact]
	public void TheCameraFollowsThePlayerSmoothly()
	{
		var play = new Play().ToFirstNight().Do("axis Horizontal 1", "wait 1", "axis Horizontal 0");
		Assert.InRange(GameObject.Find("Main Camera").transform.position.x, -2, -0.5);
		play.Do("wait 3");
		var offset = GameObject.Find("Main Camera").transform.position - GameObject.Find("Player").transform.position;
		// After 3 more seconds the camera is expected to have settled within 0.01 of 1.5 above and
		// 1 behind the player.
		Assert.True((offset - new Vector3(0, 1.5f, -1)).magnitude < 0.01f);
	}

	[Fact]
	public void HashIDsHashesTheAnimatorNamesOnAwake()
	{
		new Play().ToFirstNight();
		var ids = Play.Get<HashIDs>("Player");
		// State hashes use the full Base Layer path, while the two bool parameters are hashed by
		// their bare names.
		Assert.Equal(Animator.StringToHash("Base Layer.flashlightOn"), ids.flashlightOnState);
		Assert.Equal(Animator.StringToHash("Base Layer.lookout"), ids.lookAroundState);
		Assert.Equal(Animator.StringToHash("flashon"), ids.flashonBool);
		Assert.Equal(Animator.StringToHash("looking"), ids.lookingBool);
	}
}
