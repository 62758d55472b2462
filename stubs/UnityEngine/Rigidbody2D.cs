// Stands in for UnityEngine.Rigidbody2D and RigidbodyConstraints2D: velocity, gravity and drag, moved by Engine each fixed step.
namespace UnityEngine
{
	public class Rigidbody2D : Component
	{
		Vector2 velocityValue;
		float gravity = 1f;
		float dragValue;
		bool kinematic;
		bool fixedRotation;
		RigidbodyConstraints2D constraintsValue;
		float angularVelocity;

		public Vector2 velocity
		{
			get { return velocityValue; }
			set { velocityValue = value; }
		}

		public float gravityScale
		{
			get { return gravity; }
			set { gravity = value; }
		}

		public float drag
		{
			get { return dragValue; }
			set { dragValue = value; }
		}

		public bool isKinematic
		{
			get { return kinematic; }
			set { kinematic = value; }
		}

		public bool fixedAngle
		{
			get { return fixedRotation; }
			set { fixedRotation = value; }
		}

		public RigidbodyConstraints2D constraints
		{
			get { return constraintsValue; }
			set { constraintsValue = value; }
		}

		// Mass 1: the force acts for one fixed step.
		public void AddForce(Vector2 force)
		{
			if (kinematic) return;
			velocityValue = new Vector2(velocityValue.x + force.x * Engine.FixedStep, velocityValue.y + force.y * Engine.FixedStep);
		}

		// In degrees per second, inertia 1.
		public void AddTorque(float torque)
		{
			if (kinematic) return;
			angularVelocity += torque * Engine.FixedStep * Mathf.Rad2Deg;
		}

		internal void EngineStep(float dt)
		{
			Transform t = engineGameObject.engineTransform;
			if (!kinematic)
			{
				float vy = velocityValue.y - 9.81f * gravity * dt;
				float damp = 1f / (1f + dragValue * dt);
				velocityValue = new Vector2(velocityValue.x * damp, vy * damp);
			}
			if (velocityValue.x != 0f || velocityValue.y != 0f)
				t.position = t.position + new Vector3(velocityValue.x * dt, velocityValue.y * dt, 0f);
			// No angular drag is applied, so a spin keeps its speed; a Unity body slows it, with
			// an angular drag of 0.05 by default.
			if (!fixedRotation && angularVelocity != 0f)
				t.engineLocalRotation = t.engineLocalRotation * Quaternion.Euler(0f, 0f, angularVelocity * dt);
		}
	}

	public enum RigidbodyConstraints2D
	{
		None = 0
	}
}
