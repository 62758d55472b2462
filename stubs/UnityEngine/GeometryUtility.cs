// Stands in for UnityEngine.GeometryUtility: frustum planes of an orthographic camera and the box test.
namespace UnityEngine
{
	public static class GeometryUtility
	{
		// Left, right, down, up, near, far; normals point inwards. The camera looks along +z,
		// unrotated, with Unity's default clip planes (0.3 and 1000).
		public static Plane[] CalculateFrustumPlanes(Camera camera)
		{
			Vector3 p = camera.transform.position;
			float h = camera.orthographicSize;
			float w = h * camera.aspect;
			return new Plane[] {
				new Plane(new Vector3(1f, 0f, 0f), new Vector3(p.x - w, p.y, p.z)),
				new Plane(new Vector3(-1f, 0f, 0f), new Vector3(p.x + w, p.y, p.z)),
				new Plane(new Vector3(0f, 1f, 0f), new Vector3(p.x, p.y - h, p.z)),
				new Plane(new Vector3(0f, -1f, 0f), new Vector3(p.x, p.y + h, p.z)),
				new Plane(new Vector3(0f, 0f, 1f), new Vector3(p.x, p.y, p.z + 0.3f)),
				new Plane(new Vector3(0f, 0f, -1f), new Vector3(p.x, p.y, p.z + 1000f))
			};
		}

		// False as soon as the box lies wholly behind one plane.
		public static bool TestPlanesAABB(Plane[] planes, Bounds bounds)
		{
			Vector3 c = bounds.center;
			Vector3 e = bounds.extents;
			foreach (Plane plane in planes)
			{
				Vector3 n = plane.normal;
				Vector3 far = new Vector3(c.x + (n.x >= 0f ? e.x : -e.x), c.y + (n.y >= 0f ? e.y : -e.y), c.z + (n.z >= 0f ? e.z : -e.z));
				if (plane.GetDistanceToPoint(far) < 0f) return false;
			}
			return true;
		}
	}
}
