/*
 * Drives a scripted temple-opening scene in four button-driven stages, plus the per-frame
 * animation those stages request. Tapping or clicking the object named btnTemple calls
 * SequenceProgress, which starts the coroutine for the current stage and advances a counter;
 * stages one to three reopen the button when they finish. Most effect methods only record a start
 * value, a target, a start time and an on flag, and Update reads those fields every frame to move
 * and zoom the camera, tint sprites, fly the temple object, shake and spawn pows. Starting an
 * effect again overwrites its fields, so the newest request replaces any running one.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityScript.Lang;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using System.Collections.Generic;

[Serializable]
public class TempleManager_old : MonoBehaviour
{
	public AnimationClip templeOpen_animC;
	public AnimationClip templeObjFlight_animC;
	public AnimationClip templeObjExplosion_animC;
	public GameObject templeTop_obj;
	public GameObject templeObj_obj;
	public Camera cameraGui;
	public GameObject particleSystemSmall_obj;
	public GameObject particleSystemBig_obj;
	/// <summary>
	/// Read once when the component is created; Update and checkTouch use it to choose between
	/// touch and mouse input.
	/// </summary>
	private RuntimePlatform platform = Application.platform;
	public Sprite[] spritesArray;
	public Color[] spritesColorsArray;
	public float spriteChangeTimer;
	public float colorChangeTimer;
	private float spriteChangeTimerCurr;
	private float colorChangeTimerCurr;
	private bool spriteChange_bol;
	private int iteratorSprite;
	private int iteratorColor;
	public GameObject audioSourceObj;
	public GameObject audioSourceObj2;
	public GameObject musicSourceObj;
	public GameObject musicSourceObj2;
	private bool playTempleObjectPling_bol;
	public GameObject spriteRendererObj;
	/// <summary>
	/// Gate for btnTemple: checkTouch clears it before starting a stage, and the stage coroutine
	/// sets it again, so taps during a running stage are ignored.
	/// </summary>
	private bool sequenceBtnEnabled_bol = true;
	/// <summary>
	/// Index of the next stage; SequenceProgress runs stage 0 to 3 and increments it on every call.
	/// </summary>
	private int sequenceProgressInt;
	public float opacityCycleDuration;
	public Color tintCycle1;
	public Color tintCycle2;
	public float opacityStep2Duration;
	public Color opacityStep2;
	public GameObject[] opacityCycleObj_arr;
	/// <summary>
	/// Each animated effect below keeps a start time, a clamped progress value, start and end
	/// values and an on flag, which Update consumes.
	/// </summary>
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
	/// <summary>
	/// Working copies of the shake settings, loaded by Shake or ShakeStable and decreased in
	/// Update.
	/// </summary>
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
	/// While true, Update swaps the sprite on spriteRendererObj; Sequence3 clears it so only the
	/// color keeps cycling.
	/// </summary>
	private bool spriteChangeOnly_bol = true;
	private float animationCameraTransformStartTime;
	private bool animationCameraTransform_bol;
	private float animationCameraTransform_t;
	private float animationCameraTransformDuration;
	private Vector3 animationCameraTransformEndPos;
	private Vector3 animationCameraTransformStartPos;

	public TempleManager_old()
	{
		// Copies the timer settings into their countdowns at construction time.
		spriteChangeTimerCurr = spriteChangeTimer;
		colorChangeTimerCurr = colorChangeTimer;
		spriteChange_bol = true;
		powSpawnCount = powSpawnDuration;
	}

	/// <summary>
	/// Prepares the opening view: starts wing movement and music, zooms to size 1.6 over 1 second,
	/// makes every Butterfly-tagged sprite fully opaque and starts the tint ping-pong.
	/// </summary>
	public virtual void Start()
	{
		particleSystemBig_obj.GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingLayerName = "game";
		InitButter();
		((AudioSourceController)musicSourceObj.GetComponent(typeof(AudioSourceController))).PlayStartMusic();
		CameraZoomAnimation(1.6f, 1);
		GameObject[] goArray = ((GameObject[])FindObjectsOfType(typeof(GameObject)));
		for (int i = 0; i < goArray.Length; i++)
		{
			if (goArray[i] != null && goArray[i].tag == "Butterfly")
			{
				int _num = 1;
				Color _c = ((SpriteRenderer)goArray[i].GetComponent(typeof(SpriteRenderer))).color;
				_c.a = _num;
				((SpriteRenderer)goArray[i].GetComponent(typeof(SpriteRenderer))).color = _c;
			}
		}
		// Cached for the pow spawner in Update, which reads its position; an object with this tag
		// must exist before SpawnShotText runs.
		powSpawnObj = GameObject.FindGameObjectWithTag("catHeadPowSpawn");
		OpacityCycleStep();
	}

	/// <summary>
	/// Fades bgObj and darkObj toward transparent white and the clouds material toward
	/// cloudsChangeEndColor over bgColor_duration, starting from their current colors.
	/// </summary>
	public virtual void OpacityExplosionChange()
	{
		bgColorStartTime = Time.time;
		opacityCycleStartPos = tintCycle1;
		opacityCycleEndPos = tintCycle2;
		bgColorEndPos = new Color(1, 1, 1, 0);
		bgColorEndPosUp2 = new Color(1, 1, 1, 1);
		bgColorStartPos = ((SpriteRenderer)bgObj.GetComponent(typeof(SpriteRenderer))).color;
		bgColorStartPos2 = ((SpriteRenderer)darkObj.GetComponent(typeof(SpriteRenderer))).color;
		bgColorStartPos3 = ((SpriteRenderer)opacityCycleObj_arr[0].GetComponent(typeof(SpriteRenderer))).color;
		bgColorStartPos4 = ((MeshRenderer)cloudsObj.GetComponent(typeof(MeshRenderer))).material.color;
		bgColorEndPosClouds = cloudsChangeEndColor;
		bgColor_bol = true;
	}

	/// <summary>
	/// Picks the tint direction from the first object's current color: if it already equals
	/// tintCycle1 it fades to tintCycle2, otherwise to tintCycle1. Update calls this again each
	/// time a fade ends, which makes the tint ping-pong.
	/// </summary>
	public virtual void OpacityCycleStep()
	{
		opacityCycleStartTime = Time.time;
		if (((SpriteRenderer)opacityCycleObj_arr[0].GetComponent(typeof(SpriteRenderer))).color == tintCycle1)
		{
			opacityCycleStartPos = tintCycle1;
			opacityCycleEndPos = tintCycle2;
		}
		else
		{
			opacityCycleStartPos = tintCycle2;
			opacityCycleEndPos = tintCycle1;
		}
		opacityCycle_bol = true;
	}

	/// <summary>
	/// Starts a fade from the first object's current color to opacityStep2; Sequence2 turns the
	/// ping-pong off first so the two do not write the same sprites.
	/// </summary>
	public virtual void OpacityCycleStep2()
	{
		opacityStep2StartTime = Time.time;
		opacityStep2StartPos = ((SpriteRenderer)opacityCycleObj_arr[0].GetComponent(typeof(SpriteRenderer))).color;
		opacityStep2EndPos = opacityStep2;
		opacityStep2_bol = true;
	}

	/// <summary>
	/// Starts the coroutine for the current stage: 0 opens the temple with its audio, 1 lifts the
	/// temple object, 2 explodes it and awards a crystal, 3 ends the scene. Later calls only
	/// increment the counter, and Sequence4 never reopens the button anyway.
	/// </summary>
	public virtual void SequenceProgress()
	{
		if (sequenceProgressInt == 0)
		{
			StartCoroutine(Sequence1());
			StartCoroutine(Sequence1Audio());
		}
		if (sequenceProgressInt == 1)
		{
			StartCoroutine(Sequence2());
		}
		if (sequenceProgressInt == 2)
		{
			StartCoroutine(Sequence3());
		}
		if (sequenceProgressInt == 3)
		{
			StartCoroutine(Sequence4());
		}
		sequenceProgressInt++;
	}

	/// <summary>
	/// Plays the start and first grind sounds together, then the second grind 1.2 seconds later.
	/// </summary>
	public virtual IEnumerator Sequence1Audio()
	{
		((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayTempleStart();
		((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayGrind1();
		yield return new WaitForSeconds(1.2f);
		((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayGrind2();
		yield break;
	}

	/// <summary>
	/// Zooms to size 1 and centres the camera 0.5 units above the temple object over 3 seconds
	/// while the butterflies fly off. The stable shake starts at once, the top opens after 0.5
	/// seconds, the shake starts decaying at 3 seconds, and the button reopens at 3.8 seconds.
	/// </summary>
	public virtual IEnumerator Sequence1()
	{
		CameraZoomAnimation(1f, 3);
		CameraMoveToObject(templeObj_obj, new Vector3(0, 0.5f, 0), 3);
		FlyButterflyies();
		ShakeStable();
		yield return new WaitForSeconds(0.5f);
		((Animator)templeTop_obj.GetComponent(typeof(Animator))).SetBool("open", true);
		yield return new WaitForSeconds(2.5f);
		ShakeStableEnd();
		yield return new WaitForSeconds(0.8f);
		sequenceBtnEnabled_bol = true;
		yield break;
	}

	/// <summary>
	/// Moves the camera 0.7 units up over 2 seconds, then after 2.5 seconds snaps zoom and position
	/// back to the fixed framing over 0.5 seconds and reopens the button.
	/// </summary>
	public virtual IEnumerator CameraZoomSeq2()
	{
		CameraMoveToCoordinate(new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y + 0.7f, Camera.main.transform.position.z), 2);
		yield return new WaitForSeconds(2.5f);
		CameraZoomAnimation(1.6f, 0.5f);
		CameraMoveToCoordinate(new Vector3(0, 2.117617f, -6.923105f), 0.5f);
		yield return new WaitForSeconds(0.5f);
		sequenceBtnEnabled_bol = true;
		yield break;
	}

	/// <summary>
	/// Raises the temple object, plays the start sound, swaps the tint ping-pong for the step-two
	/// fade and enables the pling that plays on each sprite change. After 2 seconds it forces every
	/// tinted sprite to opaque white on the Default sorting layer. The button is reopened by
	/// CameraZoomSeq2, not here.
	/// </summary>
	public virtual IEnumerator Sequence2()
	{
		StartCoroutine(CameraZoomSeq2());
		FlyObject();
		((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayTempleStart();
		opacityCycle_bol = false;
		OpacityCycleStep2();
		playTempleObjectPling_bol = true;
		yield return new WaitForSeconds(2);
		for (int i = 0; i < opacityCycleObj_arr.Length; i++)
		{
			((SpriteRenderer)opacityCycleObj_arr[i].GetComponent(typeof(SpriteRenderer))).color = new Color(1, 1, 1, 1);
			((SpriteRenderer)opacityCycleObj_arr[i].GetComponent(typeof(SpriteRenderer))).sortingLayerName = "Default";
		}
		yield break;
	}

	/// <summary>
	/// Chains three zooms (1.4 in 0.3 s, 2 in 1.5 s, then 1.6 in 3 s), each started only after the
	/// previous one's duration has passed.
	/// </summary>
	public virtual IEnumerator CameraZoomSeq3()
	{
		CameraZoomAnimation(1.4f, 0.3f);
		yield return new WaitForSeconds(0.3f);
		CameraZoomAnimation(2, 1.5f);
		yield return new WaitForSeconds(1.5f);
		CameraZoomAnimation(1.6f, 3);
		yield break;
	}

	/// <summary>
	/// Stops both particle systems, plays the explosion, freezes the sprite swap and silences the
	/// pling, then shakes and zooms. At 1.2 seconds it starts the background fade and crossfades
	/// the music. At 4.2 seconds it spawns a crystal worth 100 to 499, because the integer
	/// Random.Range excludes its maximum, and the button reopens half a second later.
	/// </summary>
	public virtual IEnumerator Sequence3()
	{
		particleSystemBig_obj.GetComponent<ParticleSystem>().Stop();
		particleSystemSmall_obj.GetComponent<ParticleSystem>().Stop();
		((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayTempleExplode();
		spriteChangeOnly_bol = false;
		((Animator)templeObj_obj.GetComponent(typeof(Animator))).SetBool("explode", true);
		playTempleObjectPling_bol = false;
		Shake();
		StartCoroutine(CameraZoomSeq3());
		yield return new WaitForSeconds(1.2f);
		OpacityExplosionChange();
		((AudioSourceController)musicSourceObj.GetComponent(typeof(AudioSourceController))).FadeOutVolume(2.5f);
		((AudioSourceController)musicSourceObj2.GetComponent(typeof(AudioSourceController))).PlayStartMusic();
		((AudioSourceController)musicSourceObj2.GetComponent(typeof(AudioSourceController))).FadeUpVolume(3.5f, 0.5f);
		yield return new WaitForSeconds(1);
		yield return new WaitForSeconds(2);
		int randomAwardValue = UnityEngine.Random.Range(100, 500);
		((AwardManager)gameObject.GetComponent(typeof(AwardManager))).SpawnSuperTempleCrystal(randomAwardValue);
		yield return new WaitForSeconds(0.5f);
		sequenceBtnEnabled_bol = true;
		yield break;
	}

	/// <summary>
	/// Sends DestroySuperCrystal to every active Award-tagged object, then 2.5 seconds later fires
	/// three pows while zooming to 0.8 on the cat head. It fades to black after one more second and
	/// reloads the temple scene a second after that.
	/// </summary>
	public virtual IEnumerator Sequence4()
	{
		GameObject[] goArray = ((GameObject[])FindObjectsOfType(typeof(GameObject)));
		for (int i = 0; i < goArray.Length; i++)
		{
			if (goArray[i] != null && goArray[i].tag == "Award")
			{
				goArray[i].SendMessage("DestroySuperCrystal", null, SendMessageOptions.DontRequireReceiver);
			}
		}
		yield return new WaitForSeconds(2.5f);
		StartCoroutine(DoPowSequence3());
		CameraZoomAnimation(0.8f, 2);
		CameraMoveToObject(CatHeadRendererObj, new Vector3(-0.1f, -0.2f, 0), 2);
		yield return new WaitForSeconds(1);
		((FadeInSolidColor)gameObject.GetComponent(typeof(FadeInSolidColor))).BlackInScreen();
		((AudioSourceController)musicSourceObj2.GetComponent(typeof(AudioSourceController))).FadeOutVolume(1);
		yield return new WaitForSeconds(1);
		SceneManager.LoadScene("temple");
		yield break;
	}

	/// <summary>
	/// Fires a pow burst three times, 0.4 seconds apart; each call restarts the spawn window.
	/// </summary>
	public virtual IEnumerator DoPowSequence3()
	{
		yield return new WaitForSeconds(0.4f);
		DoPowSequence();
		yield return new WaitForSeconds(0.4f);
		DoPowSequence();
		yield return new WaitForSeconds(0.4f);
		DoPowSequence();
		yield break;
	}

	/// <summary>
	/// Queues a linear camera move from the current position to the given point over duration
	/// seconds; Update performs it.
	/// </summary>
	public virtual void CameraMoveToCoordinate( Vector3 vector3, float duration)
	{
		animationCameraTransformStartTime = Time.time;
		animationCameraTransformDuration = duration;
		animationCameraTransformStartPos = Camera.main.transform.position;
		animationCameraTransformEndPos = vector3;
		animationCameraTransform_bol = true;
	}

	/// <summary>
	/// Like CameraMoveToCoordinate, but the target is the object's x and y plus the offset, and the
	/// camera keeps its own z.
	/// </summary>
	public virtual void CameraMoveToObject( GameObject _object,  Vector3 offsetVector,  float duration)
	{
		animationCameraTransformStartTime = Time.time;
		animationCameraTransformDuration = duration;
		animationCameraTransformStartPos = Camera.main.transform.position;
		animationCameraTransformEndPos = new Vector3(_object.transform.position.x + offsetVector.x, _object.transform.position.y + offsetVector.y, Camera.main.transform.position.z);
		animationCameraTransform_bol = true;
	}

	/// <summary>
	/// Starts a pow spawn window and fires the cat head's oneshot animation trigger.
	/// </summary>
	public virtual void DoPowSequence()
	{
		SpawnShotText();
		((Animator)CatHeadRendererObj.GetComponent(typeof(Animator))).SetTrigger("oneshot");
	}

	public virtual void Sequence5()
	{
	}

	/// <summary>
	/// Broadcasts to each active root object, so every object in each hierarchy with an
	/// InitWingMovement method receives it.
	/// </summary>
	public virtual void InitButter()
	{
		GameObject[] goArray = ((GameObject[])FindObjectsOfType(typeof(GameObject)));
		for (int i = 0; i < goArray.Length; i++)
		{
			if (goArray[i] != null && goArray[i].transform.parent == null)
			{
				goArray[i].gameObject.BroadcastMessage("InitWingMovement", null, SendMessageOptions.DontRequireReceiver);
			}
		}
	}

	/// <summary>
	/// Same traversal as InitButter, but sends StartFlight.
	/// </summary>
	public virtual void FlyButterflyies()
	{
		GameObject[] goArray = ((GameObject[])FindObjectsOfType(typeof(GameObject)));
		for (int i = 0; i < goArray.Length; i++)
		{
			if (goArray[i] != null && goArray[i].transform.parent == null)
			{
				goArray[i].gameObject.BroadcastMessage("StartFlight", null, SendMessageOptions.DontRequireReceiver);
			}
		}
	}

	public virtual void FlyObject()
	{
		objFlyStartTime = Time.time;
		objFlyStartPos = templeObj_obj.transform.position;
		// Subtracting -1.3 raises y by 1.3, so a temple object at y 0.2 ends at 1.5; x and z stay
		// the same.
		objFlyEndPos = new Vector3(templeObj_obj.transform.position.x, templeObj_obj.transform.position.y - -1.3f, templeObj_obj.transform.position.z);
		objFly_bol = true;
	}

	/// <summary>
	/// One-off shake: Update offsets this object's transform randomly around originPosition and
	/// reduces the intensity by shake_decay each frame. For example, intensity 0.3 with decay 0.01
	/// lasts about 30 frames.
	/// </summary>
	public virtual void Shake()
	{
		originPosition = gameObject.transform.position;
		shake_intensity_curr = shake_intensity;
		shake_decay_curr = shake_decay;
		camera_shake_bool = true;
	}

	/// <summary>
	/// Decay 0 keeps the shake running at constant intensity until ShakeStableEnd sets a decay.
	/// </summary>
	public virtual void ShakeStable()
	{
		originPosition = gameObject.transform.position;
		shake_intensity_curr = shake_intensity_stable;
		shake_decay_curr = 0;
		camera_shake_bool = true;
	}

	public virtual void ShakeStableEnd()
	{
		shake_decay_curr = shake_decay_stable;
	}

	/// <summary>
	/// Takes a screen position boxed as a Vector3, converts it through cameraGui to world space and
	/// acts on the 2D collider under it. btnTemple is honoured only while the gate is open; btnExit
	/// and btnReplay load their scenes at any time.
	/// </summary>
	public virtual void checkTouch( object pos)
	{
		bool go = true;
		Vector3 screenPos;
		screenPos = new Vector3();
		Vector2 worldPos;
		worldPos = new Vector2();
		Vector2 v;
		v = new Vector2();
		if (platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer)
		{
			screenPos = cameraGui.ScreenToWorldPoint((Vector3)pos);
			v = new Vector2(screenPos.x, screenPos.y);
		}
		else
		{
			screenPos = cameraGui.ScreenToWorldPoint((Vector3)pos);
			v = new Vector2(screenPos.x, screenPos.y);
		}
		Collider2D hit = Physics2D.OverlapPoint(v);
		if ((bool)hit)
		{
			if (((GameObject)hit.transform.gameObject).name == "btnTemple" && sequenceBtnEnabled_bol == go)
			{
				sequenceBtnEnabled_bol = false;
				SequenceProgress();
			}
			if (((GameObject)hit.transform.gameObject).name == "btnExit")
			{
				SceneManager.LoadScene("main-menu2");
			}
			if (((GameObject)hit.transform.gameObject).name == "btnReplay")
			{
				SceneManager.LoadScene("temple");
			}
		}
	}

	/// <summary>
	/// Queues a zoom of Camera.main's orthographic size from its current value to endpos over
	/// duration seconds, eased by SmoothStep in Update.
	/// </summary>
	public virtual void CameraZoomAnimation( float endpos,  float duration)
	{
		outroCameraZoomStartTime = Time.time;
		cameraZoomDuration = duration;
		cameraZoomStartPos = Camera.main.orthographicSize;
		cameraZoomEndPos = endpos;
		outroCameraZoom_bol = true;
	}

	/// <summary>
	/// Plays the pow sound through FMOD and opens a spawn window of powSpawnDuration seconds;
	/// setting the next spawn time to 0 makes the first pow appear on the next Update.
	/// </summary>
	public virtual void SpawnShotText()
	{
		FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/Pow", new Vector3(0, 0, 0));
		powSpawnCount = powSpawnDuration;
		powSpawnNextSpawn = 0;
		powSpawnOn = true;
	}

	public virtual void Main()
	{
	}

	public virtual void Update()
	{
		bool go = true;
		if (animationCameraTransform_bol == go)
		{
			// Mathf.Lerp clamps, so progress is elapsed/duration limited to 0..1; with a 2 second
			// move, 1 second in gives 0.5.
			animationCameraTransform_t = Mathf.Lerp(0, 1, (Time.time - animationCameraTransformStartTime) / animationCameraTransformDuration);
			// Keeps the shake centre on the moving camera path, so a shake during a move follows
			// it instead of pulling back to the old spot.
			originPosition = Vector3.Lerp(animationCameraTransformStartPos, animationCameraTransformEndPos, animationCameraTransform_t);
			Camera.main.transform.position = Vector3.Lerp(animationCameraTransformStartPos, animationCameraTransformEndPos, animationCameraTransform_t);
			// Vector3 equality is approximate, so the move ends once progress reaches 1.
			if (Camera.main.transform.position == animationCameraTransformEndPos)
			{
				animationCameraTransform_bol = false;
			}
		}
		if (powSpawnOn == go)
		{
			// Spawns one pow every powSpawnFrequency seconds. For example, a window of 0.5 and a
			// frequency of 0.1 gives about six pows, the first one immediately.
			if (Time.time > powSpawnNextSpawn)
			{
				powSpawnNextSpawn = Time.time + powSpawnFrequency;
				float newPositionY;
				// Vertical position is the spawn anchor plus the offset plus a random amount in
				// the Y range.
				newPositionY = powSpawnObj.transform.position.y + powSpawnOffset.y;
				newPositionY = newPositionY + UnityEngine.Random.Range(powPositionRangeYMin, powPositionRangeYMax);
				float newPositionX = default( float);
				int randomI = UnityEngine.Random.Range(0, 1);
				if (randomI == 0)
				{
					newPositionX = powSpawnObj.transform.position.x + powSpawnOffset.x;
					newPositionX = newPositionX + UnityEngine.Random.Range(powPositionRangeXMin, powPositionRangeXMax);
				}
				else
				{
					newPositionX = powSpawnObj.transform.position.x - powSpawnOffset.x;
					newPositionX = newPositionX - UnityEngine.Random.Range(powPositionRangeXMin, powPositionRangeXMax);
				}
				float newPositionZ = powSpawnObj.transform.position.z + powSpawnOffset.z;
				GameObject tPow = (GameObject)Instantiate(powObj, new Vector3(newPositionX, newPositionY, newPositionZ), new Quaternion(0, 0, 0, 0));
			}
			// The window shrinks by real frame time and closes once it goes below zero.
			powSpawnCount -= 1 * Time.deltaTime;
			if (!(powSpawnCount >= 0))
			{
				powSpawnOn = false;
			}
		}
		if (bgColor_bol == go)
		{
			// Progress over bgColor_duration, clamped to 0..1 as in the camera move.
			opacityStep2_t = Mathf.Lerp(0, 1, (Time.time - bgColorStartTime) / bgColor_duration);
			((SpriteRenderer)bgObj.GetComponent(typeof(SpriteRenderer))).color = Color.Lerp(bgColorStartPos, bgColorEndPos, opacityStep2_t);
			((SpriteRenderer)darkObj.GetComponent(typeof(SpriteRenderer))).color = Color.Lerp(bgColorStartPos2, bgColorEndPos, opacityStep2_t);
			((MeshRenderer)cloudsObj.GetComponent(typeof(MeshRenderer))).material.color = Color.Lerp(bgColorStartPos4, bgColorEndPosClouds, opacityStep2_t);
			if (((SpriteRenderer)opacityCycleObj_arr[0].GetComponent(typeof(SpriteRenderer))).color == bgColorEndPosClouds)
			{
				bgColor_bol = false;
			}
		}
		if (opacityStep2_bol == go)
		{
			opacityStep2_t = Mathf.Lerp(0, 1, (Time.time - opacityStep2StartTime) / opacityStep2Duration);
			// Applies the same interpolated color to the tinted objects; the first object's color
			// then serves as the completion check.
			for (int i = 0; i < opacityCycleObj_arr.Length - 1; i++)
			{
				((SpriteRenderer)opacityCycleObj_arr[i].GetComponent(typeof(SpriteRenderer))).color = Color.Lerp(opacityStep2StartPos, opacityStep2EndPos, opacityStep2_t);
			}
			if (((SpriteRenderer)opacityCycleObj_arr[0].GetComponent(typeof(SpriteRenderer))).color == opacityStep2EndPos)
			{
				opacityStep2_bol = false;
			}
		}
		if (opacityCycle_bol == go)
		{
			opacityCycle_t = Mathf.Lerp(0, 1, (Time.time - opacityCycleStartTime) / opacityCycleDuration);
			for (int i = 0; i < opacityCycleObj_arr.Length - 1; i++)
			{
				((SpriteRenderer)opacityCycleObj_arr[i].GetComponent(typeof(SpriteRenderer))).color = Color.Lerp(opacityCycleStartPos, opacityCycleEndPos, opacityCycle_t);
			}
			// Restarts in the opposite direction only while no step-two fade is active.
			if (((SpriteRenderer)opacityCycleObj_arr[0].GetComponent(typeof(SpriteRenderer))).color == opacityCycleEndPos && !opacityStep2_bol)
			{
				opacityCycle_bol = false;
				OpacityCycleStep();
			}
		}
		if (outroCameraZoom_bol == go)
		{
			// SmoothStep eases in and out between the stored start and end sizes over
			// cameraZoomDuration.
			outroCameraZoom_t = Mathf.Lerp(0, 1, (Time.time - outroCameraZoomStartTime) / cameraZoomDuration);
			Camera.main.orthographicSize = Mathf.SmoothStep(cameraZoomStartPos, cameraZoomEndPos, outroCameraZoom_t);
			if (Camera.main.orthographicSize == cameraZoomEndPos)
			{
				RuntimeServices.EqualityOperator(outroCameraZoom_t, false);
			}
		}
		if (spriteChange_bol == go)
		{
			// Counts down by frame time; when it drops below zero, the sprite index advances and
			// the countdown reloads.
			spriteChangeTimerCurr -= 1 * Time.deltaTime;
			if (!(spriteChangeTimerCurr >= 0))
			{
				// Wraps the index: with three sprites it goes 0, 1, 2, 0. At least one sprite is
				// needed, because index 0 is read after wrapping.
				if (iteratorSprite + 1 <= spritesArray.Length - 1)
				{
					iteratorSprite++;
				}
				else
				{
					iteratorSprite = 0;
				}
				if (spriteChangeOnly_bol == go)
				{
					((SpriteRenderer)spriteRendererObj.GetComponent(typeof(SpriteRenderer))).sprite = spritesArray[iteratorSprite];
				}
				if (playTempleObjectPling_bol == go)
				{
					((AudioSourceController)audioSourceObj2.GetComponent(typeof(AudioSourceController))).PlayTo1();
				}
				spriteChangeTimerCurr = spriteChangeTimer;
			}
			colorChangeTimerCurr -= 1 * Time.deltaTime;
			// Color cycle with its own timer, following the same wrap rule over
			// spritesColorsArray; it keeps running after the sprite swap is frozen.
			if (!(colorChangeTimerCurr >= 0))
			{
				if (iteratorColor + 1 <= spritesColorsArray.Length - 1)
				{
					iteratorColor++;
				}
				else
				{
					iteratorColor = 0;
				}
				((SpriteRenderer)spriteRendererObj.GetComponent(typeof(SpriteRenderer))).color = spritesColorsArray[iteratorColor];
				colorChangeTimerCurr = colorChangeTimer;
			}
		}
		if (camera_shake_bool == go)
		{
			// Moves this object to a random point within shake_intensity_curr of originPosition,
			// then reduces the intensity by a per-frame, not per-second, decay.
			if (!(shake_intensity_curr <= 0))
			{
				transform.position = originPosition + UnityEngine.Random.insideUnitSphere * shake_intensity_curr;
				shake_intensity_curr -= shake_decay_curr;
			}
			// Ends the shake once the intensity reaches zero; a stable shake with decay 0 never
			// gets here until ShakeStableEnd runs.
			if (shake_intensity_curr <= 0)
			{
				camera_shake_bool = false;
			}
		}
		if (platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer)
		{
			if (Input.touchCount > 0)
			{
				// Only the first touch's began phase counts, so one tap triggers checkTouch once.
				if (Input.GetTouch(0).phase == TouchPhase.Began)
				{
					Vector3 _touchPos;
					// The touch position is a Vector2 and is stored in a Vector3 first, because
					// checkTouch unboxes its argument as a Vector3, and a boxed Vector2 would fail
					// that cast.
					_touchPos = Input.GetTouch(0).position;
					checkTouch(_touchPos);
				}
			}
		}
		else
		{
			if (Input.GetMouseButtonDown(0))
			{
				checkTouch(Input.mousePosition);
			}
		}
		if (objFly_bol == go)
		{
			// Linear lift over objFlyDuration, clamped to 0..1 like the other effects.
			objFly_t = Mathf.Lerp(0, 1, (Time.time - objFlyStartTime) / objFlyDuration);
			templeObj_obj.transform.position = Vector3.Lerp(objFlyStartPos, objFlyEndPos, objFly_t);
			if (templeTop_obj.transform.position == objFlyEndPos)
			{
				objFly_bol = false;
			}
		}
	}
}
