// Stand-in for the Unity engine's UI module.
namespace UnityEngine.UI
{
	/// <summary>
	/// Value is a plain field here, unlike Unity's Slider, whose value property is clamped between
	/// minValue and maxValue.
	/// </summary>
	public sealed class Slider : Behaviour
	{
		public float value;
		public override string State => "slider " + value;
	}

	public sealed class Image : Behaviour
	{
		public Color color;
		public override string State => "image " + color;
	}

	public sealed class Text : Behaviour
	{
		public string text = "";
		public override string State => $"text \"{text}\"" + (enabled ? "" : " off");
	}
}
