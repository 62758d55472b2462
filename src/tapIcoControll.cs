using UnityEngine;

[System.Serializable]
public class tapIcoControll : MonoBehaviour
{
	/// <summary>
	/// Seconds for the fade-in; the shake values after it are fixed here.
	/// </summary>
	public float opacityAnimTime;

	// Use this for initialization
	public virtual void Start()
	{
		((TransitionManager)gameObject.GetComponent(typeof(TransitionManager))).Opacity1Transition(opacityAnimTime, gameObject, 1);
		((TransitionManager)gameObject.GetComponent(typeof(TransitionManager))).ShakeObject(gameObject, 0.06f, 0.002f);
	}

	// Update is called once per frame
	public virtual void Update()
	{

	}
}
