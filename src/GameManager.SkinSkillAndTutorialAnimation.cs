/*
 * Part of GameManager that clears and re-layers flying objects, spawns star and knockback sprites,
 * runs the skin-skill button cycle, and plays the tutorial intro. SpawnStartStart and
 * KnockbackSpawnParticleStart only store a target, counters and an on flag, while SpawnStar and
 * SpawnKnockbackParticle each create one sprite. The skill cycle goes from SkinSkillSetColor
 * (per-rarity setup) to SkinSkillCooldonInit, which starts or resumes the countdown on both
 * buttons. SkinSkillUpdate counts down and calls SkinSkillActivate to show the buttons, and
 * SkinSkillFire consumes the charge, hides the buttons and either advances the tutorial or
 * restarts the cooldown. TutorialAnimation stages UI, camera and effects through timed waits and
 * marks setup done only at its end.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public partial class GameManager : MonoBehaviour {
	//---------set up------------------------------------
	public virtual void FObjSwapZ (){
		// Scans every GameObject in the scene, so the cost grows with scene size; the implicit
		// bool check on obj skips destroyed objects.
		GameObject[] objs = (GameObject[])FindObjectsOfType(typeof(GameObject));
		foreach (GameObject obj in objs) {
			if(obj && obj.tag == "FlyingObject")
			{
				// Only z is rewritten, to the fixed depth 3.2; x and y stay as they were.
				float posz = 3.2f;
				Vector3 pos = obj.transform.position;
				pos.z = posz;
				obj.transform.position = pos;
			}
		}
	}

	public virtual void FObjClear (){
		// The spawn-timer flag goes off before the loop.
		fObjSpawnTimeOn_bol = false;
		GameObject[] objs = (GameObject[])FindObjectsOfType(typeof(GameObject));
		foreach (GameObject obj in objs) {
			if(obj && obj.tag == "FlyingObject")
			{
				// Unity destroys the object at the end of the frame, so it can still be found for
				// the rest of this frame.
				Destroy(obj);
			}
		}
	}

	/// <summary>
	/// bulletTimePossible_bol stays false for the whole wait, and timeSkipEnabled_bol leaves the
	/// time scale untouched at both ends.
	/// </summary>
	public virtual IEnumerator ChangeTimeAndWait(float time, float unpausetime){
		bulletTimePossible_bol = false;
		if(!timeSkipEnabled_bol){Time.timeScale = time;}
		// WaitForSeconds counts scaled time, so multiplying by the scale keeps the real wait near
		// unpausetime: time 0.2, unpausetime 1 gives 0.2 scaled seconds, which pass at 0.2 speed,
		// about 1 real second.
		yield return new WaitForSeconds(unpausetime * Time.timeScale);
		// Restores 1 rather than whatever scale was active before the call.
		if(!timeSkipEnabled_bol){Time.timeScale = 1f;}
		bulletTimePossible_bol = true;
	}

	public virtual void SpawnStartStart(GameObject obj, float speed, GameObject prefobj){
		// speed becomes the count the spawn counter is compared against, and the counter restarts
		// at zero.
		starstSpawnCount = speed;
		starstSpawnCountCurr = 0;
		starsSpawnTarget_obj = obj;
		startCurrPrefab = prefobj;
		startsSpawning_bol = true;
	}

	public virtual void SpawnStar(){	
 		// Does nothing when the target is unassigned or destroyed.
 		if((bool)starsSpawnTarget_obj && starsSpawnTarget_obj != null){
			// Random.Range on floats includes both ends: an offset x of 1 gives a shift in [-1,
			// 1].
			float rndposx = Random.Range(-starsSpawnOffset_vec3.x, starsSpawnOffset_vec3.x);
			float rndposy = Random.Range(-starsSpawnOffset_vec3.y, starsSpawnOffset_vec3.y);
			float posx = starsSpawnTarget_obj.transform.position.x + rndposx;
			float posy = starsSpawnTarget_obj.transform.position.y + rndposy;
			// Each star sits 0.2 lower in z than its target.
			float posz = starsSpawnTarget_obj.transform.position.z -0.2f;
			// The rotation comes from startAnim_prefab whichever prefab is spawned, and the
			// instance reference is not kept.
			GameObject star_light = GameObject.Instantiate(startCurrPrefab, 
				new Vector3(posx, posy, posz), 
				startAnim_prefab.transform.rotation) as GameObject;
		}
	}

	public virtual void SpawnStartStop(){
		startsSpawning_bol = false;
	}

	public virtual void KnockbackSpawnParticleStart(){
		// The flag is dropped, the timers reset, then the flag is raised again, so a spawn already
		// running restarts with fresh timing.
		knockbackSpawn_bol = false;
		knockbackSpawnTime_Curr = knockbackSpawnTime;
		knockbackSpawnCount = knockbackSpawnDelay;
		knockbackSpawnCountCurr = 0;
		// The target is always catHead.
		knockbackSpawnTarget_obj = catHead;
		knockbackSpawn_bol = true;
	}

	public virtual void SpawnKnockbackParticle(){
		float rndposx = Random.Range(-knockbackSpawnOffset_vec3.x, knockbackSpawnOffset_vec3.x);
		float rndposy = Random.Range(-knockbackSpawnOffset_vec3.y, knockbackSpawnOffset_vec3.y);
		// x = target + extra offset + offset.x + a random value in [-offset.x, offset.x]; with
		// target 0, extra 0.8 and offset.x 0.5 the range is 0.8 to 1.8.
		float posx = knockbackSpawnTarget_obj.transform.position.x + knockbackSpawnExtraOffset + 
			(knockbackSpawnOffset_vec3.x + rndposx);
		// Same pattern for y, but knockbackSpawnExtraOffsetY is subtracted.
		float posy = knockbackSpawnTarget_obj.transform.position.y - knockbackSpawnExtraOffsetY + 
			(knockbackSpawnOffset_vec3.y + rndposy);
		// Unlike stars, knockback particles sit 0.2 higher in z than the target, plus offset.z.
		float posz = knockbackSpawnTarget_obj.transform.position.z + knockbackSpawnOffset_vec3.z + 0.2f;
		GameObject knockback_p = GameObject.Instantiate(knockbackParticle_prefab, 
			new Vector3(posx, posy, posz), 
			knockbackParticle_prefab.transform.rotation) as GameObject;
		// The prefab must carry a SpriteRenderer, or this line throws.
		knockback_p.GetComponent<SpriteRenderer>().color = cloudMainColor;
	}

	public virtual void KnockbackSpawnParticleStop(){
		knockbackSpawn_bol = false;
	}

	public virtual void KnockbackParticlesSpawn(object side){
		// object.Equals keeps "right" as the only value that gives a positive offset; null or any
		// other value goes left. A base of 0.5 gives +0.8 or -0.8.
		if(object.Equals(side, "right")){knockbackSpawnExtraOffset = knockbackParticleExtraOffsetBase + 0.3f;}
		else knockbackSpawnExtraOffset = -(knockbackParticleExtraOffsetBase + 0.3f);
		KnockbackSpawnParticleStart();
	}

	//---------change backgound color---------------------
	public virtual void BackgroundChangeColorToGame(){
		// Fades the background to backgroundGameColor over 1.5 s.
		backgroundObj.GetComponent<TransitionManager>().Color1Transition(1.5f, backgroundObj, backgroundGameColor);
	}
	//----------------------------------------------------
	//-- SKILLS BLOCK --\\
	//---------set up skill------------------------
	public virtual void SkinSkillSetColor (int rarityNum){
		// rarityNum indexes ss_btnColors and ssCooldownTimes_arr, so it must be within both
		// arrays; only 0 to 4 also pick laser colors.
		ss_BtnR_go.SendMessage("SetColor", ss_btnColors[rarityNum]);
		ss_BtnL_go.SendMessage("SetColor", ss_btnColors[rarityNum]);
		ssCooldownTime_fl = ssCooldownTimes_arr[rarityNum];
		ss_Color = ss_btnColors[rarityNum];
		
		if(rarityNum == 0){
			ss_SendColors = ssLaserColorsBase;
		}
		
		if(rarityNum == 1){
			ss_SendColors = ssLaserColors1;
			// ss_Duration is added to, not set, so repeated calls stack: two calls with rarity 4
			// add 0.8 in total.
			ss_Duration += 0.1f;
		}
		
		if(rarityNum == 2){
			ss_SendColors = ssLaserColors2;
			ss_Duration += 0.2f;
		}
		
		if(rarityNum == 3){
			ss_SendColors = ssLaserColors3; 
			ss_Duration += 0.3f;
		}
		
		if(rarityNum == 4){
			ss_SendColors = ssLaserColors4;
			ss_Duration += 0.4f;
		}
	}
	
	//on skill ready
	public virtual IEnumerator  SkinSkillActivate(){
		// With this flag set, SkinSkillCooldonInit reactivates the skill directly instead of
		// starting a countdown.
		ss_skillWasLoaded_bol = true;
		//---sound---\\
		audioSourceObj.GetComponent<AudioSourceController>().PlaySspowerRdy();
		//---sound---\\
		ss_BtnR_go.SendMessage("ShowBtn");
		ss_BtnL_go.SendMessage("ShowBtn");
		// Stops both button counters now that the charge is ready.
		ss_BtnR_go.SendMessage("StopCount");
		ss_BtnL_go.SendMessage("StopCount");
		
		// The buttons slide to mirrored x positions (+ssXpos and -ssXpos) at the visible height,
		// keeping their own z.
		ss_BtnR_go.GetComponent<TransitionManager>().Move1Transition(
			ss_animTime, ss_BtnR_go, new Vector3( ssXpos, ss_visiblePosY_fl, ss_BtnR_go.transform.localPosition.z ));
		ss_BtnL_go.GetComponent<TransitionManager>().Move1Transition(
			ss_animTime, ss_BtnL_go, new Vector3( -ssXpos, ss_visiblePosY_fl, ss_BtnL_go.transform.localPosition.z ));
		
		// ssPossible_bol turns true only after the slide time has passed, measured in scaled time.
		yield return new WaitForSeconds(ss_animTime);
		ssPossible_bol = true;
	}

	//set skill un ready
	public virtual void SkinSkillDeactivate(){
		// Stops the cooldown and the charge together, then slides both buttons to the disabled
		// height.
		ssCooldownOn_bol = false;
		ssPossible_bol = false;
		ss_BtnR_go.SendMessage("HideBtn");
		ss_BtnL_go.SendMessage("HideBtn");
		
		ss_BtnR_go.GetComponent<TransitionManager>().Move1Transition(
			ss_animTime, ss_BtnR_go, new Vector3( ssXpos, ss_disabledPosY_fl, ss_BtnR_go.transform.localPosition.z ));		
		ss_BtnL_go.GetComponent<TransitionManager>().Move1Transition(
			ss_animTime, ss_BtnL_go, new Vector3( -ssXpos, ss_disabledPosY_fl, ss_BtnL_go.transform.localPosition.z ));
	}


	//on button fire
	public virtual void SkinSkillFire(){
		// The whole fire is ignored while globalDiable_convar is set.
		if(!globalDiable_convar){

			// colorized is the constant true, used only in the comparison below.
			bool colorized = true;

			//change skill vars
			ssPossible_bol = false;
			// Clearing the loaded flag makes the next SkinSkillCooldonInit run a countdown instead
			// of reactivating.
			ss_skillWasLoaded_bol = false;

			//change buttn visuals
			SkinSkillDeactivate();

			//-----send reports-----\\
			GetComponent<AchievmentsManager>().SpecialpowerPlus();
			ss_BtnR_go.SendMessage("ResetCount");
			ss_BtnL_go.SendMessage("ResetCount");

			//enable bullt time
			SlowTimeComboCutScene(0.2f, ss_Duration);
			ShakeSmallNoConflict();
			GetComponent<AwardManager>().SpawnSkillCrystal(ss_SendColors);
			FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/RedCrystalUse", Vector3.zero);
			// A short time-scale pulse runs alongside the slow-down started above.
			StartCoroutine(ButtonSkinSkillTimeChange());

			// In tutorial mode the tutorial sequence advances and no cooldown is started here.
			if(tutorialMode_global == colorized){
				GetComponent<TutorialManager>().SequenceExecute();
			}else{SkinSkillCooldonInit();}
		}
	}

	public virtual IEnumerator ButtonSkinSkillTimeChange(){
		// timeAnimInProgress marks the 0.2 s pulse, and the bullet-time distance is reset at both
		// ends.
		timeAnimInProgress = true;
		ResetBulletTimeDistance();
		redCrystalMaxOpacityCurr = redCrystalMaxOpacity;

		CrystalBgColUp(ss_Color);
		// Scale goes toward 0.3, and the wait below counts scaled seconds.
		ChangeTimeScale(0.3f, 0.1f);
		//bullet time switch
		yield return new WaitForSeconds(0.2f);

		CrystalBgColDown();
		ChangeTimeScale(1, 0.1f);
		timeAnimInProgress = false;
		ResetBulletTimeDistance();
	}


	/// <summary>
	/// Same as SkinSkillDeactivate but parks the buttons 2 units below the disabled height.
	/// </summary>
	public virtual void SkinSkillDisable(){
		ssPossible_bol = false;
		ssCooldownOn_bol = false;
		ss_BtnR_go.SendMessage("HideBtn");
		ss_BtnL_go.SendMessage("HideBtn");
		
		ss_BtnR_go.GetComponent<TransitionManager>().Move1Transition(
			ss_animTime, ss_BtnR_go, new Vector3( ssXpos, ss_disabledPosY_fl - 2, ss_BtnR_go.transform.localPosition.z ));		
		ss_BtnL_go.GetComponent<TransitionManager>().Move1Transition(
			ss_animTime, ss_BtnL_go, new Vector3( -ssXpos, ss_disabledPosY_fl - 2, ss_BtnL_go.transform.localPosition.z ));
	}

	//script on passive skill awards, resets the cooldown for use next round ater using it
	public virtual IEnumerator SkinSkillEnable(){
		// Hides the buttons, waits for the slide, then starts the cooldown through
		// SkinSkillCooldonInit.
		ss_BtnR_go.SendMessage("HideBtn");
		ss_BtnL_go.SendMessage("HideBtn");
		
		ss_BtnR_go.GetComponent<TransitionManager>().Move1Transition(
			ss_animTime, ss_BtnR_go, new Vector3( ssXpos, ss_disabledPosY_fl, ss_BtnR_go.transform.localPosition.z ));		
		ss_BtnL_go.GetComponent<TransitionManager>().Move1Transition(
			ss_animTime, ss_BtnL_go, new Vector3( -ssXpos, ss_disabledPosY_fl, ss_BtnL_go.transform.localPosition.z ));
		
		yield return new WaitForSeconds(ss_animTime);
		
		SkinSkillCooldonInit();
	}

	public virtual void SkinSkillCooldonInit(){
		bool colorized = true;
		if(!globalDiable_convar){
			// A stored charge skips the cooldown and shows the buttons again.
			if(ss_skillWasLoaded_bol == colorized){
				StartCoroutine(SkinSkillActivate());
			}else{
				// An expired timer (<= 0) restarts the full ssCooldownTime_fl, for example 10 from
				// -0.3; a timer with time left, such as 4.2, keeps it and only unpauses the
				// counters.
				if(ssCooldownTimeCurr_fl <= 0){
					ssCooldownTimeCurr_fl = ssCooldownTime_fl;
					ss_BtnR_go.SendMessage("StartCount", ssCooldownTimeCurr_fl);
					ss_BtnL_go.SendMessage("StartCount", ssCooldownTimeCurr_fl);
				}else{
					ss_BtnR_go.SendMessage("UnpauseCount");
					ss_BtnL_go.SendMessage("UnpauseCount");
				}
				
				ssCooldownOn_bol = true;
			}
		}
	}

	public virtual void SkinSkillUpdate(){
		// The countdown uses scaled delta time, so slow motion stretches the cooldown.
		ssCooldownTimeCurr_fl -= 1 * Time.deltaTime;


		// Strictly below zero; the value is left negative, so the next SkinSkillCooldonInit
		// without a stored charge starts a full cooldown.
		if(ssCooldownTimeCurr_fl < 0){
			ssCooldownOn_bol = false;
			
			StartCoroutine(SkinSkillActivate());
		}
	}



	public virtual void SetSkinBonus (UnityScript.Lang.Array array){
		// Element 0 is read as experience and element 1 as coins; both must be boxed ints.
		skinBonusCurrExp = Boo.Lang.Runtime.RuntimeServices.UnboxInt32( array[0] );
		skinBonusCurrCoins = Boo.Lang.Runtime.RuntimeServices.UnboxInt32( array[1] );
	}

	//---------set up------------------------------------
	public virtual UnityScript.Lang.Array GetSkinBonus (){
		// Returns exp, coins and ss_Color in that order; SetSkinBonus reads only the first two.
		return new UnityScript.Lang.Array( skinBonusCurrExp, skinBonusCurrCoins, ss_Color );
	}

	//-- SKILLS BLOCK --\\



	//tutorial animations
	public virtual IEnumerator TutorialAnimation(int scenario){
		// The tutorial pause is written and saved to PlayerPrefs before any setup.
		PlayerPrefs.SetInt("TutorialPause", 1);
		PlayerPrefs.Save();
		awardManager.ClearSpawning();
		// GameObject.Find returns only active objects, so btnOptions must be active when this
		// runs.
		pauseBtn_go = GameObject.Find("btnOptions");
		pauseBtn_go.SetActive(false);

		// objectsAreSet_bol is set only at the very end, after about 2.5 s of waits, so it blocks
		// a rerun only once the animation has finished.
		if(objectsAreSet_bol == false){
			SetObjectOnEdges();
			tutorialCurrScenario = scenario;
			//set up 1st part of tutorial
			if(scenario == 1){
				reflexAmount = 0;
				//set up UI 
				reflexIcon1_go.GetComponent<SpriteRenderer>().sprite = null;
				reflexIcon2_go.GetComponent<SpriteRenderer>().sprite = null;
				reflexIcon3_go.GetComponent<SpriteRenderer>().sprite = null;
				
				// The left GUI is moved relative to its current position, while the crystal
				// counter and score are placed relative to their stored original positions.
				float pos = leftGuiPart_go.transform.position.y + 2;
				Vector3 posvec = leftGuiPart_go.transform.position;
				posvec.y = pos;
				leftGuiPart_go.transform.position = posvec;
				catHeadKnockbackForceAmount = catHeadKnockbackForceAmount;
				
				float pos3 = crystalCountBot_orgpos.y - 5;
				Vector3 posvec3 = crystalCountBot_go.transform.position;
				posvec3.y = pos3;
				crystalCountBot_go.transform.position = posvec3;
				
				
				float pos2 = totalScoreText_orgpo.y - 5.5f;
				Vector3 posvec2 = totalScoreText_obj.transform.position;
				posvec2.y = pos2;
				totalScoreText_obj.transform.position = posvec2;
			}
			
			if(scenario == 2){
				reflexDurationBeforeTutorial = reflexDuration;
				// The original value is kept in reflexDurationBeforeTutorial before being
				// multiplied by 80.
				reflexDuration = reflexDuration * 80;
				
				float pos4 = crystalCountBot_orgpos.y - 5;
				Vector3 posvec4 = crystalCountBot_go.transform.position;
				posvec4.y = pos4;
				crystalCountBot_go.transform.position = posvec4;
				
				
				float pos5 = totalScoreText_orgpo.y - 5.5f;
				Vector3 posvec5 = totalScoreText_obj.transform.position;
				posvec5.y = pos5;
				totalScoreText_obj.transform.position = posvec5;
			}
			
			//if player hasnt completed at least 1st level - set up 1st part of tutorial
			if(GetComponent<LevelProgressManager>().currentLevel < 1 ){
				reflexAmount = 0;
				//set up UI 
				reflexIcon1_go.GetComponent<SpriteRenderer>().sprite = null;
				reflexIcon2_go.GetComponent<SpriteRenderer>().sprite = null;
				reflexIcon3_go.GetComponent<SpriteRenderer>().sprite = null;
				
				float pos = leftGuiPart_go.transform.position.y + 2;
				Vector3 posvec = leftGuiPart_go.transform.position;
				posvec.y = pos;
				leftGuiPart_go.transform.position = posvec;
				
				float pos3 = crystalCountBot_orgpos.y - 5;
				Vector3 posvec3 = crystalCountBot_go.transform.position;
				posvec3.y = pos3;
				crystalCountBot_go.transform.position = posvec3;
				
				float pos2 = totalScoreText_orgpo.y - 5.5f;
				Vector3 posvec2 = totalScoreText_obj.transform.position;
				posvec2.y = pos2;
				totalScoreText_obj.transform.position = posvec2;
			}
			//if player hasnt completed at least 2nd level - move power meter
			if(GetComponent<LevelProgressManager>().currentLevel < 2 ){
				//set up UI 
				float posleftmeter = leftGuiPowerMeter_go.transform.position.y + 2;
				// Below level 2 the power meter is lifted 2 units from where it currently is.
				Vector3 posvec7 = leftGuiPowerMeter_go.transform.position;
				posvec7.y = posleftmeter;
				leftGuiPowerMeter_go.transform.position = posvec7;
			}
			
			
			//if player has completed at least 2nd level - set UI
			if(GetComponent<LevelProgressManager>().currentLevel >= 2 ){
				//set up UI 
				float pos3 = crystalCountBot_orgpos.y - 1;
				// At level 2 and above the counter and score sit only 1 and 1.5 below their
				// originals, replacing the scenario offsets because they are assigned later; only
				// one reflex slot stays filled.
				Vector3 posvec3 = crystalCountBot_go.transform.position;
				posvec3.y = pos3;
				crystalCountBot_go.transform.position = posvec3;
				
				float pos2 = totalScoreText_orgpo.y - 1.5f;
				Vector3 posvec2 = totalScoreText_obj.transform.position;
				posvec2.y = pos2;
				totalScoreText_obj.transform.position = posvec2;
				
				reflexAmount = 1;
				reflexIcon2_go.GetComponent<SpriteRenderer>().sprite = null;
				reflexIcon3_go.GetComponent<SpriteRenderer>().sprite = null;
				awardFlySpeed = 3.7f;
			}
			
			// After the music starts, awardFlySpeed becomes 1.5 for every level except 2, so the
			// 3.7 above survives only at level 2.
			PlayStartMusic();
			
			//award flySpeed for non-standard scenario
			if(GetComponent<LevelProgressManager>().currentLevel != 2){ awardFlySpeed = 1.5f;}
			
			
			//---starting animation---
			//background color change
			whiteObject2.GetComponent<TransitionManager>().Opacity1Transition(0.44f, whiteObject2, 1f);
			// Over 0.44 s the white overlay fades in while both ground sprites fade out.
			backgroundGroundLeft.GetComponent<TransitionManager>().Opacity1Transition(0.44f, backgroundGroundLeft, 0f);
			backgroundGroundRight.GetComponent<TransitionManager>().Opacity1Transition(0.44f, backgroundGroundRight, 0f);

			//camera zoom and audio
			CameraZoomAnimation(3.2f, 1.3f);
			audioSourceObj.GetComponent<AudioSourceController>().PlaySpaceWorldZoom();
			//effects on
			StarsTransitionsSpawnStart();
			UltraPlayPow();
			ultraOn_bol = true;
			// Cat-shape spawning runs only during the 1.5 s wait below.
			apocalipseCatShapeSpawning_bol = true;
			//level start effect
			audioSourceObj.GetComponent<AudioSourceController>().PlaySpaceLevelStart();

			yield return new WaitForSeconds(1.5f);

			// Only the head's z changes, to 0.611.
			catHead.transform.position = new Vector3 (catHead.transform.position.x, catHead.transform.position.y, 0.611f);
			apocalipseCatShapeSpawning_bol = false;
			StarsTransitionsSpawnStop();

			
			//background color change
			whiteObject2.GetComponent<TransitionManager>().Opacity1Transition(0.5f, whiteObject2, 0f);
			// The ground sprites return through a color transition to opaque white, not through an
			// opacity transition.
			backgroundGroundLeft.GetComponent<TransitionManager>().Color1Transition(0.5f, backgroundGroundLeft, new Color (1,1,1,1));
			backgroundGroundRight.GetComponent<TransitionManager>().Color1Transition(0.5f, backgroundGroundRight, new Color (1,1,1,1));

			//camera zoom and audio 
			CameraZoomAnimation(1f, 0.5f);
			// The camera moves to y 2 at this object's x and z during the 0.5 s wait below.
			CameraMoveToPosition(new Vector3(gameObject.transform.position.x, 2, gameObject.transform.position.z), new Vector3(0,0,0), 0.5f);
			//effects off
			yield return new WaitForSeconds(0.5f);
			// After the wait the effects stop and the camera returns to the game zoom and original
			// position over 1 s.
			UltraStop();
			CameraZoomAnimation(cameraGameZoomInPos, 1f);
			CameraMoveToPosition(cameraMainOrgPos, new Vector3(0,0,0), 1f);
			audioSourceObj.GetComponent<AudioSourceController>().PlayWooshZoomOut();
			// The start-menu holder is destroyed while the camera zooms back.
			Destroy(HeadStartMenuHolder);
			
			tutorialControllsIcon.GetComponent<TransitionManager>().Opacity1Transition(0.5f, tutorialControllsIcon, 1f);
			tutorialControllsIcoBg.GetComponent<TransitionManager>().Opacity1Transition(0.5f, tutorialControllsIcoBg, 0.95f);
			tutorialControllsIconTxt_go.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(0.35f, tutorialControllsIconTxt_go, 1f);
			// Input is enabled only after the controls icon has faded in.
			yield return new WaitForSeconds(0.5f);
			standardButtonsOn = true;
			tutorialControllsIcon.GetComponent<BoxCollider2D>().enabled = true;
			
			// Marks setup done, so later calls skip the whole sequence.
			objectsAreSet_bol = true;
		}
	}

	
	//utility
	public virtual void Main (){}
}
