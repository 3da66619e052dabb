// Stand-in for the Unity engine: the immediate-mode GUI, which records what is drawn each frame.
namespace UnityEngine
{
	public sealed class GUIStyle
	{
		public string name = "";
	}

	public sealed class GUISkin
	{
		public GUIStyle button;
	}

	public static class GUI
	{
		public delegate void WindowFunction(int id);

		public static GUISkin skin = new GUISkin();

		public static bool Button(Rect position, string text) => Engine.Draw("Button", text, position);
		public static bool Button(Rect position, string text, GUIStyle style) => Engine.Draw("Button", text == "" ? style?.name : text, position);
		public static bool Button(Rect position, Texture image) => Engine.Draw("Button", image?.name, position);
		/// <summary>
		/// The style is ignored here, while Unity draws the box with it.
		/// </summary>
		public static void Box(Rect position, string text, GUIStyle style) => Engine.Draw("Box", text, position);
	}

	public static class GUILayout
	{
		static Rect area;
		static int row;

		public static Rect Window(int id, Rect screenRect, GUI.WindowFunction func, string text)
		{
			Engine.Draw("Window", text, screenRect);
			area = screenRect;
			row = 0;
			func(id);
			return screenRect;
		}

		// Lays buttons top to bottom inside the window.
		public static bool Button(string text, GUIStyle style) =>
			Engine.Draw("Button", text == "" ? style?.name : text, new Rect(area.x + 5, area.y + 20 + 35 * row++, area.width - 10, 30));
	}
}
