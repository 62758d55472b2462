// Stands in for UnityEngine.GUI, GUIContent, GUISkin, GUIStyle and TextAnchor: immediate-mode GUI that draws nothing and reports no clicks.
namespace UnityEngine
{
	public static class GUI
	{
		public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;
		public static Color color { get; set; } = new Color(1f, 1f, 1f, 1f);
		public static GUISkin skin { get; set; }

		public static void Box(Rect position, GUIContent content)
		{
		}

		public static void Box(Rect position, GUIContent content, GUIStyle style)
		{
		}

		/// <summary>
		/// Never reports a click in this stub; Unity's GUI.Button returns true in the frame the
		/// button is clicked.
		/// </summary>
		public static bool Button(Rect position, Texture image)
		{
			return false;
		}

		public static void DrawTexture(Rect position, Texture image)
		{
		}

		public static void DrawTextureWithTexCoords(Rect position, Texture image, Rect texCoords)
		{
		}

		public static void BeginGroup(Rect position)
		{
		}

		public static void EndGroup()
		{
		}
	}

	public class GUIContent
	{
		public GUIContent(string text)
		{
		}

		public GUIContent(string text, Texture image)
		{
		}
	}

	public class GUISkin : Object
	{
	}

	public enum TextAnchor
	{
		MiddleCenter = 4
	}

	public class GUIStyle
	{
		public int fontSize { get; set; }
		public TextAnchor alignment { get; set; }
	}
}
