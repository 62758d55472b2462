/*
 * Fades a full-screen sprite between opaque white and transparent white over
 * blackoutScreen_Duration seconds. Start forces the sprite opaque and begins fading it out.
 */
using UnityEngine;
[System.Serializable]
public partial class FadeInSolidColor : MonoBehaviour {
	private bool blacoutScreen_bol;
	public GameObject blackoutScreenObj;
	public float blackoutScreen_Duration;
	private float blackoutScreen_StartTime;
	private float blackoutScreen_t;
	private Color blackoutScreen_startCol;
	private Color blackoutScreen_endCol;
	
	public virtual void Start () {
		((SpriteRenderer)blackoutScreenObj.GetComponent(typeof(SpriteRenderer))).color = new Color(1, 1, 1, 1); 
		BlackoutScreen();
	}
	
	// Update is called once per frame
	public virtual void Update() {
		if(blacoutScreen_bol) {
			// SmoothStep clamps the elapsed fraction to 0..1 and eases it. With a 2 s duration, t
			// is 0.5 after 1 s, and the color holds the end value once the time has passed.
			blackoutScreen_t = Mathf.SmoothStep(0f, 1f, ((Time.time - blackoutScreen_StartTime) / blackoutScreen_Duration));
			((SpriteRenderer)blackoutScreenObj.GetComponent(typeof(SpriteRenderer))).color = Color.Lerp(((Color)blackoutScreen_startCol), ((Color)blackoutScreen_endCol), blackoutScreen_t); 
			if(((SpriteRenderer)blackoutScreenObj.GetComponent(typeof(SpriteRenderer))).color == new Color(1, 1, 1, 0)) {
				blacoutScreen_bol = false;
			}
		}
	}
	/// <summary>
	/// Both fades start from the sprite's current color, so calling one in the middle of the other
	/// carries on from the color already reached.
	/// </summary>
	public virtual void BlackInScreen() {
		blackoutScreen_StartTime = Time.time;
		blackoutScreen_startCol = ((Color)((SpriteRenderer)blackoutScreenObj.GetComponent(typeof(SpriteRenderer))).color);
		blackoutScreen_endCol = new Color(1, 1, 1, 1);
		blacoutScreen_bol = true;
	}
	public virtual void BlackoutScreen() {
		blackoutScreen_StartTime = Time.time;
		blackoutScreen_startCol = ((Color)((SpriteRenderer)blackoutScreenObj.GetComponent(typeof(SpriteRenderer))).color);
		blackoutScreen_endCol = new Color(1, 1, 1, 0);
		blacoutScreen_bol = true;
	}
}
