// Stands in for UnityEngine.ParticleSystem: holds its settings, emits nothing.
namespace UnityEngine
{
	public class ParticleSystem : Component
	{
		public Color startColor { get; set; } = new Color(1f, 1f, 1f, 1f);
		public float startLifetime { get; set; } = 5f;
		public float gravityModifier { get; set; }

		public void Stop()
		{
		}
	}
}
