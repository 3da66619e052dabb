// Stand-in for the Unity engine: the part that runs the scripts. It keeps the scene's objects, loads
// the build's scenes, and plays a frame: the scripts' messages, triggers, agents, GUI and image effects.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameTime = 0.02f;

		/// <summary>Where the engine prints: scene loads, logs and errors.</summary>
		public static Action<string> Output = Console.WriteLine;
		/// <summary>What GUI drew in the last frame.</summary>
		public static readonly List<string> Drawn = new List<string>();
		public static bool Quit;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<GameObject> destroyQueue = new List<GameObject>();
		internal static string[] sceneNames;
		internal static int pendingLevel = -1;
		static Action<int> build;
		static HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)>();
		static HashSet<string> printedLastFrame = new HashSet<string>(), printed = new HashSet<string>();
		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

		public static IEnumerable<GameObject> Roots => objects.Where(o => o.transform.parent == null);
		internal static IEnumerable<GameObject> Active() => objects.Where(o => !o.destroyed && o.activeInHierarchy).ToList();

		/// <summary>Starts afresh with the build's scenes and loads scene 0.</summary>
		public static void Start(string[] scenes, Action<int> builder)
		{
			foreach (var o in objects.ToList()) Remove(o);
			destroyQueue.Clear();
			touching.Clear();
			Input.Reset();
			Time.time = 0;
			Time.timeScale = 1;
			Screen.orientation = ScreenOrientation.Unknown;
			Quit = false;
			sceneNames = scenes;
			build = builder;
			Load(0);
		}

		public static void Frame()
		{
			Time.deltaTime = FrameTime * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (var b in Behaviours(false))
			{
				b.started = true;
				Send(b, "Start");
			}
			foreach (var b in Behaviours(true)) Send(b, "FixedUpdate");
			foreach (var b in Behaviours(true)) Send(b, "Update");
			Triggers();
			foreach (var agent in Active().SelectMany(o => o.GetComponents<NavMeshAgent>()).Where(a => a.enabled)) agent.Walk();
			Drawn.Clear();
			foreach (var b in Behaviours(true)) Send(b, "OnGUI");
			foreach (var camera in Active().Select(o => o.GetComponent<Camera>()).Where(c => c != null && c.enabled))
			{
				Camera.current = camera;
				foreach (var b in camera.gameObject.GetComponents<MonoBehaviour>()) Send(b, "OnRenderImage", new RenderTexture(), null);
			}
			foreach (var go in destroyQueue.ToList()) Remove(go);
			destroyQueue.Clear();
			if (pendingLevel >= 0) Load(pendingLevel);
			Input.EndFrame();
			(printedLastFrame, printed) = (printed, printedLastFrame);
			printed.Clear();
		}

		/// <summary>Prints a log line; one printed in the frame before too is shown only once.</summary>
		internal static void Print(string line)
		{
			if (printed.Add(line) && !printedLastFrame.Contains(line)) Output(line);
		}

		internal static bool Draw(string kind, string text, Rect rect)
		{
			Drawn.Add($"{kind} \"{text}\" {rect}");
			return Input.click is Vector2 click && rect.Contains(click);
		}

		// Awake for each behaviour under root that is active and not yet awake.
		internal static void Wake(GameObject root)
		{
			foreach (var b in Active().Where(o => o.transform.IsChildOf(root.transform)).SelectMany(o => o.GetComponents<MonoBehaviour>()).Where(b => !b.awoken))
			{
				b.awoken = true;
				Send(b, "Awake");
			}
		}

		// The enabled behaviours of active objects, started or not, checked again as each one's turn comes.
		static IEnumerable<MonoBehaviour> Behaviours(bool started) =>
			Active().SelectMany(o => o.GetComponents<MonoBehaviour>()).Where(b => b.started == started).ToList()
				.Where(b => b.enabled && !b.destroyed && b.gameObject.activeInHierarchy);

		static void Load(int level)
		{
			pendingLevel = -1;
			foreach (var o in objects.Where(o => !Root(o).kept).ToList()) Remove(o);
			Output($"scene {level} {sceneNames[level]}");
			build(level);
			foreach (var root in Roots.ToList()) Wake(root);
			Application.loadedLevel = level;
		}

		static GameObject Root(GameObject o) => o.transform.parent == null ? o : Root(o.transform.parent.gameObject);

		static void Remove(GameObject go)
		{
			foreach (var o in objects.Where(o => o.transform.IsChildOf(go.transform)).ToList())
			{
				o.destroyed = true;
				o.components.ForEach(c => c.destroyed = true);
				objects.Remove(o);
			}
			go.transform.parent = null;
		}

		// Enter on the first frame that two boxes overlap, one of them a trigger; Stay on each later one.
		static void Triggers()
		{
			var boxes = Active().SelectMany(o => o.GetComponents<BoxCollider>()).ToList();
			var now = new HashSet<(BoxCollider, BoxCollider)>();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
					if ((boxes[i].isTrigger || boxes[j].isTrigger) && boxes[i].gameObject != boxes[j].gameObject && boxes[i].Overlaps(boxes[j]))
						now.Add((boxes[i], boxes[j]));
			foreach (var (a, b) in now)
			{
				string message = touching.Contains((a, b)) ? "OnTriggerStay" : "OnTriggerEnter";
				foreach (var script in a.gameObject.GetComponents<MonoBehaviour>()) Send(script, message, b);
				foreach (var script in b.gameObject.GetComponents<MonoBehaviour>()) Send(script, message, a);
			}
			touching = now;
		}

		// Sends a message by name to the script's own method, as Unity does; an exception is printed as an error line.
		static void Send(MonoBehaviour behaviour, string message, params object[] args)
		{
			var key = (behaviour.GetType(), message);
			if (!messages.TryGetValue(key, out var method))
				messages[key] = method = key.Item1.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null || !behaviour.enabled) return;
			try
			{
				method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : args);
			}
			catch (TargetInvocationException e)
			{
				var error = e.InnerException;
				Print($"error: {error.GetType().Name} in {key.Item1.Name}.{message}: {error.Message}");
			}
		}
	}
}
