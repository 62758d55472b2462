[System.Serializable]
public class SaveManager : UnityEngine.MonoBehaviour
{
	public virtual void  Start()
	{
	}

	public virtual void  Update()
	{
	}

	public virtual void  Awake()
	{
		// Keeps this object alive across scene loads; it must sit on a root object.
		UnityEngine.Object.DontDestroyOnLoad(((UnityEngine.Component) transform).gameObject);
	}

	public virtual void  Main()
	{
	}
}
