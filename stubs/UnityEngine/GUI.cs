// Stand-in for the Unity engine's immediate-mode GUI: each call is kept with its rect for the
// host to read, and a click goes to the first button drawn under it.

namespace UnityEngine
{
	/// <summary>
	/// Styles carry only a name, font size and text color; skins look styles up by name.
	/// </summary>
	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public string name = string.Empty;
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState ();
		static GUIStyle noStyle = new GUIStyle ();

		public static GUIStyle none
		{
			get { return noStyle; }
		}
	}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles = new GUIStyle[0];

		public GUIStyle GetStyle (string styleName)
		{
			foreach (GUIStyle style in customStyles)
			{
				if (style.name == styleName)
				{
					return style;
				}
			}
			Debug.Log ("Unable to find style '" + styleName + "' in skin '" + name + "'");
			return GUIStyle.none;
		}
	}

	public static class GUI
	{
		public static void DrawTexture (Rect position, Texture image)
		{
			Keep ("texture", position, image != null ? image.name : null);
		}

		/// <summary>
		/// Unity fits the image to the rect by scaleMode; this stub and the next overload ignore
		/// it.
		/// </summary>
		public static void DrawTexture (Rect position, Texture image, ScaleMode scaleMode)
		{
			DrawTexture (position, image);
		}

		public static void DrawTexture (Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect)
		{
			DrawTexture (position, image);
		}

		public static void Label (Rect position, string text, GUIStyle style)
		{
			Keep ("label", position, text);
		}

		public static bool Button (Rect position, string text, GUIStyle style)
		{
			Keep ("button", position, text != string.Empty ? text : style.name);
			return Clicked (position);
		}

		public static bool Button (Rect position, Texture image, GUIStyle style)
		{
			Keep ("button", position, image != null ? image.name : style.name);
			return Clicked (position);
		}

		static void Keep (string kind, Rect position, string name)
		{
			Engine.draws.Add (new Engine.Draw { kind = kind, rect = position, name = name });
		}

		static bool Clicked (Rect position)
		{
			if (Engine.click && position.Contains (Engine.mouse))
			{
				Engine.click = false;
				return true;
			}
			return false;
		}
	}
}
