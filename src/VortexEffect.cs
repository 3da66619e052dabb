using UnityEngine;

/// <summary>
/// Also runs in edit mode. The fields are read on every render, so changes in the inspector show at
/// once.
/// </summary>
[ExecuteInEditMode]
[AddComponentMenu("Image Effects/Vortex")]
public class VortexEffect : ImageEffectBase {
	/// <summary>
	/// The default 0.4 covers 80% of the screen on each axis, since 0.5 fills it.
	/// </summary>
	public Vector2 radius = new Vector2(0.4f, 0.4f);						// The radius of our vortex, with (0.5, 0.5) meaning that it fills the screen
	
	public float angle = 50.0f;								// The angle to rotate the image by (clockwise, in degrees)
	
	public Vector2 center = new Vector2(0.5f, 0.5f);						// Where our vortex is centered at (with (0.5, 0.5) being the center of the screen)

	void OnRenderImage (RenderTexture source, RenderTexture destination) {
		ImageEffects.RenderDistortion (material, source, destination, angle, center, radius);
	}
}
