using UnityEngine;

/// <summary>
/// Also runs in edit mode, so the distortion can be seen without entering play mode.
/// </summary>
[ExecuteInEditMode]
[AddComponentMenu("Image Effects/Twirl")]
public class TwirlEffect : ImageEffectBase {
	/// <summary>
	/// With 0.5 filling the screen, the default 0.3 reaches 60% of the screen on each axis.
	/// </summary>
	public Vector2 radius = new Vector2(0.3f, 0.3f);						// The radius of our twirl, with (0.5, 0.5) meaning that it fills the screen
	
	public float angle = 50.0f;								// The angle to rotate the image by (clockwise, in degrees)
	
	public Vector2 center = new Vector2(0.5f, 0.5f);						// Where our twirl is centered at (with (0.5, 0.5) being the center of the screen)

	void OnRenderImage (RenderTexture source, RenderTexture destination) {
		ImageEffects.RenderDistortion (material, source, destination, angle, center, radius);
	}
}
