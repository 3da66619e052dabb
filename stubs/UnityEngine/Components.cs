// Stand-in for the Unity engine: the built-in components and assets that the game's scripts use.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public sealed class Animator : Behaviour
	{
		Dictionary<string, object> parameters = new Dictionary<string, object>();
		string state;

		public void SetBool(string name, bool value) => parameters[name] = value;
		public void SetFloat(string name, float value) => parameters[name] = value;
		public void Play(string stateName) => state = stateName;

		public static int StringToHash(string name)
		{
			uint hash = 2166136261;
			foreach (char c in name) hash = (hash ^ c) * 16777619;
			return (int)hash;
		}

		public override string State => "animator" + (state == null ? "" : " " + state) + string.Concat(parameters.Select(p => $" {p.Key}={p.Value}"));

		internal override Component Copy()
		{
			var copy = (Animator)base.Copy();
			copy.parameters = new Dictionary<string, object>(parameters);
			return copy;
		}
	}

	public sealed class AudioSource : Behaviour
	{
		bool playing;
		AudioClip played;

		public void Play() => playing = true;
		public void Stop() => playing = false;
		public void PlayOneShot(AudioClip clip)
		{
			playing = true;
			played = clip;
		}

		public override string State => "audio " + (playing ? "playing" : "stopped") + (played == null ? "" : " " + played.name);
	}

	public sealed class AudioClip : Object { }

	public sealed class AudioListener : Behaviour { }

	public sealed class Light : Behaviour
	{
		public override string State => "light " + OnOff;
	}

	public sealed class Camera : Behaviour
	{
		public static Camera current;
		internal Material drawnWith;

		public static Camera main => Engine.Active().Where(o => o.tag == "MainCamera")
			.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);

		// Casts from the camera through a screen point (pixels from the bottom left), 60 degrees of view.
		public Ray ScreenPointToRay(Vector3 position)
		{
			// The field of view is fixed at 60 degrees here, where Unity uses the camera's
			// fieldOfView.
			float half = Screen.height / 2f, tan = System.MathF.Tan(30 * Mathf.Deg2Rad);
			var direction = new Vector3((position.x - Screen.width / 2f) / half * tan, (position.y - half) / half * tan, 1);
			return new Ray(transform.position, transform.rotation * direction);
		}

		public override string State => "camera " + OnOff + (drawnWith == null ? "" : " drawn with " + drawnWith.State);
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public override string State => "renderer " + (enabled ? "on" : "off");
	}

	public sealed class SkinnedMeshRenderer : Renderer { }

	public sealed class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f;
		Vector3? destination;

		/// <summary>
		/// Only stores the target and always returns true; Unity plans a path on the NavMesh and
		/// can return false, while Walk here goes in a straight line through anything.
		/// </summary>
		public bool SetDestination(Vector3 target)
		{
			destination = target;
			return true;
		}

		// Walks straight toward the last destination.
		internal void Walk()
		{
			if (destination == null) return;
			var gap = destination.Value - transform.position;
			float step = speed * Time.deltaTime;
			transform.position = gap.magnitude <= step ? destination.Value : transform.position + gap.normalized * step;
		}

		public override string State => "agent " + OnOff + (destination == null ? "" : " to " + destination.Value);
	}

	public sealed class Rigidbody : Component
	{
		/// <summary>
		/// Moves at once here; Unity applies MovePosition at the next physics step.
		/// </summary>
		public void MovePosition(Vector3 position) => transform.position = position;
		public void MoveRotation(Quaternion rotation) => transform.rotation = rotation;
	}

	public class Collider : Component
	{
		public bool isTrigger;
	}

	// An axis-aligned box around the object's position.
	public sealed class BoxCollider : Collider
	{
		public Vector3 center, size = new Vector3(1, 1, 1);

		internal Vector3 Min => transform.position + center - size / 2;
		internal Vector3 Max => transform.position + center + size / 2;

		internal bool Overlaps(BoxCollider other) =>
			Min.x < other.Max.x && other.Min.x < Max.x && Min.y < other.Max.y && other.Min.y < Max.y && Min.z < other.Max.z && other.Min.z < Max.z;

		// The distance at which the ray enters the box, or null.
		internal float? Enter(Ray ray)
		{
			float near = 0, far = float.MaxValue;
			float[] origin = { ray.origin.x, ray.origin.y, ray.origin.z }, direction = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] min = { Min.x, Min.y, Min.z }, max = { Max.x, Max.y, Max.z };
			bool inside = true;
			for (int i = 0; i < 3; i++)
			{
				inside &= origin[i] > min[i] && origin[i] < max[i];
				if (System.MathF.Abs(direction[i]) < 1e-7f)
				{
					if (origin[i] < min[i] || origin[i] > max[i]) return null;
					continue;
				}
				float t1 = (min[i] - origin[i]) / direction[i], t2 = (max[i] - origin[i]) / direction[i];
				near = System.MathF.Max(near, System.MathF.Min(t1, t2));
				far = System.MathF.Min(far, System.MathF.Max(t1, t2));
			}
			return inside || near > far ? null : near;
		}
	}

	public class Texture : Object { }

	public sealed class RenderTexture : Texture { }

	public sealed class Shader : Object { }

	public sealed class Material : Object
	{
		readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public Material(Shader shader) => name = shader?.name;

		public void SetFloat(string propertyName, float value) => values[propertyName] = value;
		public void SetVector(string propertyName, Vector4 vector) => values[propertyName] = vector;

		public string State => name + string.Concat(values.Select(v => $" {v.Key}={v.Value}"));
	}

	/// <summary>
	/// Blit draws nothing here and only records the material on Camera.current; Unity renders the
	/// source into the destination through it.
	/// </summary>
	public static class Graphics
	{
		// Records the material that drew the image of the camera rendering.
		public static void Blit(Texture source, RenderTexture dest, Material mat) => Camera.current.drawnWith = mat;
	}
}
