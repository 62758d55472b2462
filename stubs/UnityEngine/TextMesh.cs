// Stands in for UnityEngine.TextMesh: holds its text, colour, font and sizes; draws nothing.
namespace UnityEngine
{
	public class TextMesh : Component
	{
		public string text { get; set; } = "";
		public Color color { get; set; } = new Color(1f, 1f, 1f, 1f);
		public Font font { get; set; }
		public FontStyle fontStyle { get; set; }
		public float characterSize { get; set; } = 1f;
		public int fontSize { get; set; }
	}
}
