// Stand-in for the Unity engine: objects, game objects, transforms, components and behaviours.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// As in Unity, a destroyed object equals null.
		public static bool operator ==(Object a, Object b) => IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		static bool IsNull(Object o) => ReferenceEquals(o, null) || o.destroyed;
		public override bool Equals(object other) => ReferenceEquals(this, other);
		public override int GetHashCode() => base.GetHashCode();

		// The object goes at the end of the frame.
		public static void Destroy(Object obj)
		{
			// Components are ignored here; Unity's Destroy removes them too.
			if (obj is GameObject go && go != null) Engine.destroyQueue.Add(go);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			if (target is GameObject go) go.kept = true;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var clone = ((GameObject)original).Clone(null);
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			Engine.Wake(clone);
			return clone;
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		internal bool activeSelf = true, kept;
		internal readonly List<Component> components = new List<Component>();
		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = Attach(new Transform());
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public Renderer renderer => GetComponent<Renderer>();

		public void SetActive(bool value)
		{
			activeSelf = value;
			if (value) Engine.Wake(this);
		}

		/// <summary>
		/// Awake is not sent here; it waits until Engine.Wake reaches the object on a load,
		/// Instantiate or SetActive(true), whereas Unity calls Awake inside AddComponent on an
		/// active object.
		/// </summary>
		public T AddComponent<T>() where T : Component, new() => Attach(new T());
		public Component AddComponent(Type type) => Attach((Component)Activator.CreateInstance(type));
		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
		public T[] GetComponents<T>() where T : Component => components.OfType<T>().ToArray();

		T Attach<T>(T component) where T : Component
		{
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		internal GameObject Clone(Transform parent)
		{
			var copy = new GameObject(parent == null ? name + "(Clone)" : name) { tag = tag, layer = layer, activeSelf = activeSelf };
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localRotation = transform.localRotation;
			foreach (var component in components.Where(c => !(c is Transform))) copy.Attach(component.Copy());
			foreach (Transform child in transform) child.gameObject.Clone(copy.transform);
			return copy;
		}

		// Searches active objects, the oldest first.
		public static GameObject Find(string name) => Engine.Active().FirstOrDefault(o => o.name == name);
		public static GameObject FindGameObjectWithTag(string tag) => Engine.Active().FirstOrDefault(o => o.tag == tag);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public AudioSource audio => GetComponent<AudioSource>();
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		/// <summary>What the player's show prints of this component; null for nothing.</summary>
		public virtual string State => null;

		/// <summary>
		/// MemberwiseClone copies fields shallowly, so a field pointing into the prefab still
		/// points there in the copy; Unity's Instantiate repoints such references to the copies.
		/// </summary>
		internal virtual Component Copy()
		{
			var copy = (Component)MemberwiseClone();
			copy.gameObject = null;
			return copy;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
		protected string OnOff => enabled ? "on" : "off";
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public static void print(object message) => Debug.Log(message);

		public override string State
		{
			get
			{
				var fields = GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)
					.Where(f => f.FieldType.IsPrimitive && f.DeclaringType.Assembly != typeof(Object).Assembly)
					.Select(f => $" {f.Name}={(f.GetValue(this) is float v ? v.ToString("0.##") : f.GetValue(this))}");
				return GetType().Name + (enabled ? "" : " off") + (fields.Any() ? "(" + string.Concat(fields).Trim() + ")" : "");
			}
		}

		internal override Component Copy()
		{
			var copy = (MonoBehaviour)base.Copy();
			copy.awoken = copy.started = false;
			return copy;
		}
	}

	public sealed class Transform : Component, IEnumerable
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform>();

		/// <summary>
		/// Changing parent keeps localPosition, so the world position moves; Unity's parent setter
		/// keeps the world position instead.
		/// </summary>
		public Transform parent
		{
			get => parentTransform;
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public Vector3 position
		{
			get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
			set => localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
		}

		public Quaternion rotation
		{
			get => parent == null ? localRotation : parent.rotation * localRotation;
			set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
		}

		public Vector3 eulerAngles { set => rotation = Quaternion.Euler(value); }
		public Vector3 localEulerAngles { set => localRotation = Quaternion.Euler(value); }

		public void Translate(Vector3 translation) => position += rotation * translation;

		public bool IsChildOf(Transform other) => this == other || (parent != null && parent.IsChildOf(other));

		public override string State => localRotation.Equals(Quaternion.identity) ? null : "rotation " + rotation.eulerAngles;

		public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute { }

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}
}
