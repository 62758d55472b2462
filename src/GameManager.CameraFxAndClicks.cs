/*
 * Starts the game's timed camera, background and effect animations and routes left and right input
 * to the cat's shots. The animation starters only record a start time, duration and target in
 * fields and set an on flag; they move nothing themselves. checkTouch turns a touch position or
 * one of two sentinel vectors into PowerBeamShot, buttonClicked, sp_Jump or a menu action.
 * buttonClicked looks for the nearest visible enemy on that side and either fires the laser at it
 * or only knocks the cat back. Shield, particle-burst and music helpers round it out, several
 * reaching other components through SendMessage or GetComponent.
 */
using UnityEngine;
using System.Collections;

public partial class GameManager : MonoBehaviour
{
	// ============================================
	// Camera Animations
	// ============================================
	public virtual void CameraZoomAnimation (float endpos, float duration)
	{
		// The start time comes from Time.time, the scaled clock, while the move methods below use
		// Time.unscaledTime, so a time-scale change affects this zoom differently from a camera
		// move. The duration is stored in two fields, and the start size is read from the main
		// camera at call time.
		outroCameraZoomStartTime = Time.time;
		cameraZoomDuration = duration;
		cameraZoomDurationFix = duration;
		cameraZoomStartPos = Camera.main.orthographicSize;
		cameraZoomEndPos = endpos;
		outroCameraZoom_bol = true;
	}

	public virtual void CameraMoveToPosition2 (Vector3 vector3, Vector3 offsetVector, float duration)
	{
		// This fills a second, separate set of move fields and flag, so it can run alongside a
		// move started by CameraMoveToPosition without overwriting its state.
		animationCameraTransformStartTime2 = Time.unscaledTime;
		animationCameraTransformDuration2 = duration;
		animationCameraTransformDurationFix2 = duration;
		animationCameraTransformStartPos2 = Camera.main.transform.position;
		animationCameraTransformEndPos2 = vector3;
		animationCameraTransform_bol2 = true;
	}

	public virtual void CameraMoveToPosition (Vector3 vector3, Vector3 offsetVector, float duration)
	{
		// The camera goes from wherever it is now to vector3 as given, and the target's z is used
		// unchanged.
		animationCameraTransformStartTime = Time.unscaledTime;
		animationCameraTransformDuration = duration;
		animationCameraTransformDurationFix = duration;
		animationCameraTransformStartPos = Camera.main.transform.position;
		animationCameraTransformEndPos = vector3;
		animationCameraTransform_bol = true;
	}

	public virtual void CameraMoveToObject (GameObject @object, Vector3 offsetVector, float duration)
	{
		// The camera's own z is kept, so only x and y change. For example, an object at (3, 1)
		// with offset (0, 2) and camera z of -10 gives an end position of (3, 3, -10). This shares
		// its fields and flag with CameraMoveToPosition, so calling either one replaces a move
		// already running.
		animationCameraTransformStartTime = Time.unscaledTime;
		animationCameraTransformDuration = duration;
		animationCameraTransformStartPos = Camera.main.transform.position;
		var x = @object.transform.position.x;
		animationCameraTransformEndPos = new Vector3 (
			x + offsetVector.x,
			@object.transform.position.y + offsetVector.y,
			Camera.main.transform.position.z
		);
		animationCameraTransform_bol = true;
	}

	// ============================================
	// Background scroll
	// ============================================
	public virtual void ScrollBackgroundStart ()
	{
		// The configured speed is copied in first, so every start resumes at full speed even after
		// a fade has changed the current speed.
		scrollingBgSpeedCurrent = scrollingBgSpeed;
		scrollBgOn_bol = true;
	}

	public virtual void ScrollBackgroundStop ()
	{
		scrollBgOn_bol = false;
	}

	public virtual void ScrollBackgroundFade (float fadeTime)
	{
		// The fade runs on Time.time, so it follows the game's time scale.
		scrollBgFadingDuration = fadeTime;
		scrollBgFadingDurationFix = fadeTime;
		scrollBgFadingStartTime = Time.time;
		scrollBgFadingOn_bol = true;
	}

	// ============================================
	// Cat head animations
	// ============================================
	public virtual void HeadStartFloat ()
	{
		catHeadVPosCycler.enabled = true;
	}

	public virtual void  HeadStopFloat ()
	{
		catHeadVPosCycler.enabled = false;
	}

	public virtual void  SpawnShotText ()
	{
		powSpawnCount = powSpawnDuration;
		powSpawnNextSpawn = 0;
		powSpawnOn = true;
	}

	public virtual void  StopCat ()
	{
		// Stopping the cat also clears the knockback lines and turns off the standard buttons, so
		// checkTouch ignores all input until standardButtonsOn is set again.
		catHead.GetComponent<Rigidbody2D>().velocity = new Vector3 (0, 0, 0);
		KnockBackLinesReset ();
		catKnockOn = false;
		standardButtonsOn = false;
	}

	public virtual void CatKnockback (object side)
	{
		// side is compared by value with "left" and "right". Any other value leaves this zero
		// vector, so no force is added, but the side is still recorded below.
		Vector3 bulletLookVector = new Vector3 ();
		if (Equals (side, "left")) {
			// Left pushes along this object's right axis and right pushes the other way, so the
			// cat moves away from the side that was shot.
			bulletLookVector = gameObject.transform.right;
		}
		if (Equals (side, "right")) {
			bulletLookVector = -gameObject.transform.right;
		}
		// When the side differs from the previous knockback, the velocity is zeroed first so the
		// new push does not have to cancel the old momentum. Two pushes to the same side add up.
		if (!Equals (catHeadKnockbackVelocityString, side)) {
			catHeadRigidB.velocity = new Vector3 (0, 0, 0);
		}
		catHeadRigidB.AddForce (bulletLookVector * catHeadKnockbackForceAmount);
		// The as cast stores null if side is not a string.
		this.catHeadKnockbackVelocityString = side as string;
	}

	public virtual void KnockbackLinesRender (object side)
	{
		// Lines from a previous render are cleared before new start positions are collected.
		KnockBackLinesReset ();
		knockbackLRenderersStartPosArray = new UnityScript.Lang.Array ();
		catHeadLineRenderersObjActiveArr = new GameObject[0];
		// Only "right" picks the first renderer set. Every other value, including null, picks the
		// L set. Start x positions are added in the same order as the active array, so their
		// indexes match.
		if (Equals (side, "right")) {
			foreach (var go in catHeadLineRenderersObj) {
				knockbackLRenderersStartPosArray.Add (go.transform.position.x);
			}
			catHeadLineRenderersObjActiveArr = catHeadLineRenderersObj;
		} else {
			foreach (var go2 in catHeadLineRenderersObjL) {
				knockbackLRenderersStartPosArray.Add (go2.transform.position.x);
			}
			catHeadLineRenderersObjActiveArr = catHeadLineRenderersObjL;
		}
		knockBackLinesFadeOutDelayCurr = knockBackLinesFadeOutDelay;
	}

	public virtual void KnockBackLinesReset ()
	{
		// CatHead - kickback line renderers object reset
		foreach (var go in catHeadLineRenderersObjL) {
			// A vertex count of 0 empties each line renderer on both sides.
			LineRenderer LinerendererComp = (LineRenderer)go.GetComponent (typeof(LineRenderer));
			LinerendererComp.SetVertexCount (0);
		}
		foreach (var go in catHeadLineRenderersObj) {
			LineRenderer LinerendererComp = (LineRenderer)go.GetComponent (typeof(LineRenderer));
			LinerendererComp.SetVertexCount (0);
		}
	}

	// ============================================
	// GLOBAL SHIELD ON OFF
	// ============================================
	public virtual void ShieldOn ()
	{
		((Animator)catShieldObj.GetComponent (typeof(Animator))).SetBool ("start", true);
		((Animator)catShieldObj.GetComponent (typeof(Animator))).SetBool ("end", false);
		// The flag is set after both animator bools are flipped, and ShieldOff reads it to decide
		// whether to play its sound.
		globalShieldOn_convar = true;
		FMODUnity.RuntimeManager.PlayOneShot ("event:/LKPP/ShieldUp", new UnityEngine.Vector3 (0, 0, 0));
	}

	public virtual void ShieldOff ()
	{
		// The down sound plays only if the shield was on, so repeated ShieldOff calls stay silent.
		// The award reset below still runs every time.
		if (globalShieldOn_convar) {
			FMODUnity.RuntimeManager.PlayOneShot ("event:/LKPP/ShieldDown", new UnityEngine.Vector3 (0, 0, 0));
		}
		((Animator)catShieldObj.GetComponent (typeof(Animator))).SetBool ("start", false);
		((Animator)catShieldObj.GetComponent (typeof(Animator))).SetBool ("end", true);
		globalShieldOn_convar = false;
		((AwardManager)gameObject.GetComponent (typeof(AwardManager))).SpecialAwardCountToZero ();
	}

	public virtual IEnumerator ShieldOffEnemy ()
	{
		// This coroutine drops the shield with an explosion. Every root object on layer 8 gets
		// ShieldExplosionCheck with the range wrapped in an array, and objects without that method
		// are skipped because of DontRequireReceiver.
		FMODUnity.RuntimeManager.PlayOneShot ("event:/LKPP/ShieldDown", new UnityEngine.Vector3 (0, 0, 0));
		ShakeSmallNoConflict ();
		// This scans every active GameObject in the scene, so its cost grows with scene size.
		var goArray = (GameObject[])FindObjectsOfType (typeof(GameObject));
		foreach (GameObject go in goArray) {
			if (go && go.transform.parent == null) { 
				if (go.layer == 8) {
					go.SendMessage ("ShieldExplosionCheck", (UnityScript.Lang.Array)new float[] {
						shieldExplosionRange
					}, SendMessageOptions.DontRequireReceiver);
				}
			}
		}
		((Animator)catShieldObj.GetComponent (typeof(Animator))).SetBool ("start", false);
		((Animator)catShieldObj.GetComponent (typeof(Animator))).SetBool ("end", true);
		globalShieldOn_convar = false;
		((AwardManager)gameObject.GetComponent (typeof(AwardManager))).SpecialAwardCountToZero ();
		StartCoroutine (CrystalBgPink ());
		// At high quality, 40 pink stars are pushed with 150 ± 50, that is 100 to 200.
		if (graphicQuality == "high") {
			FxBurst (fxShieldStar_prefab, 40, catShieldObj, 150, 50, false);
		}
		StartCoroutine (FreezeTimeReal (0.04f));
		if (graphicQuality == "high") {
			// The three explosion shapes are spawned at the shield, 0.1 lower in z, 0.03 s apart.
			// The waits use scaled time.
			var shieldExplosionShape_go1 = (GameObject)Instantiate (shieldExplosionShape_prefab, new Vector3 (catShieldObj.transform.position.x, catShieldObj.transform.position.y, catShieldObj.transform.position.z - 0.1f), new Quaternion (0, 0, 0, 0));
			yield return new WaitForSeconds (0.03f);
			var shieldExplosionShape_go2 = (GameObject)Instantiate (shieldExplosionShape_prefab, new Vector3 (catShieldObj.transform.position.x, catShieldObj.transform.position.y, catShieldObj.transform.position.z - 0.1f), new Quaternion (0, 0, 0, 0));
			yield return new WaitForSeconds (0.03f);
			var shieldExplosionShape_go3 = (GameObject)Instantiate (shieldExplosionShape_prefab, new Vector3 (catShieldObj.transform.position.x, catShieldObj.transform.position.y, catShieldObj.transform.position.z - 0.1f), new Quaternion (0, 0, 0, 0));
		}
	}

	// ============================================
	// Particle system animations
	// ============================================

	public virtual void FxBurst (GameObject prefab, int iterations, GameObject focusObj, float force, float forceRandomModifier, bool sameLayer)
	{
		// A missing focus object makes the call do nothing. Iterations of zero or less also spawn
		// nothing.
		if (focusObj && focusObj != null) {
			var i = 0;
			while (i < iterations) {
				i++;
				var circleVector = Random.insideUnitCircle;
				// Each particle spawns 0.2 lower in z than the focus object, with a rotation built
				// from a random point in the unit circle, so transform.right, and with it the push
				// direction, changes from particle to particle.
				var particle = (GameObject)Instantiate (prefab, new Vector3 (focusObj.transform.position.x, focusObj.transform.position.y, focusObj.transform.position.z - 0.2f), new Quaternion (circleVector.x, circleVector.y, 0, 0));
				if (sameLayer) {
					particle.layer = focusObj.layer;
				}
				// The force is force plus a random value in ±forceRandomModifier. With force 150
				// and modifier 50, each particle gets between 100 and 200.
				particle.GetComponent<Rigidbody2D> ().AddForce (particle.transform.right * (force + Random.Range (-forceRandomModifier, forceRandomModifier)));
			}
		}
	}

	public virtual void FxSplashBeamBurst (int amount, GameObject obj, int max, int min, bool samelayer)
	{
		if (graphicQuality == "high") {
			// These wrappers pass max as the base force and min as the random spread. For example,
			// FxYellowBurst(50, catBody, 250, 50, false) pushes 50 particles with 200 to 300 each.
			// The beam and splash bursts are skipped unless graphicQuality is "high".
			FxBurst (fxBeamParticle_prefab, amount, obj, (float)max, (float)min, samelayer);
		}
	}

	public virtual void FxSplashBurst (int amount, GameObject obj, int max, int min, bool samelayer)
	{
		if (graphicQuality == "high") {
			FxBurst (fxSplashParticle_prefab, amount, obj, (float)max, (float)min, samelayer);
		}
	}

	public virtual void FxRedBurst (int amount, GameObject obj, int max, int min, bool samelayer)
	{
		FxBurst (fxRedStar_prefab, amount, obj, (float)max, (float)min, samelayer);
	}

	public virtual void FxPinkBurst (int amount, GameObject obj, int max, int min, bool samelayer)
	{
		FxBurst (fxShieldStar_prefab, amount, obj, (float)max, (float)min, samelayer);
	}

	public virtual void FxYellowBurst (int amount, GameObject obj, int max, int min, bool samelayer)
	{
		FxBurst (fxYellowStar_prefab, amount, obj, (float)max, (float)min, samelayer);
	}

	public virtual void FxBlueBurst (int amount, GameObject obj, int max, int min, bool samelayer)
	{
		FxBurst (fxBlueStar_prefab, amount, obj, (float)max, (float)min, samelayer);
	}

	public virtual void FxCoinBurst (int amount, GameObject obj, int max, int min, bool samelayer)
	{
		FxBurst (fxCoin_prefab, amount, obj, (float)max, (float)min, samelayer);
	}

	// ============================================
	// Enemies left and right
	// ============================================

	/// <summary>
	/// Check for beam power and call appropriate method
	/// </summary>
	public virtual void AutoShoot (string side)
	{
		if (this.beamPowerActive_bol) {
			PowerBeamShot (side);
		} else {
			buttonClicked (side);
		}
	}
	
	public virtual void StartAutoClicking ()
	{
		// The first automatic click waits a random delay between the min and max settings.
		this.autoclickDelayCurr = Random.Range (minAutoClickDelay, maxAutoClickDelay);
		this.autoClickingOn_bol = true;
	}
	
	public virtual void AutoClickUpdate ()
	{
		// Each call subtracts the frame's deltaTime. Once the delay drops below zero, one click
		// fires and a new random delay is drawn, so there is at most one click per call.
		autoclickDelayCurr -= 1 * Time.deltaTime;
		if (this.autoclickDelayCurr < 0) {
			AutoClick ();
			this.autoclickDelayCurr = Random.Range (minAutoClickDelay, maxAutoClickDelay);
		}
	}
	
	/// <summary>
	/// Check beam power, generates random auto click left or right, calls auto shoot method
	/// </summary>
	public virtual void AutoClick ()
	{
		// The integer Random.Range excludes its upper bound, so this gives 1 or 2, a 50/50 choice
		// between right and left.
		var sideRoll = Random.Range (1, 3);
		string side = null;
		if (sideRoll == 1) {
			side = "right";
		} else {
			side = "left";
		}
		if (this.beamPowerActive_bol) {
			PowerBeamShot (side);
		} else {
			buttonClicked (side);
		}
	}
	
	public virtual void StopAutoClicking ()
	{
		this.autoClickingOn_bol = false;	
	}

	// ============================================
	//  Event buttons clicked
	// ============================================
	public virtual void buttonClicked (string side)
	{
		string enemyTag = null;
		// While the tutorial highlights a side button, every click is forced to that side and also
		// advances the tutorial sequence.
		if (this.tutorialBtnOnSide == "right_btn") {
			side = "right";
			((TutorialManager)gameObject.GetComponent (typeof(TutorialManager))).SequenceExecute ();
		}
		if (this.tutorialBtnOnSide == "left_btn") {
			side = "left";
			((TutorialManager)gameObject.GetComponent (typeof(TutorialManager))).SequenceExecute ();
		}
		if (side == "right") {
			enemyTag = "EnemyRight";
			currGate = enemyGateRight;
		} else {
			enemyTag = "EnemyLeft";
			currGate = enemyGateLeft;
		}
		// Enemies are found by the side's tag. Only those closer than 100 units horizontally to
		// the cat head can be picked, and the nearest one wins.
		var enemiesDeviceArr = GameObject.FindGameObjectsWithTag (enemyTag);
		
		GameObject closest = null;
		var distance = 100;
		var catHeadX = this.catHead.transform.position.x;
		foreach (GameObject go in enemiesDeviceArr) {
			var enemyDistance = Mathf.Abs (catHeadX - go.transform.position.x);
			if (enemyDistance < distance) {
				closest = go;
				distance = (int)enemyDistance;
			}
		}
		// A hit needs the chosen enemy to have at least one child SpriteRenderer that
		// IsRenderedFrom reports for the main camera. Otherwise the click counts as a miss.
		var targetVisible = false;
		if (closest != null) {
			Component[] renderersArr = null;
			renderersArr = closest.GetComponentsInChildren (typeof(SpriteRenderer));
			foreach (SpriteRenderer spr in renderersArr) {
				if (IsRenderedFrom (spr, Camera.main)) {
					targetVisible = true;
					break;
				}
			}
		}
		if (enemiesDeviceArr.Length != 0 && targetVisible) {
			// These SendMessage calls use the default options, so the enemy is expected to
			// implement all three methods.
			closest.SendMessage ("CheckForTagChange");
			closest.SendMessage ("DisableEnemy");
			closest.SendMessage ("CheckingBulletTime_False");
			ResetBulletTimeDistance ();
			// A laser already running is switched off and marked as the first in a burst before
			// the new target is set, so a fresh shot starts over.
			if (catLaserOn) {
				catLaserOn = false;
				laserFirstInBurst = true;
			}
			// The end point is taken from the enemy's position at this moment, and the laser
			// countdown restarts at laserShootTime.
			this.catLaserEndPoint = closest.transform.position;
			this.lasetTarget = closest;
			this.laserCountdown = laserShootTime;
			this.laserNextFire = 0;
			this.laserBulletDirection = side;
			this.catLaserOn = true;
			KnockbackParticlesSpawn (side);
			// The cloud is triggered with the opposite side name, matching the direction the cat
			// is knocked.
			if (side == "right") {
				((Animator)cloudMain.GetComponent (typeof(Animator))).SetTrigger ("left");
			} else {
				((Animator)cloudMain.GetComponent (typeof(Animator))).SetTrigger ("right");
			}
			CatKnockback (side);
			SpawnShotText ();
			FMODUnity.RuntimeManager.PlayOneShot ("event:/LKPP/Laser2", new UnityEngine.Vector3 (0, 0, 0));
			var powRoll = 0;
			// The integer range gives 1 to 9, and only 1 passes, so the Pow sound plays on about
			// one shot in nine.
			powRoll = Random.Range (1, 10);
			if (powRoll < 2) {
				FMODUnity.RuntimeManager.PlayOneShot ("event:/LKPP/Pow", new UnityEngine.Vector3 (0, 0, 0));
			}
			this.catHeadAnimator.SetBool ("idle", false);
			this.catHeadAnimator.SetBool ("shoting", true);
			((SpriteRenderer)laserMask.GetComponent (typeof(SpriteRenderer))).enabled = true;
			((Animator)catEyeR [0].GetComponent (typeof(Animator))).SetBool ("active", true);
			((Animator)catEyeL [0].GetComponent (typeof(Animator))).SetBool ("active", true);
		} else {
			// On a miss, the cat goes back to idle, the laser visuals are hidden, and the cat is
			// still knocked back toward the clicked side.
			this.catHeadAnimator.SetBool ("idle", true);
			this.catHeadAnimator.SetBool ("shoting", false);
			((SpriteRenderer)laserMask.GetComponent (typeof(SpriteRenderer))).enabled = false;
			((Animator)catEyeR [0].GetComponent (typeof(Animator))).SetBool ("active", false);
			((Animator)catEyeL [0].GetComponent (typeof(Animator))).SetBool ("active", false);
			catKnockSide = side;
			CatKnockback (side);
			KnockbackParticlesSpawn (side);
			if (side == "right") {
				((Animator)cloudMain.GetComponent (typeof(Animator))).SetTrigger ("left");
			} else {
				((Animator)cloudMain.GetComponent (typeof(Animator))).SetTrigger ("right");
			}
		}
	}

	// ============================================
	//  Mouth
	// ============================================

	public virtual void MouthOpenCountdown ()
	{
		// This restarts the countdown at the full mouth-open time each time it is called.
		this.mouthOpenTime_curr = mouthOpenTime;
		this.mouthOpenTime_bol = true;
	}

	public virtual void  MouthOpenCountdownUpdate ()
	{
		this.mouthOpenTime_curr -= 1 * Time.deltaTime;
		// When time runs out the flag is cleared, but the head returns to idle only if the laser
		// is not firing, so an active shot keeps its animation.
		if (this.mouthOpenTime_curr < 0) {
			this.mouthOpenTime_bol = false;
			if (!this.catLaserOn) {
				this.catHeadAnimator.SetBool ("idle", true);
				this.catHeadAnimator.SetBool ("shoting", false);
			}
		}
	}
	
	// ============================================
	//  Set Audio
	// ============================================
	public virtual void SetGameMusic ()
	{
	}

	public virtual void StartGameMusic ()
	{
		// Music control is sent by message to the audio source object, which handles these method
		// names.
		this.audioSourceObj.SendMessage ("StartGameMusic");
	}

	public virtual void  MusicIterationUp (int count)
	{
		this.audioSourceObj.SendMessage ("MusicIterationUp", count);
	}

	public virtual void  StopGameMusic ()
	{
		this.audioSourceObj.SendMessage ("StopGameMusic");
	}

	public virtual void  StopAmbientMusic ()
	{
	}

	// ============================================
	//  BEFORE GAME START CUTSCENE METHODS
	// ============================================
	public virtual void  HeadStartCloseFirstGameStart ()
	{
		// A nonzero pre-tutorial reflex duration replaces reflexDuration. Zero leaves it as it is.
		if (this.reflexDurationBeforeTutorial != 0) {
			this.reflexDuration = reflexDurationBeforeTutorial;
		}
		// Tap buttons are only hidden through their SpriteRenderer. Their objects stay in the
		// scene.
		var tapBtns = GameObject.FindGameObjectsWithTag ("TapBtn");
		foreach (var go in tapBtns) {
			((SpriteRenderer)go.GetComponent (typeof(SpriteRenderer))).enabled = false;
		}
		((TutorialManager)gameObject.GetComponent (typeof(TutorialManager))).DeleteTurorialObjects ();
		((GUIManager)gameObject.GetComponent (typeof(GUIManager))).HideHeadStartObjects ();
		// The level cap is set before the difficulty spikes are fetched for currentLevel, which is
		// cast to int.
		SetLevelCap ();
		this.spikesGameDifficulty_arr = (UnityScript.Lang.Array)((DataManager)gameObject.GetComponent (typeof(DataManager))).SetDifficultySpikes ((int)this.currentLevel);
		ShakeSmallNoConflict ();
		FxYellowBurst (50, catBody, 250, 50, false);
		((AudioSourceController)audioSourceObj.GetComponent (typeof(AudioSourceController))).PlaySendGuiExplo1 ();
		// The cutscene coroutine starts last, after the burst, shake and sound.
		StartCoroutine (StartGameCutscene ());

	}

	// ============================================
	//  START MUSIC FUNCTIONS
	// ============================================
	public virtual IEnumerator PlayInitMusic ()
	{
		// The start music stops first, then game music starts 0.5 s later on scaled time.
		StopStartMusic ();
		yield return new WaitForSeconds (0.5f);
		StartGameMusic ();
	}

	public virtual void PlayStartMusic ()
	{
		((AudioSourceController)musicSourceObj.GetComponent (typeof(AudioSourceController))).PlayStartMusic ();
	}

	public virtual void StopStartMusic ()
	{
		((AudioSourceController)musicSourceObj.GetComponent (typeof(AudioSourceController))).StopStartMusic ();
	}

	// ============================================
	//  CHECK TOUCH
	// ============================================
	public virtual IEnumerator checkTouch (object pos)
	{
		if (standardButtonsOn) {
			// These two sentinel vectors stand for side input rather than screen points: (9000, 0)
			// fires left and (0, 9000) fires right.
			if (Equals (pos, new Vector2 (0, 9000)) || Equals (pos, new Vector2 (9000, 0))) {
			
				// Before the game starts, a side input only starts the game. After that, an active
				// beam power fires the beam, and otherwise a normal shot fires unless space-portal
				// mode is on.
				if (!this.beforeGameStart) {
					if (Equals (pos, new Vector2 (9000, 0))) {
						if (this.beamPowerActive_bol) {
							PowerBeamShot ("left");
						} else {
							if (!this.spacePortalGameMode_bol) {
								buttonClicked ("left");
							}
						}
					}
					if (Equals (pos, new Vector2 (0, 9000))) {
						if (this.beamPowerActive_bol) {
							PowerBeamShot ("right");
						} else {
							if (!this.spacePortalGameMode_bol) {
								buttonClicked ("right");
							}
						}
					}
				}
				if (this.beforeGameStart) {
					HeadStartCloseFirstGameStart ();
				}
				// In space-portal mode, a side input makes the cat jump. It also does this after
				// firing the beam when beam power is active.
				if (this.spacePortalGameMode_bol) {
					sp_Jump ();
				}
		
			} else {
				var wp3 = new Vector3 ();
				var wp3_2 = new Vector3 ();
				var touchPos = new Vector2 ();
				var touchPos_2 = new Vector2 ();
				if (this.platform == RuntimePlatform.Android || this.platform == RuntimePlatform.IPhonePlayer) {
					// Any other pos is unboxed as a Vector3 screen point and turned into a world
					// point through the GUI camera. Both branches compute the same two points.
					wp3 = this.cameraGUIObj.ScreenToWorldPoint ((Vector3)pos);
					wp3_2 = this.cameraGUIObj.ScreenToWorldPoint ((Vector3)pos);
					touchPos = new Vector2 ((wp3.x), (wp3.y));
					touchPos_2 = new Vector2 ((wp3_2.x), (wp3_2.y));
	
				} else {
					wp3 = this.cameraGUIObj.ScreenToWorldPoint ((Vector3)pos);
					wp3_2 = this.cameraGUIObj.ScreenToWorldPoint ((Vector3)pos);
					touchPos = new Vector2 ((wp3.x), (wp3.y));
					touchPos_2 = new Vector2 ((wp3_2.x), (wp3_2.y));
				}
				// OverlapPoint returns one collider at the point, or null when nothing is there.
				// Nothing below runs if hit is null.
				Collider2D hit = Physics2D.OverlapPoint (touchPos);
				Collider2D hit2 = Physics2D.OverlapPoint (touchPos_2);
				if (hit) {
					if (hit.transform.gameObject.name == "Home") {
						// Progress is saved from the counter before EndGame runs.
						gameObject.SendMessage ("SaveFromCounter");
						((AudioSourceController)audioSourceObj.GetComponent (typeof(AudioSourceController))).PlayClick ();
						((GameManager)gameObject.GetComponent (typeof(GameManager))).EndGame ();
						((SkinMenuPopupController)gameObject.GetComponent (typeof(SkinMenuPopupController))).CloseRandomCat (
							true
						);
						((ShopMenuControll)gameObject.GetComponent (typeof(ShopMenuControll))).SetIsClickPause (true);
					}
					if (hit.transform.gameObject.name == "btnR" || hit.transform.gameObject.name == "btnL") {
						// With no tutorial button highlighted, both side buttons work. Otherwise
						// only the highlighted side's button responds.
						if (this.tutorialBtnOnSide == "none") {
							if (hit.transform.gameObject.name == "btnL") {
								if (this.beamPowerActive_bol) {
									PowerBeamShot ("left");
								} else {
									if (!this.spacePortalGameMode_bol) {
										buttonClicked ("left");
									}
								}
							}
							if (hit.transform.gameObject.name == "btnR") {
								if (this.beamPowerActive_bol) {
									PowerBeamShot ("right");
								} else {
									if (!this.spacePortalGameMode_bol) {
										buttonClicked ("right");
									}
								}
							}
						} else {
							if (this.tutorialBtnOnSide == "right_btn" && hit.transform.gameObject.name == "btnR") {
								if (this.beamPowerActive_bol) {
									PowerBeamShot ("right");
								} else {
									if (!this.spacePortalGameMode_bol) {
										buttonClicked ("right");
									}
								}
							}
							if (this.tutorialBtnOnSide == "left_btn" && hit.transform.gameObject.name == "btnL") {
								if (this.beamPowerActive_bol) {
									PowerBeamShot ("left");
								} else {
									if (!this.spacePortalGameMode_bol) {
										buttonClicked ("left");
									}
								}
							}
						}
						// In space-portal mode, either side button also triggers a jump.
						if (this.spacePortalGameMode_bol) {
							if (hit.transform.gameObject.name == "btnL" || hit.transform.gameObject.name == "btnR") {
								sp_Jump ();
							}
						}
					}
					if (hit2.transform.gameObject.name == "btnAttack") {
						if (this.tutorialBtnOnSide == "none" || this.tutorialBtnOnSide == "attack_btn") {
							// During a tutorial freeze, pressing attack or slow first unfreezes
							// all objects and advances the tutorial, then carries out the button's
							// action.
							if (this.timefreeze) {
								UnfreezeAllObjects ();
								((TutorialManager)gameObject.GetComponent (typeof(TutorialManager))).SequenceExecute ();
							}
							ButtonAttackClicked ();
						}
					}
					if (hit2.transform.gameObject.name == "btnSlow") {
						if (this.tutorialBtnOnSide == "none" || this.tutorialBtnOnSide == "slow_btn") {
							if (this.timefreeze) {
								UnfreezeAllObjects ();
								((TutorialManager)gameObject.GetComponent (typeof(TutorialManager))).SequenceExecute ();
							}
							ButtonSlowClicked ();
						}
					}
					if (hit2.transform.gameObject.name == "foxBtn") {
						((FoxesManager)gameObject.GetComponent (typeof(FoxesManager))).FoxClicked ();
					}
					if (hit.transform.gameObject.name == "tutorialBigIco1") {
						((BoxCollider2D)hit.transform.gameObject.GetComponent (typeof(BoxCollider2D))).enabled = false;
						// Standard buttons are turned off and the collider disabled, so the icon
						// cannot be pressed twice during its 0.25 s fade.
						standardButtonsOn = false;
						((TransitionManager)tutorialControllsIcon.GetComponent (typeof(TransitionManager))).Opacity1Transition (0.25f, tutorialControllsIcon, 0);
						((TransitionManager)tutorialControllsIcoBg.GetComponent (typeof(TransitionManager))).Opacity1Transition (0.25f, tutorialControllsIcoBg, 0);
						((TransitionManager)tutorialControllsIconTxt_go.GetComponent (typeof(TransitionManager))).TextMesh1TransitionOpacity (0.25f, tutorialControllsIconTxt_go, 0);
						StartCoroutine (TutorialStart (tutorialCurrScenario));
						// currentLevel is set to -200 once the tutorial starts.
						currentLevel = -200;
						StartCoroutine (PlayInitMusic ());
						// The wait matches the 0.25 s opacity transitions, so the icons are
						// destroyed only after they have faded out.
						yield return new WaitForSeconds (0.25f);
						Destroy (tutorialControllsIcon);
						Destroy (tutorialControllsIcoBg);
						Destroy (tutorialControllsIconTxt_go);
					}
				}
			}
		}
	}
}
