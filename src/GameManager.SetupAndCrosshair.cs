/*
 * Runs part of the game controller: a gold-rush queue that draws cats at random without repeats,
 * two crosshairs that each follow the nearest enemy on their side or fall back to a home point,
 * resizing and toggling of the left and right touch buttons, saving and loading the graphics
 * quality, and mapping a stage number to a background set and difficulty flags. Awake loads saved
 * levels and quality before Start caches scene objects, spawns particles and then opens either the
 * tutorial or the shop menu. The crosshair move methods only record a move's start, end, duration
 * and a busy flag; CrossahirCheck reads that flag so it starts a new move only when none is
 * running, and otherwise just retargets the end point.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang.Runtime;

public partial class GameManager : MonoBehaviour
{
	/// <summary>
	/// SendMessage calls GoldRushCall on every component of this GameObject that defines it.
	/// </summary>
	public virtual void GoldRushSet()
	{
		gameObject.SendMessage("GoldRushCall");
	}

	/// <summary>
	/// Keeps a reference to the caller's array, and GoldRushNextCat removes entries from it, so
	/// that array is used up as cats are drawn.
	/// </summary>
	public virtual void GoldRushSetCatsToPlay(Array goarr)
	{
		gr_catsPrefabs = goarr;
	}

	/// <summary>
	/// Draws without replacement: with three cats Range(0, 3) gives 0 to 2 because the int upper
	/// bound is exclusive, the chosen cat is removed, and the fourth call finds the array empty and
	/// goes to GoldRushEndOFCats.
	/// </summary>
	public virtual void GoldRushNextCat()
	{
		int catIndex = 0;
		if (gr_catsPrefabs.length > 0)
		{
			catIndex = UnityEngine.Random.Range(0, gr_catsPrefabs.length);
			GetCatHeadSpecificBeforeStart((GameObject)gr_catsPrefabs[catIndex]);
			gr_catsPrefabs.RemoveAt(catIndex);
		} else {
			GoldRushEndOFCats();
		}
	}

	/// <summary>
	/// Empty, so running out of cats has no effect here.
	/// </summary>
	public virtual void GoldRushEndOFCats()
	{
	}

	/// <summary>
	/// Writes the _r set of fields, which belong to crosshair_obj_r even though they are named
	/// Left; both duration counters start at the full duration.
	/// </summary>
	public virtual void CrosshairRightMoveToPosition(Vector3 vector3endposs, float duration)
	{
		crosshairLeftMove_StartTime_r = Time.time;
		crosshairLeftMove_Duration_r = duration;
		crosshairLeftDurationCount_Curr_r = duration;
		crosshairLeftDurationCount_r = duration;
		crosshairLeftMove_StartPos_r = crosshair_obj_r.transform.position;
		crosshairLeftMove_EndPos_r = vector3endposs;
		crosshairLeftMove_bol_r = true;
	}

	public virtual void CrosshairLeftMoveToPosition(Vector3 vector3endposs, float duration)
	{
		crosshairLeftMove_StartTime = Time.time;
		crosshairLeftMove_Duration = duration;
		crosshairLeftDurationCount_Curr = duration;
		crosshairLeftDurationCount = duration;
		crosshairLeftMove_StartPos = crosshair_obj.transform.position;
		crosshairLeftMove_EndPos = vector3endposs;
		crosshairLeftMove_bol = true;
	}

	public virtual void SetGameBtns1()
	{
		float rightPosY = 1.974f;
		// Vector3 and Vector2 are structs, so each value is copied, changed and assigned back;
		// changing the copy alone would move nothing.
		Vector3 rightPos = btnR_GObj.transform.position;
		rightPos.y = rightPosY;
		btnR_GObj.transform.position = rightPos;
		int rightHeight = 4;
		Vector2 rightSize = ((BoxCollider2D)btnR_GObj.GetComponent(typeof(BoxCollider2D))).size;
		rightSize.y = (float)rightHeight;
		((BoxCollider2D)btnR_GObj.GetComponent(typeof(BoxCollider2D))).size = rightSize;
		float leftPosY = 1.974f;
		Vector3 leftPos = btnL_GObj.transform.position;
		leftPos.y = leftPosY;
		btnL_GObj.transform.position = leftPos;
		int leftHeight = 4;
		Vector2 leftSize = ((BoxCollider2D)btnL_GObj.GetComponent(typeof(BoxCollider2D))).size;
		leftSize.y = (float)leftHeight;
		((BoxCollider2D)btnL_GObj.GetComponent(typeof(BoxCollider2D))).size = leftSize;
	}

	/// <summary>
	/// Same as SetGameBtns1 but lower and shorter: y 0.974 and collider height 2, against 1.974 and
	/// 4.
	/// </summary>
	public virtual void SetGameBtns2()
	{
		float rightPosY = 0.974f;
		Vector3 rightPos = btnR_GObj.transform.position;
		rightPos.y = rightPosY;
		btnR_GObj.transform.position = rightPos;
		int rightHeight = 2;
		Vector2 rightSize = ((BoxCollider2D)btnR_GObj.GetComponent(typeof(BoxCollider2D))).size;
		rightSize.y = (float)rightHeight;
		((BoxCollider2D)btnR_GObj.GetComponent(typeof(BoxCollider2D))).size = rightSize;
		float leftPosY = 0.974f;
		Vector3 leftPos = btnL_GObj.transform.position;
		leftPos.y = leftPosY;
		btnL_GObj.transform.position = leftPos;
		int leftHeight = 2;
		Vector2 leftSize = ((BoxCollider2D)btnL_GObj.GetComponent(typeof(BoxCollider2D))).size;
		leftSize.y = (float)leftHeight;
		((BoxCollider2D)btnL_GObj.GetComponent(typeof(BoxCollider2D))).size = leftSize;
	}

	/// <summary>
	/// Only the colliders are switched off, so the buttons stay visible but stop receiving hits.
	/// </summary>
	public virtual void DisableGameBtns()
	{
		((BoxCollider2D)btnR_GObj.GetComponent(typeof(BoxCollider2D))).enabled = false;
		((BoxCollider2D)btnL_GObj.GetComponent(typeof(BoxCollider2D))).enabled = false;
	}

	public virtual void EnableGameBtns()
	{
		((BoxCollider2D)btnR_GObj.GetComponent(typeof(BoxCollider2D))).enabled = true;
		((BoxCollider2D)btnL_GObj.GetComponent(typeof(BoxCollider2D))).enabled = true;
	}

	public virtual void CrossahirCheck()
	{
		List<GameObject> leftEnemies = new List<GameObject>();
		List<GameObject> rightEnemies = new List<GameObject>();
		// Scans every GameObject in the scene on each call, keeping only root objects on layer 8
		// tagged EnemyLeft or EnemyRight.
		GameObject[] allObjects = (GameObject[])UnityEngine.Object.FindObjectsOfType(typeof(GameObject));
		foreach (GameObject candidate in allObjects)
		{
			if ((bool)candidate && candidate.transform.parent == null && candidate.layer == 8)
			{
				if (candidate.tag == "EnemyLeft")
				{
					leftEnemies.Add(candidate);
				}
				if (candidate.tag == "EnemyRight")
				{
					rightEnemies.Add(candidate);
				}
			}
		}
		GameObject closestLeft = null;
		// The starting bound of 10 is a squared distance, so only enemies nearer than about 3.16
		// units to the cat head can be chosen; the running best is stored truncated to int.
		int closestLeftSqrDistance = 10;
		Vector3 catHeadPos = catHead.transform.position;
		foreach (GameObject enemyLeft in leftEnemies)
		{
			Vector3 offsetLeft = enemyLeft.transform.position - catHeadPos;
			float sqrDistanceLeft = offsetLeft.sqrMagnitude;
			if (sqrDistanceLeft < closestLeftSqrDistance)
			{
				closestLeft = enemyLeft;
				closestLeftSqrDistance = (int)sqrDistanceLeft;
			}
		}
		GameObject closestRight = null;
		int closestRightSqrDistance = 10;
		foreach (GameObject enemyRight in rightEnemies)
		{
			Vector3 offsetRight = enemyRight.transform.position - catHeadPos;
			float sqrDistanceRight = offsetRight.sqrMagnitude;
			if (sqrDistanceRight < closestRightSqrDistance)
			{
				closestRight = enemyRight;
				closestRightSqrDistance = (int)sqrDistanceRight;
			}
		}
		float leftDistanceX = 0;
		if (closestLeft != null && (bool)closestLeft)
		{
			leftDistanceX = catHeadPos.x - closestLeft.transform.position.x;
		} else {
			// This 10 does not affect the test below, which also requires closestLeft to exist.
			leftDistanceX = 10;
		}
		// Only an upper bound is checked, so a negative distance, with the enemy to the right of
		// the head, also passes.
		if (closestLeft != null && (bool)closestLeft && !(leftDistanceX > crosshairRange))
		{
			Vector3 leftTargetPos = new Vector3(closestLeft.transform.position.x, closestLeft.transform.position.y, crosshairOrgPosition.z);
			crosshairCurrLocation = closestLeft.name;
			// The same target as last time snaps the crosshair straight to it; a new target starts
			// a timed move only if none is running.
			if (crosshairLastLocation == crosshairCurrLocation)
			{
				crosshair_obj.transform.position = leftTargetPos;
			} else {
				if (!crosshairLeftMove_bol)
				{
					CrosshairLeftMoveToPosition(leftTargetPos, crosshairMoveTime);
					((crosshairControll)crosshair_obj.GetComponent(typeof(crosshairControll))).CrossActive();
				}
				// Always updating the end point lets a move already under way steer toward the
				// newest target.
				crosshairLeftMove_EndPos = leftTargetPos;
			}
		} else {
			// Home sits crosshairRange left of the head, pulled back by the offset: head x 0,
			// range 3 and offset 0.5 give -2.5, and the right side mirrors this to 2.5.
			float leftHomeX = catHead.transform.position.x - crosshairRange + crosshairRangeOffset;
			Vector3 leftHomePos = new Vector3(leftHomeX, crosshairOrgPosition.y, crosshairOrgPosition.z);
			crosshairCurrLocation = "home";
			if (crosshairLastLocation == crosshairCurrLocation)
			{
				crosshair_obj.transform.position = leftHomePos;
			} else {
				if (!crosshairLeftMove_bol)
				{
					CrosshairLeftMoveToPosition(leftHomePos, crosshairMoveTime);
					((crosshairControll)crosshair_obj.GetComponent(typeof(crosshairControll))).CrossDisable();
				}
				crosshairLeftMove_EndPos = leftHomePos;
			}
		}
		float rightDistanceX = 0;
		if (closestRight != null && (bool)closestRight)
		{
			// Measured the same way as the left side, so an enemy to the right of the head gives a
			// negative value and passes the range test below; the squared bound of 10 still limits
			// which enemy is picked.
			rightDistanceX = catHeadPos.x - closestRight.transform.position.x;
		} else {
			rightDistanceX = 10;
		}
		if (closestRight != null && (bool)closestRight && !(rightDistanceX > crosshairRange))
		{
			Vector3 rightTargetPos = new Vector3(closestRight.transform.position.x, closestRight.transform.position.y, crosshairOrgPosition.z);
			crosshairCurrLocation_r = closestRight.name;
			// Mirrors the left-side logic using the _r location and move fields and
			// crosshair_obj_r.
			if (crosshairLastLocation_r == crosshairCurrLocation_r)
			{
				crosshair_obj_r.transform.position = rightTargetPos;
			} else {
				if (!crosshairLeftMove_bol_r)
				{
					CrosshairRightMoveToPosition(rightTargetPos, crosshairMoveTime);
					((crosshairControll)crosshair_obj_r.GetComponent(typeof(crosshairControll))).CrossActive();
				}
				crosshairLeftMove_EndPos_r = rightTargetPos;
			}
		} else {
			float rightHomeX = catHead.transform.position.x + crosshairRange - crosshairRangeOffset;
			Vector3 rightHomePos = new Vector3(rightHomeX, crosshairOrgPosition.y, crosshairOrgPosition.z);
			crosshairCurrLocation_r = "home";
			if (crosshairLastLocation_r == crosshairCurrLocation_r)
			{
				crosshair_obj_r.transform.position = rightHomePos;
			} else {
				if (!crosshairLeftMove_bol_r)
				{
					CrosshairRightMoveToPosition(rightHomePos, crosshairMoveTime);
					((crosshairControll)crosshair_obj_r.GetComponent(typeof(crosshairControll))).CrossDisable();
				}
				crosshairLeftMove_EndPos_r = rightHomePos;
			}
		}
	}

	/// <summary>
	/// Only "low", "mid" and "high" are stored, as 1, 2 and 3; any other string leaves both the
	/// pref and the field unchanged, though Save still runs.
	/// </summary>
	public virtual void SetGraphicQuality(string quality)
	{
		if (quality == "low")
		{
			PlayerPrefs.SetInt("Graphicquality", 1);
			this.graphicQuality = quality;
		}
		if (quality == "mid")
		{
			PlayerPrefs.SetInt("Graphicquality", 2);
			this.graphicQuality = quality;
		}
		if (quality == "high")
		{
			PlayerPrefs.SetInt("Graphicquality", 3);
			this.graphicQuality = quality;
		}
		PlayerPrefs.Save();
	}

	public virtual void GetGraphicQuality()
	{
		if (PlayerPrefs.HasKey("Graphicquality"))
		{
			int savedQuality = PlayerPrefs.GetInt("Graphicquality");
			// A saved value outside 1 to 3 leaves graphicQuality as it was before this call.
			if (savedQuality == 1)
			{
				this.graphicQuality = "low";
			}
			if (savedQuality == 2)
			{
				this.graphicQuality = "mid";
			}
			if (savedQuality == 3)
			{
				this.graphicQuality = "high";
			}
		} else {
			// Compares the iOS device generation by its enum name; with no saved key the chosen
			// level is written through SetGraphicQuality, so later launches take the saved branch.
			string deviceGeneration = UnityEngine.iOS.Device.generation.ToString();
			MonoBehaviour.print("detected device gen:" + deviceGeneration);
			// iPad1Gen appears in both lists; this test comes first, so that device gets low.
			if (deviceGeneration == "iPad1Gen" || deviceGeneration == "iPhone4" || deviceGeneration == "iPodTouch4Gen" || deviceGeneration == "iPhone4S" || deviceGeneration == "iPad3Gen" || deviceGeneration == "iPadMini2Gen")
			{
				SetGraphicQuality("low");
				MonoBehaviour.print("set quality low");
			} else if (deviceGeneration == "iPhone5" || deviceGeneration == "iPodTouch5Gen" || deviceGeneration == "iPad4Gen" || deviceGeneration == "iPadMini1Gen" || deviceGeneration == "iPhone5C" || deviceGeneration == "iPadAir1" || deviceGeneration == "iPad1Gen")
			{
				SetGraphicQuality("mid");
				MonoBehaviour.print("set quality mid");
			} else {
				SetGraphicQuality("high");
				MonoBehaviour.print("set quality high");
			}
		}
	}

	public virtual void Awake()
	{
		// The GetInt to string to int round trip returns the same int, and a missing key reads as
		// 0.
		redLevel = int.Parse((PlayerPrefs.GetInt("Red").ToString()));
		blueLevel = int.Parse((PlayerPrefs.GetInt("Blue").ToString()));
		greenLevel = int.Parse((PlayerPrefs.GetInt("Green").ToString()));
		voidLevel = int.Parse((PlayerPrefs.GetInt("VoidP").ToString()));
		skinSkillLevel = AD5LevelScaling.giveMeNumber((PlayerPrefs.GetInt("skinSkillLevel").ToString()));
		// Read from a different key than GetGraphicQuality uses, so it stays only if
		// "Graphicquality" holds a value other than 1 to 3.
		graphicQuality = PlayerPrefs.GetString("GraphicsQualitySettings");
		GetGraphicQuality();
	}

	public virtual void PlayEndMusic()
	{
		audioSourceObj.SendMessage("PlayEndMusic");
	}

	public virtual void StopEndMusic()
	{
		audioSourceObj.SendMessage("StopEndMusic");
	}

	public virtual void SetGameBg(int number)
	{
		currBiggestStageSelected = number;
		// Stages map to six background sets in bands: 0 to 8 give set 0 with area equal to the
		// stage, and each next band of nine subtracts its start, so stage 20 gives set 2, area 2;
		// the 45 to 54 band holds ten stages, areas 0 to 9.
		if (currBiggestStageSelected <= 8)
		{
			backgroundControllNum = 0;
			backgroundAreaNumber = currBiggestStageSelected;
			cosmicModeOn_bol = false;
			nightmareModeOn_bol = false;
		}
		if (currBiggestStageSelected > 8 && currBiggestStageSelected <= 17)
		{
			backgroundControllNum = 1;
			backgroundAreaNumber = currBiggestStageSelected - 9;
			cosmicModeOn_bol = false;
			nightmareModeOn_bol = false;
		}
		if (currBiggestStageSelected > 17 && currBiggestStageSelected <= 26)
		{
			backgroundControllNum = 2;
			backgroundAreaNumber = currBiggestStageSelected - 18;
			cosmicModeOn_bol = false;
			nightmareModeOn_bol = false;
		}
		if (currBiggestStageSelected > 26 && currBiggestStageSelected <= 35)
		{
			backgroundControllNum = 3;
			backgroundAreaNumber = currBiggestStageSelected - 27;
			cosmicModeOn_bol = false;
			nightmareModeOn_bol = false;
		}
		if (currBiggestStageSelected > 35 && currBiggestStageSelected <= 44)
		{
			backgroundControllNum = 4;
			backgroundAreaNumber = currBiggestStageSelected - 36;
			cosmicModeOn_bol = false;
			nightmareModeOn_bol = false;
		}
		if (currBiggestStageSelected > 44 && currBiggestStageSelected <= 54)
		{
			backgroundControllNum = 5;
			backgroundAreaNumber = currBiggestStageSelected - 45;
			cosmicModeOn_bol = false;
			nightmareModeOn_bol = false;
		}
		// Stages 55 to 108 reuse the six sets in nightmare mode, with areas starting at 1: stage
		// 60 gives set 0, area 6.
		if (number > 54 && number <= 63)
		{
			backgroundControllNum = 0;
			backgroundAreaNumber = currBiggestStageSelected - 54;
			cosmicModeOn_bol = false;
			nightmareModeOn_bol = true;
		}
		if (number > 63 && number <= 72)
		{
			backgroundControllNum = 1;
			backgroundAreaNumber = currBiggestStageSelected - 63;
			cosmicModeOn_bol = false;
			nightmareModeOn_bol = true;
		}
		if (number > 72 && number <= 81)
		{
			backgroundControllNum = 2;
			backgroundAreaNumber = currBiggestStageSelected - 72;
			cosmicModeOn_bol = false;
			nightmareModeOn_bol = true;
		}
		if (number > 81 && number <= 90)
		{
			backgroundControllNum = 3;
			backgroundAreaNumber = currBiggestStageSelected - 81;
			cosmicModeOn_bol = false;
			nightmareModeOn_bol = true;
		}
		if (number > 90 && number <= 99)
		{
			backgroundControllNum = 4;
			backgroundAreaNumber = currBiggestStageSelected - 90;
			cosmicModeOn_bol = false;
			nightmareModeOn_bol = true;
		}
		if (number > 99 && number <= 108)
		{
			backgroundControllNum = 5;
			backgroundAreaNumber = currBiggestStageSelected - 99;
			cosmicModeOn_bol = false;
			nightmareModeOn_bol = true;
		}
		// Above 108 both modes are on and the set is random from 0 to 5, since Range's int upper
		// bound is exclusive; stage 115 gives area 7.
		if (number > 108)
		{
			cosmicModeOn_bol = true;
			nightmareModeOn_bol = true;
			backgroundControllNum = UnityEngine.Random.Range(0, 6);
			backgroundAreaNumber = currBiggestStageSelected - 108;
		}
		// This flag is only ever set true here, never cleared, so a lower stage chosen afterwards
		// keeps it.
		if (number > 54)
		{
			spawnHyperNinja_bol = true;
		}
		// Runs after the fields above are set, since both calls depend on the chosen set and
		// nightmare flag.
		GetGameBackgroundRandom();
		GetEnemySkinsLevel(backgroundControllNum, nightmareModeOn_bol);
	}

	/// <summary>
	/// Turns the options button's collider on or off without hiding the button.
	/// </summary>
	public virtual void GetIsOpenOptionsBox2D(bool isOpenOpt)
	{
		((BoxCollider2D)optionsBtn.GetComponent(typeof(BoxCollider2D))).enabled = isOpenOpt;
	}

	public virtual void GetIsOpenHomePause(bool IsOpenHomePause)
	{
		this.IsOpenOptions = IsOpenHomePause;
	}

	public virtual void ShowBtnOptions()
	{
		optionsBtn.SetActive(true);
	}

	/// <summary>
	/// Startup order: look up the audio and helper objects, destroy the prefab holder, store the
	/// exit flag, read mode prefs, then cache components and positions before the scrolling
	/// background and edge objects are set up.
	/// </summary>
	public virtual void Start()
	{
		audioSourceObj = GameObject.Find("AudioSource");
		musicSourceObj = this.audioSourceObj;
		UnityHelperObj = GameObject.Find("UnityHelper");
		UnityEngine.Object.Destroy(this.prefabsHolder);
		currentLevel = 0;
		PlayerPrefs.SetInt("UnityHelperExitGame", 1);
		PlayerPrefs.Save();
		pref_gameModeNum = PlayerPrefs.GetInt("LevelMode");
		pref_tutorialMode = PlayerPrefs.GetInt("TutorialMode");
		GetIsOpenOptionsBox2D(false);
		GetIsOpenHomePause(false);
		// Original positions are captured here, before gameplay moves the camera or score
		// elements.
		cameraMainOrgPos = Camera.main.transform.position;
		SetGameMusic();
		crystalCountBot_orgpos = crystalCountBot_go.transform.localPosition;
		totalScoreText_orgpo = totalScoreText_obj.transform.localPosition;
		comboManager = (ComboManager)gameObject.GetComponent(typeof(ComboManager));
		scrollingBgRenderer = (MeshRenderer)scrollingBgObj.GetComponent(typeof(MeshRenderer));
		guiManager = (GUIManager)gameObject.GetComponent(typeof(GUIManager));
		awardManager = (AwardManager)gameObject.GetComponent(typeof(AwardManager));
		// Both particle systems are spawned at their prefabs' own position and rotation, then
		// given gameplayParticleColor.
		gameplayParticlesSmaller_go = (GameObject)UnityEngine.Object.Instantiate(this.gameplayParticlesSmaller_prefab, this.gameplayParticlesSmaller_prefab.transform.position, this.gameplayParticlesSmaller_prefab.transform.rotation);
		gameplayParticlesBigger_go = (GameObject)UnityEngine.Object.Instantiate(this.gameplayParticlesBigger_prefab, this.gameplayParticlesBigger_prefab.transform.position, this.gameplayParticlesBigger_prefab.transform.rotation);
		((ParticleSystem)gameplayParticlesSmaller_go.GetComponent(typeof(ParticleSystem))).startColor = gameplayParticleColor;
		((ParticleSystem)gameplayParticlesBigger_go.GetComponent(typeof(ParticleSystem))).startColor = gameplayParticleColor;
		spawnComboArrayPoints = comboManager.setComboPoints(1000);
		heartPlatformCycler = (V_Pos_Cycler)this.heartPlatform.GetComponent(typeof(V_Pos_Cycler));
		whiteSpriteRenderer = (SpriteRenderer)whiteObject.GetComponent(typeof(SpriteRenderer));
		// Takes the first object tagged "heart"; with none in the scene the index throws.
		GameObject[] heartObjects = GameObject.FindGameObjectsWithTag("heart");
		heartObject = heartObjects[0];
		ScrollBackgroundStart();
		SetObjectOnEdges();
		// Tutorial mode uses the base cat head and enemy skin set 0 and starts PrepareTutorial;
		// every other mode opens the shop menu.
		if (pref_tutorialMode == 1)
		{
			GetCatHeadSpecific(baseCatHead);
			GetEnemySkinsLevel(0, nightmareModeOn_bol);
			StartCoroutine(PrepareTutorial(1));
		} else {
			((ShopMenuControll)gameObject.GetComponent(typeof(ShopMenuControll))).ShowMenu();
		}
	}

	public virtual void GetUnityHelperPopAD()
	{
		((JsCallUnityHelperCs)UnityHelperObj.GetComponent(typeof(JsCallUnityHelperCs))).GetShowUnityHelperPopAD();
		// Logs a label joined with UnityHelperObj through Boo's runtime addition.
		MonoBehaviour.print(RuntimeServices.op_Addition("当前 obj 是否 为 null：", UnityHelperObj));
	}

	public virtual void GetUnityHelperOpenTimeCD()
	{
		((JsCallUnityHelperCs)UnityHelperObj.GetComponent(typeof(JsCallUnityHelperCs))).GetOpenTimeCD();
	}
}
