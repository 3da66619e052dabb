/*
 * Starts the intro with the New Game click and checks the camera sequence, the Skip button and the
 * image effects drawn on the cameras.
 */
using UnityEngine;
using Xunit;

public class IntroTests
{
	static readonly string[] Cameras = { "GrannyCamera", "GrannyCamera2", "GrannyCamera3", "PoCamera", "ShadowCamera" };

	[Fact]
	public void CamerasComeOnInTurnThenTheFirstNightLoads()
	{
		var play = new Play().Do("click 700 230", "wait 0.02", "wait 1.9");
		Assert.All(Cameras, name => Assert.Null(GameObject.Find(name)));
		// Checked at 3.92, 5.92, 7.92, 9.92 and 11.92 seconds: each 2-second step must show
		// exactly the next camera and hide the rest.
		for (int i = 0; i < Cameras.Length; i++)
		{
			play.Do("wait 2");
			Assert.All(Cameras, name => Assert.Equal(name == Cameras[i], GameObject.Find(name) != null));
		}
		Assert.Equal(1, Application.loadedLevel);
		// The first night, scene 2, must follow within 0.2 seconds of the last check.
		play.Until(() => Application.loadedLevel == 2, 0.2f);
		Assert.Equal(0, TimeManager.time);
	}

	[Fact]
	public void SkipLoadsTheFirstNightAtOnce()
	{
		new Play().Do("click 700 230", "wait 0.1", "click 900 540", "wait 0.02");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void ImageEffectsDrawTheCameraThroughTheirMaterial()
	{
		var play = new Play().Do("click 700 230", "wait 2.1");
		Assert.Equal("camera on drawn with Placeholder", Play.State<Camera>("GrannyCamera"));
		play.Do("wait 4");
		Assert.Equal("camera on drawn with Placeholder _Angle=50 _CenterRadius=(0.5, 0.5, 0.3, 0.3)", Play.State<Camera>("GrannyCamera3"));
		play.Do("wait 4");
		Assert.Equal("camera on drawn with Placeholder _Angle=50 _CenterRadius=(0.5, 0.5, 0.4, 0.4)", Play.State<Camera>("ShadowCamera"));
	}
}
