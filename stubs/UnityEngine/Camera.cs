// Stands in for UnityEngine.Camera: an unrotated orthographic camera looking along +z over Screen.width x Screen.height.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		float size = 5f;

		// The first enabled camera on an active object tagged "MainCamera".
		public static Camera main
		{
			get
			{
				foreach (Camera c in Engine.Cameras())
					if (c.engineEnabled && c.engineGameObject.EngineActiveInHierarchy() && c.engineGameObject.tag == "MainCamera") return c;
				return null;
			}
		}

		public float orthographicSize
		{
			get { return size; }
			set { size = value; }
		}

		public float aspect
		{
			get { return (float)Screen.width / Screen.height; }
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return ViewportToWorldPoint(new Vector3(position.x / Screen.width, position.y / Screen.height, position.z));
		}

		public Vector3 ViewportToWorldPoint(Vector3 position)
		{
			Vector3 p = transform.position;
			return new Vector3(p.x + (position.x * 2f - 1f) * size * aspect, p.y + (position.y * 2f - 1f) * size, p.z + position.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 p = transform.position;
			return new Vector3(((position.x - p.x) / (size * aspect) + 1f) * 0.5f * Screen.width, ((position.y - p.y) / size + 1f) * 0.5f * Screen.height, position.z - p.z);
		}

		// Starts on the near plane (0.3) and points along +z.
		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(ScreenToWorldPoint(new Vector3(position.x, position.y, 0.3f)));
		}
	}
}
