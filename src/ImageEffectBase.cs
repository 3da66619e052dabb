using UnityEngine;

/// <summary>
/// Base class of the image effects: holds the effect's shader and makes the material that draws
/// with it once, the first time it is asked for.
/// </summary>
public class ImageEffectBase : MonoBehaviour {

	//The shader the effect draws with
	public Shader shader;

	private Material m_Material;

	protected Material material {
		get {
			if (m_Material == null) {
				m_Material = new Material (shader);
			}
			return m_Material;
		}
	}
}
