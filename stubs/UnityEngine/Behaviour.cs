// Stands in for UnityEngine.Behaviour: a component that can be switched off (no Update, no OnGUI, no hits).
namespace UnityEngine
{
	public class Behaviour : Component
	{
		internal bool engineEnabled = true;

		public bool enabled
		{
			get { return engineEnabled; }
			set
			{
				if (engineEnabled == value) return;
				engineEnabled = value;
				if (engineGameObject != null) Engine.Refresh(this);
			}
		}
	}
}
