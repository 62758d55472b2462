/*
 * Runs the slow-time power-up, distance-driven bullet time, the ultra mode visuals, end-of-stage
 * shape bursts and timed flying-object spawns for the game manager. Most methods set shared flags,
 * counters and Time.timeScale instead of looping themselves, so they come in pairs that must be
 * called in order: SlowEnemiesStart then SlowEnemiesStop, UltraStart then UltraStop,
 * SlowTimeComboCutScene then SlowTimeComboCutScene2, and FObjSetValues before FObjCountdown.
 * CheckForBulletTime and FObjCountdown advance their countdowns by one frame's time per call.
 * cutsceneOn_bol links the cutscene pair to the tap methods, which skip their camera zoom while it
 * is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class GameManager : MonoBehaviour {

	/// <summary>
	/// Turns on the slow-enemies state at spawnPosition: plays the crystal sound, tints both ground
	/// backgrounds over 0.3 s, restarts the slow countdown and spawns sphere, crystal shape and
	/// vortex 0.8 units above the point.
	/// </summary>
	public virtual void SlowEnemiesStart (Vector3 spawnPosition)
	{
		FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/BlueCrystalUse", new Vector3(0, 0, 0));
		// The star burst is only spawned when graphicQuality is exactly "high".
		if (graphicQuality == "high") FxBurst (fxBlueStar_prefab, 75, catHead, 150, 70, false);
		backgroundGroundLeft.GetComponent<TransitionManager>().Color1Transition(.3f, backgroundGroundLeft, slowTimeEnemiesColor);
		backgroundGroundRight.GetComponent<TransitionManager>().Color1Transition(.3f, backgroundGroundRight, slowTimeEnemiesColor);
        slowCountCurrent = slowSequenceTime;
		globalSlowOn_convar = true;
        // The three spawns differ only in z (sphere -0.1, vortex +0.1, crystal +0.5 from
        // spawnPosition), which fixes their depth order.
        slowSphereObj = Instantiate(slowSpherePrefab, new Vector3(spawnPosition.x, spawnPosition.y + 0.8f, spawnPosition.z - 0.1f), new Quaternion(0, 0, 0, 0));
		GameObject slowCrystalShapeObj = Instantiate(slowCrystalShape, new Vector3(spawnPosition.x, spawnPosition.y + 0.8f, spawnPosition.z + 0.5f), new Quaternion(0, 0, 0, 0));
		slowVortexGameObject = Instantiate(slowVortexPrefab, new Vector3(spawnPosition.x, spawnPosition.y + 0.8f, spawnPosition.z + 0.1f), new Quaternion(0, 0, 0, 0));
		// DontRequireReceiver means a vortex prefab without a scaleThisUp method raises no error.
		slowVortexGameObject.SendMessage("scaleThisUp", null, SendMessageOptions.DontRequireReceiver);
        SlowEnemies();
        SlowSphereUp();
        slowTime_bol = true;  

	}

	

	public void CameraZoomDanger () 
	{
		gameTapVisible_bol = true;
		List<GameObject> enemiesArr = new List<GameObject>();
		// Scans every active GameObject in the scene, so the cost grows with scene size.
		GameObject[] fullUseArr = FindObjectsOfType(typeof(GameObject)) as GameObject[];
		foreach(GameObject sceneObj in fullUseArr)
         {
             // The bare (sceneObj) test uses Unity's object truth check to skip destroyed objects;
             // only root objects on layer 8 count as enemies.
             if((sceneObj) && sceneObj.transform.parent == null && sceneObj.layer == 8)
             {
                 enemiesArr.Add(sceneObj);
             }
         }
        GameObject nearestObj = null;
		float distanceToNearest = Mathf.Infinity;
		Vector3 catHeadLocRef = catHead.transform.position;


		foreach(GameObject target in enemiesArr) 
		{
			Vector3 difference = target.transform.position - catHeadLocRef;
			// Squared distance keeps the same order as real distance without a square root:
			// distances 3 and 4 compare as 9 and 16.
			float currentDistancetoDead = difference.sqrMagnitude;
			// The strict comparison keeps the first enemy found when two are equally close.
			if (currentDistancetoDead >= distanceToNearest) continue;
			nearestObj = target;
			distanceToNearest = currentDistancetoDead;
		}
		GameObject slowTap = null;
		// Requires at least one root layer-8 object carrying an EnemyManager; with none,
		// nearestObj is still null at this point.
		if (nearestObj.GetComponent<EnemyManager>().side == "left")
			{
				slowTap = gameTapBL_obj;
			}
		else
			{
				slowTap = gameTapBR_obj;
			}
	}

	/// <summary>
	/// Returns the camera to the game zoom and to its original position, both over 0.4 s.
	/// </summary>
	public void CameraZoomOutDanger ()
	{
		CameraZoomAnimation(cameraGameZoomInPos, 0.4f);
		CameraMoveToPosition(cameraMainOrgPos, new Vector3(0, 0, 0), 0.4f);

	}

	public void HideGameTap (string side)
	{
		// Any side value other than "left", including null, hides the right tap.
		if (side == "left")
		{
			gameTapBL_obj.GetComponent<eyeTapController>().HideSprite();
		}
	    else
		{
			gameTapBR_obj.GetComponent<eyeTapController>().HideSprite();
		}
        

        gameTapVisible_bol = false;
		// Skipped during a cutscene so the cutscene keeps its own zoom; the camera move below
		// still runs either way.
		if (!cutsceneOn_bol) 
		{
			CameraZoomAnimation(cameraGameZoomInPos, bulletTimeOffCameraTime);
            
		}
		CameraMoveToPosition(cameraMainOrgPos, new Vector3(0, 0, 0), bulletTimeOffCameraTime);

	}

	public void ShowGameTap () 
	{
		gameTapVisible_bol = true;
		List<GameObject> enemiesArr = new List<GameObject>();
		GameObject[] fullUseArr = FindObjectsOfType(typeof(GameObject)) as GameObject[];

		foreach(GameObject sceneObj in fullUseArr)
         {
             // Same nearest-enemy search as CameraZoomDanger, except that untagged objects on
             // layer 8 are also ignored.
             if((sceneObj) && sceneObj.transform.parent == null && sceneObj.layer == 8 && sceneObj.tag != "Untagged")
             {
                 enemiesArr.Add(sceneObj);
             }
         }
        GameObject nearestObj = null;
		float distanceToNearest = Mathf.Infinity;
		Vector3 catHeadLocRef = catHead.transform.position;


		foreach(GameObject target in enemiesArr) 
		{
			Vector3 difference = target.transform.position - catHeadLocRef;
			float currentDistancetoDead = difference.sqrMagnitude;
			if (currentDistancetoDead >= distanceToNearest) continue;
			nearestObj = target;
			distanceToNearest = currentDistancetoDead;
		}
		GameObject slowTap = null;
		if (nearestObj.GetComponent<EnemyManager>().side == "left")
			{
				slowTap = gameTapBL_obj;
			}
		else
			{
				slowTap = gameTapBR_obj;
			}
		Vector3 cameraSpecTarpPos = new Vector3();
		if (nearestObj.GetComponent<EnemyManager>().side == "left")
		{
			cameraSpecTarpPos = new Vector3(bulletTimeCameraOffset, 0, 0);
		}
		else
		{
			cameraSpecTarpPos = new Vector3(-bulletTimeCameraOffset, 0, 0);
		}
		// The focus zoom is skipped while a cutscene is running, matching HideGameTap.
		if (!cutsceneOn_bol) 
		{
			CameraZoomAnimation(cameraZoomInFocusPos, bulletTimeOnCameraTime);
            
		}
   }

	/// <summary>
	/// Starts the combo cutscene: zooms out over time seconds, recenters over 0.33 s, starts ultra
	/// mode and arms a delay of duration seconds via cutsceneDelay_curr and cutsceneDelay_bol.
	/// </summary>
	public void SlowTimeComboCutScene(float time, float duration )
	{
		cutsceneOn_bol = true;
		CameraZoomAnimation(cameraZoomOutUltraPos, time);
		CameraMoveToPosition(cameraMainOrgPos,new Vector3(0, 0, 0), .33f);
		UltraStart ();
		cutsceneDelay_curr = duration;
		cutsceneDelay_bol = true;

	}
	/// <summary>
	/// Ends the combo cutscene by clearing camera state, zooming back in over 0.4 s, stopping ultra
	/// mode and clearing all five camera-move flags so no pending move resumes.
	/// </summary>
	public void SlowTimeComboCutScene2()
	{
		ClearCameraFunc();
		CameraZoomAnimation(cameraGameZoomInPos, .4f);
		UltraStop ();
		cameraMove2Left_bol = false;
		cameraMove2Center_bol = false;
		cameraMove2Right_bol = false;
		cameraMove3Right_bol = false;
		cameraMove3Left_bol = false;
		cutsceneOn_bol = false;
	}

    /// <summary>
    /// Reverses SlowEnemiesStart, restoring both backgrounds to white over 0.3 s and resetting the
    /// bullet-time distance.
    /// </summary>
    public void SlowEnemiesStop()
    {
		globalSlowOn_convar = false;
        SlowEnemiesEnd();
        SlowSphereDown();
		// The null check lets this run even when no vortex was spawned.
		if(slowVortexGameObject != null) slowVortexGameObject.SendMessage("EndObject", null, SendMessageOptions.DontRequireReceiver);
        timeAnimInProgress = false;
		ResetBulletTimeDistance();
		backgroundGroundLeft.GetComponent<TransitionManager>().Color1Transition(.3f, backgroundGroundLeft, new Color(1, 1, 1, 1));
		backgroundGroundRight.GetComponent<TransitionManager>().Color1Transition(.3f, backgroundGroundRight, new Color(1, 1, 1, 1));
		slowTime_bol = false;
    }
    /// <summary>
    /// Sets Time.timeScale from bt_currentLowest, the nearest recorded threat distance, each time
    /// it is called.
    /// </summary>
    public void CheckForBulletTime()
    {
        bool go = true;
        // Returns early while time is paused, bullet time is not allowed, a time animation is
        // running or freezeTimeReal is set.
        if (!timePaused_globalvar && bulletTimePossible_bol == go && !timeAnimInProgress && freezeTimeReal == false) { } else return;
		if (bt_currentLowest < bulletTimeTriggerDistance && !spacePortalGameMode_bol) {
			// Once a strong-slow session has ended, no bullet time starts again until the distance
			// rises back above the trigger, where the else branch clears this flag.
			if (nbts_SeassionEnded_bol == false) {
			bulletTimeOn_bol = true;
			// Timescale is proportional to distance: a distance of 2 with a divider of 4 gives
			// 0.5.
			float distanceTimescale = bt_currentLowest/buTiTimescaleDivider;
			// Close threats get the fixed nbts_timescale instead, while the usage counter has not
			// passed nbts_usages and no shield is active.
			if ((bt_currentLowest < nbts_distance) && nbts_usageCounter <= nbts_usages && globalShieldOn_convar == false)
				{
					nbts_SeassionStarted_bol = true;
					Time.timeScale = nbts_timescale;
					// Unscaled time makes the session last nbts_duration real seconds no matter
					// how slow the game runs.
					nbts_durationCurr -= 1 * Time.unscaledDeltaTime;
					// When the session runs out, normal speed returns and the ended flag blocks
					// re-entry for this approach.
					if (nbts_durationCurr < 0) 
						{
							nbts_SeassionEnded_bol = true;
							bulletTimeOn_bol = false;
							nbts_durationCurr = nbts_duration;
							Time.timeScale = 1;
						}
				}
				else 
				{
					// Clamp from below: with a minimum of 0.2, a computed 0.05 becomes 0.2.
					if (distanceTimescale < buTiMinTimescale) distanceTimescale = buTiMinTimescale;
					Time.timeScale = distanceTimescale;
				}
			}
		} 
		else 
		{
			// In space portal mode nothing is reset here, so the timescale and session state are
			// left as they are.
			if (!spacePortalGameMode_bol) {
				if (bulletTimeOn_bol == go) Time.timeScale = 1;
				// A session counts toward nbts_usageCounter once, when the threat moves away, not
				// on each frame it was active.
				if (nbts_SeassionStarted_bol == go) {
					nbts_usageCounter += 1;
					nbts_SeassionStarted_bol = false;
				}
				nbts_SeassionEnded_bol = false;
				nbts_durationCurr = nbts_duration;
				bulletTimeOn_bol = false;
			}
		}
    }
	/// <summary>
	/// Only records the start time, both duration fields, the current timescale and the target for
	/// a timed change; Time.timeScale itself is not touched here.
	/// </summary>
	public void ChangeTimeScale(float endpos, float duration)
    {
		timeScaleChangeStartTime = Time.time;
		timeScaleChangeDuration = duration;
		timeScaleChangeDurationFix = duration;
		timeScaleChangeStartPos = Time.timeScale;
        timeScaleChangeEndPos = endpos;
        timeScaleChange_bol = true;
    }
    public void PauseTime()
    {
        // Setting timePaused_globalvar also makes CheckForBulletTime return early until
        // UnpauseTime.
        timePaused_globalvar = true;
        globalDiable_convar = true;
        FreezeAllObjects();
    }
    public void UnpauseTime()
    {
        timePaused_globalvar = false;
        globalDiable_convar = false;
        UnfreezeAllObjects();
    }

	/// <summary>
	/// Starts ultra mode: auto-clicking in auto mode, eye overlays, a reset shape-spawn timer,
	/// ultraOn_bol and the pow sound.
	/// </summary>
	public void UltraStart ()
	{

		bool go = true;
		if (autoMode_bol == go) StartAutoClicking();
		// Only the right eye reference is tested; both overlays are created together and UltraStop
		// clears both, so the next start makes a fresh pair.
		if (eyesUltra_R == null) {
			
			// Overlays sit 0.1 units behind each eye in z and are then told to follow that eye.
			eyesUltra_R = Instantiate(eyesUltra_prefab, new Vector3(catEyeR[0].transform.position.x, catEyeR[0].transform.position.y, catEyeR[0].transform.position.z + 0.1f), eyesUltra_prefab.transform.rotation);
			eyesUltra_L = Instantiate(eyesUltra_prefab, new Vector3(catEyeL[0].transform.position.x, catEyeL[0].transform.position.y, catEyeL[0].transform.position.z + 0.1f), eyesUltra_prefab.transform.rotation);
		
			eyesUltra_R.GetComponent<ultraEyesController>().FollowObject(catEyeR[0]);
			eyesUltra_L.GetComponent<ultraEyesController>().FollowObject(catEyeL[0]);
		}
		ultraCatShapeSpawnTime_curr = ultraCatShapeSpawnTime;
		ultraOn_bol = true;
		UltraPlayPow();

	}
	public void UltraStop ()
	{
		bool go = true;
		if (autoMode_bol == go) StopAutoClicking();

		// The disable coroutines run on this manager, and the references are cleared right after,
		// so the overlays finish fading on their own.
		if (eyesUltra_R && eyesUltra_R != null) StartCoroutine(eyesUltra_R.GetComponent<ultraEyesController>().DisableObject());
		if (eyesUltra_L && eyesUltra_L != null) StartCoroutine(eyesUltra_L.GetComponent<ultraEyesController>().DisableObject());
		if (circlesUltra_obj && circlesUltra_obj != null) 
		{
		}
		circlesUltra_obj = null;
		eyesUltra_R = null;
		eyesUltra_L = null;
		ultraOn_bol = false;
		// Returns the head animator to idle and switches off the laser mask and both eye
		// animators.
		catHeadAnimator.SetBool("shoting", false);
		catHeadAnimator.SetBool("idle", true);
		laserMask.GetComponent<SpriteRenderer>().enabled = false;
		catEyeR[0].GetComponent<Animator>().SetBool("active", false);
		catEyeL[0].GetComponent<Animator>().SetBool("active", false);

	}

	public void UltraPlayPow () {
		audioSourceObj.GetComponent<AudioSourceController>().UltraPow();
	}

	/// <summary>
	/// Spawns two fading shapes, at the head and the body, each jittered by up to ±0.2 in x and
	/// -0.2 to +0.1 in y, 0.4 behind the head holder in z.
	/// </summary>
	public void UltraSpawnCatShape ()
	{
		GameObject catShape = Instantiate(ultraCatShapeSpawn_prefab, new Vector3(catHead.transform.position.x + Random.Range(-0.2f, 0.2f), catHead.transform.position.y + Random.Range(-0.2f, 0.1f), catHeadHolder.transform.position.z + 0.4f), ultraCatShapeSpawn_prefab.transform.rotation);
		catShape.GetComponent<SpriteRenderer>().sprite = ultraCatSprite;
		// ultraCatShapeColorIterator is not advanced here, so both shapes share one colour.
		catShape.GetComponent<SpriteRenderer>().color = ultraCatShapesColor_arr[ultraCatShapeColorIterator];
		catShape.GetComponent<UltraShapeController>().dissaperTempo = ultraCatShapeOpacityDecreasePerFrame;

		GameObject loc2 = Instantiate(ultraCatShapeSpawn_prefab, new Vector3(catBody.transform.position.x + Random.Range(-0.2f, 0.2f), catBody.transform.position.y + Random.Range(-0.2f, 0.1f), catHeadHolder.transform.position.z + 0.4f), ultraCatShapeSpawn_prefab.transform.rotation);
		loc2.GetComponent<SpriteRenderer>().sprite = ultraCatSprite2;
		loc2.GetComponent<SpriteRenderer>().color = ultraCatShapesColor_arr[ultraCatShapeColorIterator];
		loc2.GetComponent<UltraShapeController>().dissaperTempo = ultraCatShapeOpacityDecreasePerFrame;
	}
	public void HeartUltraEnabled ()
	{
	}
	public void HeartUltraDisabled ()
	{
	}
	public void HeartUltraRedEnabled ()
	{

	}
	public void HeartUltraRedDisabled ()
	{

	}
	public void HeartUltraBlueEnabled ()
	{

	}
	public void HeartUltraBlueDisabled ()
	{

	}

	/// <summary>
	/// Like UltraSpawnCatShape but without jitter, 0.02 lower, always the first colour of
	/// apocalipseCatShapesColor_arr1 and with the apocalypse fade rate.
	/// </summary>
	public void ApocalipseSpawnCatShape ()
	{
		GameObject catShape = Instantiate(ultraCatShapeSpawn_prefab, new Vector3(catHead.transform.position.x, catHead.transform.position.y + -0.02f, catHeadHolder.transform.position.z + 0.4f), ultraCatShapeSpawn_prefab.transform.rotation);
		catShape.GetComponent<SpriteRenderer>().sprite = ultraCatSprite;
		catShape.GetComponent<SpriteRenderer>().color = apocalipseCatShapesColor_arr1[0];
		catShape.GetComponent<UltraShapeController>().dissaperTempo = apocalipseCatShapeOpacityDecreasePerFrame;

		GameObject loc2 = Instantiate(ultraCatShapeSpawn_prefab, new Vector3(catBody.transform.position.x, catBody.transform.position.y + -0.02f, catHeadHolder.transform.position.z + 0.4f), ultraCatShapeSpawn_prefab.transform.rotation);
		loc2.GetComponent<SpriteRenderer>().sprite = ultraCatSprite2;
		loc2.GetComponent<SpriteRenderer>().color = apocalipseCatShapesColor_arr1[0];
		loc2.GetComponent<UltraShapeController>().dissaperTempo = apocalipseCatShapeOpacityDecreasePerFrame;
	}

	public virtual IEnumerator SpawnEndShapes () 
	{			
		Color[] colorsArr = null;
		// The order matters: each narrower test overrides the wider one, so level 0–1 uses arr1,
		// 2–3 arr2 and 4–5 arr3; at level 6 or above colorsArr stays null.
		if (stage2Manager.currentLevelStage2 < 6) colorsArr = apocalipseCatShapesColor_arr3;
		if (stage2Manager.currentLevelStage2 < 4) colorsArr = apocalipseCatShapesColor_arr2;
		if (stage2Manager.currentLevelStage2 < 2) colorsArr = apocalipseCatShapesColor_arr1;

		{var sh = Instantiate(spawnEndShape_prefab, new Vector3(catHead.transform.position.x, catHead.transform.position.y, catHead.transform.position.z - 0.2f), spawnEndShape_prefab.transform.rotation);
		sh.GetComponent<SpriteRenderer>().color = colorsArr[0];}
		// WaitForSeconds uses scaled time, so the 13 shapes normally take 2.4 s but longer while
		// time is slowed.
		yield return new WaitForSeconds(0.2f);
		{var sh1 = Instantiate(spawnEndShape_prefab, new Vector3(catHead.transform.position.x, catHead.transform.position.y, catHead.transform.position.z - 0.2f), spawnEndShape_prefab.transform.rotation);
		sh1.GetComponent<SpriteRenderer>().color = colorsArr[1];}
		yield return new WaitForSeconds(0.2f);
		{var sh2 = Instantiate(spawnEndShape_prefab, new Vector3(catHead.transform.position.x, catHead.transform.position.y, catHead.transform.position.z - 0.2f), spawnEndShape_prefab.transform.rotation);
		sh2.GetComponent<SpriteRenderer>().color = colorsArr[2];}
		yield return new WaitForSeconds(0.2f);
		{var sh3 = Instantiate(spawnEndShape_prefab, new Vector3(catHead.transform.position.x, catHead.transform.position.y, catHead.transform.position.z - 0.2f), spawnEndShape_prefab.transform.rotation);
		sh3.GetComponent<SpriteRenderer>().color = colorsArr[0];}
		yield return new WaitForSeconds(0.2f);
		{var sh4 = Instantiate(spawnEndShape_prefab, new Vector3(catHead.transform.position.x, catHead.transform.position.y, catHead.transform.position.z - 0.2f), spawnEndShape_prefab.transform.rotation);
		sh4.GetComponent<SpriteRenderer>().color = colorsArr[1];}
		yield return new WaitForSeconds(0.2f);
		{var sh5 = Instantiate(spawnEndShape_prefab, new Vector3(catHead.transform.position.x, catHead.transform.position.y, catHead.transform.position.z - 0.2f), spawnEndShape_prefab.transform.rotation);
		sh5.GetComponent<SpriteRenderer>().color = colorsArr[2];}
		yield return new WaitForSeconds(0.2f);
		{var sh6 = Instantiate(spawnEndShape_prefab, new Vector3(catHead.transform.position.x, catHead.transform.position.y, catHead.transform.position.z - 0.2f), spawnEndShape_prefab.transform.rotation);
		sh6.GetComponent<SpriteRenderer>().color = colorsArr[0];}
		yield return new WaitForSeconds(0.2f);
		{var sh7 = Instantiate(spawnEndShape_prefab, new Vector3(catHead.transform.position.x, catHead.transform.position.y, catHead.transform.position.z - 0.2f), spawnEndShape_prefab.transform.rotation);
		sh7.GetComponent<SpriteRenderer>().color = colorsArr[1];}
		yield return new WaitForSeconds(0.2f);
		{var sh8 = Instantiate(spawnEndShape_prefab, new Vector3(catHead.transform.position.x, catHead.transform.position.y, catHead.transform.position.z - 0.2f), spawnEndShape_prefab.transform.rotation);
		sh8.GetComponent<SpriteRenderer>().color = colorsArr[2];}
		yield return new WaitForSeconds(0.2f);
		{var sh9 = Instantiate(spawnEndShape_prefab, new Vector3(catHead.transform.position.x, catHead.transform.position.y, catHead.transform.position.z - 0.2f), spawnEndShape_prefab.transform.rotation);
		sh9.GetComponent<SpriteRenderer>().color = colorsArr[0];}
		yield return new WaitForSeconds(0.2f);
		{var sh10 = Instantiate(spawnEndShape_prefab, new Vector3(catHead.transform.position.x, catHead.transform.position.y, catHead.transform.position.z - 0.2f), spawnEndShape_prefab.transform.rotation);
		sh10.GetComponent<SpriteRenderer>().color = colorsArr[1];}
		yield return new WaitForSeconds(0.2f);
		{var sh11 = Instantiate(spawnEndShape_prefab, new Vector3(catHead.transform.position.x, catHead.transform.position.y, catHead.transform.position.z - 0.2f), spawnEndShape_prefab.transform.rotation);
		sh11.GetComponent<SpriteRenderer>().color = colorsArr[2];}
		yield return new WaitForSeconds(0.2f);
		{var sh12 = Instantiate(spawnEndShape_prefab, new Vector3(catHead.transform.position.x, catHead.transform.position.y, catHead.transform.position.z - 0.2f), spawnEndShape_prefab.transform.rotation);
		// Colours cycle through indices 0, 1, 2, so each chosen array needs at least three
		// entries.
		sh12.GetComponent<SpriteRenderer>().color = colorsArr[0];}
		

	}
	/// <summary>
	/// Same level-based colours as SpawnEndShapes, but only 7 shapes over 1.2 s of scaled time.
	/// </summary>
	public virtual IEnumerator SpawnEndShapesSmaller () 
	{			
		Color[] colorsArr = null;
		if (stage2Manager.currentLevelStage2 < 6) colorsArr = apocalipseCatShapesColor_arr3;
		if (stage2Manager.currentLevelStage2 < 4) colorsArr = apocalipseCatShapesColor_arr2;
		if (stage2Manager.currentLevelStage2 < 2) colorsArr = apocalipseCatShapesColor_arr1;

		{var sh = Instantiate(spawnEndShape_prefab, new Vector3(catHead.transform.position.x, catHead.transform.position.y, catHead.transform.position.z - 0.2f), spawnEndShape_prefab.transform.rotation);
		sh.GetComponent<SpriteRenderer>().color = colorsArr[0];}
		yield return new WaitForSeconds(0.2f);
		{var sh1 = Instantiate(spawnEndShape_prefab, new Vector3(catHead.transform.position.x, catHead.transform.position.y, catHead.transform.position.z - 0.2f), spawnEndShape_prefab.transform.rotation);
		sh1.GetComponent<SpriteRenderer>().color = colorsArr[1];}
		yield return new WaitForSeconds(0.2f);
		{var sh2 = Instantiate(spawnEndShape_prefab, new Vector3(catHead.transform.position.x, catHead.transform.position.y, catHead.transform.position.z - 0.2f), spawnEndShape_prefab.transform.rotation);
		sh2.GetComponent<SpriteRenderer>().color = colorsArr[2];}
		yield return new WaitForSeconds(0.2f);
		{var sh3 = Instantiate(spawnEndShape_prefab, new Vector3(catHead.transform.position.x, catHead.transform.position.y, catHead.transform.position.z - 0.2f), spawnEndShape_prefab.transform.rotation);
		sh3.GetComponent<SpriteRenderer>().color = colorsArr[0];}
		yield return new WaitForSeconds(0.2f);
		{var sh4 = Instantiate(spawnEndShape_prefab, new Vector3(catHead.transform.position.x, catHead.transform.position.y, catHead.transform.position.z - 0.2f), spawnEndShape_prefab.transform.rotation);
		sh4.GetComponent<SpriteRenderer>().color = colorsArr[1];}
		yield return new WaitForSeconds(0.2f);
		{var sh5 = Instantiate(spawnEndShape_prefab, new Vector3(catHead.transform.position.x, catHead.transform.position.y, catHead.transform.position.z - 0.2f), spawnEndShape_prefab.transform.rotation);
		sh5.GetComponent<SpriteRenderer>().color = colorsArr[2];}
		yield return new WaitForSeconds(0.2f);
		{var sh6 = Instantiate(spawnEndShape_prefab, new Vector3(catHead.transform.position.x, catHead.transform.position.y, catHead.transform.position.z - 0.2f), spawnEndShape_prefab.transform.rotation);
		sh6.GetComponent<SpriteRenderer>().color = colorsArr[0];}
	}
	public void FObjSetValues()
	{
			// Picks a random delay in the flyingObjectMinSpawn to flyingObjectMaxSpawn range and a
			// height between 2.72 and 3.52.
			fObjSpawnTime = Random.Range(flyingObjectMinSpawn, flyingObjectMaxSpawn);
			fObjSpawnTimeCurr = fObjSpawnTime;
			fObjSpawnPosY = Random.Range (2.72f, 3.52f);
			
			// The integer overload excludes the upper bound, so this yields 1 or 2 with equal
			// chance.
			int sideSpawnCoinFlip = Random.Range(1,3);
			if (sideSpawnCoinFlip == 1) fObjSpawnSide = "left";
			if (sideSpawnCoinFlip == 2) fObjSpawnSide = "right";
			v3PosLeft = new Vector3(0, 0, 0);
			v3PosRight = new Vector3(1, 1, 0);
			// Viewport (0,0) and (1,1) are the GUI camera's bottom-left and top-right corners, so
			// the object starts 0.4 world units outside the left or right edge.
			if (sideSpawnCoinFlip == 1)fObjSpawnPosX = cameraGUIObj.ViewportToWorldPoint(v3PosLeft).x - .4f;
			if (sideSpawnCoinFlip == 2) fObjSpawnPosX = cameraGUIObj.ViewportToWorldPoint(v3PosRight).x + .4f;
			fObjSpawnTimeOn_bol = true;
	}
	public void FObjCountdown () 
	{
			// Counts down in scaled time, so slow time also delays flying-object spawns.
			fObjSpawnTimeCurr -= 1 * Time.deltaTime;
			if(fObjSpawnTimeCurr < 0)
			{
				FObjSpawn();
				// FObjSetValues on the next line sets the flag back to true, so the countdown
				// rearms right after each spawn.
				fObjSpawnTimeOn_bol = false;
				FObjSetValues();
			}
	}
	
	public void FObjSpawn () {
			
			// The integer Random.Range excludes flyingObjects.Length, so any index is valid; the
			// array must not be empty.
			GameObject fObjSpawnObjLoc = flyingObjects[Random.Range(0, flyingObjects.Length)];

			// Keeps the prefab's own z so the spawned object stays at its designed depth.
			Vector3 spawnloc = new Vector3 (fObjSpawnPosX, fObjSpawnPosY, fObjSpawnObjLoc.transform.position.z);

			fObj_obj = (GameObject)Instantiate (fObjSpawnObjLoc, spawnloc, fObjSpawnObjLoc.transform.rotation);
			fObj_obj.GetComponent<FlyingObjController>().side = fObjSpawnSide;
				
	}

}
