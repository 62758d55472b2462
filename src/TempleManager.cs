/*
 * Runs a scripted temple-opening cutscene in Unity. Start prepares the butterflies, music and
 * camera, then after one second starts Sequence1 and its audio. Sequence1 chains into Sequence2,
 * and later taps on btnTemple step through Sequence3 and Sequence4 via SequenceProgress. Each
 * timed effect is armed by a small method that records a start time, start and end values and an
 * "on" flag. Update then advances every armed effect each frame: camera move, zoom, temple object
 * flight, colour fades, pow spawning, sprite and colour cycling, and shake. Update also polls
 * touch or mouse input.
 */
using UnityEngine;
using System.Collections;
using Boo.Lang.Runtime; // RuntimeServices

[System.Serializable]
public class TempleManager : MonoBehaviour {

	public AnimationClip templeOpen_animC;
	public AnimationClip templeObjFlight_animC;
	public AnimationClip templeObjExplosion_animC;
	public GameObject templeTop_obj;
	public GameObject templeObj_obj;
	public Camera cameraGui;
	public GameObject particleSystemSmall_obj;
	public GameObject particleSystemBig_obj;
	/// <summary>
	/// Read once when the component is created and used to choose between touch input and mouse
	/// input.
	/// </summary>
	private RuntimePlatform platform = Application.platform;
	public Sprite[] spritesArray;
	public Color[] spritesColorsArray;
	public float spriteChangeTimer;
	public float colorChangeTimer;
	private float spriteChangeTimerCurr;
	private float colorChangeTimerCurr;
	/// <summary>
	/// True from the start, so the sprite and colour cycling in Update runs for the whole scene.
	/// </summary>
	private bool spriteChange_bol = true;
	private int iteratorSprite;
	private int iteratorColor;
	public GameObject audioSourceObj;
	public GameObject audioSourceObj2;
	public GameObject musicSourceObj;
	public GameObject musicSourceObj2;
	private bool playTempleObjectPling_bol;
	public GameObject spriteRendererObj;
	/// <summary>
	/// Gate for btnTemple taps. checkTouch clears it before advancing, and each sequence sets it
	/// again when its timed steps finish, so taps during a sequence are ignored.
	/// </summary>
	private bool sequenceBtnEnabled_bol;
	/// <summary>
	/// Selects which sequence the next btnTemple tap starts. SequenceProgress reads it and then
	/// increments it, and Sequence2 sets it to 2 directly.
	/// </summary>
	private int sequenceProgressInt;
	public float opacityCycleDuration;
	public Color tintCycle1;
	public Color tintCycle2;
	public float opacityStep2Duration;
	public Color opacityStep2;
	public GameObject[] opacityCycleObj_arr;
	private float opacityCycleStartTime;
	private bool opacityCycle_bol;
	private float opacityCycle_t;
	private Color opacityCycleEndPos;
	private Color opacityCycleStartPos;
	private float opacityStep2StartTime;
	private bool opacityStep2_bol;
	private float opacityStep2_t;
	private Color opacityStep2EndPos;
	private Color opacityStep2StartPos;
	private float bgColorStartTime;
	private bool bgColor_bol;
	public float bgColor_duration;
	private float bgColor_t;
	private Color bgColorEndPos;
	private Color bgColorStartPos;
	private Color bgColorStartPos2;
	private Color bgColorStartPos3;
	private Color bgColorStartPos4;
	private Color bgColorEndPosUp;
	private Color bgColorEndPosUp2;
	private Color bgColorEndPosClouds;
	public GameObject bgObj;
	public GameObject darkObj;
	public GameObject cloudsObj;
	public GameObject powObj;
	public float powSpawnDuration;
	public float powSpawnFrequency;
	private float powSpawnCount;
	private float powSpawnNextSpawn;
	private bool powSpawnOn;
	public Vector3 powSpawnOffset;
	public Vector2 powSpawnScaleRange;
	public float powPositionRangeXMin;
	public float powPositionRangeXMax;
	public float powPositionRangeYMin;
	public float powPositionRangeYMax;
	private GameObject powSpawnObj;
	public Color cloudsChangeEndColor;
	public GameObject fxShieldStar_prefab;
	public GameObject fxRedStar_prefab;
	public GameObject fxBlueStar_prefab;
	public GameObject fxYellowStar_prefab;
	public GameObject CatHeadRendererObj;
	private float objFlyStartTime;
	private bool objFly_bol;
	private float objFly_t;
	public float objFlyDuration;
	private Vector3 objFlyEndPos;
	private Vector3 objFlyStartPos;
	private Vector3 originPosition;
	private Quaternion originRotation;
	public float shake_decay;
	public float shake_intensity;
	public float shake_intensity_stable;
	public float shake_decay_stable;
	private float shake_decay_curr;
	private float shake_intensity_curr;
	private bool camera_shake_bool;
	private float outroCameraZoomStartTime;
	private bool outroCameraZoom_bol;
	private float outroCameraZoom_t;
	private float cameraZoomDuration;
	private float cameraZoomEndPos;
	private float cameraZoomStartPos;
	/// <summary>
	/// While true, Update swaps the sprite on each sprite tick. Sequence3 clears it, after which
	/// only the colour keeps cycling.
	/// </summary>
	private bool spriteChangeOnly_bol = true;
	private float animationCameraTransformStartTime;
	private bool animationCameraTransform_bol;
	private float animationCameraTransform_t;
	private float animationCameraTransformDuration;
	private Vector3 animationCameraTransformEndPos;
	private Vector3 animationCameraTransformStartPos;

	public virtual IEnumerator Start() {
		// innit particle
		particleSystemBig_obj.GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingLayerName = "game";
		
		// Broadcasts the wing-movement init before the butterflies' alpha is forced to 1 below.
		InitButter();
		
		//	startmusic
		musicSourceObj.GetComponent<AudioSourceController>().PlayStartMusic();
		
		// zoom in
		CameraZoomAnimation(1.6f, 1);
		
		// full alpha butterfly
		foreach (GameObject a in Object.FindObjectsOfType(typeof(GameObject))) {
			// The implicit bool test skips objects Unity has already destroyed. Only objects
			// tagged Butterfly are made fully opaque.
			if (a && a.tag == "Butterfly") {
				int  a_int = 1;
				Color  a_color = a.GetComponent<SpriteRenderer>().color;
				a_color.a = a_int;
				a.GetComponent<SpriteRenderer>().color = a_color;
			}
		}
		
		// Anchor for the pow text spawns in Update. It must be found before any DoPowSequence
		// runs.
		powSpawnObj = GameObject.FindGameObjectWithTag("catHeadPowSpawn");

		// delay for hud show
		yield return new WaitForSeconds(1f);
		
		// sequenceProgressInt is still 0 here, so this start is not counted. Sequence2 later sets
		// the counter to 2 itself.
		StartCoroutine(Sequence1());
		StartCoroutine(Sequence1Audio());
	}

	/// <summary>
	/// Arms the background fade in Update by capturing the current colours as start points. The
	/// background and dark layers fade towards transparent white, and the clouds fade towards
	/// cloudsChangeEndColor over bgColor_duration.
	/// </summary>
	public virtual void OpacityExplosionChange() {
		bgColorStartTime = Time.time;
		opacityCycleStartPos = tintCycle1;
		opacityCycleEndPos = tintCycle2;
		bgColorEndPos = new Color(1,1,1,0);
		bgColorEndPosUp2 = new Color(1,1,1,1);
		bgColorStartPos = bgObj.GetComponent<SpriteRenderer>().color;
		bgColorStartPos2 = darkObj.GetComponent<SpriteRenderer>().color;
		bgColorStartPos3 = opacityCycleObj_arr[0].GetComponent<SpriteRenderer>().color;
		bgColorStartPos4 = cloudsObj.GetComponent<MeshRenderer>().material.color;
		bgColorEndPosClouds = cloudsChangeEndColor;
		bgColor_bol = true;
	}

	/// <summary>
	/// Ping-pong step for the tint cycle. The direction is chosen by whether the first object
	/// currently shows tintCycle1. For example, if it shows tintCycle1 it fades to tintCycle2, and
	/// otherwise it fades back to tintCycle1. Update calls this again each time a leg ends.
	/// </summary>
	public virtual void OpacityCycleStep() {
		opacityCycleStartTime = Time.time;
		if (opacityCycleObj_arr[0].GetComponent<SpriteRenderer>().color == tintCycle1) {
			opacityCycleStartPos = tintCycle1;
			opacityCycleEndPos = tintCycle2;
		}
		else {
			opacityCycleStartPos = tintCycle2;
			opacityCycleEndPos = tintCycle1;
		}
		opacityCycle_bol = true;
	}

	/// <summary>
	/// Fades the cycled objects from their current colour to opacityStep2. While this fade is
	/// armed, Update does not restart the ping-pong cycle.
	/// </summary>
	public virtual void OpacityCycleStep2() {
		opacityStep2StartTime = Time.time;
		opacityStep2StartPos = opacityCycleObj_arr[0].GetComponent<SpriteRenderer>().color;
		opacityStep2EndPos = opacityStep2;
		opacityStep2_bol = true;
	}

	/// <summary>
	/// Counter trace: 2 starts Sequence3 and becomes 3, and the next tap starts Sequence4. Only one
	/// branch runs per call because the increment comes after all the checks.
	/// </summary>
	public virtual void SequenceProgress() {
		if (sequenceProgressInt == 0) {
			StartCoroutine(Sequence1());
			StartCoroutine(Sequence1Audio());
		}
		if (sequenceProgressInt == 1) {
			StartCoroutine(Sequence2());
		}
		if (sequenceProgressInt == 2) {
			StartCoroutine(Sequence3());
		}
		if (sequenceProgressInt == 3) {
			StartCoroutine(Sequence4());
		}
		sequenceProgressInt++;
	}

	/// <summary>
	/// The second grind sound starts 1.2 s after the first, alongside Sequence1's opening.
	/// </summary>
	public virtual IEnumerator Sequence1Audio() {
		audioSourceObj.GetComponent<AudioSourceController>().PlayTempleStart();
		audioSourceObj.GetComponent<AudioSourceController>().PlayGrind1();
		
		yield return new WaitForSeconds(1.2f);
		audioSourceObj.GetComponent<AudioSourceController>().PlayGrind2();
	}

	/// <summary>
	/// Timeline from the call: zoom and pan to the temple object over 3 s and start a steady shake,
	/// then open the top at 0.5 s. The shake begins decaying at 3 s, and Sequence2 starts at 3.8 s.
	/// </summary>
	public virtual IEnumerator Sequence1() {
		
		CameraZoomAnimation(1f, 3);
		CameraMoveToObject(templeObj_obj, new Vector3(0f, 0.5f, 0f), 3);
		FlyButterflyies();
		// Starts the decay-free shake that ShakeStableEnd later winds down.
		ShakeStable();
		
		yield return new WaitForSeconds(0.5f);
		
		templeTop_obj.GetComponent<Animator>().SetBool("open", true);
		yield return new WaitForSeconds(2.5f);
		ShakeStableEnd();
		yield return new WaitForSeconds(0.8f);
		
		StartCoroutine(Sequence2());
	}

	/// <summary>
	/// Pans up 0.7 units over 2 s, waits 2.5 s, then snaps the zoom and position to a fixed framing
	/// in 0.5 s. It re-enables the button at 3 s.
	/// </summary>
	public virtual IEnumerator CameraZoomSeq2() {
		CameraMoveToCoordinate(new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y+0.7f, Camera.main.transform.position.z), 2);
		yield return new WaitForSeconds(2.5f);
		CameraZoomAnimation(1.6f, 0.5f);
		// Fixed world position for the framing after the pan, keeping a z behind the scene.
		CameraMoveToCoordinate(new Vector3(0f,2.117617f,-6.923105f), 0.5f);
		yield return new WaitForSeconds(0.5f);
		
		sequenceBtnEnabled_bol = true;
	}

	/// <summary>
	/// Starts the object flight and camera pan, and stops the tint ping-pong. After 2 s it puts the
	/// cycled objects on the Default sorting layer at full white and arms the button for Sequence3.
	/// </summary>
	public virtual IEnumerator Sequence2() {
		StartCoroutine(CameraZoomSeq2());
		FlyObject();
		audioSourceObj.GetComponent<AudioSourceController>().PlayTempleStart();
		
		opacityCycle_bol = false;
		// Makes each sprite tick in Update play a pling until Sequence3 clears this flag.
		playTempleObjectPling_bol = true;
		yield return new WaitForSeconds(2);
		for (int  a_int2 = 0; a_int2 < opacityCycleObj_arr.Length; a_int2++) {
			opacityCycleObj_arr[a_int2].GetComponent<SpriteRenderer>().sortingLayerName = "Default";
			opacityCycleObj_arr[a_int2].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
		}
		sequenceProgressInt = 2;
		sequenceBtnEnabled_bol = true;
	}

	public virtual IEnumerator CameraZoomSeq3() {
		CameraZoomAnimation(1.4f, 0.3f);
		yield return new WaitForSeconds(0.3f);
		CameraZoomAnimation(2, 1.5f);
		yield return new WaitForSeconds(1.5f);
		CameraZoomAnimation(1.6f, 3);
	}

	public virtual IEnumerator Sequence3() {
		// Stops both particle systems so they do not overlap the explosion.
		particleSystemBig_obj.GetComponent<ParticleSystem>().Stop();
		particleSystemSmall_obj.GetComponent<ParticleSystem>().Stop();
		audioSourceObj.GetComponent<AudioSourceController>().PlayTempleExplode();
		
		spriteChangeOnly_bol = false;
		templeObj_obj.GetComponent<Animator>().SetBool("explode", true);
		playTempleObjectPling_bol = false;
		
		Shake();
		StartCoroutine(CameraZoomSeq3());
		
		yield return new WaitForSeconds(1.2f);
		OpacityExplosionChange();
		musicSourceObj.GetComponent<AudioSourceController>().FadeOutVolume(2.5f);
		musicSourceObj2.GetComponent<AudioSourceController>().PlayStartMusic();
		musicSourceObj2.GetComponent<AudioSourceController>().FadeUpVolume(3.5f, 0.5f);
		
		yield return new WaitForSeconds(1);
		yield return new WaitForSeconds(2);
		// The integer overload excludes the maximum, so the award value lies in 100..499.
		int  randomAwardValue = Random.Range(100, 500);
		gameObject.GetComponent<AwardManager>().SpawnSuperTempleCrystal(randomAwardValue);
		
		
		// Unity appends "(Clone)" to instantiated copies, and this name lookup finds the crystal
		// spawned on the previous line. FxBurst reads its position, so the object must exist here.
		GameObject awardObj = GameObject.Find("superCrystalAward(Clone)");
		// Four bursts of 40 stars each, 160 in total. Each star gets a force of 300 ± 100, that is
		// 200..400.
		FxBurst(fxYellowStar_prefab, 40, awardObj, 300, 100, false);
		FxBurst(fxRedStar_prefab, 40, awardObj, 300, 100, false);
		FxBurst(fxBlueStar_prefab, 40, awardObj, 300, 100, false);
		FxBurst(fxShieldStar_prefab, 40, awardObj, 300, 100, false);
		
		yield return new WaitForSeconds(0.5f);
		sequenceBtnEnabled_bol = true;
	}

	/// <summary>
	/// Spawns iterations copies of prefab 2 units in front of focusObj on z. Each copy gets a
	/// random rotation from a point in the unit circle and is pushed along its own right axis. When
	/// sameLayer is true, each copy takes focusObj's layer. The prefab needs a Rigidbody2D for the
	/// push.
	/// </summary>
	public virtual void FxBurst(GameObject prefab, int iterations, GameObject focusObj, float force, float forceRandomModifier, bool sameLayer) {
		int a = 0;
		while (a < iterations) {
			a++;
			Vector2 rCircle = Random.insideUnitCircle;
			GameObject g = Instantiate(prefab, new Vector3(focusObj.transform.position.x, focusObj.transform.position.y, focusObj.transform.position.z-2), new Quaternion(rCircle.x, rCircle.y, 0, 0));
			
			if (sameLayer) {
				g.layer = focusObj.layer;
			}
			g.GetComponent<Rigidbody2D>().AddForce(g.transform.right * (force+Random.Range(-forceRandomModifier, forceRandomModifier)));
		}
	}

	/// <summary>
	/// Sends DestroySuperCrystal to every object tagged Award, tolerating objects without a
	/// receiver. After 2.5 s it starts the pows and zooms onto the cat head. At 3.5 s it fades the
	/// screen to black and fades out the music, and at 4.5 s it loads the menu scene.
	/// </summary>
	public virtual IEnumerator Sequence4() {

		GameObject[] goArray = (GameObject[])Object.FindObjectsOfType(typeof(GameObject));
		for (int  a_int = 0, _a_b_int = goArray.Length; a_int < _a_b_int; a_int++) {
			if (goArray[a_int] && (goArray[a_int].tag == "Award")) {
				goArray[a_int].SendMessage("DestroySuperCrystal", null, SendMessageOptions.DontRequireReceiver);
			}
		}
		
		yield return new WaitForSeconds(2.5f);
		// Pows land 0.4, 0.8 and 1.2 s after this call, overlapping the zoom and the fade to
		// black.
		StartCoroutine(DoPowSequence3());
		
		CameraZoomAnimation(0.8f, 2);
		// Keeps the camera's own z, so only x and y move to the cat head plus the offset.
		CameraMoveToObject(CatHeadRendererObj, new Vector3(-0.1f, -0.2f, 0f), 2);
		yield return new WaitForSeconds(1);
		
		gameObject.GetComponent<FadeInSolidColor>().BlackInScreen();
		musicSourceObj2.GetComponent<AudioSourceController>().FadeOutVolume(1);
		yield return new WaitForSeconds(1);
		UnityEngine.SceneManagement.SceneManager.LoadScene("main-menu2");
	}

	public virtual IEnumerator DoPowSequence3() {
		yield return new WaitForSeconds(0.4f);
		DoPowSequence();
		yield return new WaitForSeconds(0.4f);
		DoPowSequence();
		yield return new WaitForSeconds(0.4f);
		DoPowSequence();
	}

	/// <summary>
	/// Arms the camera tween to an exact world position, including z. A later call replaces any
	/// tween still running, starting from wherever the camera is now.
	/// </summary>
	public virtual void CameraMoveToCoordinate(Vector3 vector3, float duration) {
		animationCameraTransformStartTime = Time.time;
		animationCameraTransformDuration = duration;
		animationCameraTransformStartPos = Camera.main.transform.position;
		animationCameraTransformEndPos = vector3;
		animationCameraTransform_bol = true;
	}

	/// <summary>
	/// Same tween as CameraMoveToCoordinate, but it targets the object's x and y plus the offset
	/// and keeps the camera's current z.
	/// </summary>
	public virtual void CameraMoveToObject(GameObject @object, Vector3 offsetVector, float duration) {
		animationCameraTransformStartTime = Time.time;
		animationCameraTransformDuration = duration;
		animationCameraTransformStartPos = Camera.main.transform.position;
		animationCameraTransformEndPos = new Vector3(@object.transform.position.x+offsetVector.x, @object.transform.position.y+offsetVector.y, Camera.main.transform.position.z);
		animationCameraTransform_bol = true;
	}

	/// <summary>
	/// One hit: the FMOD sound and text spawns from SpawnShotText, plus the cat head's oneshot
	/// animation trigger.
	/// </summary>
	public virtual void DoPowSequence() {
		SpawnShotText();
		CatHeadRendererObj.GetComponent<Animator>().SetTrigger("oneshot");
	}

	public virtual void Sequence5() {
		
	}

	/// <summary>
	/// Calling BroadcastMessage on each root object reaches its whole hierarchy, so every scene
	/// object found is offered InitWingMovement once. Objects without that method are skipped
	/// silently.
	/// </summary>
	public virtual void InitButter() {
		GameObject[] gos = (GameObject[])Object.FindObjectsOfType(typeof(GameObject));
		
		for (int  a_int = 0, _a_b_int = gos.Length; a_int < _a_b_int; a_int++) {
			if (gos[a_int] && (gos[a_int].transform.parent == null)) {
				gos[a_int].gameObject.BroadcastMessage("InitWingMovement", null, SendMessageOptions.DontRequireReceiver);
			}
		}
	}

	/// <summary>
	/// Uses the same root-broadcast pattern as InitButter, sending StartFlight.
	/// </summary>
	public virtual void FlyButterflyies() {
		GameObject[] gos = (GameObject[])Object.FindObjectsOfType(typeof(GameObject));
		
		for (int  a_int = 0, _a_b_int = gos.Length; a_int < _a_b_int; a_int++) {
			if (gos[a_int] && (gos[a_int].transform.parent == null)) {
				gos[a_int].gameObject.BroadcastMessage("StartFlight", null, SendMessageOptions.DontRequireReceiver);
			}
		}
	}

	/// <summary>
	/// Arms a flight that raises the temple object 1.3 units, because subtracting -1.3 adds 1.3,
	/// over objFlyDuration.
	/// </summary>
	public virtual void FlyObject() {
		objFlyStartTime = Time.time;
		objFlyStartPos = templeObj_obj.transform.position;
		objFlyEndPos = new Vector3(templeObj_obj.transform.position.x, (templeObj_obj.transform.position.y-(-1.3f)), templeObj_obj.transform.position.z);
		objFly_bol = true;
	}

	/// <summary>
	/// Decaying shake of this component's transform. The intensity drops by shake_decay every
	/// frame, not every second. For example, an intensity of 0.1 with a decay of 0.02 ends after 5
	/// frames.
	/// </summary>
	public virtual void Shake() {
		originPosition = gameObject.transform.position;
		shake_intensity_curr = shake_intensity;
		shake_decay_curr = shake_decay;
		camera_shake_bool = true;
	}

	/// <summary>
	/// With zero decay, the shake keeps its full intensity until ShakeStableEnd sets a decay.
	/// </summary>
	public virtual void ShakeStable() {
		originPosition = gameObject.transform.position;
		shake_intensity_curr = shake_intensity_stable;
		shake_decay_curr = 0;
		camera_shake_bool = true;
	}

	public virtual void ShakeStableEnd() {
		shake_decay_curr = shake_decay_stable;
	}

	/// <summary>
	/// pos arrives boxed, and the cast unboxes it. That cast needs a boxed Vector3, which is why
	/// Update converts the Vector2 touch position before calling. The screen point goes through the
	/// GUI camera, and the 2D collider under it is matched by name.
	/// </summary>
	public virtual void checkTouch(object pos) {
		Vector3 wp = new Vector3();
		Vector2 touchPos = new Vector2();
		Vector2 p = new Vector2();
		if (platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer) {
			wp = cameraGui.ScreenToWorldPoint((Vector3)pos);
			p = new Vector2(wp.x, wp.y);
		}
		else {
			wp = cameraGui.ScreenToWorldPoint((Vector3)pos);
			p = new Vector2(wp.x, wp.y);
		}
		Collider2D hit = Physics2D.OverlapPoint(p);
		if (hit) {
			if (hit.transform.gameObject.name == "btnTemple" && sequenceBtnEnabled_bol) {
				// fire coroutine step
				sequenceBtnEnabled_bol = false;
				SequenceProgress();
			}
			if (hit.transform.gameObject.name == "btnExit") {
				UnityEngine.SceneManagement.SceneManager.LoadScene("main-menu2");
			}
			if (hit.transform.gameObject.name == "btnReplay") {
				UnityEngine.SceneManagement.SceneManager.LoadScene("temple");
			}
		}
	}

	/// <summary>
	/// Arms a SmoothStep ease of the main camera's orthographic size from its current value to
	/// endpos. duration is a divisor in Update, so it must be positive.
	/// </summary>
	public virtual void CameraZoomAnimation(float endpos, float duration) {
		outroCameraZoomStartTime = Time.time;
		cameraZoomDuration = duration;
		cameraZoomStartPos = Camera.main.orthographicSize;
		cameraZoomEndPos = endpos;
		outroCameraZoom_bol = true;
	}

	public virtual void SpawnShotText() {
		FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/Pow", new Vector3(0, 0, 0));
		powSpawnCount = powSpawnDuration;
		// A next-spawn time of 0 makes Update spawn the first text on its next frame.
		powSpawnNextSpawn = 0;
		powSpawnOn = true;
	}

	public virtual void Update() {
		
		// cinematic camera movement animation
		if (animationCameraTransform_bol) {
			// Mathf.Lerp clamps its third argument to 0..1, so t holds at 1 once the duration has
			// passed. The move then lands on the end position, and Unity's approximate Vector3
			// equality ends the tween.
			animationCameraTransform_t = Mathf.Lerp(0, 1, (Time.time - animationCameraTransformStartTime) / animationCameraTransformDuration);
			// Keeps originPosition on the tween's current point, so a running shake is centred
			// there rather than at where the shake began.
			originPosition = Vector3.Lerp(animationCameraTransformStartPos, animationCameraTransformEndPos, animationCameraTransform_t);
			Camera.main.transform.position = Vector3.Lerp(animationCameraTransformStartPos, animationCameraTransformEndPos, animationCameraTransform_t);
			
			if (Camera.main.transform.position == animationCameraTransformEndPos) {
				animationCameraTransform_bol = false;
			}
		}

		// pow spawn
		if (powSpawnOn) {
			if (Time.time > powSpawnNextSpawn) {
				// One spawn per powSpawnFrequency seconds. For example, a 0.5 s duration with a
				// 0.1 s frequency gives about five or six texts.
				powSpawnNextSpawn = Time.time + powSpawnFrequency;
				float yPos = powSpawnObj.transform.position.y + powSpawnOffset.y;
				yPos += Random.Range(powPositionRangeYMin, powPositionRangeYMax);
				float xPos = 0;
				int  xPosNeg = Random.Range(0, 1);
				if (xPosNeg == 0) {
					xPos = powSpawnObj.transform.position.x + powSpawnOffset.x;
					xPos += Random.Range(powPositionRangeXMin, powPositionRangeXMax);
				}
				else {
					xPos = powSpawnObj.transform.position.x - powSpawnOffset.x;
					xPos -= Random.Range(powPositionRangeXMin, powPositionRangeXMax);
				}
				float zPos = powSpawnObj.transform.position.z + powSpawnOffset.z;
				GameObject go = Instantiate(powObj, new Vector3(xPos,yPos,zPos), new Quaternion(0, 0, 0, 0));
			}
			// Counts down in seconds. Spawning stops once the remaining time goes below zero.
			powSpawnCount -= 1 * Time.deltaTime;
			if (!(powSpawnCount >= 0)) {
				powSpawnOn = false;
			}
		}

		// Drives the fade armed by OpacityExplosionChange. All three renderers share one t, so
		// they finish together after bgColor_duration.
		if (bgColor_bol) {
			opacityStep2_t = Mathf.Lerp(0, 1, (Time.time - bgColorStartTime) / bgColor_duration);
			bgObj.GetComponent<SpriteRenderer>().color = Color.Lerp(bgColorStartPos, bgColorEndPos, opacityStep2_t);
			darkObj.GetComponent<SpriteRenderer>().color = Color.Lerp(bgColorStartPos2, bgColorEndPos, opacityStep2_t);
			cloudsObj.GetComponent<MeshRenderer>().material.color = Color.Lerp(bgColorStartPos4, bgColorEndPosClouds, opacityStep2_t);
			if (opacityCycleObj_arr[0].GetComponent<SpriteRenderer>().color == bgColorEndPosClouds) {
				bgColor_bol = false;
			}
		}
		int  a_int;
		if (opacityStep2_bol) {
			opacityStep2_t = Mathf.Lerp(0, 1, (Time.time - opacityStep2StartTime) / opacityStep2Duration);
			// The colours are interpolated between captured endpoints, not from last frame's
			// colour, so the fade is linear in time.
			for (a_int = 0; a_int < (opacityCycleObj_arr.Length-1); a_int++) {
				opacityCycleObj_arr[a_int].GetComponent<SpriteRenderer>().color = Color.Lerp(opacityStep2StartPos, opacityStep2EndPos, opacityStep2_t);
			}
			if (opacityCycleObj_arr[0].GetComponent<SpriteRenderer>().color == opacityStep2EndPos) {
				opacityStep2_bol = false;
			}
		}
		int  a_int2;
		if (opacityCycle_bol) {
			opacityCycle_t = Mathf.Lerp(0, 1, (Time.time - opacityCycleStartTime) / opacityCycleDuration);
			for (a_int2 = 0; a_int2 < (opacityCycleObj_arr.Length-1); a_int2++) {
				opacityCycleObj_arr[a_int2].GetComponent<SpriteRenderer>().color = Color.Lerp(opacityCycleStartPos, opacityCycleEndPos, opacityCycle_t);
			}
			// Each finished leg immediately arms the opposite leg, giving a continuous ping-pong.
			// The opacityStep2_bol check holds the cycle back while the step-2 fade is running.
			if (opacityCycleObj_arr[0].GetComponent<SpriteRenderer>().color == opacityCycleEndPos && opacityStep2_bol == false) {
				opacityCycle_bol = false;
				OpacityCycleStep();
			}
		}
		if (outroCameraZoom_bol) {
			outroCameraZoom_t = Mathf.Lerp(0, 1, (Time.time - outroCameraZoomStartTime) / cameraZoomDuration);
			// SmoothStep eases in and out between the captured start size and end size as t runs
			// from 0 to 1.
			Camera.main.orthographicSize = Mathf.SmoothStep(cameraZoomStartPos, cameraZoomEndPos, outroCameraZoom_t);
			if (Camera.main.orthographicSize == cameraZoomEndPos) {
				RuntimeServices.EqualityOperator(outroCameraZoom_t, false);
			}
		}
		if (spriteChange_bol) {
			// The timer starts at 0, so the first frame already advances the sprite index. Indices
			// wrap around, for example 0, 1, 2, 0 for three sprites.
			spriteChangeTimerCurr -= 1 * Time.deltaTime;
			if (!(spriteChangeTimerCurr >= 0)) {
				if (iteratorSprite+1 <= spritesArray.Length-1) {
					iteratorSprite++;
				}
				else {
					iteratorSprite = 0;
				}
				if (spriteChangeOnly_bol) {
					spriteRendererObj.GetComponent<SpriteRenderer>().sprite = spritesArray[iteratorSprite];
				}
				if (playTempleObjectPling_bol) {
					audioSourceObj2.GetComponent<AudioSourceController>().PlayTo1();
				}
				spriteChangeTimerCurr = spriteChangeTimer;
			}
			// Colour cycling uses its own timer and wraps through spritesColorsArray independently
			// of the sprite index.
			colorChangeTimerCurr -= 1 * Time.deltaTime;
			if (!(colorChangeTimerCurr >= 0)) {
				if (iteratorColor+1 <= spritesColorsArray.Length-1) {
					iteratorColor++;
				}
				else {
					iteratorColor = 0;
				}
				spriteRendererObj.GetComponent<SpriteRenderer>().color = spritesColorsArray[iteratorColor];
				colorChangeTimerCurr = colorChangeTimer;
			}
		}

		// camera shake
		if (camera_shake_bool) {
			if (!(shake_intensity_curr <= 0)) {
				// Each frame jitters around originPosition by a random offset within the current
				// intensity. The shake stops once the intensity reaches zero or below.
				transform.position = originPosition + Random.insideUnitSphere * shake_intensity_curr;
				shake_intensity_curr -= shake_decay_curr;
			}
			if (!(shake_intensity_curr > 0)) {
				camera_shake_bool = false;
			}
		}
		Vector3 a;
		if (platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer) {
			if (Input.touchCount > 0) {
				if (Input.GetTouch(0).phase == TouchPhase.Began) {
					// Only the first touch, and only on the frame it begins, counts as a tap.
					a = (Vector3)Input.GetTouch(0).position;
					checkTouch(a);
				}
			}
		}
		else {
			if (Input.GetMouseButtonDown(0)) {
				checkTouch(Input.mousePosition);
			}
		}

		// fly temple object
		if (objFly_bol) {
			objFly_t = Mathf.Lerp(0, 1, (Time.time - objFlyStartTime) / objFlyDuration);
			// Linear flight between the captured start and end positions, with t clamped to 0..1
			// so it stops at the end point.
			templeObj_obj.transform.position = Vector3.Lerp(objFlyStartPos, objFlyEndPos, objFly_t);
			if (templeTop_obj.transform.position == objFlyEndPos) {
				objFly_bol = false;
			}
		}
	}

	public virtual void Main() {
	}
}
