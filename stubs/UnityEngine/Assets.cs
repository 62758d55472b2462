// Stands in for UnityEngine.Sprite, Texture, Texture2D, TextureWrapMode, Font, FontStyle, Material and TextAsset: blank assets that hold values.
namespace UnityEngine
{
	public class Sprite : Object
	{
	}

	public enum TextureWrapMode
	{
		Repeat = 0
	}

	public class Texture : Object
	{
		public int width { get; set; }
		public int height { get; set; }
		public TextureWrapMode wrapMode { get; set; }
	}

	public class Texture2D : Texture
	{
	}

	public enum FontStyle
	{
		Normal = 0,
		Bold = 1
	}

	public class Font : Object
	{
		public Material material { get; set; }
	}

	public class Material : Object
	{
		public Color color { get; set; } = new Color(1f, 1f, 1f, 1f);
		public Vector2 mainTextureOffset { get; set; }
	}

	public class TextAsset : Object
	{
		public string text { get; set; } = "";
	}
}
