// Stands in for UnityEngine.Rect: a 2D rectangle (GUI areas).
namespace UnityEngine
{
	public struct Rect
	{
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.width = width;
			this.height = height;
		}
	}
}
