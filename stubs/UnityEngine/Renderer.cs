// Stands in for UnityEngine.Renderer, SpriteRenderer, MeshRenderer and LineRenderer: they hold what is set on them and draw nothing.
namespace UnityEngine
{
	public class Renderer : Component
	{
		bool isEnabled = true;
		Vector3 boundsSize;
		Material currentMaterial;

		public bool enabled
		{
			get { return isEnabled; }
			set { isEnabled = value; }
		}

		public string sortingLayerName { get; set; } = "Default";
		public int sortingOrder { get; set; }

		// Centred on the object; the size is whatever was set (zero for blank art).
		public Bounds bounds
		{
			get { return new Bounds(transform.position, boundsSize); }
			set { boundsSize = value.size; }
		}

		public Material sharedMaterial
		{
			get { return currentMaterial; }
			set { currentMaterial = value; }
		}

		public Material material
		{
			get { return currentMaterial; }
			set { currentMaterial = value; }
		}
	}

	public class SpriteRenderer : Renderer
	{
		public Color color { get; set; } = new Color(1f, 1f, 1f, 1f);
		public Sprite sprite { get; set; }
	}

	public class MeshRenderer : Renderer
	{
	}

	public class LineRenderer : Renderer
	{
		Vector3[] positions = new Vector3[0];

		public void SetVertexCount(int count)
		{
			Vector3[] resized = new Vector3[count];
			System.Array.Copy(positions, resized, System.Math.Min(count, positions.Length));
			positions = resized;
		}

		// Writes into a fresh copy, so a clone never shares the array with its original.
		public void SetPosition(int index, Vector3 position)
		{
			Vector3[] copy = (Vector3[])positions.Clone();
			copy[index] = position;
			positions = copy;
		}

		public void SetColors(Color start, Color end)
		{
		}
	}
}
