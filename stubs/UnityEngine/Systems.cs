// Stand-in for the Unity engine: physics, input, screen, time, resources, application and debug output.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public float distance;
		public Collider collider;
	}

	public static class Physics
	{
		// The nearest box that the ray enters within its length and layer mask.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance, int layerMask = -1)
		{
			hitInfo = default;
			// Only BoxColliders are tested here, unlike Unity, which hits any collider type.
			foreach (var box in Engine.Active().Where(o => (layerMask & 1 << o.layer) != 0).SelectMany(o => o.GetComponents<BoxCollider>()))
			{
				float? enter = box.Enter(ray);
				if (enter <= distance && (hitInfo.collider == null || enter < hitInfo.distance))
					hitInfo = new RaycastHit { point = ray.origin + ray.direction * enter.Value, distance = enter.Value, collider = box };
			}
			return hitInfo.collider != null;
		}
	}

	public static class LayerMask
	{
		static readonly List<string> names = new List<string>();

		// Each new name takes the next free layer from 8.
		public static int NameToLayer(string layerName)
		{
			if (!names.Contains(layerName)) names.Add(layerName);
			// A name not yet seen gets a new layer here, unlike Unity, which returns -1 for a
			// layer name that is not defined.
			return 8 + names.IndexOf(layerName);
		}

		public static int GetMask(params string[] layerNames) => layerNames.Aggregate(0, (mask, n) => mask | 1 << NameToLayer(n));
	}

	public enum TouchPhase { Began, Moved, Ended = 3 }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	// Set by the player: axes held, buttons pressed, the click, the mouse and the touches of the next frame.
	public static class Input
	{
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		static readonly HashSet<string> pressed = new HashSet<string>();
		static readonly List<Touch> touches = new List<Touch>();
		internal static Vector2? click;

		public static Vector3 mousePosition { get; set; }
		public static int touchCount => touches.Count;

		public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
		public static float GetAxisRaw(string axisName) => GetAxis(axisName);
		public static bool GetButtonDown(string buttonName) => pressed.Contains(buttonName);
		public static Touch GetTouch(int index) => touches[index];

		public static void Hold(string axisName, float value) => axes[axisName] = value;
		public static void Press(string buttonName) => pressed.Add(buttonName);
		public static void Click(float x, float y) => click = new Vector2(x, y);
		public static void AddTouch(TouchPhase phase, float x, float y) => touches.Add(new Touch { phase = phase, position = new Vector2(x, y) });

		internal static void EndFrame()
		{
			pressed.Clear();
			touches.Clear();
			click = null;
		}

		internal static void Reset()
		{
			EndFrame();
			axes.Clear();
			mousePosition = new Vector3();
		}
	}

	public enum ScreenOrientation { Unknown, LandscapeLeft = 3 }

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1000 by 600 here, unlike Unity, which reports the real screen or window size.
		/// </summary>
		public static int width => 1000;
		public static int height => 600;
		public static ScreenOrientation orientation { get; set; }
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeScale { get; set; } = 1;
	}

	public static class Resources
	{
		static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

		/// <summary>
		/// The type argument is ignored here, unlike Unity, which returns only an asset of that
		/// type.
		/// </summary>
		public static Object Load(string path, Type systemTypeInstance) => assets.GetValueOrDefault(path);

		// Takes a prefab out of the scene and serves it under its path.
		public static void Register(string path, GameObject prefab)
		{
			Engine.objects.RemoveAll(o => o.transform.IsChildOf(prefab.transform));
			assets[path] = prefab;
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		// The scene loads at the end of the frame.
		public static void LoadLevel(string name)
		{
			int index = Array.IndexOf(Engine.sceneNames, name);
			if (index < 0) Debug.Log($"error: Level '{name}' couldn't be loaded because it is not in the build");
			else LoadLevel(index);
		}

		public static void LoadLevel(int index) => Engine.pendingLevel = index;

		public static void Quit()
		{
			Engine.Quit = true;
			Engine.Output("quit");
		}
	}

	public static class Debug
	{
		public static void Log(object message) => Engine.Print(message?.ToString());
		/// <summary>
		/// Empty here, while Unity draws the line in the Scene view.
		/// </summary>
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}
}
