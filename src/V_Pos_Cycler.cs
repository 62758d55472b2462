/*
 * Bobs the object up and down along a cosine wave between offsets above and below its starting
 * height, leaving x and z untouched.
 */
using UnityEngine;

[System.Serializable]
public class V_Pos_Cycler : MonoBehaviour {
	internal float yStartPos;
	internal float upPos;
	internal float downPos;
	public float upRange = 1f;
	public float downRange = 1f;
	public float waveOffset;
	public float speed = 0.2f;
	// Use this for initialization
	public void Start () {
		yStartPos = transform.position.y;
	}
	
	public void Awake() {
	}
	
	public void FixedUpdate () {
		upPos = yStartPos+upRange;
		downPos = yStartPos-downRange;
		// t runs from 1 to 0 and back every 1/speed seconds (5 s at 0.2); waveOffset shifts the
		// phase, and t = 1 puts the object at upPos.
		float t = (Mathf.Cos((Time.time+waveOffset)*speed*2*Mathf.PI)*0.5f)+0.5f;
		float f = upPos * t + downPos * (1 - t);
		transform.position = new Vector3(transform.position.x,f,transform.position.z);
	}
}
