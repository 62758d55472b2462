// Stands in for UnityEngine.Physics2D, Collider2D and BoxCollider2D: the point test that finds what a tap hits.
namespace UnityEngine
{
	public static class Physics2D
	{
		// An enabled collider on an active object whose box holds the point; if several do, the one created last.
		public static Collider2D OverlapPoint(Vector2 point)
		{
			var colliders = Engine.Colliders();
			for (int i = colliders.Count - 1; i >= 0; i--)
			{
				Collider2D c = colliders[i];
				if (!c.engineDestroyed && c.engineEnabled && c.engineGameObject.EngineActiveInHierarchy() && c.EngineContains(point)) return c;
			}
			return null;
		}
	}

	public class Collider2D : Behaviour
	{
		internal virtual bool EngineContains(Vector2 point)
		{
			return false;
		}
	}

	public class BoxCollider2D : Collider2D
	{
		Vector2 sizeValue = new Vector2(1f, 1f);

		public Vector2 size
		{
			get { return sizeValue; }
			set { sizeValue = value; }
		}

		// The box, scaled by the lossy scale, around the transform position; rotation is ignored.
		internal override bool EngineContains(Vector2 point)
		{
			Transform t = engineGameObject.engineTransform;
			Vector3 p = t.position;
			Vector3 s = t.LossyScale();
			float cx = p.x, cy = p.y;
			float hx = System.Math.Abs(sizeValue.x * s.x) * 0.5f, hy = System.Math.Abs(sizeValue.y * s.y) * 0.5f;
			return point.x >= cx - hx && point.x <= cx + hx && point.y >= cy - hy && point.y <= cy + hy;
		}
	}
}
