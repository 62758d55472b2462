/*
 * Plays the level-start cutscene and a few related effects. StartGameCutscene is a coroutine that
 * locks input and plays a 1.5 second zoom and star effect. When auto mode is off it fills in and
 * slides a level caption across the screen. It then starts StartLevel alongside itself, fires two
 * cat-head shots, restores the camera, fades in the coin counter and unlocks input.
 * checkTouchReflex hit-tests a screen position against the reflex button, ShowHeartSolo replays
 * only the heart effect, and GetEvilEyeSkinLevel swaps the evil-eye prefab and applies one level's
 * colors.
 */
using UnityEngine;
using System.Collections;
using System;

public partial class GameManager:MonoBehaviour
{
	/// <summary>
	/// Takes a boxed position in screen coordinates and starts ReflexBtnClick if it lands on the
	/// reflex button. The exact value (900, 900) skips the hit test and triggers the click
	/// directly.
	/// </summary>
	public virtual void checkTouchReflex(object pos)
	{
		if (object.Equals(pos, new Vector2((float)(900), (float)(900))))
		{
			StartCoroutine(ReflexBtnClick());
			return;
		}
		
		
		// Each vector is zero-initialised here and then overwritten below, whatever the platform.
		Vector3 wp;
		wp = new Vector3();
		Vector2 touchPos;
		touchPos = new Vector2();
		Vector3 wp2;
		wp2 = new Vector3();
		Vector2 touchPos2;
		touchPos2 = new Vector2();
		Vector2 touchPosV2;
		touchPosV2 = new Vector2();
		Vector2 touchPosV22;
		touchPosV22 = new Vector2();
		Vector2 touchPosWP2;
		touchPosWP2 = new Vector2();
		// Both branches convert the same screen point with the main camera. The z component is
		// kept from the input position, and only x and y are used for the 2D test.
		if (platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer)
		{
			wp = Camera.main.ScreenToWorldPoint((Vector3)pos);
			wp2 = Camera.main.ScreenToWorldPoint((Vector3)pos);
			touchPos = new Vector2(wp.x, wp.y);
			touchPos2 = new Vector2(wp2.x, wp2.y);
		}
		else
		{
			wp = Camera.main.ScreenToWorldPoint((Vector3)pos);
			wp2 = Camera.main.ScreenToWorldPoint((Vector3)pos);
			touchPos = new Vector2(wp.x, wp.y);
			touchPos2 = new Vector2(wp2.x, wp2.y);
		}
		// OverlapPoint returns one collider at the world point, or null when nothing is there.
		Collider2D tCollider = Physics2D.OverlapPoint(touchPos);
		Collider2D tCollider2 = Physics2D.OverlapPoint(touchPos2);
		// The match is by GameObject name, so any collider whose object shares reflexBtn_go's name
		// also counts as the button.
		if (tCollider2 != null && tCollider2.transform.gameObject.name == reflexBtn_go.name)
		{
			StartCoroutine(ReflexBtnClick());
			// PlayerPrefs.GetInt returns 0 for a missing key, so without a saved TutorialPause
			// value the else branch runs and both pause panels are opened.
			if (PlayerPrefs.GetInt("TutorialPause") == 1)
			{
				print("点击复活了111111");
			}
			else
			{
				print("点击复活了222222");
				GetIsOpenOptionsBox2D(true);
				GetIsOpenHomePause(true);
			}
		}
	}

	/// <summary>
	/// Replays the heart part of the cutscene without starting a level: enables the heart animator,
	/// plays a chime, plays the attack sound after 0.5 seconds, then shakes the heart and the
	/// screen after another 0.25 seconds.
	/// </summary>
	public virtual IEnumerator ShowHeartSolo()
	{
		((Animator)heartObjectRenderer.GetComponent(typeof(Animator))).enabled = true;
		((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayChime();
		yield return new WaitForSeconds(0.5f);
		((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayTentacleAttack2();
		yield return new WaitForSeconds(0.25f);
		((TransitionManager)heartObjectRenderer.GetComponent(typeof(TransitionManager))).ShakeObject(heartObjectRenderer, 0.1f, 0.006f);
		ShakeSmallNoConflict();
	}

	public virtual IEnumerator StartGameCutscene()
	{
		// Gold rush setup runs first, before input is locked or any effect starts.
		if (goldRushModeOn_bol)
		{
			GoldRushSet();
		}
		
		// Both button-disabling methods are called here and again later. They are re-enabled
		// together only at the very end of the coroutine.
		DisableGameBtns();
		DisableGameButtons();
		UnityEngine.Object.Destroy(tutorialInfoHolder);
		StartCoroutine(PlayInitMusic());
		((TransitionManager)whiteObject2.GetComponent(typeof(TransitionManager))).Opacity1Transition(0.44f, whiteObject2, 1);
		((TransitionManager)backgroundGroundLeft.GetComponent(typeof(TransitionManager))).Opacity1Transition(0.44f, backgroundGroundLeft, 0);
		((TransitionManager)backgroundGroundRight.GetComponent(typeof(TransitionManager))).Opacity1Transition(0.44f, backgroundGroundRight, 0);
		// Zooms the camera to 3.2 over 1.3 seconds while the white overlay fades in and the two
		// ground sprites fade out, each over 0.44 seconds.
		CameraZoomAnimation(3.2f, 1.3f);
		((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlaySpaceWorldZoom();
		StarsTransitionsSpawnStart();
		UltraPlayPow();
		// These two flags stay true for the 1.5 seconds of waiting below and are cleared together
		// with the star spawning.
		ultraOn_bol = true;
		apocalipseCatShapeSpawning_bol = true;
		((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlaySpaceLevelStart();
		// WaitForSeconds runs on scaled time, so these waits advance only while Time.timeScale is
		// above zero.
		yield return new WaitForSeconds(1f);
		yield return new WaitForSeconds(0.5f);
		// Transform.position returns a copy, so z is changed on a local and written back, leaving
		// x and y as they were.
		Vector3 catHeadPos = catHead.transform.position;
		catHeadPos.z = 0.611f;
		catHead.transform.position = catHeadPos;
		apocalipseCatShapeSpawning_bol = false;
		StarsTransitionsSpawnStop();
		((TransitionManager)whiteObject2.GetComponent(typeof(TransitionManager))).Opacity1Transition(0.5f, whiteObject2, 0);
		((TransitionManager)backgroundGroundLeft.GetComponent(typeof(TransitionManager))).Color1Transition(0.5f, backgroundGroundLeft, new Color(1, 1, 1, 1));
		((TransitionManager)backgroundGroundRight.GetComponent(typeof(TransitionManager))).Color1Transition(0.5f, backgroundGroundRight, new Color(1, 1, 1, 1));
		if (!(autoMode_bol))
		{
			string numberstring = null;
			// selectdStage is zero-based here; it is used raw to fetch rules and plus one for the
			// displayed number.
			int numberint = ((ChallengeSystemManager)this.gameObject.GetComponent(typeof(ChallengeSystemManager))).selectdStage;
			dynamic rulesArray = ((ChallengeSystemManager)this.gameObject.GetComponent(typeof(ChallengeSystemManager))).GetChallengeRules(numberint);
			// Element 8 of the rules holds a count that is multiplied by 6 to give the collect
			// target. For example, 2 gives "12" and 1 gives "6", which is padded to "06".
			int stagesint = System.Convert.ToInt32(rulesArray[8]);
			numberstring = string.Empty + (stagesint * 6);
			if (numberstring.Length == 1)
			{
				numberstring = "0" + numberstring;
			}
			
			string numberstring2 = string.Empty + ((GUIManager)this.gameObject.GetComponent(typeof(GUIManager))).GetAwardCount();
			if (numberstring2.Length == 1)
			{
				numberstring2 = "0" + numberstring2;
			}
			
			// The stage label is padded to three digits. Stage index 4 shows "005" and index 41
			// shows "042"; three or more digits are left unchanged.
			string numberstring3 = string.Empty + (((ChallengeSystemManager)this.gameObject.GetComponent(typeof(ChallengeSystemManager))).selectdStage + 1);
			if (numberstring3.Length == 1)
			{
				numberstring3 = "00" + numberstring3;
			}
			
			if (numberstring3.Length == 2)
			{
				numberstring3 = "0" + numberstring3;
			}
			
			((TextMesh)levelDescObj3.GetComponent(typeof(TextMesh))).text = numberstring3;
			Vector3 descPos3 = levelDescObj3.transform.localPosition;
			// Puts the stage number just right of levelDescObj4 by using that renderer's world
			// width plus 0.05 as the local x.
			descPos3.x = levelDescObj4.GetComponent<Renderer>().bounds.size.x + 0.05f;
			levelDescObj3.transform.localPosition = descPos3;
			((TextMesh)levelDescObj2.GetComponent(typeof(TextMesh))).text = collect_str + ": " + numberstring2 + "/" + numberstring;
			Vector3 crystalPos = descCrystal.transform.localPosition;
			crystalPos.x = levelDescObj2.GetComponent<Renderer>().bounds.size.x + 0.11f;
			descCrystal.transform.localPosition = crystalPos;
			((TextMesh)levelInfoObj2.GetComponent(typeof(TextMesh))).text = nextLevelDesc;
			((TextMesh)levelInfoObj2.GetComponent(typeof(TextMesh))).color = nextLevelDescColor;
			// The three caption objects are parked at x = -5.5 so they can slide to -1, drift to
			// -0.65 and then leave to 5 later in the cutscene.
			Vector3 descPos2 = levelDescObj2.transform.position;
			descPos2.x = -5.5f;
			levelDescObj2.transform.position = descPos2;
			Vector3 descPos4 = levelDescObj4.transform.position;
			descPos4.x = -5.5f;
			levelDescObj4.transform.position = descPos4;
			Vector3 infoPos2 = levelInfoObj2.transform.position;
			infoPos2.x = -5.5f;
			levelInfoObj2.transform.position = infoPos2;
			((MoveManager)cinemaBlockTop.GetComponent(typeof(MoveManager))).Move1Transition(0.5f, new Vector3(cinemaBlockTop.transform.position.x, 6.55f, cinemaBlockTop.transform.position.z));
			((MoveManager)cinemaBlockBot.GetComponent(typeof(MoveManager))).Move1Transition(0.5f, new Vector3(cinemaBlockBot.transform.position.x, -2.15f, cinemaBlockBot.transform.position.z));
		}
		
		// After the caption is set up, the camera zooms to 1 and moves to y = 2 over 0.5 seconds,
		// keeping this object's x and z.
		CameraZoomAnimation(1, 0.5f);
		CameraMoveToPosition(new Vector3(this.gameObject.transform.position.x, 2, this.gameObject.transform.position.z), new Vector3(0, 0, 0), 0.5f);
		if (!(autoMode_bol))
		{
			((MoveManager)levelDescObj2.GetComponent(typeof(MoveManager))).Move1Transition(0.5f, new Vector3(-1, levelDescObj2.transform.position.y, levelDescObj2.transform.position.z));
			((MoveManager)levelInfoObj2.GetComponent(typeof(MoveManager))).Move1Transition(0.5f, new Vector3(-1, levelInfoObj2.transform.position.y, levelInfoObj2.transform.position.z));
			((MoveManager)levelDescObj4.GetComponent(typeof(MoveManager))).Move1Transition(0.5f, new Vector3(-1, levelDescObj4.transform.position.y, levelDescObj4.transform.position.z));
		}
		
		yield return new WaitForSeconds(0.5f);
		UltraStop();
		// A slow 2.5 second move to y = 2.7 runs while the caption drifts over 2 seconds and the
		// zoom eases to 0.8.
		CameraMoveToPosition(new Vector3(this.gameObject.transform.position.x, 2.7f, this.gameObject.transform.position.z), new Vector3(0, 0, 0), 2.5f);
		if (!(autoMode_bol))
		{
			((MoveManager)levelDescObj2.GetComponent(typeof(MoveManager))).Move1Transition(2, new Vector3(-0.65f, levelDescObj2.transform.position.y, levelDescObj2.transform.position.z));
			((MoveManager)levelInfoObj2.GetComponent(typeof(MoveManager))).Move1Transition(2, new Vector3(-0.65f, levelInfoObj2.transform.position.y, levelInfoObj2.transform.position.z));
			((MoveManager)levelDescObj4.GetComponent(typeof(MoveManager))).Move1Transition(2, new Vector3(-0.65f, levelDescObj4.transform.position.y, levelDescObj4.transform.position.z));
		}
		
		((Animator)heartObjectRenderer.GetComponent(typeof(Animator))).enabled = true;
		CameraZoomAnimation(0.8f, 2.5f);
		((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayChime();
		DisableGameBtns();
		DisableGameButtons();
		yield return new WaitForSeconds(0.5f);
		((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayTentacleAttack2();
		// StartLevel runs as its own coroutine from here on, at the same time as the shots and
		// camera reset below.
		StartCoroutine(StartLevel());
		yield return new WaitForSeconds(0.25f);
		((TransitionManager)heartObjectRenderer.GetComponent(typeof(TransitionManager))).ShakeObject(heartObjectRenderer, 0.1f, 0.006f);
		ShakeSmallNoConflict();
		// Time.timeScale is forced to 1 once the level has started, so the waits that follow run
		// at normal speed.
		Time.timeScale = 1;
		yield return new WaitForSeconds(0.25f);
		// First shot: the sound, the shooting pose, the laser mask, the text and both eye
		// animators are switched on for 0.1 seconds, then switched off. After 0.3 seconds the same
		// sequence repeats once.
		FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/Pow", new Vector3(0, 0, 0));
		catHeadAnimator.SetBool("idle", false);
		catHeadAnimator.SetBool("shoting", true);
		((SpriteRenderer)laserMask.GetComponent(typeof(SpriteRenderer))).enabled = true;
		SpawnShotText();
		((Animator)catEyeR[0].GetComponent(typeof(Animator))).SetBool("active", true);
		((Animator)catEyeL[0].GetComponent(typeof(Animator))).SetBool("active", true);
		yield return new WaitForSeconds(0.1f);
		catHeadAnimator.SetBool("idle", true);
		catHeadAnimator.SetBool("shoting", false);
		((SpriteRenderer)laserMask.GetComponent(typeof(SpriteRenderer))).enabled = false;
		((Animator)catEyeR[0].GetComponent(typeof(Animator))).SetBool("active", false);
		((Animator)catEyeL[0].GetComponent(typeof(Animator))).SetBool("active", false);
		yield return new WaitForSeconds(0.3f);
		FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/Pow", new Vector3(0, 0, 0));
		catHeadAnimator.SetBool("idle", false);
		catHeadAnimator.SetBool("shoting", true);
		((SpriteRenderer)laserMask.GetComponent(typeof(SpriteRenderer))).enabled = true;
		SpawnShotText();
		((Animator)catEyeR[0].GetComponent(typeof(Animator))).SetBool("active", true);
		((Animator)catEyeL[0].GetComponent(typeof(Animator))).SetBool("active", true);
		yield return new WaitForSeconds(0.1f);
		((Animator)catEyeR[0].GetComponent(typeof(Animator))).SetBool("active", false);
		((Animator)catEyeL[0].GetComponent(typeof(Animator))).SetBool("active", false);
		catHeadAnimator.SetBool("idle", true);
		catHeadAnimator.SetBool("shoting", false);
		((SpriteRenderer)laserMask.GetComponent(typeof(SpriteRenderer))).enabled = false;
		// Returns the camera to its gameplay zoom and original position over 0.4 seconds.
		// Meanwhile the caption leaves to x = 5 and the letterbox bars move back to y = 8.28 and
		// -4.
		CameraZoomAnimation(cameraGameZoomInPos, 0.4f);
		CameraMoveToPosition(cameraMainOrgPos, new Vector3(0, 0, 0), 0.4f);
		((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayWooshZoomOut();
		if (!(autoMode_bol))
		{
			((MoveManager)levelDescObj2.GetComponent(typeof(MoveManager))).Move1Transition(0.5f, new Vector3(5, levelDescObj2.transform.position.y, levelDescObj2.transform.position.z));
			((MoveManager)levelInfoObj2.GetComponent(typeof(MoveManager))).Move1Transition(0.5f, new Vector3(5, levelInfoObj2.transform.position.y, levelInfoObj2.transform.position.z));
			((MoveManager)levelDescObj4.GetComponent(typeof(MoveManager))).Move1Transition(0.5f, new Vector3(5, levelDescObj4.transform.position.y, levelDescObj4.transform.position.z));
			((MoveManager)cinemaBlockTop.GetComponent(typeof(MoveManager))).Move1Transition(0.5f, new Vector3(cinemaBlockTop.transform.position.x, 8.28f, cinemaBlockTop.transform.position.z));
			((MoveManager)cinemaBlockBot.GetComponent(typeof(MoveManager))).Move1Transition(0.5f, new Vector3(cinemaBlockBot.transform.position.x, -4, cinemaBlockBot.transform.position.z));
		}
		
		float animTime = 0.6f;
		// GetComponentsInChildren includes CoinsCounter_obj itself, so its own sprite or text is
		// faded as well. Each faded object needs a TransitionManager.
		var transforms4 = CoinsCounter_obj.GetComponentsInChildren(typeof(Transform));
		foreach (Transform p4 in transforms4)
		{
			var go_go4 = p4.gameObject;
			if (go_go4.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer)
			{
				// Sprites whose names contain "dummy" or "plus" fade to full opacity; all other
				// sprites stop at 0.75. Text meshes always go to full opacity.
				if (!(go_go4.name.Contains("dummy")) && !(go_go4.name.Contains("plus")))
				{
					((TransitionManager)go_go4.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime, go_go4, 0.75f);
				}
				else
				{
					((TransitionManager)go_go4.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime, go_go4, 1);
				}
				
			}
			
			if (go_go4.GetComponent(typeof(TextMesh)) as TextMesh)
			{
				((TransitionManager)go_go4.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(animTime, go_go4, 1);
			}
			
		}
		// UnloadUnusedAssets runs right after the start menu holder is destroyed, and only then is
		// input enabled again.
		UnityEngine.Object.Destroy(HeadStartMenuHolder);
		Resources.UnloadUnusedAssets();
		EnableGameButtons();
		EnableGameBtns();
	}

	public virtual void GetEvilEyeSkinLevel(int level)
	{
		// SetEvilEyeLevel returns four packs in order: eye and tentacle prefabs, eye and cat-head
		// colors, cat particle colors, and the tap color.
		dynamic setcolors = ((DataManager)this.gameObject.GetComponent(typeof(DataManager))).SetEvilEyeLevel(level);
		dynamic tentacles = setcolors[0];
		dynamic pack1 = setcolors[1];
		dynamic packCat = setcolors[2];
		dynamic packTap = setcolors[3];
		GameObject eyePrefab = tentacles[0] as GameObject;
		// Any previous eye instance is destroyed first, so at most one spawned eye stays
		// referenced by ApocalipseEyeObj and Stage2Manager.
		if (ApocalipseEyeObj != null)
		{
			UnityEngine.Object.Destroy(ApocalipseEyeObj);
		}
		
		// Slots 1 to 4 of the prefab pack become the four tentacles. The cat-head colors use
		// pack1[1] to pack1[5], one step after the eye colors at pack1[0] to pack1[4], so pack1
		// needs at least six entries.
		ApocalipseEyeObj = UnityEngine.Object.Instantiate(eyePrefab, ApocalipseEyeHolder.transform.position, new Quaternion(0, 0, 0, 0));
		((Stage2Manager)this.gameObject.GetComponent(typeof(Stage2Manager))).evilEye_obj = ApocalipseEyeObj;
		((Stage2Manager)this.gameObject.GetComponent(typeof(Stage2Manager))).tentacleLT = tentacles[1] as GameObject;
		((Stage2Manager)this.gameObject.GetComponent(typeof(Stage2Manager))).tentacleRT = tentacles[2] as GameObject;
		((Stage2Manager)this.gameObject.GetComponent(typeof(Stage2Manager))).tentacleLB = tentacles[3] as GameObject;
		((Stage2Manager)this.gameObject.GetComponent(typeof(Stage2Manager))).tentacleRB = tentacles[4] as GameObject;
		((Stage2Manager)this.gameObject.GetComponent(typeof(Stage2Manager))).evilEye_color0 = pack1[0];
		((Stage2Manager)this.gameObject.GetComponent(typeof(Stage2Manager))).evilEye_color1 = pack1[1];
		((Stage2Manager)this.gameObject.GetComponent(typeof(Stage2Manager))).evilEye_color2 = pack1[2];
		((Stage2Manager)this.gameObject.GetComponent(typeof(Stage2Manager))).evilEye_color3 = pack1[3];
		((Stage2Manager)this.gameObject.GetComponent(typeof(Stage2Manager))).evilEye_color4 = pack1[4];
		((Stage2Manager)this.gameObject.GetComponent(typeof(Stage2Manager))).catHead_color0 = pack1[1];
		((Stage2Manager)this.gameObject.GetComponent(typeof(Stage2Manager))).catHead_color1 = pack1[2];
		((Stage2Manager)this.gameObject.GetComponent(typeof(Stage2Manager))).catHead_color2 = pack1[3];
		((Stage2Manager)this.gameObject.GetComponent(typeof(Stage2Manager))).catHead_color3 = pack1[4];
		((Stage2Manager)this.gameObject.GetComponent(typeof(Stage2Manager))).catHead_color4 = pack1[5];
		((SpriteRenderer)eyeTapTR_obj.GetComponent(typeof(SpriteRenderer))).color = packTap[0];
		((SpriteRenderer)eyeTapTL_obj.GetComponent(typeof(SpriteRenderer))).color = packTap[0];
		((SpriteRenderer)eyeTapBR_obj.GetComponent(typeof(SpriteRenderer))).color = packTap[0];
		((SpriteRenderer)eyeTapBL_obj.GetComponent(typeof(SpriteRenderer))).color = packTap[0];
		((Stage2Manager)this.gameObject.GetComponent(typeof(Stage2Manager))).SetStage2Colors();
		// SetStage2Colors is called only after every Stage2Manager field has been assigned, and
		// the two particle colors are stored locally afterwards.
		eyeParticleRenderer_Color = packCat[0];
		eyeParticleBigRenderer_Color = packCat[1];
	}

}
