using UnityEngine;

/// <summary>
/// Drawing shared by the distortion effects.
/// </summary>
public class ImageEffects {

	//Hands the material the angle, centre and radius, then draws the source into the destination through it
	public static void RenderDistortion (Material material, RenderTexture source, RenderTexture destination, float angle, Vector2 center, Vector2 radius) {
		material.SetFloat ("_Angle", angle);
		material.SetVector ("_CenterRadius", new Vector4 (center.x, center.y, radius.x, radius.y));
		Graphics.Blit (source, destination, material);
	}
}
