// Stands in for UnityEngine.Plane: a plane given by its normal and distance from the origin.
namespace UnityEngine
{
	public struct Plane
	{
		public Vector3 normal;
		public float distance;

		public Plane(Vector3 inNormal, Vector3 inPoint)
		{
			normal = inNormal;
			distance = -(inNormal.x * inPoint.x + inNormal.y * inPoint.y + inNormal.z * inPoint.z);
		}

		public float GetDistanceToPoint(Vector3 point)
		{
			return normal.x * point.x + normal.y * point.y + normal.z * point.z + distance;
		}
	}
}
