using UnityEngine;
[System.Serializable]
public partial class ButterflyController : MonoBehaviour {
	// Speed of the wing beat (the sprite is squeezed sideways and back).
	public float flapSpeed = 10;
	// Units per second once it flies off.
	public float flightSpeed = 1.5f;
	private Vector3 homePos;
	private Vector3 orgScale;
	private bool wingsMoving_bol;
	private bool flying_bol;
	private Vector3 flightDirection;

	public virtual void Awake () {
		homePos = transform.position;
		orgScale = transform.localScale;
	}

	/// <summary>
	/// Broadcast by TempleManager.InitButter and ButterflyManager.PlaceButterflyies3: back on the
	/// place it had in the scene, wings moving, not flying.
	/// </summary>
	public virtual void InitWingMovement () {
		transform.position = homePos;
		flying_bol = false;
		wingsMoving_bol = true;
	}

	/// <summary>
	/// Broadcast by FlyButterflyies: flies up and off screen, drifting left or right at random,
	/// until it is placed again.
	/// </summary>
	public virtual void StartFlight () {
		flightDirection = new Vector3(Random.Range(-1f, 1f), 1, 0);
		flying_bol = true;
		wingsMoving_bol = true;
	}

	public virtual void Update () {
		if (wingsMoving_bol) {
			Vector3 scale = orgScale;
			scale.x = orgScale.x * (0.3f + 0.7f * Mathf.Abs(Mathf.Cos(Time.time * flapSpeed)));
			transform.localScale = scale;
		}
		if (flying_bol) transform.position += flightDirection * flightSpeed * Time.deltaTime;
	}
}
