// Stands in for UnityEngine.Transform: the parent/child tree with local and world position, rotation and scale.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		internal Vector3 engineLocalPosition;
		internal Quaternion engineLocalRotation = Quaternion.identity;
		internal Vector3 engineLocalScale = Vector3.one;
		internal Transform engineParent;
		internal readonly List<Transform> engineChildren = new List<Transform>();

		public Vector3 position
		{
			get { EngineCheckAlive(); return engineParent == null ? engineLocalPosition : engineParent.LocalToWorld(engineLocalPosition); }
			set { EngineCheckAlive(); engineLocalPosition = engineParent == null ? value : engineParent.WorldToLocal(value); }
		}

		public Vector3 localPosition
		{
			get { EngineCheckAlive(); return engineLocalPosition; }
			set { EngineCheckAlive(); engineLocalPosition = value; }
		}

		public Vector3 localScale
		{
			get { EngineCheckAlive(); return engineLocalScale; }
			set { EngineCheckAlive(); engineLocalScale = value; }
		}

		public Quaternion rotation
		{
			get { EngineCheckAlive(); return WorldRotation(); }
			set
			{
				EngineCheckAlive();
				engineLocalRotation = engineParent == null ? Quaternion.Normalize(value) : Quaternion.Inverse(engineParent.WorldRotation()) * value;
			}
		}

		public Vector3 right
		{
			get { EngineCheckAlive(); return WorldRotation() * new Vector3(1f, 0f, 0f); }
		}

		public Vector3 up
		{
			get { EngineCheckAlive(); return WorldRotation() * new Vector3(0f, 1f, 0f); }
		}

		// Setting the parent keeps the world position, rotation and scale, as Unity does.
		public Transform parent
		{
			get { EngineCheckAlive(); return engineParent; }
			set
			{
				EngineCheckAlive();
				if (ReferenceEquals(value, engineParent)) return;
				Vector3 worldPosition = position;
				Quaternion worldRotation = WorldRotation();
				Vector3 worldScale = LossyScale();
				Transform newParent = value;
				Engine.ChangeActive(engineGameObject, delegate
				{
					if (engineParent != null) engineParent.engineChildren.Remove(this);
					engineParent = newParent;
					if (newParent != null) newParent.engineChildren.Add(this);
				});
				if (newParent == null)
				{
					engineLocalPosition = worldPosition;
					engineLocalRotation = worldRotation;
					engineLocalScale = worldScale;
				}
				else
				{
					engineLocalPosition = newParent.WorldToLocal(worldPosition);
					engineLocalRotation = Quaternion.Inverse(newParent.WorldRotation()) * worldRotation;
					engineLocalScale = Divide(worldScale, newParent.LossyScale());
				}
			}
		}

		// Local rotation order is Unity's (z, then x, then y), applied in local space.
		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			EngineCheckAlive();
			engineLocalRotation = engineLocalRotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}

		internal Quaternion WorldRotation()
		{
			Quaternion r = Quaternion.Normalize(engineLocalRotation);
			return engineParent == null ? r : engineParent.WorldRotation() * r;
		}

		internal Vector3 LossyScale()
		{
			// Multiplies the local scales axis by axis and ignores any rotation in between, while
			// Unity derives lossyScale from the world matrix. Example: a parent scaled (2, 1, 1)
			// with a child turned 90 degrees about z gives (2, 1, 1) here and about (1, 2, 1) in
			// Unity.
			return engineParent == null ? engineLocalScale : Multiply(engineParent.LossyScale(), engineLocalScale);
		}

		// A point in this transform's local space to world space.
		internal Vector3 LocalToWorld(Vector3 point)
		{
			Vector3 p = engineLocalRotation * Multiply(engineLocalScale, point) + engineLocalPosition;
			return engineParent == null ? p : engineParent.LocalToWorld(p);
		}

		internal Vector3 WorldToLocal(Vector3 point)
		{
			Vector3 p = engineParent == null ? point : engineParent.WorldToLocal(point);
			return Divide(Quaternion.Inverse(engineLocalRotation) * (p - engineLocalPosition), engineLocalScale);
		}

		static Vector3 Multiply(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
		}

		static Vector3 Divide(Vector3 a, Vector3 b)
		{
			return new Vector3(b.x == 0f ? 0f : a.x / b.x, b.y == 0f ? 0f : a.y / b.y, b.z == 0f ? 0f : a.z / b.z);
		}
	}
}
