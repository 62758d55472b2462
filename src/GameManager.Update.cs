/*
 * Runs GameManager's per-frame work: Unity calls Update once per frame, and it walks a fixed
 * sequence of blocks, each gated by a flag that other GameManager methods set and that many of the
 * blocks clear when their timer or interpolation ends. Most timed effects follow one of two
 * patterns. One is a countdown lowered by Time.deltaTime that fires a spawn or action and then
 * reloads. The other is an interpolation factor built from elapsed Time.time or Time.unscaledTime
 * over a duration, often paired with a separate "Fix" countdown that decides when it stops. Input
 * from touch, mouse and keys is read here and handed to checkTouch, checkTouchReflex or the
 * skin-skill methods. Several blocks change Time.timeScale, which in turn speeds up or slows down
 * every deltaTime-based countdown that runs after them.
 */
using UnityEngine;

public partial class GameManager : MonoBehaviour {
	public virtual void Update() {
		// The exit popup opens only while the stored value is 1 and Escape is held; passing 0 to
		// SetExitGamePlayerPrefas follows each popup.
		if(PlayerPrefs.GetInt("UnityHelperExitGame")==1) {
			if(Input.GetKey(KeyCode.Escape)) {
				gameObject.GetComponent<GUIManager>().ShowExitPop();
				SetExitGamePlayerPrefas(0);
			}
		}		
		if(mouthOpenTime_bol) {
			MouthOpenCountdownUpdate();
		}
		// Camera zones on the head's x: five mutually exclusive ranges, each requesting one camera
		// move. The flag of the zone just entered is set and the other four are cleared, so a move
		// is requested only once per zone entry, not every frame. For example, with cMoveTriggerX
		// 3 and cMove3TriggerX 1.5, a head at x -2 matches only the second test and moves the
		// camera to -cMove3MaX.
		if(catHead!=null) {
			if(!globalDiable_convar) {
				if(!cutsceneOn_bol&&!spacePortalGameMode_bol) {
					// Far-left zone: x at or below -cMoveTriggerX.
					if(cameraMove2Left_bol==false&&!(catHead.transform.position.x>-cMoveTriggerX)) {
						CameraMoveToPosition2(new Vector3(-cMove2MaX, cameraMainOrgPos.y, cameraMainOrgPos.z), new Vector3(0, 0, 0), cMove2Time);
						cameraMove2Right_bol = false;
						cameraMove2Center_bol = false;
						cameraMove2Left_bol = true;
						cameraMove3Right_bol = false;
						cameraMove3Left_bol = false;
					}
					// Inner-left zone: x in (-cMoveTriggerX, -cMove3TriggerX].
					if(cameraMove3Left_bol==false&&!(catHead.transform.position.x>-cMove3TriggerX)&&!(catHead.transform.position.x<=-cMoveTriggerX)) {
						CameraMoveToPosition2(new Vector3(-cMove3MaX, cameraMainOrgPos.y, cameraMainOrgPos.z), new Vector3(0, 0, 0), cMove3Time);
						cameraMove2Right_bol = false;
						cameraMove2Center_bol = false;
						cameraMove2Left_bol = false;
						cameraMove3Right_bol = false;
						cameraMove3Left_bol = true;
					}
					// Inner-right zone: x in [cMove3TriggerX, cMoveTriggerX).
					if(cameraMove3Right_bol==false&&!(catHead.transform.position.x<cMove3TriggerX)&&!(catHead.transform.position.x>=cMoveTriggerX)) {
						CameraMoveToPosition2(new Vector3(cMove3MaX, cameraMainOrgPos.y, cameraMainOrgPos.z), new Vector3(0, 0, 0), cMove3Time);
						cameraMove2Right_bol = false;
						cameraMove2Center_bol = false;
						cameraMove2Left_bol = false;
						cameraMove3Right_bol = true;
						cameraMove3Left_bol = false;
					}
					// Far-right zone: x at or above cMoveTriggerX.
					if(cameraMove2Right_bol==false&&!(catHead.transform.position.x<cMoveTriggerX)) {
						CameraMoveToPosition2(new Vector3(cMove2MaX, cameraMainOrgPos.y, cameraMainOrgPos.z), new Vector3(0, 0, 0), cMove2Time);
						cameraMove2Right_bol = true;
						cameraMove2Center_bol = false;
						cameraMove2Left_bol = false;
						cameraMove3Right_bol = false;
						cameraMove3Left_bol = false;
					}
					// Center zone: x strictly between -cMove3TriggerX and cMove3TriggerX; the
					// camera returns to its stored original position.
					if(cameraMove2Center_bol==false&&!(catHead.transform.position.x>=cMove3TriggerX)&&!(catHead.transform.position.x<=-cMove3TriggerX)) {
						CameraMoveToPosition2(cameraMainOrgPos, new Vector3(0, 0, 0), cMoveCenterTime);
						cameraMove2Right_bol = false;
						cameraMove2Center_bol = true;
						cameraMove2Left_bol = false;
						cameraMove3Right_bol = false;
						cameraMove3Left_bol = false;
					}
				}
			}
		}
		if(!globalDiable_convar) {
			if(ssPossible_bol) {
				// Each touch that begins this frame is converted through the GUI camera to world
				// space. It counts as a skill tap when its x lies in (-ssXpos-0.4, ssXpos+0.4].
				// With no touches at all, SkinSkillTapCount receives 0.
				var numberOfTouches = Input.touchCount;
				for(var i = 0; i<numberOfTouches; i++) {
					var touch = Input.GetTouch(i);
					if(touch.phase==TouchPhase.Began) {
						var position = new Vector3(touch.position.x, touch.position.y);
						var coords = cameraGUIObj.ScreenToWorldPoint(position);
						var vec2 = new Vector2(coords.x, coords.y);
						if(!(vec2.x<=-ssXpos-0.4f)&&!(vec2.x>ssXpos+0.4f)) {
							SkinSkillTapCount(1);
						}
					}
				}
				if(numberOfTouches==0) {
					SkinSkillTapCount(0);
				}
			}
		}
		if(!globalDiable_convar) {
			if(ssCooldownOn_bol) {
				SkinSkillUpdate();
			}
		}
		CheckForBulletTime();
		if(standardButtonsOn) {
			// On Android and iOS only the first touch's Began phase is read. Elsewhere a left
			// click, or the A and D keys, start the same checkTouch coroutine, with the keys
			// sending fixed positions far out along one axis; Q fires the skin skill directly when
			// it is available.
			if(platform==RuntimePlatform.Android||platform==RuntimePlatform.IPhonePlayer) {
				if(Input.touchCount>0) {
					if(Input.GetTouch(0).phase==TouchPhase.Began) {
						var touch = new Vector3(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y);
						StartCoroutine(checkTouch(touch));
					}
				}
			} else {
				if(Input.GetMouseButtonDown(0)) {
					StartCoroutine(checkTouch(Input.mousePosition));
				}
				if(Input.GetKeyDown("a")) {
					StartCoroutine(checkTouch(new Vector2(9000f, 0f)));
				}
				if(Input.GetKeyDown("d")) {
					StartCoroutine(checkTouch(new Vector2(0f, 9000f)));
				}
				if(Input.GetKeyDown("q")) {
					if(ssPossible_bol) {
						SkinSkillFire();
					}
				}
			}
		}
		if(autoClickingOn_bol) {
			AutoClickUpdate();
		}
		if(beamPowerActive_bol&&!globalDiable_convar) {
			BeamUpdate();
		}
		if(voidPowerActive_bol&&!globalDiable_convar) {
			VoidUpdate();
		}
		// While the end flag is set the time scale is forced to 2.2 every frame, overriding any
		// earlier change in this frame.
		if(endTimeScale_bol) {
			Time.timeScale = 2.2f;
		}
		if(reflexEventOn_bol) {
			if(platform==RuntimePlatform.Android||platform==RuntimePlatform.IPhonePlayer) {
				if(Input.touchCount>0) {
					if(Input.GetTouch(0).phase==TouchPhase.Began) {
						var touch = new Vector3(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y);
						checkTouchReflex(touch);
					}
				}
			} else {
				if(Input.GetMouseButtonDown(0)) {
					checkTouchReflex(Input.mousePosition);
				}
				if(Input.GetKeyDown("space")) {
					checkTouchReflex(new Vector2(900f, 900f));
				}
			}
		}
		if(reflexEventOn_bol) {
			ReflexEventUpdate();
		}
		// The two portal spawners keep independent countdowns, each reloading to its own delay
		// after it fires.
		if(starPortalTransition_bol) {
			starsPortalSpawnDelay_curr -= 1*Time.deltaTime;
			if(starsPortalSpawnDelay_curr<0) {
				StarsPortalTransitionsSpawn1();
				starsPortalSpawnDelay_curr = starsPortalSpawnDelay;
			}
			starsPortalSpawnDelay2_curr -= 1*Time.deltaTime;
			if(starsPortalSpawnDelay2_curr<0) {
				StarsPortalTransitionsSpawn2();
				starsPortalSpawnDelay2_curr = starsPortalSpawnDelay2;
			}
		}
		if(starTransition_bol) {
			starTransitionSpawnTime_curr -= 1*Time.deltaTime;
			if(starTransitionSpawnTime_curr<0) {
				StarsTransitionsSpawn();
				starTransitionSpawnTime_curr = starTransitionSpawnTime;
			}
			// This shares the second portal countdown with the block above, so if both transitions
			// are on it runs down twice per frame.
			starsPortalSpawnDelay2_curr -= 1*Time.deltaTime;
			if(starsPortalSpawnDelay2_curr<0) {
				StarsPortalTransitionsSpawn2();
				starsPortalSpawnDelay2_curr = starsPortalSpawnDelay2;
			}
		}
		if(btnUltraSlow_bol) {
			btnUltraSlowShapeSpawnTime_curr -= 1*Time.deltaTime;
			if(btnUltraSlowShapeSpawnTime_curr<0) {
				BtnUltraShapeSlowSpawn();
				btnUltraSlowShapeSpawnTime_curr = btnUltraSlowSpawnTime;
			}
		}
		if(btnUltraAttack_bol) {
			btnUltraAttackShapeSpawnTime_curr -= 1*Time.deltaTime;
			if(btnUltraAttackShapeSpawnTime_curr<0) {
				BtnUltraShapeSpawn();
				btnUltraAttackShapeSpawnTime_curr = btnUltraAttackSpawnTime;
			}
		}
		// The scale rises by timeScaleUpRate per second and is clamped at timeScaleEndValue. While
		// time skip is enabled the rise is skipped and the flag is never cleared, so the clamp is
		// applied every frame.
		if(timeScaleUp_bol&&!spacePortalGameMode_bol) {
			if(!timeSkipEnabled_bol) {
				Time.timeScale += timeScaleUpRate*Time.deltaTime;
			}
			if(Time.timeScale>=timeScaleEndValue) {
				Time.timeScale = timeScaleEndValue;
				if(!timeSkipEnabled_bol) {
					timeScaleUp_bol = false;
				}
			}
		}
		// knockbackSpawnTime_Curr bounds the whole burst, and within it a particle appears each
		// knockbackSpawnCount seconds; once the burst time runs out the flag drops.
		if(knockbackSpawn_bol) {
			knockbackSpawnTime_Curr -= 1*Time.deltaTime;
			if(knockbackSpawnTime_Curr>0) {
				knockbackSpawnCountCurr -= 1*Time.deltaTime;
				if(knockbackSpawnCountCurr<0) {
					knockbackSpawnCountCurr = knockbackSpawnCount;
					SpawnKnockbackParticle();
				}
			} else knockbackSpawn_bol = false;
		}
		if(startsSpawning_bol) {
			starstSpawnCountCurr -= 1*Time.deltaTime;
			if(starstSpawnCountCurr<0) {
				starstSpawnCountCurr = starstSpawnCount;
				SpawnStar();
			}
		}
		// The red crystal background fades its alpha down to 0 or up to redCrystalMaxOpacityCurr
		// at redCrystalStepChange per second. The last step snaps to the exact limit before the
		// flag is cleared, so an overshoot does not persist.
		if(redCrystalChangingDown_bol) {
			var redCrystalStepChangingDempend = redCrystalStepChange*Time.deltaTime;
			var redCrystalColor = redCrystalBg.GetComponent<SpriteRenderer>().color;
			redCrystalColor.a -= redCrystalStepChangingDempend;
			redCrystalBg.GetComponent<SpriteRenderer>().color = redCrystalColor;
			if(redCrystalBg.GetComponent<SpriteRenderer>().color.a<=0) {
				redCrystalColor = redCrystalBg.GetComponent<SpriteRenderer>().color;
				redCrystalColor.a = 0;
				redCrystalBg.GetComponent<SpriteRenderer>().color = redCrystalColor;
				redCrystalChangingDown_bol = false;
			}
		}
		if(redCrystalChangingUp_bol) {
			var redCrystalStepChangingDempend = redCrystalStepChange*Time.deltaTime;
			var redCrystalColor = redCrystalBg.GetComponent<SpriteRenderer>().color;
			redCrystalColor.a += redCrystalStepChangingDempend;
			redCrystalBg.GetComponent<SpriteRenderer>().color = redCrystalColor;
			if(redCrystalBg.GetComponent<SpriteRenderer>().color.a>=redCrystalMaxOpacityCurr) {
				redCrystalColor = redCrystalBg.GetComponent<SpriteRenderer>().color;
				redCrystalColor.a = redCrystalMaxOpacityCurr;
				redCrystalBg.GetComponent<SpriteRenderer>().color = redCrystalColor;
				redCrystalChangingUp_bol = false;
			}
		}
		if(fObjSpawnTimeOn_bol) FObjCountdown();
		// The color index advances before each spawn and wraps to 0, so with three colors and a
		// start at 0 the spawns use 1, 2, 0, 1 and so on. The ultra block below uses the same
		// scheme.
		if(apocalipseCatShapeSpawning_bol) {
			apocalipseCatShapeSpawnTime_curr -= 1*Time.deltaTime;
			if(apocalipseCatShapeSpawnTime_curr<0) {
				if(apocalipseCatShapeColorIterator+1<apocalipseCatShapesColor_arr1.Length) {
					apocalipseCatShapeColorIterator++;
				} else {
					apocalipseCatShapeColorIterator = 0;
				}
				ApocalipseSpawnCatShape();
				apocalipseCatShapeSpawnTime_curr = apocalipseCatShapeSpawnTime;
			}
		}
		// While ultra is on, the shooting animation, laser mask and both eye animators are
		// re-asserted every frame; the laser block resets them when its countdown ends.
		if(ultraOn_bol) {
			catHeadAnimator.SetBool("shoting", true);
			catHeadAnimator.SetBool("idle", false);
			laserMask.GetComponent<SpriteRenderer>().enabled = true;
			catEyeR[0].GetComponent<Animator>().SetBool("active", true);
			catEyeL[0].GetComponent<Animator>().SetBool("active", true);
			ultraCatShapeSpawnTime_curr -= 1*Time.deltaTime;
			if(ultraCatShapeSpawnTime_curr<0) {
				if(ultraCatShapeColorIterator+1<ultraCatShapesColor_arr.Length) {
					ultraCatShapeColorIterator++;
				} else {
					ultraCatShapeColorIterator = 0;
				}
				UltraSpawnCatShape();
				ultraCatShapeSpawnTime_curr = ultraCatShapeSpawnTime;
			}
		}
		// The flag is cleared when the delay ends even if the global disable skips the cutscene
		// call.
		if(cutsceneDelay_bol) {
			cutsceneDelay_curr -= 1*Time.deltaTime;
			if(cutsceneDelay_curr<0) {
				cutsceneDelay_bol = false;
				if(!globalDiable_convar) SlowTimeComboCutScene2();
			}
		}
		// Shake offsets this object's position by a random point in a sphere. Intensity falls by
		// shake_decay_curr per frame, not per second, so an intensity of 0.3 with decay 0.01 lasts
		// about 30 frames whatever the frame rate. The stored position and rotation are restored
		// at the end.
		if(camera_shake_bool) {
			if(shake_intensity_curr>0) {
				gameObject.transform.position = originPosition+(Random.insideUnitSphere*shake_intensity_curr);
				shake_intensity_curr -= shake_decay_curr;
			}
			if(shake_intensity_curr<=0) {
				gameObject.transform.position = originPosition;
				gameObject.transform.rotation = originRotation;
				camera_shake_bool = false;
			}
		}
		// Star transition speed, opacity and spawn delay follow a smoothstep curve between start
		// and end values; the maxima are the minima scaled by 10 and 2. The flag clears when the
		// outro zoom's factor reaches 1, not its own.
		if(stTimeChange_bol) {
			stTimeChange_t = Mathf.SmoothStep(0f, 1f, (Time.time-stTimeChangeStartTime)/stTimeChangeDuration);
			sTMinSpeed = Mathf.Lerp(stTimeChangeStartPos, stTimeChangeEndPos, stTimeChange_t);
			sTMaxSpeed = Mathf.Lerp((stTimeChangeStartPos*10), (stTimeChangeEndPos*10), stTimeChange_t);
			sTMinOpacity = Mathf.Lerp(stTimeChangeStartPosOpacity, stTimeChangeEndPosOpacity, stTimeChange_t);
			sTMaxOpacity = Mathf.Lerp((stTimeChangeStartPosOpacity*2), (stTimeChangeEndPosOpacity*2), stTimeChange_t);
			starTransitionSpawnTime = Mathf.Lerp(stTimeChangeStartPosSpawndelay, stTimeChangeEndPosSpawndelay, stTimeChange_t);
			if(outroCameraZoom_t>=1)
				stTimeChange_bol = false;
		}
		// Orthographic size eases from start to end. The block ends on its factor;
		// cameraZoomDurationFix only counts down here.
		if(outroCameraZoom_bol) {
			outroCameraZoom_t = Mathf.SmoothStep(0f, 1f, (Time.time-outroCameraZoomStartTime)/cameraZoomDuration);
			Camera.main.orthographicSize = Mathf.Lerp(cameraZoomStartPos, cameraZoomEndPos, outroCameraZoom_t);
			cameraZoomDurationFix -= 1*Time.deltaTime;
			if(outroCameraZoom_t>=1)
				outroCameraZoom_bol = false;
		}
		// Mathf.Lerp(0, 1, x) clamps the elapsed fraction to [0, 1], which is how this and similar
		// blocks keep their factor in range. The change is suspended while paused or in
		// space-portal mode, and time skip leaves the scale untouched while the factor still
		// advances.
		if(timeScaleChange_bol&&!timePaused_globalvar&&!spacePortalGameMode_bol) {
			timeScaleChange_t = Mathf.Lerp(0f, 1f, (Time.time-timeScaleChangeStartTime)/timeScaleChangeDuration);
			if(!timeSkipEnabled_bol) {
				Time.timeScale = Mathf.Lerp(timeScaleChangeStartPos, timeScaleChangeEndPos, timeScaleChange_t);
			}
			timeScaleChangeDurationFix -= 1*Time.deltaTime;
			if(timeScaleChange_t>=1) {
				timeScaleChange_bol = false;
			}
		}
		if(animationCameraTransform_bol) {
			// Camera animations use unscaled time, so they run at real speed no matter what the
			// time-scale blocks above have set.
			animationCameraTransform_t = Mathf.SmoothStep(0f, 1f, (Time.unscaledTime-animationCameraTransformStartTime)/animationCameraTransformDuration);
			Camera.main.transform.position = Vector3.Lerp(animationCameraTransformStartPos, animationCameraTransformEndPos, animationCameraTransform_t);
			if(animationCameraTransform_t>=1)
				animationCameraTransform_bol = false;
		}
		// The second camera animation starts only after the first has finished.
		if(animationCameraTransform_bol2&&!animationCameraTransform_bol&&!globalDiable_convar) {
			animationCameraTransform_t2 = Mathf.SmoothStep(0, 1, (Time.unscaledTime-animationCameraTransformStartTime2)/animationCameraTransformDuration2);
			Camera.main.transform.position = Vector3.Lerp(animationCameraTransformStartPos2, animationCameraTransformEndPos2, animationCameraTransform_t2);
			if(animationCameraTransform_t2>=1)
				animationCameraTransform_bol2 = false;
		}
		// The blackout sprite fades toward fully transparent white. A separate countdown destroys
		// the object, so the fade must reach 1 within blackoutScreen_Duration for it to end fully
		// transparent.
		if(blacoutScreen_bol) {
			blackoutScreen_t = Mathf.SmoothStep(0, 1, (Time.time-blackoutScreen_StartTime)/blackoutScreen_Duration);
			blackoutScreenObj.GetComponent<SpriteRenderer>().color = Color.Lerp(blackoutScreen_startCol, new Color(1.0f, 1.0f, 1.0f, 0.0f), blackoutScreen_t);
			blackoutScreen_DurationFix -= 1*Time.deltaTime;
			if(blackoutScreen_DurationFix<0) {
				blacoutScreen_bol = false;
				Destroy(blackoutScreenObj);
			}
		}
		// While globally disabled, the head keeps its vertical velocity but loses any horizontal
		// motion.
		if(globalDiable_convar) {
			if(catHeadRigidB)
				catHeadRigidB.velocity = new Vector2(0, catHeadRigidB.velocity.y);
		}
		// Fading slows the scroll to 0.0001 rather than 0, and ScrollBackgroundStop runs when the
		// fade countdown expires.
		if(scrollBgFadingOn_bol) {
			scrollBgFading_t = Mathf.Lerp(0f, 1f, (Time.time-scrollBgFadingStartTime)/scrollBgFadingDuration);
			scrollingBgSpeedCurrent = Mathf.Lerp(scrollingBgSpeed, 0.0001f, scrollBgFading_t);
			scrollBgFadingDurationFix -= 1*Time.deltaTime;
			if(scrollBgFadingDurationFix<0) {
				ScrollBackgroundStop();
				scrollBgFadingOn_bol = false;
			}
		}
		// Texture offset advances by a fixed amount per frame and wraps back by 1 once it passes
		// 1, keeping it within (0, 1].
		if(scrollBgOn_bol) {
			scrollBgPos += scrollingBgSpeedCurrent;
			if(scrollBgPos>1) scrollBgPos -= 1;
			scrollingBgRenderer.material.mainTextureOffset = new Vector2(scrollBgPos, 0);
		}
		// After the death animation on layer 0 reaches 99 percent, the head stops floating, moves
		// 0.2 back in z and gets zero drag with gravity 1, so from then on physics drops it.
		if(catIsDeat_bol) {
			if(catHeadAnimator!=null) {
				if(catHeadAnimator.GetCurrentAnimatorStateInfo(0).IsName("cat-head-death2")) {
					if(catHeadAnimator.GetCurrentAnimatorStateInfo(0).normalizedTime>=0.99f) {
						HeadStopFloat();
						catHead.transform.position = new Vector3(catHead.transform.position.x, catHead.transform.position.y, catHead.transform.position.z+0.2f);
						catHead.GetComponent<Rigidbody2D>().drag = 0f;
						catHead.GetComponent<Rigidbody2D>().gravityScale = 1;
						catIsDeat_bol = false;
					}
				}
			}
		}
		// When the cooldown ends, buttons are re-enabled and the timer is reloaded ready for the
		// next cooldown.
		if(buttonsCooldownTimeOn) {
			buttonsCooldownTimeCurrent -= 1*Time.deltaTime;
			if(buttonsCooldownTimeCurrent<0) {
				buttonsCooldownTimeOn = false;
				buttonsCooldownTimeCurrent = buttonsCooldownTime;
				standardButtonsOn = true;
			}
		}
		// Spawns are paced by Time.time against powSpawnNextSpawn, while powSpawnCount bounds the
		// burst. The x offset is mirrored when laserBulletDirection is anything other than
		// "right".
		if(powSpawnOn) {
			if(Time.time>powSpawnNextSpawn) {
				powSpawnNextSpawn = Time.time+powSpawnFrequency;
				var posY = powSpawnObj.transform.position.y+powSpawnOffset.y;
				posY = posY+Random.Range(powPositionRangeYMin, powPositionRangeYMax);
				var posX = 0f;
				if(laserBulletDirection=="right") {
					posX = powSpawnObj.transform.position.x+powSpawnOffset.x;
					posX = posX+Random.Range(powPositionRangeXMin, powPositionRangeXMax);
				} else {
					posX = powSpawnObj.transform.position.x-powSpawnOffset.x;
					posX = posX-Random.Range(powPositionRangeXMin, powPositionRangeXMax);
				}
				var posZ = powSpawnObj.transform.position.z+powSpawnOffset.z;
				var pow = Instantiate(powObj, new Vector3(posX, posY, posZ), new Quaternion(0, 0, 0, 0));
			}
			powSpawnCount -= 1*Time.deltaTime;
			if(powSpawnCount<0) powSpawnOn = false;
		}
		// When the white fade ends, the next level cutscene starts, or the outro plays if the
		// current level is the end level.
		if(whiteAlphaSequenceOn) {
			alpha_t = Mathf.SmoothStep(0f, 1f, (Time.time-whiteStartTime)/whiteHideDurationCurrent);
			whiteSpriteRenderer.color = Color.Lerp(whiteCurrAlpha, whiteNextAlpha, alpha_t);
			whiteHideDurationCurrentFix -= 1*Time.deltaTime;
			if(whiteHideDurationCurrentFix<0) {
				whiteAlphaSequenceOn = false;
				if(currentLevel!=endLevel) StartCoroutine(StartLevelCutscene()); else OutroPlay();
			}
		}
		// Kill flash in two phases: a fade toward whiteKillUpColor, then a fade from it to
		// transparent white over whiteKillDurationFadeOut.
		if(whiteAlphaSequenceOnKill) {
			alpha_t = Mathf.SmoothStep(0f, 1f, (Time.time-whiteStartTime)/whiteHideDurationCurrent);
			whiteSpriteRenderer.color = Color.Lerp(whiteCurrAlpha, whiteNextAlpha, alpha_t);
			whiteHideDurationCurrentFix -= 1*Time.deltaTime;
			if(whiteHideDurationCurrentFix<0) {
				// Switching to the fade-out reloads its countdown to a positive duration, so the
				// end check below does not stop the new phase in the same frame.
				if(whiteNextAlpha==whiteKillUpColor) {
					whiteAlphaSequenceOnKill = false;
					whiteCurrAlpha = whiteKillUpColor;
					whiteNextAlpha = new Color(1f, 1f, 1f, 0f);
					whiteStartTime = Time.time;
					whiteHideDurationCurrent = whiteKillDurationFadeOut;
					whiteHideDurationCurrentFix = whiteKillDurationFadeOut;
					whiteAlphaSequenceOnKill = true;
				}
			}
			if(whiteHideDurationCurrentFix<0) {
				if(whiteNextAlpha==new Color(1f, 1f, 1f, 0f)) {
					whiteAlphaSequenceOnKill = false;
				}
			}
		}
		// The head moves linearly from the knock start point back to its initial position. When
		// the tutorial return flag is set, the tutorial sequence continues once the move ends.
		if(catHeadtToCenter_bol) {
			catHeadtToCenter_t = Mathf.Lerp(0f, 1f, (Time.time-catHeadtToCenterStartTime)/catHeadtToCenterDuration);
			catHead.transform.position = Vector3.Lerp(catKnockStartPoint, catHeadInitialPos, catHeadtToCenter_t);
			catHeadtToCenterDurationFix -= 1*Time.deltaTime;
			if(catHeadtToCenterDurationFix<0) {
				catHeadtToCenter_bol = false;
				if(catHeadtToCenterTutorialReturn_bol) {
					gameObject.GetComponent<TutorialManager>().SequenceExecute();
				}
			}
		}
		// This reuses the center move's factor and timers, replacing only the target x with the
		// space-portal position; the two moves are not expected to run together.
		if(catHeadtToSPPos_bol) {
			catHeadtToCenter_t = Mathf.Lerp(0f, 1f, (Time.time-catHeadtToCenterStartTime)/catHeadtToCenterDuration);
			catHead.transform.position = Vector3.Lerp(catKnockStartPoint, new Vector3(spacePortalCatHeadPosX_fl, catHeadInitialPos.y, catHeadInitialPos.z), catHeadtToCenter_t);
			catHeadtToCenterDurationFix -= 1*Time.deltaTime;
			if(catHeadtToCenterDurationFix<0) catHeadtToSPPos_bol = false;
		}
		if(LightSwapping) {
			Light_t = Mathf.Lerp(0f, 1f, (Time.time-LightSwapStartTime)/LightSwapDuration);
			lightObject.GetComponent<SpriteRenderer>().color = Color.Lerp(LightStartingColor, LightCurrentDirection, Light_t);
			LightSwapDurationLerFix -= 1*Time.deltaTime;
			if(LightSwapDurationLerFix<0) LightSwapping = false;
		}
		// When the countdown expires, the stage-2 sequence starts in one step: evil eye, spawn
		// restart, shake, hidden portals and a heart glow fading in over 2.5 seconds.
		if(Stage2CountdownOn) {
			Stage2CurrentCountdown -= Time.deltaTime;
			if(Stage2CurrentCountdown<0) {
				Stage2CountdownOn = false;
				ShowEvilEye();
				SpawnStartStop();
				SpawnStartStart(catHead, startSpawnDelaySlow, startAnim_prefab);
				Shake();
				HideEnemyPortals();
				HeartGlowChange(new Color(1f, 1f, 1f, 0f), new Color(1f, 1f, 1f, 1f), 2.5f, true);
			}
		}
		// The eye, head, cloud and body colors blend toward stage2Manager's colors, with the three
		// cat parts taking catApocalipseOpacity as alpha. When the countdown expires, stage 2
		// starts at the next level.
		if(showingEvilEye) {
			showeye_t = Mathf.Lerp(0f, 1f, (Time.time-showEyeStartTime)/showEyeDuration);
			ApocalipseEyeObj.GetComponent<SpriteRenderer>().color = Color.Lerp(showEyeEyeStartColor, stage2Manager.evilEye_color0, showeye_t);
			catHeadAnimatorObj.GetComponent<SpriteRenderer>().color = Color.Lerp(showEyeCatStartColor, new Color(stage2Manager.catHead_color0.r, stage2Manager.catHead_color0.g, stage2Manager.catHead_color0.b, catApocalipseOpacity), showeye_t);
			cloudMain.GetComponent<SpriteRenderer>().color = Color.Lerp(showEyeCatStartColor, new Color(stage2Manager.catHead_color0.r, stage2Manager.catHead_color0.g, stage2Manager.catHead_color0.b, catApocalipseOpacity), showeye_t);
			catBody.GetComponent<SpriteRenderer>().color = Color.Lerp(showEyeCatStartColor, new Color(stage2Manager.catHead_color0.r, stage2Manager.catHead_color0.g, stage2Manager.catHead_color0.b, catApocalipseOpacity), showeye_t);
			showEyeDurationFix -= 1*Time.deltaTime;
			if(showEyeDurationFix<0) {
				showingEvilEye = false;
				InitializeStage2Game((int)currentLevel+1);
			}
		}
		// Each active line is redrawn from its object to its stored start x. The start alpha
		// equals the remaining fade delay, so the lines fade as it runs out. The stored array is
		// indexed in the same order as the active renderers and needs at least as many entries.
		if(catKnockOn) {
			knockBackLinesFadeOutDelayCurr -= 1*Time.deltaTime;
			var vertexArrayCount = 0;
			foreach(var i in catHeadLineRenderersObjActiveArr) {
				var lineRenderer = i.GetComponent<LineRenderer>();
				lineRenderer.SetVertexCount(2);
				lineRenderer.SetColors(new Color(1f, 1f, 1f, knockBackLinesFadeOutDelayCurr), new Color(1f, 1f, 1f, 0f));
				var position = i.transform.position;
				var targetNewPos = new Vector3(System.Convert.ToSingle(knockbackLRenderersStartPosArray[vertexArrayCount]), position.y, position.z);
				lineRenderer.SetPosition(0, i.transform.position);
				lineRenderer.SetPosition(1, targetNewPos);
				vertexArrayCount++;
			}
			if(knockBackLinesFadeOutDelayCurr<0) {
				KnockBackLinesReset();
				catKnockOn = false;
			}
		}
		// Every laserFireRate seconds, one bullet leaves each eye, 0.06 below it, aimed at a
		// random point within plus or minus the offsets around catLaserEndPoint. Its angle comes
		// from atan2 of the direction, and it is pushed along its local right axis.
		if(catLaserOn) {
			if(Time.time>laserNextFire) {
				var laserBulletTargetPos = new Vector3(catLaserEndPoint.x + Random.Range(-laserBulletOffsetX, laserBulletOffsetX), catLaserEndPoint.y + Random.Range(-laserBulletOffsetY, laserBulletOffsetY), catLaserEndPoint.z);
				var enemyDirection = laserBulletTargetPos-catEyeL[0].transform.position;
				var rotZ = Mathf.Atan2(enemyDirection.y, enemyDirection.x)*Mathf.Rad2Deg;
				var bulletRot = Quaternion.AngleAxis(rotZ, Vector3.forward);
				var eyeVector = catEyeL[0].transform.position;
				var bulletClone = Instantiate(laserBullet, new Vector3(eyeVector.x, eyeVector.y-0.06f, eyeVector.z), bulletRot);
				laserBulletManager = bulletClone.GetComponent<BulletManager>();
				laserBulletManager.bulletDestination = laserBulletTargetPos;
				// Only the first left-eye bullet of a burst is given the target enemy.
				if(laserFirstInBurst) {
					laserBulletManager.bulletEnemy = lasetTarget;
					laserFirstInBurst = false;
				}
				laserBulletManager.bulletDirection = laserBulletDirection;
				bulletClone.GetComponent<Rigidbody2D>().AddForce((bulletClone.transform.right*laserBulletsSpeed));
				laserBulletManager.bulletForceVector = (bulletClone.transform.right*laserBulletsSpeed);
				var laserBulletTargetPosR = new Vector3(catLaserEndPoint.x + Random.Range(-laserBulletOffsetX, laserBulletOffsetX), catLaserEndPoint.y + Random.Range(-laserBulletOffsetY, laserBulletOffsetY), catLaserEndPoint.z);
				var enemyDirectionR = laserBulletTargetPosR-catEyeR[0].transform.position;
				var rotZR = Mathf.Atan2(enemyDirectionR.y, enemyDirectionR.x)*Mathf.Rad2Deg;
				var bulletRotR = Quaternion.AngleAxis(rotZR, Vector3.forward);
				var eyeVectorR = catEyeR[0].transform.position;
				var bulletCloneR = Instantiate(laserBullet, new Vector3(eyeVectorR.x, eyeVectorR.y-0.06f, eyeVectorR.z), bulletRotR);
				laserBulletManagerR = bulletCloneR.GetComponent<BulletManager>();
				laserBulletManagerR.bulletDestination = laserBulletTargetPosR;
				laserBulletManagerR.bulletDirection = laserBulletDirection;
				bulletCloneR.GetComponent<Rigidbody2D>().AddForce((bulletCloneR.transform.right*laserBulletsSpeed));
				laserBulletManagerR.bulletForceVector = (bulletCloneR.transform.right*laserBulletsSpeed);
				laserNextFire = Time.time+laserFireRate;
			}
			laserCountdown -= 1*Time.deltaTime;
			// At the end of the burst, idle animation, the hidden mask and inactive eyes are
			// restored, and the first-in-burst flag is re-armed for the next burst.
			if(laserCountdown<0) {
				catLaserOn = false;
				laserFirstInBurst = true;
				catHeadAnimator.SetBool("idle", true);
				catHeadAnimator.SetBool("shoting", false);
				laserMask.GetComponent<SpriteRenderer>().enabled = false;
				catEyeR[0].GetComponent<Animator>().SetBool("active", false);
				catEyeL[0].GetComponent<Animator>().SetBool("active", false);
			}
		}
		// The spawn delay is frozen while paused; when it reaches 0 one normal enemy spawns.
		if(spawnDeleayCountdown&&!timePaused_globalvar) {
			spawnDeleayCurrent -= 1*Time.deltaTime;
			if(spawnDeleayCurrent<=0) {
				spawnDeleayCountdown = false;
				SpawnEnemy("normal");
			}
		}
		// The sphere grows in x and y from its start scale to slowSphere_Scale, and the shrink
		// block below takes it to 0 and destroys it. Both share one factor and timer, so they
		// should not be active together.
		if(slowSphere_bol) {
			slowSphere_t = Mathf.Lerp(0f, 1f, (Time.time-slowSphere_StartTime)/slowSphere_AnimDuration);
			slowSphereObj.transform.localScale = new Vector3(slowSphereObj.transform.localScale.x, Mathf.Lerp(slowSphereStartScale, slowSphere_Scale, slowSphere_t), slowSphereObj.transform.localScale.z);
			slowSphereObj.transform.localScale = new Vector3(Mathf.Lerp(slowSphereStartScale, slowSphere_Scale, slowSphere_t), slowSphereObj.transform.localScale.y, slowSphereObj.transform.localScale.z);
			slowSphere_AnimDurationFix -= 1*Time.deltaTime;
			if(slowSphere_AnimDurationFix<0) {
				slowSphere_bol = false;
			}
		}
		if(slowSphereD_bol) {
			slowSphere_t = Mathf.Lerp(0f, 1f, (Time.time-slowSphere_StartTime)/slowSphere_AnimDuration);
			if(slowSphereObj!=null) {
				slowSphereObj.transform.localScale = new Vector3(slowSphereObj.transform.localScale.x, Mathf.Lerp(slowSphereStartScale, 0f, slowSphere_t), slowSphereObj.transform.localScale.z);
				slowSphereObj.transform.localScale = new Vector3(Mathf.Lerp(slowSphereStartScale, 0f, slowSphere_t), slowSphereObj.transform.localScale.y, slowSphereObj.transform.localScale.z);
				slowSphere_AnimDurationFix -= 1*Time.deltaTime;
				if(slowSphere_AnimDurationFix<0) {
					slowSphereD_bol = false;
					Destroy(slowSphereObj);
				}
			}
		}
		// The slow countdown is frozen in space-portal mode. When it expires, the global slow flag
		// is cleared before SlowEnemiesStop runs.
		if(slowTime_bol) {
			if(!spacePortalGameMode_bol) {
				slowCountCurrent -= 1*Time.deltaTime;
				if(slowCountCurrent<0) {
					slowTime_bol = false;
					globalSlowOn_convar = false;
					SlowEnemiesStop();
				}
			}
		}
	}
}
