// Stands in for UnityEngine.Ray: an origin.
namespace UnityEngine
{
	public struct Ray
	{
		public Vector3 origin;

		public Ray(Vector3 origin)
		{
			this.origin = origin;
		}
	}
}
