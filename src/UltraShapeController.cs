/*
 * Fades the attached sprite by lowering its alpha every frame, then destroys the object once it is
 * fully transparent.
 */
using UnityEngine;

[System.Serializable]
public class UltraShapeController : MonoBehaviour {

	public float dissaperTempo;
	
	// Use this for initialization
	public void Start () {
	}
	
	// Update is called once per frame
	public void Update () {
		GetComponent<SpriteRenderer>().color = new Color(GetComponent<SpriteRenderer>().color.r, GetComponent<SpriteRenderer>().color.g, GetComponent<SpriteRenderer>().color.b, GetComponent<SpriteRenderer>().color.a - dissaperTempo);
		// The fade is per frame, not per second: a tempo of 0.02 takes about 50 frames from alpha
		// 1.
		if (!(GetComponent<SpriteRenderer>().color.a > 0)) {
			Destroy(gameObject);
		}
	}
}
