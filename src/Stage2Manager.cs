/*
 * Runs the tentacle-and-beam phase of a level. StartLevel2 resets per-level state, reads the combo
 * cap, presets the boss bar, spawns four corner tentacles and shows them. TentacleInPlace then
 * waits for all four before starting the attack loop or the tutorial. The loop works like this:
 * InitiateAttackSequence arms a countdown, AttackSelectTentacle dispatches each entry of a combo
 * from ComboManager, and taps on the four corner buttons reach buttonClicked2, which knocks the
 * tentacle back and fires a beam from the heart. Update drives every timed effect from shared
 * flags: beams, palette blends, explosions, outro swaps, camera framing and the white fade that
 * hands control back to stage 1. SetStage2Colors must run before any palette blend, and Main
 * before any beam sound.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Stage2Manager : MonoBehaviour
{
	/// <summary>
	/// Music event for this stage. Start creates it and PlaceTentacles starts it. It is stopped at
	/// once by StopGameMusic, by AnimateWhite, and at the end of PlayerDied.
	/// </summary>
	private FMOD.Studio.EventInstance musicEv;
	/// <summary>
	/// One looping beam sound per side, each created by Main. renderLaser starts the matching one,
	/// and LaserOff stops it unless the attack that is running closes its combo.
	/// </summary>
	private FMOD.Studio.EventInstance laserbeamEvTL;
	private FMOD.Studio.EventInstance laserbeamEvTR;
	private FMOD.Studio.EventInstance laserbeamEvBL;
	private FMOD.Studio.EventInstance laserbeamEvBR;

	/// <summary>
	/// PlaceTentacles fills this in the fixed order BR, BL, TR, TL. Indexes 0–3 map to those sides
	/// wherever the code picks a tentacle by its two-letter ID.
	/// </summary>
	private GameObject[] tentacles;
	private GameObject cloudMain;
	private GameObject catBody;

	public GameManager gameManager;
	public GameObject rbHolder;
	public GameObject lbHolder;
	public GameObject ltHolder;
	public GameObject rtHolder;
	public GameObject tentacleRB;
	public GameObject tentacleLB;
	public GameObject tentacleRT;
	public GameObject tentacleLT;
	/// <summary>
	/// Bounds for the random pause between combos, used by InitiateAttackSequence. They apply only
	/// after the first combo of a level, whose pause is fixed at 1.5 s.
	/// </summary>
	public float minAttackDelay;
	public float maxAttackDelay;
	
	/// <summary>
	/// These timings are packed into attackVariables and sent to every tentacle. attack3Time is
	/// also the blend length in GlobalColorChangeUp, and attack4Time the blend length in
	/// GlobalColorChangeDown.
	/// </summary>
	public float attack1Time = 0.2f;
	public float attack2Time = 0.5f;
	public float attack3Time = 0.2f;
	public float attack4Time = 0.8f;
	/// <summary>
	/// For the final hit this replaces attack4Time in slot 3 of attackVariables, and it is also the
	/// length of the white fade. buttonClicked2 sets it per ending: the outro phase sum, 4, or 2.5.
	/// </summary>
	public float attack4TimeEnd = 2.5f;

	/// <summary>
	/// Every StartLevel2 call subtracts this from attack2Time, with a floor of 0.3. Example:
	/// starting at 1.5 with 0.7, successive levels get 0.8, then 0.1, which is raised to 0.3.
	/// </summary>
	public float attackTimeDecrease = 0.7f;
	
	/// <summary>
	/// DiffSetDiff copies one of these presets into attack2Time for "easy", "medium" or "hard".
	/// </summary>
	public float attack2Time_easy;
	public float attack2Time_medium;
	public float attack2Time_hard;
	
	/// <summary>
	/// Five entries in a fixed order: attack1Time, attack2Time, attack3Time, the slot-3 duration
	/// and laserColorSwapTime. renderLaser casts index 3 to float as each beam's duration, so the
	/// order must not change.
	/// </summary>
	private UnityScript.Lang.Array attackVariables;
	
	private float attackDelay;
	
	private GameObject attackTentacle;
	
	/// <summary>
	/// Counts TentacleInPlace calls. The attack loop starts only when it equals tentacles.Length,
	/// and StartLevel2 resets it to 0.
	/// </summary>
	private float tentaclesInPlace;
	
	/// <summary>
	/// Number of combos in a level. StartLevel2 overwrites it from DataManager's cap table and
	/// clamps it to 15, and SetBarVariables uses it to size the boss bar segments.
	/// </summary>
	public float numberOfAttacks = 100;
	
	/// <summary>
	/// buttonClicked2 increments this on every successful hit.
	/// </summary>
	private int currentAttackSeqence;

	/// <summary>
	/// Seconds until the next combo begins. Update counts it down while attackCountdownOn is set,
	/// then clears the flag and calls AttackSelectTentacle.
	/// </summary>
	private float attackCountdown;
	private bool attackCountdownOn;

	/// <summary>
	/// Turns on polling of touch or mouse input in Update. Whether a tap has any effect is gated
	/// separately by buttons2Active.
	/// </summary>
	private bool stage2ButtonsOn;

	/// <summary>
	/// Read once when the component is created. Android and iPhone read the first touch; every
	/// other platform reads the left mouse button.
	/// </summary>
	private RuntimePlatform platform = Application.platform;


	public GameObject laserHolderTL;
	public GameObject laserHolderTR;
	public GameObject laserHolderBL;
	public GameObject laserHolderBR;
	/// <summary>
	/// Fetched in Start from the four laser holders, which are then put on the "game2" sorting
	/// layer.
	/// </summary>
	LineRenderer laserRendererTL;
	LineRenderer laserRendererTR;
	LineRenderer laserRendererBL;
	LineRenderer laserRendererBR;
	
	/// <summary>
	/// The tentacle each side's beam aims at. renderLaser sets it, and Update reads it while that
	/// side's rendering flag is true.
	/// </summary>
	private GameObject attackingTentacleTL;
	private GameObject attackingTentacleTR;
	private GameObject attackingTentacleBL;
	private GameObject attackingTentacleBR;
	
	private bool phase3isOn;
	
	/// <summary>
	/// While a flag is true, Update builds and aims that side's beam sprites every frame. While it
	/// is false, Update destroys them and resets both holders' rotation.
	/// </summary>
	private bool renderingLaserTL;
	private bool renderingLaserTR;
	private bool renderingLaserBL;
	private bool renderingLaserBR;
	
	public Color laserColor1;
	public Color laserColor2;
	public Color laserColor3;
	public Color laserColor4;
	public Color laserColor5;
	/// <summary>
	/// Seconds each laser color is held before its cycle steps to the next one. It is also sent to
	/// tentacles as the last entry of attackVariables.
	/// </summary>
	public float laserColorSwapTime = 0.2f;
	private int laserColSwapCurrTL;
	private float laserColSwapCountTL = 0.2f;
	private Color laserColorCurrentTL;
	/// <summary>
	/// The PARTI index is shared by the heart particle sprite, beamHeart2 and every side's second
	/// beam, so they all change color together.
	/// </summary>
	private int laserColSwapCurrPARTI;
	private float laserColSwapCountPARTI = 0.2f;
	private Color laserColorCurrentPARTI;
	private int laserColSwapCurrTR;
	private float laserColSwapCountTR = 0.2f;
	private Color laserColorCurrentTR;
	private int laserColSwapCurrBL;
	private float laserColSwapCountBL = 0.2f;
	private Color laserColorCurrentBL;
	private int laserColSwapCurrBR;
	private float laserColSwapCountBR = 0.2f;
	private Color laserColorCurrentBR;
	/// <summary>
	/// Start builds this from laserColor1..5. Every color index above, and the outro swap index,
	/// wraps around its length.
	/// </summary>
	private Color[] laserColorsArray;
	
	/// <summary>
	/// Start finds these by the "heart" tag. Only element 0 is used, as the center of the explosion
	/// spawn area, so at least one tagged object must exist before explosions spawn.
	/// </summary>
	private GameObject[] heartObject;
	
	public GameObject white;
	/// <summary>
	/// Start and target colors of the white overlay fade. AnimateWhite starts the fade and Update
	/// finishes it.
	/// </summary>
	private Color whiteNextAlpha;
	private Color whiteCurrAlpha;
	private float alpha_t;
	private float whiteStartTime;
	private float whiteDuration;
	private SpriteRenderer whiteSpriteRenderer;
	
	private bool whiteAlphaSequenceOn;

	public GameObject heartObjAnimatorObj;
	
	public GameObject catObjAnimatorObj;
	
	/// <summary>
	/// Gates buttonClicked2. It is false until all tentacles are in place, during the block
	/// penalty, after the final hit and after death.
	/// </summary>
	private bool buttons2Active;
	
	/// <summary>
	/// Length of the lockout after tapping a side whose tentacle is not attacking.
	/// </summary>
	public float buttonsBlockTime;
	private float buttonsBlockTimeCurrent;
	private bool buttonsBlockTimeCountdown;

	public bool playerIsDead;

	/// <summary>
	/// State of the cat head fade toward hideCatHead_deadColor. HideCatHead starts it and Update
	/// drives it.
	/// </summary>
	private bool hideCatHead_bol;
	public float hideCatHead_Duration;
	public Color hideCatHead_deadColor;
	private float hideCatHead_StartTime;
	private float hideCatHead_t;
	private Color hideCatHead_startCol;
	private Color hideCatHead_endCol;

	private string attackingTentacleString;

	private GUIManager guiManager;

	private int currentLevel;
	

	public GameObject evilEye_obj;
	
	public Color evilEye_color0;
	public Color evilEye_color1;
	public Color evilEye_color2;
	public Color evilEye_color3;
	public Color evilEye_color4;
	public Color evilEye_color5;
	public Color evilEye_color6;
	/// <summary>
	/// SetStage2Colors builds all three palettes with seven entries each. Index 0 is used at rest,
	/// 1–4 as hits build up within a combo, 5 at level end or death, and 6 when the eye explodes.
	/// </summary>
	private UnityScript.Lang.Array globalColor_evilEyeArray;

	public Color catHead_color0;
	public Color catHead_color1;
	public Color catHead_color2;
	public Color catHead_color3;
	public Color catHead_color4;
	public Color catHead_color5;
	public Color catHead_color6;
	private UnityScript.Lang.Array globalColor_catHeadArray;

	public Color tentacle_color0;
	public Color tentacle_color1;
	public Color tentacle_color2;
	public Color tentacle_color3;
	public Color tentacle_color4;
	public Color tentacle_color5;
	public Color tentacle_color6;
	public UnityScript.Lang.Array globalColor_tentacleArray;

	/// <summary>
	/// Colors captured when a blend starts and used as the Lerp start on each frame of that blend.
	/// tentacle_currentColor is one shared color, taken from the last idle tentacle in the scan.
	/// </summary>
	private Color catHead_currentColor;
	private Color evilEye_currentColor;
	private Color tentacle_currentColor;
	
	private Color evilEye_nextColor;
	
	/// <summary>
	/// Palette blend state. globalColor_bol stays true after the blend reaches its target, so
	/// Update keeps writing the target colors every frame.
	/// </summary>
	private float globalColor_t;
	private float globalColorStartTime;
	private float globalColorDuration;
	private bool globalColor_bol;
	
	/// <summary>
	/// Picks which palette branch Update applies: 0, 1–4 or 5. eyeExplosionActive_bol overrides it
	/// with 6.
	/// </summary>
	public int globalColorLevel;

	private int comboCount;
	private UnityScript.Lang.Array comboPointsArray;

	private bool comboIsOn;
	/// <summary>
	/// Index of the next entry in comboArray. A value of 0 makes the next AttackSelectTentacle call
	/// fetch a new combo.
	/// </summary>
	private int comboProgress;
	/// <summary>
	/// Successful hits in the current combo, and the combo's length. When they are equal, every
	/// entry of the combo has been hit.
	/// </summary>
	private int comboProgressTapsCount;
	private int comboProgressTapsCountMax;

	/// <summary>
	/// The hit count within a combo that triggers slow motion and an extra shake. It is either the
	/// combo length or one less.
	/// </summary>
	private int comboProgressSlowTap;
	
	private UnityScript.Lang.Array comboArray;
	
	private ComboManager comboManager;
	
	/// <summary>
	/// Time left before the next tentacle of the current combo attacks. Update counts it down while
	/// comboTimer_bol is set.
	/// </summary>
	private float comboTimerTime;
	private bool comboTimer_bol;
	
	public GameObject heartParticleObj;
	
	public float explosionEndUpTime;
	public float explosionEndDownTime;

	public bool levelEnded;

	public GameObject explosionPrefab_pref;
	public Vector3 explosionRange;

	/// <summary>
	/// The spawn interval starts at explosionSpawnTime and shrinks by explosionSpawnDecay after
	/// each explosion, but never below explosionSpawnMinTime. Only StartLevel2 resets it, so
	/// stopping and restarting spawns within a level keeps the shorter interval.
	/// </summary>
	public float explosionSpawnTime;
	public float explosionSpawnDecay;
	public float explosionSpawnMinTime;
	private float explosionSpawnTimeDecayed;
	private float explosionTimerCurr;
	private float explosionTimer;
	private bool explosionSpawn_bol;
	
	private Color globalColorEndColor;
	/// <summary>
	/// Palette index used by levels 1–4. GlobalColorChangeUp steps the incrementor by one per hit,
	/// capped at 4, and AttackSelectTentacle zeroes it when a new combo starts.
	/// </summary>
	private int globalColorEndInt;
	private int globalColorLaserColorIncrementor;
	
	public GameObject blackBackground;
	public Color[] blackBgColorArr;
	/// <summary>
	/// Lerp start for the background. GlobalColorChangeUp sets it to the current background plus
	/// 0.05 on each RGB channel.
	/// </summary>
	private Color blackBgCurrCol = new Color(0, 0, 0, 1);
	
	public GameObject outroColObj;
	private SpriteRenderer outroColor_ObjRenderer;
	private float outroColorSwapColorCurrent;
	private float outroColorSwapTime_SwapTimer;
	public float outroSwap_StartTime;
	public float outroColorSwapTime_Divider;
	/// <summary>
	/// Outro swap interval = outroSwap_StartTime / (outroColorSwapTime_Divider × iteration count),
	/// clamped between outroMaxSpeed (lower bound) and outroMinSpeed (upper bound).
	/// </summary>
	private float outroColorSwapTime_AfterDivide;
	
	private bool outroColSwap_bool;
	private Color outroColor_Color;
	private float outroColorSwapTime_IterationCount;
	/// <summary>
	/// The outro has phases. During the up phase the color swaps speed up, during the constant
	/// phase the interval holds, and after that the swaps slow down again.
	/// </summary>
	public float outroUpDuration;
	private float outroUpDurationCurr;

	/// <summary>
	/// The outro overlay's alpha blends from outroACurrAlpha to outroANextAlpha over
	/// outroADuration, starting at outroAStartTime.
	/// </summary>
	private float outroANextAlpha;
	private float outroACurrAlpha;
	private float outroA_t;
	private float outroAStartTime;
	private float outroADuration;

	public float outroConstantDuration;
	private float outroConstantCountCurr;
	public float outroEndDuration;
	
	public float outroMaxSpeed;
	public float outroMinSpeed;
	
	private float outroTimeDuration;
	
	/// <summary>
	/// Combos completed this level. Comparing it with numberOfAttacks - 1 flags the final combo.
	/// </summary>
	private float numberOfAttacksCount;
	private bool currentAttackSeqenceIsLast;

	public GameObject beamHeart1;
	public GameObject beamHeart2;
	
	public GameObject beamTLHolder;
	public GameObject beam2TLHolder;
	public GameObject beamBLHolder;
	public GameObject beam2BLHolder;
	public GameObject beamTRHolder;
	public GameObject beam2TRHolder;
	public GameObject beamBRHolder;
	public GameObject beam2BRHolder;

	public GameObject beamStrart_prefb;
	public GameObject beamMid_prefab;
	public GameObject beamEnd_prefab;
	
	public GameObject beam2Strart_prefb;
	public GameObject beam2Mid_prefab;
	public GameObject beam2End_prefab;
	
	/// <summary>
	/// Each side's beam has three sprite segments (start, mid, end) under its holder, plus a second
	/// set under its beam2 holder. Update creates them when missing and destroys them when the side
	/// stops rendering.
	/// </summary>
	private GameObject beamTLRotation;
	private GameObject beamTLTarget;
	private float beamTLDistance;
	private GameObject beamTLStrart_go;
	private GameObject beamTLMid_go;
	private GameObject beamTLEnd_go;
	
	private GameObject beam2TLStrart_go;
	private GameObject beam2TLMid_go;
	private GameObject beam2TLEnd_go;

	private GameObject beamBLRotation;
	private GameObject beamBLTarget;
	private float beamBLDistance;
	private GameObject beamBLStrart_go;
	private GameObject beamBLMid_go;
	private GameObject beamBLEnd_go;
	
	private GameObject beam2BLStrart_go;
	private GameObject beam2BLMid_go;
	private GameObject beam2BLEnd_go;

	private GameObject beamTRRotation;
	private GameObject beamTRTarget;
	private float beamTRDistance;
	private GameObject beamTRStrart_go;
	private GameObject beamTRMid_go;
	private GameObject beamTREnd_go;
	
	private GameObject beam2TRStrart_go;
	private GameObject beam2TRMid_go;
	private GameObject beam2TREnd_go;

	private GameObject beamBRRotation;
	private GameObject beamBRTarget;
	private float beamBRDistance;
	private GameObject beamBRStrart_go;
	private GameObject beamBRMid_go;
	private GameObject beamBREnd_go;
	
	private GameObject beam2BRStrart_go;
	private GameObject beam2BRMid_go;
	private GameObject beam2BREnd_go;

	/// <summary>
	/// Starts true. StartLevel2 clears it, and the eye-death ending sets it again so that Update
	/// blends every object to palette 6.
	/// </summary>
	private bool eyeExplosionActive_bol = true;

	/// <summary>
	/// Level index for the cap table, the boss bar name and the combo sequences. StartLevel2
	/// increments it at its very end, so during play AttackSelectTentacle passes currentLevelStage2
	/// - 1.
	/// </summary>
	public int currentLevelStage2;

	public GameObject audioSourceObj;

	/// <summary>
	/// Update blends this particle system's gravity modifier from Curr to Next. The emission
	/// targets are stored alongside, but that blend writes gravity only.
	/// </summary>
	private GameObject particlesRenderer_obj;
	private GameObject particlesBigRenderer_obj;
	private bool particlesSystem_bol;
	private float particlesSystem_t;
	private float particlesSystem_StartTime;
	public float particlesSystem_duration;
	private float particlesSystem_CurrEmission;
	private float particlesSystem_CurrGravityModifier;
	private float particlesSystem_NextEmission;
	private float particlesSystem_NextGravityModifier;

	public float particlesSystem_NEmission;
	public float particlesSystem_NGravity;
	public float particlesSystemBig_NEmission;
	public float particlesSystemBig_NGravity;
	public float particlesSystem_AEmission;
	public float particlesSystem_AGravity;
	public float particlesSystem_A2Emission;
	public float particlesSystem_A2Gravity;
	public float particlesSystem_A3Emission;
	public float particlesSystem_A3Gravity;
	public float particlesSystem_A4Emission;
	public float particlesSystem_A4Gravity;
	public float particlesSystem_ADeadEmission;
	public float particlesSystem_ADeadGravity;

	public GameObject eyeTapTR_obj;
	public GameObject eyeTapTL_obj;
	public GameObject eyeTapBR_obj;
	public GameObject eyeTapBL_obj;

	/// <summary>
	/// Set when the last entry of a combo is dispatched. buttonClicked2 clears it once every tap of
	/// that combo has landed, and also fires the yellow bar reset at that point.
	/// </summary>
	private bool currentAttackIsLastInCombo;
	/// <summary>
	/// While true, LaserOff leaves the beam loop sounds running. It is cleared each time a new
	/// combo is fetched.
	/// </summary>
	private bool currentAttackIsLastInCombo_soundControll;

	/// <summary>
	/// Makes the first pause of a level 1.5 s instead of a random one. StartLevel2 sets it again.
	/// </summary>
	private bool firstAttack = true;

	private float lsTL_t;
	private float lsTL_StartTime;
	private float lsTL_Duration;
	private float lsTL_Width;
	private float lsTR_t;
	private float lsTR_StartTime;
	private float lsTR_Duration;
	private float lsTR_Width;
	private float lsBR_t;
	private float lsBR_StartTime;
	private float lsBR_Duration;
	private float lsBR_Width;
	private float lsBL_t;
	private float lsBL_StartTime;
	private float lsBL_Duration;
	private float lsBL_Width;
	public float laserStartWidth;
	public float laserEndWidth;

	public GameObject[] fxTentacleStars;
	
	private Color laserColorCurrentParticles;
	
	/// <summary>
	/// Jitter radius of the eye during ShakeEvilEye. It starts at 0 and grows by shakeye_decay each
	/// frame, reaching about 0.042 after 60 frames.
	/// </summary>
	private float shakeye_intensity = 0;
	private float shakeye_decay = 0.0007f;
	private bool shakeeye_bool;
	private Vector3 shakeeye_originPosition;

	public GameObject blockAnimationObj_obj;

	private string nextLevelDescription;

	public GameObject levelDescObj;
	public GameObject levelInfoObj;

	public float cameraMovementOffsetX;
	public float cameraMovementOffsetY;
	public float cameraMovementZoomOut;
	public float cameraMovementDurationOn;
	public float cameraMovementDurationOff;
	
	/// <summary>
	/// Last camera target and zoom sent to GameManager. CameraMovementUpdate sends new values only
	/// when these differ, so a running tween is not restarted every frame.
	/// </summary>
	private float cm_endZoom;
	private Vector3 cm_endPos;
	private Vector3 cm_currDestination;
	private float cm_currZoomDestination;
	private int attackingTentaclesNum;
	/// <summary>
	/// Camera position captured in Start. Every framing offset is relative to it, and death or the
	/// final hit return the camera to it.
	/// </summary>
	private Vector3 cameraMainOrgPos;
	private bool cameraMovementActive;
	/// <summary>
	/// Set by the final-hit shakes so that ShakeHitExtra does not turn camera following back on
	/// afterwards.
	/// </summary>
	private bool cameraMovementDisableReturn;
	
	/// <summary>
	/// Sides that count for camera framing. A flag is set when its tentacle counts and cleared only
	/// when that tentacle's tentacleIsEnabledForCamera is false.
	/// </summary>
	private bool cmTL;
	private bool cmTR;
	private bool cmBL;
	private bool cmBR;

	public GameObject bossBar_obj;
	public GameObject bossBarRed_obj;
	public GameObject bossBarYellow_obj;
	public GameObject bossBarText_obj;

	public float bossBarPos_y;
	public float bossBarDurationShow;
	public float bossBarDurationHide;

	/// <summary>
	/// Boss bar arithmetic from SetBarVariables. Each hit lowers the red scale by barSegmentWidth
	/// and grows the yellow by the same amount, until BossBarUpdate2 zeroes the yellow counter.
	/// </summary>
	private float barSegmentWidth;
	private int currentBarSegmentProgress;
	private int currentBarSegmentProgressYellow;
	private int barSegments;
	private float barStartScale;

	/// <summary>
	/// While true, Update calls BossBarUpdatePos every frame to pin the bar to the camera view.
	/// </summary>
	private bool bossBarHook_bol;
	
	/// <summary>
	/// Arms explosion spawning. The first explosion appears after the current decayed interval, and
	/// Update schedules each one after it.
	/// </summary>
	public void ExplosionsSpawnStart()
	{
				explosionTimer = explosionSpawnTimeDecayed;
				explosionTimerCurr = explosionTimer;
				
				explosionSpawn_bol = true;
	}

	public void ExplosionsSpawnStop()
	{
	
		explosionSpawn_bol = false;
	}

	/// <summary>
	/// Scans every active GameObject and destroys those tagged "EyeExplosion". The go test uses
	/// Unity's check for destroyed objects before the tag is read.
	/// </summary>
	public void ExplosionsClear()
	{

		GameObject[] allObjects = (GameObject[])FindObjectsOfType(typeof(GameObject));
        
		foreach(GameObject go in allObjects) {
			
			if(go && go.tag == "EyeExplosion")
				Destroy (go);
			
			}
		
	}

	/// <summary>
	/// Places the explosion at a random point within ±explosionRange of heart 0, taking z from the
	/// prefab. X and y scale are drawn separately (0.5–2) and alpha from 0.8–1, so explosions vary
	/// in shape and brightness.
	/// </summary>
	public void ExplosionSpawn()//explosion is spawning, called repeatedly while explosions are spawning
	{

		float spawnRangePosX = Random.Range(heartObject[0].transform.position.x - explosionRange.x,heartObject[0].transform.position.x + explosionRange.x);
		float spawnRangePosY = Random.Range(heartObject[0].transform.position.y - explosionRange.y,heartObject[0].transform.position.y + explosionRange.y);

		float explosionScale = Random.Range(0.5f, 2);
		float explosionScaleY = Random.Range(0.5f, 2);

		float explosionAlpha = Random.Range(0.8f, 1);

		GameObject explosionInstance = (GameObject)Instantiate(explosionPrefab_pref,new Vector3(spawnRangePosX, spawnRangePosY,explosionPrefab_pref.transform.position.z), new Quaternion(0,0,0,0));

		Vector3 explosionLocalScale = explosionInstance.transform.localScale;
		explosionLocalScale.x = explosionScale;
		explosionInstance.transform.localScale = explosionLocalScale;

		explosionLocalScale = explosionInstance.transform.localScale;
		explosionLocalScale.y = explosionScaleY;
		explosionInstance.transform.localScale = explosionLocalScale;

		Color explosionColor = explosionInstance.GetComponent<SpriteRenderer>().color;
		explosionColor.a = explosionAlpha;
		explosionInstance.GetComponent<SpriteRenderer>().color = explosionColor;
	}

	/// <summary>
	/// Caches the camera origin, the music event, the sibling ComboManager and GUIManager, the four
	/// LineRenderers, the laser palette, the heart and two overlay renderers. StartLevel2, Update
	/// and the blend methods read all of these, so Start has to run first.
	/// </summary>
	public void Start()
	{

		cameraMainOrgPos = Camera.main.transform.position;
		
		musicEv = FMODUnity.RuntimeManager.CreateInstance ("event:/LKPP/Music2");
		
		comboManager = (ComboManager)gameObject.GetComponent(typeof(ComboManager));
		
		guiManager = (GUIManager)gameObject.GetComponent(typeof(GUIManager));
		
		laserRendererTL = (LineRenderer)laserHolderTL.GetComponent(typeof(LineRenderer));
		laserRendererTR = (LineRenderer)laserHolderTR.GetComponent(typeof(LineRenderer));
		laserRendererBL = (LineRenderer)laserHolderBL.GetComponent(typeof(LineRenderer));
		laserRendererBR = (LineRenderer)laserHolderBR.GetComponent(typeof(LineRenderer));
		
		laserRendererTL.sortingLayerName = ("game2");
		laserRendererTR.sortingLayerName = ("game2");
		laserRendererBL.sortingLayerName = ("game2");
		laserRendererBR.sortingLayerName = ("game2");
		
		laserColorsArray = new Color[]{laserColor1, laserColor2, laserColor3, laserColor4, laserColor5};
		
		heartObject = GameObject.FindGameObjectsWithTag("heart");
		
		whiteSpriteRenderer = (SpriteRenderer)white.GetComponent (typeof(SpriteRenderer));
		outroColor_ObjRenderer = (SpriteRenderer)outroColObj.GetComponent(typeof(SpriteRenderer));
	}


	/// <summary>
	/// Starts a palette blend toward the next intensity step after a hit. The flag is cleared, the
	/// start time and current colors are captured, and the flag is set again, so Update restarts
	/// from the present colors over attack3Time.
	/// </summary>
	public void GlobalColorChangeUp()
	{
		globalColor_bol = false;
			
			globalColorStartTime = Time.time;
			globalColorDuration = attack3Time;
			
			evilEye_currentColor = evilEye_obj.GetComponent<SpriteRenderer>().color;
			catHead_currentColor = catObjAnimatorObj.GetComponent<SpriteRenderer>().color;
			
			// Lifts the background Lerp start by 0.05 per channel on each hit, so successive hits
			// brighten from a slightly higher base.
			blackBgCurrCol = new Color(0.05f,0.05f,0.05f,1) + blackBackground.GetComponent<SpriteRenderer>().color;
			
			foreach(GameObject tentacle in tentacles)
				{
					if(!((TentacleManager)tentacle.GetComponent(typeof(TentacleManager))).tentacleIsDuringKnockback
					&& !((TentacleManager)tentacle.GetComponent(typeof(TentacleManager))).tentacleIsAttacking)
					tentacle_currentColor = tentacle.GetComponent<SpriteRenderer>().color;
					
				}
			
			// Steps the palette index by one per hit and holds it at 4. Within one combo, hits
			// give 1, 2, 3, 4, 4…, until AttackSelectTentacle resets it for the next combo.
			if(globalColorLaserColorIncrementor + 1 <= 4)
			{
				globalColorLaserColorIncrementor += 1;
			}
			else
			{
				globalColorLaserColorIncrementor = 4;
				}
				
			globalColorEndInt = globalColorLaserColorIncrementor;
			
			globalColor_bol = true;
	}

	/// <summary>
	/// Counts tentacles still in knockback and stores that count in globalColorLevel. A blend back
	/// toward the resting palette is started only when none remain.
	/// </summary>
	public void GlobalColorChangeDown()
	{

		int targetsEnabled = 0;
		
		foreach(GameObject tentacle in tentacles)
		{
			
			if(((TentacleManager)tentacle.GetComponent(typeof(TentacleManager))).tentacleIsDuringKnockback)
				 targetsEnabled++;
		}
		
		// With zero knockbacks, a fresh blend starts over attack4Time; Update's level-0 branch
		// then targets palette index 0.
		if(targetsEnabled == 0)
		{
			globalColor_bol = false;
			
			globalColorStartTime = Time.time;
			globalColorDuration = attack4Time;
			
			evilEye_currentColor = evilEye_obj.GetComponent<SpriteRenderer>().color;
			catHead_currentColor = catObjAnimatorObj.GetComponent<SpriteRenderer>().color;
			
			foreach(GameObject tentacle in tentacles)
				{
					if(!((TentacleManager)tentacle.GetComponent(typeof(TentacleManager))).tentacleIsDuringKnockback
					&& !((TentacleManager)tentacle.GetComponent(typeof(TentacleManager))).tentacleIsAttacking)
					tentacle_currentColor = tentacle.GetComponent<SpriteRenderer>().color;
					
				}
				
			globalColorLevel = targetsEnabled;
			
				globalColor_bol = true;
		}
		else
		{
			evilEye_currentColor = evilEye_obj.GetComponent<SpriteRenderer>().color;
			catHead_currentColor = catObjAnimatorObj.GetComponent<SpriteRenderer>().color;
			
			foreach(GameObject tentacle in tentacles)
				{
					if(!((TentacleManager)tentacle.GetComponent(typeof(TentacleManager))).tentacleIsDuringKnockback
					&& !((TentacleManager)tentacle.GetComponent(typeof(TentacleManager))).tentacleIsAttacking)
					tentacle_currentColor = tentacle.GetComponent<SpriteRenderer>().color;
					
				}
				
			// With knockbacks still running, only the captured colors and level are updated. The
			// blend already in progress continues with its old start time.
			globalColorLevel = targetsEnabled;
		}
	}
	
	/// <summary>
	/// Sets the palette level from the direction ("up" → 5, "down" → 0, "eyedeath" → 6), then
	/// restarts the blend over the given seconds. Any other string keeps the current level but
	/// still restarts the blend.
	/// </summary>
	public void EndExplosionColorChange(float time, string explosionDirection)
	{
		if(explosionDirection == "up")
			globalColorLevel = 5;
			
		if(explosionDirection == "down")
			globalColorLevel = 0;
			
		if(explosionDirection == "eyedeath")
			globalColorLevel = 6;
		
		globalColor_bol = false;
			
			globalColorStartTime = Time.time;
			globalColorDuration = time;
			
			evilEye_currentColor = evilEye_obj.GetComponent<SpriteRenderer>().color;
			catHead_currentColor = catObjAnimatorObj.GetComponent<SpriteRenderer>().color;
			
			foreach(GameObject tentacle in tentacles)
				{
					if(!((TentacleManager)tentacle.GetComponent(typeof(TentacleManager))).tentacleIsDuringKnockback
					&& !((TentacleManager)tentacle.GetComponent(typeof(TentacleManager))).tentacleIsAttacking)
					tentacle_currentColor = tentacle.GetComponent<SpriteRenderer>().color;
					
				}
				
				globalColor_bol = true;
				
				
	}
	
	/// <summary>
	/// Resets every outro counter and starts the overlay alpha at 0 toward 1 over outroUpDuration.
	/// Update then runs the speed-up, hold and slow-down color swaps while outroColSwap_bool stays
	/// set.
	/// </summary>
	public void OutroColorSwap()
	{
		
		outroColorSwapTime_SwapTimer = outroSwap_StartTime;
		outroUpDurationCurr = outroUpDuration;
		outroADuration = outroUpDuration;
		outroConstantCountCurr = outroConstantDuration;
		
		outroAStartTime = Time.time;
		outroACurrAlpha = 0;
		outroANextAlpha = 1;
		
		outroColorSwapTime_IterationCount = 0;
		outroColorSwapColorCurrent = 0;
		
		outroColSwap_bool = true;
		
	}
	
	/// <summary>
	/// Runs every per-frame system in a fixed order. Camera and eye jitter come first, then beams,
	/// explosions, particles, outro, combo and attack timers, palette blend, white fade, input,
	/// block penalty and cat head fade. Each system is switched by its own flag.
	/// </summary>
	public void Update()
	{

		if(bossBarHook_bol == true)
			BossBarUpdatePos();

			if(cameraMovementActive == true)
				CameraMovementUpdate();
			
			if(shakeeye_bool == true)
			{
				// Offsets the eye from its saved origin by a random point inside a sphere whose
				// radius grows each frame, so the shake intensifies until ShakeEvilEye restores
				// the origin.
				evilEye_obj.transform.position = shakeeye_originPosition + Random.insideUnitSphere * shakeye_intensity;
				shakeye_intensity += shakeye_decay;
			}
		
		// Clears the TL beam when that side is not rendering. Destroying its six segments lets the
		// next renderLaser rebuild them from scratch.
		if(renderingLaserTL == false)
		{
			if(beamTLStrart_go != null)
			Destroy(beamTLStrart_go);
			
			if(beamTLMid_go != null)
			Destroy(beamTLMid_go);
			
			if(beamTLEnd_go != null)
			Destroy(beamTLEnd_go);
			
			if(beam2TLStrart_go != null)
			Destroy(beam2TLStrart_go);
			
			if(beam2TLMid_go != null)
			Destroy(beam2TLMid_go);
			
			if(beam2TLEnd_go != null)
			Destroy(beam2TLEnd_go);
			
			beamTLHolder.transform.rotation = new Quaternion(0,0,0,0);
			beam2TLHolder.transform.rotation = new Quaternion(0,0,0,0);
			
			}
			
		if(renderingLaserBL == false)
		{
			if(beamBLStrart_go != null)
			Destroy(beamBLStrart_go);
			
			if(beamBLMid_go != null)
			Destroy(beamBLMid_go);
			
			if(beamBLEnd_go != null)
			Destroy(beamBLEnd_go);

			if(beam2BLStrart_go != null)
			Destroy(beam2BLStrart_go);
			
			if(beam2BLMid_go != null)
			Destroy(beam2BLMid_go);
			
			if(beam2BLEnd_go != null)
			Destroy(beam2BLEnd_go);
			
			beamBLHolder.transform.rotation = new Quaternion(0,0,0,0);
			beam2BLHolder.transform.rotation = new Quaternion(0,0,0,0);
			
		}
		
		if(renderingLaserBR == false)
		{
			if(beamBRStrart_go != null)
			Destroy(beamBRStrart_go);
			
			if(beamBRMid_go != null)
			Destroy(beamBRMid_go);
			
			if(beamBREnd_go != null)
			Destroy(beamBREnd_go);
			
			if(beam2BRStrart_go != null)
			Destroy(beam2BRStrart_go);
			
			if(beam2BRMid_go != null)
			Destroy(beam2BRMid_go);
			
			if(beam2BREnd_go != null)
			Destroy(beam2BREnd_go);
			
			beamBRHolder.transform.rotation = new Quaternion(0,0,0,0);
			beam2BRHolder.transform.rotation = new Quaternion(0,0,0,0);
			
		}
		
		if(renderingLaserTR == false)
		{
			if(beamTRStrart_go != null)
			Destroy(beamTRStrart_go);
			
			if(beamTRMid_go != null)
			Destroy(beamTRMid_go);
			
			if(beamTREnd_go != null)
			Destroy(beamTREnd_go);
			
			if(beam2TRStrart_go != null)
			Destroy(beam2TRStrart_go);
			
			if(beam2TRMid_go != null)
			Destroy(beam2TRMid_go);
			
			if(beam2TREnd_go != null)
			Destroy(beam2TREnd_go);
			
			beamTRHolder.transform.rotation = new Quaternion(0,0,0,0);
			beam2TRHolder.transform.rotation = new Quaternion(0,0,0,0);
			
		}
		
		
		// While any beam is active, one shared timer steps the color index for the heart particle,
		// beamHeart2 and all second beams.
		if(renderingLaserTL == true || renderingLaserTR == true || renderingLaserBL == true || renderingLaserBR == true)
		{
			laserColSwapCountPARTI -= 1 * Time.deltaTime;
			
				if(laserColSwapCountPARTI < 0)
				{
					
					// Wraps the shared index. With 5 colors and a 0.2 s swap time, the sequence
					// 0,1,2,3,4,0 repeats about once per second.
					if(laserColSwapCurrPARTI + 1 < laserColorsArray.Length)
						laserColSwapCurrPARTI += 1;
					else
						laserColSwapCurrPARTI = 0;
					
					laserColSwapCountPARTI = laserColorSwapTime;
				}
				
				
			heartParticleObj.GetComponent<SpriteRenderer>().color = laserColorsArray[laserColSwapCurrPARTI];
			beamHeart2.GetComponent<SpriteRenderer>().color = laserColorsArray[laserColSwapCurrPARTI];
			
		}
		
		if(renderingLaserTL == true)
		{
			
			Vector3 attackingTetnIterationPosTL = new Vector3();
		
			// GetComponentsInChildren returns the root first and children after it. The loop keeps
			// the last Transform, which becomes the beam's end point on the tentacle.
			Component[] trailRenderers = attackingTentacleTL.GetComponentsInChildren(typeof(Transform));
	
			foreach( Transform trailRenderer in trailRenderers )
			  attackingTetnIterationPosTL = trailRenderer.position;
			
			// Segments are created on the first rendering frame and parented at the holder's local
			// origin, so later frames only rescale and reposition them.
			if(beamTLStrart_go == null)
			{
				beamTLStrart_go = (GameObject)Instantiate(beamStrart_prefb, beamTLHolder.transform.position, new Quaternion(0,0,0,0));
				
				beamTLStrart_go.transform.parent = beamTLHolder.transform;
				
				beamTLStrart_go.transform.localPosition = Vector3.zero;
			}
			
			if(beamTLMid_go == null)
			{
				beamTLMid_go = (GameObject)Instantiate(beamMid_prefab, beamTLHolder.transform.position, new Quaternion(0,0,0,0));
				beamTLMid_go.transform.parent = beamTLHolder.transform;
				beamTLMid_go.transform.localPosition = Vector3.zero;
			}
			
			if(beamTLEnd_go == null)
			{
				beamTLEnd_go = (GameObject)Instantiate(beamEnd_prefab, beamTLHolder.transform.position, new Quaternion(0,0,0,0));
				beamTLEnd_go.transform.parent = beamTLHolder.transform;
				beamTLEnd_go.transform.localPosition = Vector3.zero;
			}
			
			if(beam2TLStrart_go == null)
			{
				beam2TLStrart_go = (GameObject)Instantiate(beam2Strart_prefb, beam2TLHolder.transform.position, new Quaternion(0,0,0,0));
				beam2TLStrart_go.transform.parent = beam2TLHolder.transform;
				beam2TLStrart_go.transform.localPosition = Vector3.zero;
			}
			
			if(beam2TLMid_go == null)
			{
				beam2TLMid_go = (GameObject)Instantiate(beam2Mid_prefab, beam2TLHolder.transform.position, new Quaternion(0,0,0,0));
				beam2TLMid_go.transform.parent = beam2TLHolder.transform;
				beam2TLMid_go.transform.localPosition = Vector3.zero;
			}
			
			if(beam2TLEnd_go == null)
			{
				beam2TLEnd_go = (GameObject)Instantiate(beam2End_prefab, beam2TLHolder.transform.position, new Quaternion(0,0,0,0));
				beam2TLEnd_go.transform.parent = beam2TLHolder.transform;
				beam2TLEnd_go.transform.localPosition = Vector3.zero;
			}
			
			// Holder-to-tentacle distance in the XY plane, multiplied by 10 to work in the
			// segments' local units.
			beamTLDistance = Vector2.Distance(attackingTetnIterationPosTL, beamTLHolder.transform.position) * 10;
			
			float startDis = beamTLStrart_go.GetComponent<Renderer>().bounds.size.x;
			
			float endDis = 0;
			
			if(beamTLEnd_go != null)
				endDis = beamTLEnd_go.GetComponent<Renderer>().bounds.size.x;
			
			// Stretches the mid segment to the distance minus the start segment's width and
			// centers it at half the distance. Example: distance 14 with start width 2 gives mid
			// scale 12 at local x 7, and the end segment sits at 14.
			beamTLMid_go.transform.localScale = new Vector3(beamTLDistance - startDis, beamTLMid_go.transform.localScale.y, beamTLMid_go.transform.localScale.z);
			beamTLMid_go.transform.localPosition = new Vector3(beamTLDistance / 2,0,0);
			
			beam2TLMid_go.transform.localScale = new Vector3(beamTLDistance - startDis, beam2TLMid_go.transform.localScale.y, beam2TLMid_go.transform.localScale.z);
			beam2TLMid_go.transform.localPosition = new Vector3(beamTLDistance / 2,0,0);
			
			if(beamTLEnd_go != null)
			beamTLEnd_go.transform.localPosition = new Vector3(beamTLDistance,0,0);
			
			if(beam2TLEnd_go != null)
			beam2TLEnd_go.transform.localPosition = new Vector3(beamTLDistance,0,0);
			
			Vector3 direction = attackingTetnIterationPosTL - beamTLHolder.transform.position;
			//now we calculate the value of angle by help of Mathf.Atan2  function.
			float angle = Mathf.Atan2(direction.y,direction.x)*Mathf.Rad2Deg;
			//Quaternions are used to represent rotations now we set the quaternion based on the angle and use vector3.forward for being a 2D game.
			Quaternion rotation = Quaternion.AngleAxis(angle, Vector3.forward);
			// Both TL holders share one rotation about the Z axis, so each local +x axis points at
			// the tentacle. A tentacle up and to the right of the holder gives 45°.
			beamTLHolder.transform.rotation = rotation;
			beam2TLHolder.transform.rotation = rotation;
			
			
			// TL's own color index cycles on its own timer and is stored in laserColorCurrentTL.
			// The sprites below take the shared index instead.
			laserColorCurrentTL = laserColorsArray[laserColSwapCurrTL];
			
			laserColSwapCountTL -= 1 * Time.deltaTime;
			if(laserColSwapCountTL < 0)
			{
				
				if(laserColSwapCurrTL + 1 < laserColorsArray.Length)
					laserColSwapCurrTL += 1;
				else
					laserColSwapCurrTL = 0;
				
				laserColSwapCountTL = laserColorSwapTime;
			}
			
			// The second beam's three segments take the shared color, so every side's second beam
			// flickers in step.
			beam2TLStrart_go.GetComponent<SpriteRenderer>().color = laserColorsArray[laserColSwapCurrPARTI];
			
			beam2TLMid_go.GetComponent<SpriteRenderer>().color = laserColorsArray[laserColSwapCurrPARTI];
			
			beam2TLEnd_go.GetComponent<SpriteRenderer>().color = laserColorsArray[laserColSwapCurrPARTI];
			
		}
		
		if(renderingLaserTR == true)
		{
			
			// Same as the TL block but with TR's holder, segments and timers.
			Vector3 attackingTetnIterationPosTR = new Vector3();
		
			Component[] trailRenderers = attackingTentacleTR.GetComponentsInChildren(typeof(Transform));
	
			foreach( Transform trailRenderer in trailRenderers )
			  attackingTetnIterationPosTR = trailRenderer.position;
			
			if(beamTRStrart_go == null)
			{
				beamTRStrart_go = (GameObject)Instantiate(beamStrart_prefb, beamTRHolder.transform.position, new Quaternion(0,0,0,0));
				
				beamTRStrart_go.transform.parent = beamTRHolder.transform;
				
				beamTRStrart_go.transform.localPosition = Vector3.zero;
			}
			
			if(beamTRMid_go == null)
			{
				beamTRMid_go = (GameObject)Instantiate(beamMid_prefab, beamTRHolder.transform.position, new Quaternion(0,0,0,0));
				beamTRMid_go.transform.parent = beamTRHolder.transform;
				beamTRMid_go.transform.localPosition = Vector3.zero;
			}
			
			if(beamTREnd_go == null)
			{
				beamTREnd_go = (GameObject)Instantiate(beamEnd_prefab, beamTRHolder.transform.position, new Quaternion(0,0,0,0));
				beamTREnd_go.transform.parent = beamTRHolder.transform;
				beamTREnd_go.transform.localPosition = Vector3.zero;
			}
			
			if(beam2TRStrart_go == null)
			{
				beam2TRStrart_go = (GameObject)Instantiate(beam2Strart_prefb, beam2TRHolder.transform.position, new Quaternion(0,0,0,0));
				beam2TRStrart_go.transform.parent = beam2TRHolder.transform;
				beam2TRStrart_go.transform.localPosition = Vector3.zero;
			}
			
			if(beam2TRMid_go == null)
			{
				beam2TRMid_go = (GameObject)Instantiate(beam2Mid_prefab, beam2TRHolder.transform.position, new Quaternion(0,0,0,0));
				beam2TRMid_go.transform.parent = beam2TRHolder.transform;
				beam2TRMid_go.transform.localPosition = Vector3.zero;
			}
			
			if(beam2TREnd_go == null)
			{
				beam2TREnd_go = (GameObject)Instantiate(beam2End_prefab, beam2TRHolder.transform.position, new Quaternion(0,0,0,0));
				beam2TREnd_go.transform.parent = beam2TRHolder.transform;
				beam2TREnd_go.transform.localPosition = Vector3.zero;
			}
			
			beamTRDistance = Vector2.Distance(attackingTetnIterationPosTR, beamTRHolder.transform.position) * 10;
			
			float startDis = beamTRStrart_go.GetComponent<Renderer>().bounds.size.x;
			
			float endDis = 0;
			
			if(beamTREnd_go != null)
				endDis = beamTREnd_go.GetComponent<Renderer>().bounds.size.x;
			
			beamTRMid_go.transform.localScale = new Vector3(beamTRDistance - startDis, beamTRMid_go.transform.localScale.y, beamTRMid_go.transform.localScale.z);
			beamTRMid_go.transform.localPosition = new Vector3(beamTRDistance / 2,0,0);
			
			beam2TRMid_go.transform.localScale = new Vector3(beamTRDistance - startDis, beam2TRMid_go.transform.localScale.y, beam2TRMid_go.transform.localScale.z);
			beam2TRMid_go.transform.localPosition = new Vector3(beamTRDistance / 2,0,0);
			
			if(beamTREnd_go != null)
			beamTREnd_go.transform.localPosition = new Vector3(beamTRDistance,0,0);
			
			if(beam2TREnd_go != null)
			beam2TREnd_go.transform.localPosition = new Vector3(beamTRDistance,0,0);
			
			Vector3 direction = attackingTetnIterationPosTR - beamTRHolder.transform.position;
			//now we calculate the value of angle by help of Mathf.Atan2  function.
			float angle = Mathf.Atan2(direction.y,direction.x)*Mathf.Rad2Deg;
			//Quaternions are used to represent rotations now we set the quaternion based on the angle and use vector3.forward for being a 2D game.
			Quaternion rotation = Quaternion.AngleAxis(angle, Vector3.forward);
			beamTRHolder.transform.rotation = rotation;
			beam2TRHolder.transform.rotation = rotation;
			
			
			laserColorCurrentTR = laserColorsArray[laserColSwapCurrTR];

			laserColSwapCountTR -= 1 * Time.deltaTime;
			if(laserColSwapCountTR < 0)
			{
				
				if(laserColSwapCurrTR + 1 < laserColorsArray.Length)
					laserColSwapCurrTR += 1;
				else
					laserColSwapCurrTR = 0;
				
				laserColSwapCountTR = laserColorSwapTime;
			}
			
			beam2TRStrart_go.GetComponent<SpriteRenderer>().color = laserColorsArray[laserColSwapCurrPARTI];
			
			beam2TRMid_go.GetComponent<SpriteRenderer>().color = laserColorsArray[laserColSwapCurrPARTI];
			
			beam2TREnd_go.GetComponent<SpriteRenderer>().color = laserColorsArray[laserColSwapCurrPARTI];
			
		}
		
		if(renderingLaserBL == true)
		{
			
			// Same as the TL block but with BL's holder, segments and timers.
			Vector3 attackingTetnIterationPosBL = new Vector3();
		
			Component[] trailRenderers = attackingTentacleBL.GetComponentsInChildren(typeof(Transform));
	
			foreach( Transform trailRenderer in trailRenderers )
			  attackingTetnIterationPosBL = trailRenderer.position;
			
			if(beamBLStrart_go == null)
			{
				beamBLStrart_go = (GameObject)Instantiate(beamStrart_prefb, beamBLHolder.transform.position, new Quaternion(0,0,0,0));
				
				beamBLStrart_go.transform.parent = beamBLHolder.transform;
				
				beamBLStrart_go.transform.localPosition = Vector3.zero;
			}
			
			if(beamBLMid_go == null)
			{
				beamBLMid_go = (GameObject)Instantiate(beamMid_prefab, beamBLHolder.transform.position, new Quaternion(0,0,0,0));
				beamBLMid_go.transform.parent = beamBLHolder.transform;
				beamBLMid_go.transform.localPosition = Vector3.zero;
			}
			
			if(beamBLEnd_go == null)
			{
				beamBLEnd_go = (GameObject)Instantiate(beamEnd_prefab, beamBLHolder.transform.position, new Quaternion(0,0,0,0));
				beamBLEnd_go.transform.parent = beamBLHolder.transform;
				beamBLEnd_go.transform.localPosition = Vector3.zero;
			}
			
			if(beam2BLStrart_go == null)
			{
				beam2BLStrart_go = (GameObject)Instantiate(beam2Strart_prefb, beam2BLHolder.transform.position, new Quaternion(0,0,0,0));
				beam2BLStrart_go.transform.parent = beam2BLHolder.transform;
				beam2BLStrart_go.transform.localPosition = Vector3.zero;
			}

			if(beam2BLMid_go == null)
			{
				beam2BLMid_go = (GameObject)Instantiate(beam2Mid_prefab, beam2BLHolder.transform.position, new Quaternion(0,0,0,0));
				beam2BLMid_go.transform.parent = beam2BLHolder.transform;
				beam2BLMid_go.transform.localPosition = Vector3.zero;
			}
			
			if(beam2BLEnd_go == null)
			{
				beam2BLEnd_go = (GameObject)Instantiate(beam2End_prefab, beam2BLHolder.transform.position, new Quaternion(0,0,0,0));
				beam2BLEnd_go.transform.parent = beam2BLHolder.transform;
				beam2BLEnd_go.transform.localPosition = Vector3.zero;
			}
			
			beamBLDistance = Vector2.Distance(attackingTetnIterationPosBL, beamBLHolder.transform.position) * 10;
			
			float startDis = beamBLStrart_go.GetComponent<Renderer>().bounds.size.x;
			
			float endDis = 0;
			
			if(beamBLEnd_go != null)
				endDis = beamBLEnd_go.GetComponent<Renderer>().bounds.size.x;
			
			beamBLMid_go.transform.localScale = new Vector3(beamBLDistance - startDis, beamBLMid_go.transform.localScale.y, beamBLMid_go.transform.localScale.z);
			beamBLMid_go.transform.localPosition = new Vector3(beamBLDistance / 2,0,0);
			
			beam2BLMid_go.transform.localScale = new Vector3(beamBLDistance - startDis, beam2BLMid_go.transform.localScale.y, beam2BLMid_go.transform.localScale.z);
			beam2BLMid_go.transform.localPosition = new Vector3(beamBLDistance / 2,0,0);
			
			if(beamBLEnd_go != null)
			beamBLEnd_go.transform.localPosition = new Vector3(beamBLDistance,0,0);
			
			if(beam2BLEnd_go != null)
			beam2BLEnd_go.transform.localPosition = new Vector3(beamBLDistance,0,0);
			
			Vector3 direction = attackingTetnIterationPosBL - beamBLHolder.transform.position;
			//now we calculate the value of angle by help of Mathf.Atan2  function.
			float angle = Mathf.Atan2(direction.y,direction.x)*Mathf.Rad2Deg;
			//Quaternions are used to represent rotations now we set the quaternion based on the angle and use vector3.forward for being a 2D game.
			Quaternion rotation = Quaternion.AngleAxis(angle, Vector3.forward);
			beamBLHolder.transform.rotation = rotation;
			beam2BLHolder.transform.rotation = rotation;
			
			
			laserColorCurrentBL = laserColorsArray[laserColSwapCurrBL];
			
			laserColSwapCountBL -= 1 * Time.deltaTime;
			if(laserColSwapCountBL < 0)
			{
				
				if(laserColSwapCurrBL + 1 < laserColorsArray.Length)
					laserColSwapCurrBL += 1;
				else
					laserColSwapCurrBL = 0;
				
				laserColSwapCountBL = laserColorSwapTime;
			}
			
			beam2BLStrart_go.GetComponent<SpriteRenderer>().color = laserColorsArray[laserColSwapCurrPARTI];
			
			beam2BLMid_go.GetComponent<SpriteRenderer>().color = laserColorsArray[laserColSwapCurrPARTI];
			
			beam2BLEnd_go.GetComponent<SpriteRenderer>().color = laserColorsArray[laserColSwapCurrPARTI];
			
		}
		
		if(renderingLaserBR == true)
		{
			
			// Same as the TL block but with BR's holder, segments and timers.
			Vector3 attackingTetnIterationPosBR = new Vector3();
		
			Component[] trailRenderers = attackingTentacleBR.GetComponentsInChildren(typeof(Transform));
	
			foreach( Transform trailRenderer in trailRenderers )
			  attackingTetnIterationPosBR = trailRenderer.position;
			
			if(beamBRStrart_go == null)
			{
				beamBRStrart_go = (GameObject)Instantiate(beamStrart_prefb, beamBRHolder.transform.position, new Quaternion(0,0,0,0));
				
				beamBRStrart_go.transform.parent = beamBRHolder.transform;
				
				beamBRStrart_go.transform.localPosition = Vector3.zero;
			}
			
			if(beamBRMid_go == null)
			{
				beamBRMid_go = (GameObject)Instantiate(beamMid_prefab, beamBRHolder.transform.position, new Quaternion(0,0,0,0));
				beamBRMid_go.transform.parent = beamBRHolder.transform;
				beamBRMid_go.transform.localPosition = Vector3.zero;
			}
			
			if(beamBREnd_go == null)
			{
				beamBREnd_go = (GameObject)Instantiate(beamEnd_prefab, beamBRHolder.transform.position, new Quaternion(0,0,0,0));
				beamBREnd_go.transform.parent = beamBRHolder.transform;
				beamBREnd_go.transform.localPosition = Vector3.zero;
			}
			
			if(beam2BRStrart_go == null)
			{
				beam2BRStrart_go = (GameObject)Instantiate(beam2Strart_prefb, beam2BRHolder.transform.position, new Quaternion(0,0,0,0));
				beam2BRStrart_go.transform.parent = beam2BRHolder.transform;
				beam2BRStrart_go.transform.localPosition = Vector3.zero;
			}
			
			if(beam2BRMid_go == null)
			{
				beam2BRMid_go = (GameObject)Instantiate(beam2Mid_prefab, beam2BRHolder.transform.position, new Quaternion(0,0,0,0));
				beam2BRMid_go.transform.parent = beam2BRHolder.transform;
				beam2BRMid_go.transform.localPosition = Vector3.zero;
			}
			
			if(beam2BREnd_go == null)
			{
				beam2BREnd_go = (GameObject)Instantiate(beam2End_prefab, beam2BRHolder.transform.position, new Quaternion(0,0,0,0));
				beam2BREnd_go.transform.parent = beam2BRHolder.transform;
				beam2BREnd_go.transform.localPosition = Vector3.zero;
			}
			
			beamBRDistance = Vector2.Distance(attackingTetnIterationPosBR, beamBRHolder.transform.position) * 10;
			
			float startDis = beamBRStrart_go.GetComponent<Renderer>().bounds.size.x;
			
			float endDis = 0;
			
			if(beamBREnd_go != null)
				endDis = beamBREnd_go.GetComponent<Renderer>().bounds.size.x;
			
			beamBRMid_go.transform.localScale = new Vector3(beamBRDistance - startDis, beamBRMid_go.transform.localScale.y, beamBRMid_go.transform.localScale.z);
			beamBRMid_go.transform.localPosition = new Vector3(beamBRDistance / 2,0,0);
			
			beam2BRMid_go.transform.localScale = new Vector3(beamBRDistance - startDis, beam2BRMid_go.transform.localScale.y, beam2BRMid_go.transform.localScale.z);
			beam2BRMid_go.transform.localPosition = new Vector3(beamBRDistance / 2,0,0);
			
			if(beamBREnd_go != null)
			beamBREnd_go.transform.localPosition = new Vector3(beamBRDistance,0,0);
			
			if(beam2BREnd_go != null)
			beam2BREnd_go.transform.localPosition = new Vector3(beamBRDistance,0,0);
			
			Vector3 direction = attackingTetnIterationPosBR - beamBRHolder.transform.position;
			//now we calculate the value of angle by help of Mathf.Atan2  function.
			float angle = Mathf.Atan2(direction.y,direction.x)*Mathf.Rad2Deg;
			//Quaternions are used to represent rotations now we set the quaternion based on the angle and use vector3.forward for being a 2D game.
			Quaternion rotation = Quaternion.AngleAxis(angle, Vector3.forward);
			beamBRHolder.transform.rotation = rotation;
			beam2BRHolder.transform.rotation = rotation;
			
			
			laserColorCurrentBR = laserColorsArray[laserColSwapCurrBR];
			
			laserColSwapCountBR -= 1 * Time.deltaTime;
			if(laserColSwapCountBR < 0)
			{
				
				if(laserColSwapCurrBR + 1 < laserColorsArray.Length)
					laserColSwapCurrBR += 1;
				else
					laserColSwapCurrBR = 0;
				
				laserColSwapCountBR = laserColorSwapTime;
			}
			
			beam2BRStrart_go.GetComponent<SpriteRenderer>().color = laserColorsArray[laserColSwapCurrPARTI];
			
			beam2BRMid_go.GetComponent<SpriteRenderer>().color = laserColorsArray[laserColSwapCurrPARTI];
			
			beam2BREnd_go.GetComponent<SpriteRenderer>().color = laserColorsArray[laserColSwapCurrPARTI];
			
		}
		
		if(explosionSpawn_bol == true)
		{
			// On each expiry the interval shrinks, and then an explosion spawns. Example: with
			// spawn time 0.5, decay 0.1 and minimum 0.2, the first wait is 0.5 and the next ones
			// are 0.4, 0.3, 0.2, 0.2…
			explosionTimerCurr -= 1 * Time.deltaTime;

				if(explosionTimerCurr < 0)
				{

					if(explosionSpawnTimeDecayed - explosionSpawnDecay > explosionSpawnMinTime)
						explosionSpawnTimeDecayed -= explosionSpawnDecay;
					else
						explosionSpawnTimeDecayed = explosionSpawnMinTime;
						
					explosionTimerCurr = explosionSpawnTimeDecayed;

					ExplosionSpawn();
				}
		}

		if(particlesSystem_bol == true)
		{
            // Mathf.Lerp clamps its fraction to 1, so gravity lands exactly on the target at the
            // end of the duration. That exact value is what stops the blend below.
            particlesSystem_t = Mathf.Lerp(0, 1, (Time.time - particlesSystem_StartTime) / particlesSystem_duration);
			((ParticleSystem)particlesRenderer_obj.GetComponent(typeof(ParticleSystem))).gravityModifier = Mathf.Lerp(particlesSystem_CurrGravityModifier, particlesSystem_NextGravityModifier, particlesSystem_t);
			
			if(((ParticleSystem)particlesRenderer_obj.GetComponent(typeof(ParticleSystem))).gravityModifier == particlesSystem_NextGravityModifier)
			{
				particlesSystem_bol = false;
			}
		}

		if(outroColSwap_bool == true)
		{
			
			// Overlay alpha blends from 0 toward 1. Its value is written only when a color swap
			// fires further down.
			outroA_t = Mathf.Lerp(0, 1, (Time.time - outroAStartTime) / outroADuration);
			float outroA_Current = Mathf.Lerp(outroACurrAlpha, outroANextAlpha, outroA_t);
			
			outroColorSwapTime_SwapTimer -= 1 * Time.deltaTime;
			outroUpDurationCurr -= 1 * Time.deltaTime;
			
				// The constant-phase countdown starts only after the up phase has run out.
				if(outroUpDurationCurr < 0)
				{
					outroConstantCountCurr -= 1 * Time.deltaTime;
				}
				
				// Each swap picks a new interval by phase. In the up phase it shrinks; in the
				// constant phase it holds; after that it grows back.
				if(outroColorSwapTime_SwapTimer < 0)
				{
					
					if(outroUpDurationCurr < 0)
					{
						if(outroConstantCountCurr < 0)
						{
							
							// Slow-down phase: the interval is computed from the current count
							// before the count drops. The count never goes below 1, so the divisor
							// stays positive.
							outroColorSwapTime_AfterDivide = outroSwap_StartTime / (outroColorSwapTime_Divider * outroColorSwapTime_IterationCount);
							
							if(outroColorSwapTime_IterationCount - 1 < 1)
								outroColorSwapTime_IterationCount = 1;
							else
								outroColorSwapTime_IterationCount -= 1;
								
						}
						
								
					}
					else
					{
						// Speed-up phase. Example: start 1 and divider 2 give 0.5, 0.25, 0.167… as
						// the count climbs to 1, 2, 3.
						outroColorSwapTime_IterationCount += 1;
						outroColorSwapTime_AfterDivide = outroSwap_StartTime / (outroColorSwapTime_Divider * outroColorSwapTime_IterationCount);
					}
					
					// Holds the interval between outroMaxSpeed and outroMinSpeed, so the flicker
					// never gets faster or slower than those bounds.
					if(outroColorSwapTime_AfterDivide < outroMaxSpeed)
					outroColorSwapTime_AfterDivide = outroMaxSpeed;
					
					if(outroColorSwapTime_AfterDivide > outroMinSpeed)
					outroColorSwapTime_AfterDivide = outroMinSpeed;
						
							
					outroColorSwapTime_SwapTimer = outroColorSwapTime_AfterDivide;
					
					// Steps through laserColorsArray, wrapping to 0 after the last color.
					outroColor_Color = laserColorsArray[(int)outroColorSwapColorCurrent];
					
						if(outroColorSwapColorCurrent + 1 < laserColorsArray.Length)
							outroColorSwapColorCurrent += 1;
						else
							outroColorSwapColorCurrent = 0;
						
				// Color and alpha are written only on swap frames, so the overlay's alpha rises in
				// steps, one per swap.
				outroColor_ObjRenderer.color = new Color(outroColor_Color.r, outroColor_Color.g, outroColor_Color.b, outroA_Current);
						
					
				}
		}
		
		if(comboTimer_bol == true)
		{
			
			comboTimerTime -= 1 * Time.deltaTime;
		
				// When the gap between combo entries runs out, the next entry is dispatched.
				// AttackSelectTentacle may arm this timer again.
				if(comboTimerTime < 0)
				{
					comboTimer_bol = false;
					
					AttackSelectTentacle();
					
				}
		}
		
		//GLOBAL COLOR
		if(globalColor_bol == true)
		{
			
			// SmoothStep eases the palette blend in and out over globalColorDuration, reaching 1
			// once the duration has passed.
			globalColor_t = Mathf.SmoothStep(0, 1, (Time.time - globalColorStartTime) / globalColorDuration);
			
				 if(eyeExplosionActive_bol == false)
				 {

					if(globalColorLevel == 0)
					{
						// At rest, the eye, cat head, cloud and body blend to palette index 0.
						// Cloud and body use the cat head's start color and palette.
						evilEye_obj.GetComponent<SpriteRenderer>().color = Color.Lerp(evilEye_currentColor, (Color)globalColor_evilEyeArray[0], globalColor_t);
						catObjAnimatorObj.GetComponent<SpriteRenderer>().color = Color.Lerp(catHead_currentColor, (Color)globalColor_catHeadArray[0], globalColor_t);
						cloudMain.GetComponent<SpriteRenderer>().color = Color.Lerp(catHead_currentColor, (Color)globalColor_catHeadArray[0], globalColor_t);
						catBody.GetComponent<SpriteRenderer>().color = Color.Lerp(catHead_currentColor, (Color)globalColor_catHeadArray[0], globalColor_t);

						// The background's Lerp start is re-read every frame, so it moves a
						// fraction of the remaining gap each frame rather than following a
						// straight line.
						blackBgCurrCol = blackBackground.GetComponent<SpriteRenderer>().color;
						
						blackBackground.GetComponent<SpriteRenderer>().color = Color.Lerp(blackBgCurrCol, blackBgColorArr[0], globalColor_t);
					}
					
					// Level 5 or a dead player blends to palette 5. The background here uses the
					// start captured when the blend began.
					if(globalColorLevel == 5 || playerIsDead == true)
					{
						evilEye_obj.GetComponent<SpriteRenderer>().color = Color.Lerp(evilEye_currentColor, (Color)globalColor_evilEyeArray[5], globalColor_t);
						catObjAnimatorObj.GetComponent<SpriteRenderer>().color = Color.Lerp(catHead_currentColor, (Color)globalColor_catHeadArray[5], globalColor_t);
						cloudMain.GetComponent<SpriteRenderer>().color = Color.Lerp(catHead_currentColor, (Color)globalColor_catHeadArray[5], globalColor_t);
						catBody.GetComponent<SpriteRenderer>().color = Color.Lerp(catHead_currentColor, (Color)globalColor_catHeadArray[5], globalColor_t);
						
						blackBackground.GetComponent<SpriteRenderer>().color = Color.Lerp(blackBgCurrCol, blackBgColorArr[0 +5], globalColor_t);
					}
						
						
							// Levels 1–4 use globalColorEndInt, the per-combo hit step, rather
							// than globalColorLevel, to pick the palette entry.
							if(globalColorLevel < 5 && globalColorLevel > 0)
						{
							evilEye_obj.GetComponent<SpriteRenderer>().color = Color.Lerp(evilEye_currentColor, (Color)globalColor_evilEyeArray[globalColorEndInt], globalColor_t);
							catObjAnimatorObj.GetComponent<SpriteRenderer>().color = Color.Lerp(catHead_currentColor, (Color)globalColor_catHeadArray[globalColorEndInt], globalColor_t);
							cloudMain.GetComponent<SpriteRenderer>().color = Color.Lerp(catHead_currentColor, (Color)globalColor_catHeadArray[globalColorEndInt], globalColor_t);
							catBody.GetComponent<SpriteRenderer>().color = Color.Lerp(catHead_currentColor, (Color)globalColor_catHeadArray[globalColorEndInt], globalColor_t);

							blackBgCurrCol = blackBackground.GetComponent<SpriteRenderer>().color;
							
							blackBackground.GetComponent<SpriteRenderer>().color = Color.Lerp(blackBgCurrCol, blackBgColorArr[globalColorEndInt], globalColor_t);
						}
						
						// At level 5 or on death every tentacle takes palette 5. Otherwise only
						// tentacles that are neither attacking nor in knockback follow the
						// palette.
						foreach(GameObject tentacle in tentacles) if(tentacle)
						{
							if(globalColorLevel == 5 || playerIsDead == true)
							{
								tentacle.GetComponent<SpriteRenderer>().color = Color.Lerp(tentacle_currentColor, (Color)globalColor_tentacleArray[5], globalColor_t);
							}
							else
							{
								if(!((TentacleManager)tentacle.GetComponent(typeof(TentacleManager))).tentacleIsDuringKnockback
								&& !((TentacleManager)tentacle.GetComponent(typeof(TentacleManager))).tentacleIsAttacking)
								tentacle.GetComponent<SpriteRenderer>().color = Color.Lerp(tentacle_currentColor, (Color)globalColor_tentacleArray[globalColorEndInt], globalColor_t);
							}
							
						}
				}
				else
				{
				
					// Eye-death branch: all objects, including every tentacle, blend to palette 6
					// whatever the level.
					evilEye_obj.GetComponent<SpriteRenderer>().color = Color.Lerp(evilEye_currentColor, (Color)globalColor_evilEyeArray[6], globalColor_t);
					catObjAnimatorObj.GetComponent<SpriteRenderer>().color = Color.Lerp(catHead_currentColor, (Color)globalColor_catHeadArray[6], globalColor_t);
					cloudMain.GetComponent<SpriteRenderer>().color = Color.Lerp(catHead_currentColor, (Color)globalColor_catHeadArray[6], globalColor_t);
					catBody.GetComponent<SpriteRenderer>().color = Color.Lerp(catHead_currentColor, (Color)globalColor_catHeadArray[6], globalColor_t);

					blackBackground.GetComponent<SpriteRenderer>().color = Color.Lerp(blackBgCurrCol, blackBgColorArr[6], globalColor_t);
					
					
					foreach(GameObject tentacle in tentacles)
						{
							
						tentacle.GetComponent<SpriteRenderer>().color = Color.Lerp(tentacle_currentColor, (Color)globalColor_tentacleArray[6], globalColor_t);
							
						}
				}
					
					// Once the eye lands exactly on palette 5, a "down" blend over
					// explosionEndDownTime starts. An "up" ending therefore flashes and then
					// settles back to rest by itself.
					if(evilEye_obj.GetComponent<SpriteRenderer>().color.Equals(globalColor_evilEyeArray[5]))
					{
						EndExplosionColorChange(explosionEndDownTime, "down");
					}
				
				
		}
		//LEVEL ATTACK SEQUENCE
		if(attackCountdownOn == true)
		{
			attackCountdown -= 1 * Time.deltaTime;
		
				// When the pause runs out, the next combo starts; the flag is cleared first so the
				// call happens only once.
				if(attackCountdown < 0)
				{	
					attackCountdownOn = false;
					AttackSelectTentacle();
					
				}
		}
		
		//ANIMATE WHITE at level success EndAnimation
		if(whiteAlphaSequenceOn == true)
		{
			
			// Fades the white overlay with an eased curve over whiteDuration, from the color
			// captured in AnimateWhite.
			alpha_t = Mathf.SmoothStep(0, 1, (Time.time - whiteStartTime) / whiteDuration);

			whiteSpriteRenderer.color = Color.Lerp(whiteCurrAlpha, whiteNextAlpha, alpha_t);
			
				if(whiteSpriteRenderer.color == whiteNextAlpha)
				{

					// The fade is complete. Beams, explosions and tentacles are removed, and the
					// palette and outro loops are stopped before stage 1 starts again.
					whiteAlphaSequenceOn = false;
					LaserOff("all");
					
					ExplosionsSpawnStop();
					
					ExplosionsClear();
					
						for(int tent = 0; tent < tentacles.Length; tent++)
							{
								Destroy(tentacles[tent]);
							}
						
						globalColor_bol = false;
						
						outroColSwap_bool = false;
						
						outroColor_ObjRenderer.color = new Color(1,1,1,0);
						
						// Runs GameManager's stage 1 start-up as a coroutine on this component
						// with argument 1.
						StartCoroutine(gameManager.InitializeStage1(1));
				}
		}
		
		//buttons-s2
		if(stage2ButtonsOn == true)
		{
		
				// Only a touch in its Began phase counts, so holding a finger down does not repeat
				// the tap.
				if (platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer)
				{
					
					if (Input.touchCount > 0)
					  if (Input.GetTouch(0).phase == TouchPhase.Began)
						{
						 	Vector3 pos = Input.GetTouch(0).position;
							checkTouch2(pos);
						}
						 
				}
				else
				 if (Input.GetMouseButtonDown(0))
				 {
					var pos = Input.mousePosition;
					checkTouch2(pos);
				}
		}
		
		// Counts down the wrong-tap lockout and unlocks the buttons when it expires.
		if(buttonsBlockTimeCountdown == true)
		{
			buttonsBlockTimeCurrent -= 1 *  Time.deltaTime;
				if(buttonsBlockTimeCurrent < 0)
					blockButtonsEnd();
		}
		
		if(hideCatHead_bol == true)
		{
			// Fades the cat head toward the dead color with an eased curve. The fade stops once
			// the color equals the target.
			hideCatHead_t = Mathf.SmoothStep(0, 1, (Time.time - hideCatHead_StartTime) / hideCatHead_Duration);
			
				catObjAnimatorObj.GetComponent<SpriteRenderer>().color = Color.Lerp(hideCatHead_startCol, hideCatHead_endCol, hideCatHead_t);
				
					if(catObjAnimatorObj.GetComponent<SpriteRenderer>().color ==hideCatHead_endCol)
						hideCatHead_bol = false;
		}
		
	}
	
	/// <summary>
	/// Changes only whether Update polls for input; buttons2Active still decides whether a tap
	/// acts.
	/// </summary>
	public void EnableButtons()
	{
		
		stage2ButtonsOn = true;

	}
	public void DisableButtons()
	{
		
		stage2ButtonsOn = false;
	}

	/// <summary>
	/// Needs PlaceTentacles first, because it indexes tentacles 0–3. It sets up GameManager's stage
	/// 2 buttons, wakes the eye animator, enables input polling, zooms the camera, raises the boss
	/// bar, and tells each tentacle to appear and take the current attackVariables. The print calls
	/// mark progress.
	/// </summary>
	public void ShowTentacles()
	{
		MonoBehaviour.print("gdc1");

		((GameManager)gameObject.GetComponent(typeof(GameManager))).SetGameBtns2();
		
		MonoBehaviour.print("gdc2");
		
		MonoBehaviour.print("gdc3");
		
		MonoBehaviour.print("gdc4");
		
		((Animator)evilEye_obj.GetComponent(typeof(Animator))).enabled = true;
		
		MonoBehaviour.print("gdc5");
		
		((Animator)evilEye_obj.GetComponent(typeof(Animator))).speed = 1;
		
		MonoBehaviour.print("gdc6");
		
		stage2ButtonsOn = true;
		
		MonoBehaviour.print("gdc7");
		
		gameManager.CameraZoomAnimation(1.6f, 1.5f);
		
		MonoBehaviour.print("gdc8");

		BossBarShow();

		MonoBehaviour.print("gdc9");
		
		// SendMessage with DontRequireReceiver has no effect on a tentacle without a matching
		// method.
		tentacles[0].SendMessage("ShowTentacle", null, SendMessageOptions.DontRequireReceiver);
		tentacles[0].SendMessage("SetVariables", attackVariables, SendMessageOptions.DontRequireReceiver);

		MonoBehaviour.print("gdc10");

		tentacles[1].SendMessage("ShowTentacle", null, SendMessageOptions.DontRequireReceiver);
		tentacles[1].SendMessage("SetVariables", attackVariables, SendMessageOptions.DontRequireReceiver);

		MonoBehaviour.print("gdc11");

		tentacles[2].SendMessage("ShowTentacle", null, SendMessageOptions.DontRequireReceiver);
		tentacles[2].SendMessage("SetVariables", attackVariables, SendMessageOptions.DontRequireReceiver);

		MonoBehaviour.print("gdc12");

		tentacles[3].SendMessage("ShowTentacle", null, SendMessageOptions.DontRequireReceiver);
		tentacles[3].SendMessage("SetVariables", attackVariables, SendMessageOptions.DontRequireReceiver);

	}
	
	public void PhaseisOn()
	{
		
		phase3isOn = true;
		
	}
	public void PhaseisOff()
	{
		
		phase3isOn = false;
		
	}

	/// <summary>
	/// Spawns the four tentacles at their holders. The top pair copy their holders' rotation and
	/// the bottom pair use an explicit quaternion, and the stage music starts.
	/// </summary>
	public void PlaceTentacles()
	{
		GameObject tentacle_rb = (GameObject)Instantiate(tentacleRB, rbHolder.transform.position, new Quaternion(0,0,0,0));
		GameObject tentacle_lb = (GameObject)Instantiate(tentacleLB, lbHolder.transform.position, new Quaternion(0,0,0,0));
		GameObject tentacle_rt = (GameObject)Instantiate(tentacleRT, rtHolder.transform.position, rtHolder.transform.rotation);
		GameObject tentacle_lt = (GameObject)Instantiate(tentacleLT, ltHolder.transform.position, ltHolder.transform.rotation);

		// This order (BR, BL, TR, TL) is the index mapping used by AttackSelectTentacle and
		// AttackTentacleTutorial.
		tentacles = new []{tentacle_rb, tentacle_lb, tentacle_rt, tentacle_lt};

		musicEv.start();
	}

	public void StopGameMusic()
	{

		musicEv.stop(FMOD.Studio.STOP_MODE.IMMEDIATE);
	}
	
	/// <summary>
	/// Each tentacle reports once it is in place. On the call that makes the count equal 4, taps
	/// and camera framing turn on and play begins; extra calls past 4 trigger nothing.
	/// </summary>
	public void TentacleInPlace()
	{
		
		tentaclesInPlace += 1;
		
			if(tentaclesInPlace == tentacles.Length)
			{
				
				buttons2Active = true;
				
				cameraMovementActive = true;
				cameraMovementDisableReturn = false;
				
				// Outside tutorial mode the timed attack loop starts; in tutorial mode control
				// passes to TutorialManager's next step.
				if(((GameManager)gameObject.GetComponent(typeof(GameManager))).tutorialMode_global == false)
					InitiateAttackSequence();
				else
				{

					TutorialManager tutorialManageri = ((TutorialManager)gameObject.GetComponent(typeof(TutorialManager)));
					tutorialManageri.SequenceExecute();
					
				}
				
			}
		
	}
	
	//check for current level and load variables
	public void StartLevel2(float level)
	{
		
		// Resets per-level state, then presets the bar, sizes its segments, spawns and shows the
		// tentacles, and finally advances currentLevelStage2. BossBarPreset and the cap lookup
		// must see the index before that increment, and SetBarVariables needs numberOfAttacks
		// already set.
		cloudMain = GameObject.Find("cloudMain");
		catBody = GameObject.Find("catBody");
		
		explosionSpawnTimeDecayed = explosionSpawnTime;
		
		globalColorEndInt = 0;
		globalColorLaserColorIncrementor = 0;
		
		firstAttack = true;
		currentAttackIsLastInCombo = false;
		
		levelEnded = false;
		
		playerIsDead = false;
		
		currentLevel = (int)level;
		eyeExplosionActive_bol = false;
		
		// Each new level shortens attack2Time, and the 0.3 s floor below keeps it from reaching
		// zero or going negative.
		attack2Time -= attackTimeDecrease;
		
		if(attack2Time < 0.3f)
		attack2Time = 0.3f;
		
		// The cap is read by the current index, and combos per level are clamped to 15.
		numberOfAttacks = System.Convert.ToSingle(((DataManager)gameObject.GetComponent(typeof(DataManager))).levelCapArrayS2[currentLevelStage2]);
		
		MonoBehaviour.print("LEVEL 2 CAP: " + numberOfAttacks);
		
		if(numberOfAttacks > 15)
		numberOfAttacks = 15;
		
		tentaclesInPlace = 0;
		
		currentAttackSeqence = 0;
		
		// Built after attack2Time has been adjusted, so tentacles receive this level's timing in
		// ShowTentacles.
		attackVariables = new UnityScript.Lang.Array{attack1Time, attack2Time, attack3Time, attack4Time, laserColorSwapTime};
		
		comboCount = 0;
		comboProgress = 0;
		comboProgressTapsCount = 0;
		comboIsOn = false;
		
		numberOfAttacksCount = 0;
		currentAttackSeqenceIsLast = false;

		BossBarPreset();

		MonoBehaviour.print("after BossBarPreset");

		SetBarVariables();

		MonoBehaviour.print("after SetBarVariables");
		
		PlaceTentacles();

		MonoBehaviour.print("after PlaceTentacles");

		ShowTentacles();

		MonoBehaviour.print("after ShowTentacles");

		// From here on the index points one past the level just started.
		currentLevelStage2 += 1;
		
	}
	
	/// <summary>
	/// Makes the tentacle for a two-letter side start its attack, using the BR, BL, TR, TL index
	/// order. Any other string leaves attackTent null, and the call below then throws.
	/// </summary>
	public void AttackTentacleTutorial(string tentacle)
	{

		GameObject attackTent = null;
		
		if(tentacle == "TL")
		attackTent = tentacles[3];
		if(tentacle == "TR")
		attackTent = tentacles[2];
		if(tentacle == "BL")
		attackTent = tentacles[1];
		if(tentacle == "BR")
		attackTent = tentacles[0];
		
		((TentacleManager)attackTent.GetComponent(typeof(TentacleManager))).AttackPhase1();
		
	}

	/// <summary>
	/// Blends gravity from its current value to the normal target over particlesSystem_duration,
	/// driven by Update.
	/// </summary>
	public void ParticlesNormalSeq()
	{
		particlesSystem_CurrGravityModifier = ((ParticleSystem)particlesRenderer_obj.GetComponent(typeof(ParticleSystem))).gravityModifier;
		
		particlesSystem_NextEmission = particlesSystem_NEmission;
		particlesSystem_NextGravityModifier = particlesSystem_NGravity;
		
		particlesSystem_StartTime = Time.time;
		
		particlesSystem_bol = true;
	}

	public void ParticlesAttackSeq()
	{
		particlesSystem_CurrGravityModifier = ((ParticleSystem)particlesRenderer_obj.GetComponent(typeof(ParticleSystem))).gravityModifier;
		
		particlesSystem_NextEmission = particlesSystem_A4Emission;
		particlesSystem_NextGravityModifier = particlesSystem_A4Gravity;
		
		particlesSystem_StartTime = Time.time;
		
		particlesSystem_bol = true;
	}

	/// <summary>
	/// Level 0 starts a blend back to normal. Levels 1–5 set gravity at once to the matching
	/// preset, and any other value changes nothing.
	/// </summary>
	public void ParticlesActivitiUp(int level)
	{
		if(level == 0)//normal
			ParticlesNormalSeq();
			
		if(level == 1)//a1
			((ParticleSystem)particlesRenderer_obj.GetComponent(typeof(ParticleSystem))).gravityModifier = particlesSystem_AGravity;
		
		if(level == 2)//a2
			((ParticleSystem)particlesRenderer_obj.GetComponent(typeof(ParticleSystem))).gravityModifier = particlesSystem_A2Gravity;
			
		if(level == 3)//a3
			((ParticleSystem)particlesRenderer_obj.GetComponent(typeof(ParticleSystem))).gravityModifier = particlesSystem_A3Gravity;
			
		if(level == 4)//a4
			((ParticleSystem)particlesRenderer_obj.GetComponent(typeof(ParticleSystem))).gravityModifier = particlesSystem_A4Gravity;
			
		if(level == 5)//aDEAD
			((ParticleSystem)particlesRenderer_obj.GetComponent(typeof(ParticleSystem))).gravityModifier = particlesSystem_ADeadGravity;
	}

	/// <summary>
	/// Blends gravity from its current value to 0.
	/// </summary>
	public void ParticlesEndSeq()
	{
	
		particlesSystem_CurrGravityModifier = ((ParticleSystem)particlesRenderer_obj.GetComponent(typeof(ParticleSystem))).gravityModifier;
		
		particlesSystem_NextEmission = 0;
		particlesSystem_NextGravityModifier = 0;
		
		particlesSystem_StartTime = Time.time;
		
		particlesSystem_bol = true;
	}

	public void ParticlesAttackSeqBurst()
	{
		
	}

	/// <summary>
	/// Dispatches one entry of the current combo. The entry's first two characters pick the
	/// tentacle, and its last three characters give the seconds until the next entry. When the last
	/// entry is dispatched, the method counts the combo, flags the final one and schedules the next
	/// combo.
	/// </summary>
	public void AttackSelectTentacle()
	{
		// Once the level has ended or the player has died, nothing more is dispatched.
		if(levelEnded == false && playerIsDead == false)
		{
			if(comboProgress == 0)
			{
			
				
			currentAttackIsLastInCombo_soundControll = false;
			
			globalColorLaserColorIncrementor = 0;
			
			// A new combo is fetched only when progress is 0, using the level index from before
			// StartLevel2's increment. Its length becomes the number of hits needed.
			comboArray = (UnityScript.Lang.Array)comboManager.getComboSequenceTentacle(currentLevelStage2 -1);
			
			comboProgressTapsCount = 0;
			comboProgressTapsCountMax = (int)comboArray.length;
			
			
			int comboProSlowtapiterate;
			
			// Random.Range with ints excludes the upper bound, so this is 0 or 1. With a 4-entry
			// combo the slow-motion hit is the 4th or the 3rd.
			comboProSlowtapiterate = Random.Range(0,2);
			
				if(comboProSlowtapiterate == 0)
				comboProgressSlowTap = comboArray.length;
				else
				comboProgressSlowTap = comboArray.length - 1;
			
			}
			
			// Example: an entry starting with "TR" whose last three characters are "0.5" attacks
			// TR, then waits about 0.5 s before the next entry.
			string comboTargetTentacle = (string)comboArray[comboProgress];
			
				string comboTargetTentacle_sub = comboTargetTentacle.Substring(0,2);
			
				int indCombo_lastindexof = comboTargetTentacle.IndexOf("_");

				// The value is parsed from exactly the last three characters, so entries must end
				// in a form such as "0.5" or "9.9".
				double comboTentacleTimer = UnityScript.Lang.UnityBuiltins.parseFloat(comboTargetTentacle.Substring(comboTargetTentacle.Length-3));
			
			GameObject comboTargetObj = null;
				
				if(comboTargetTentacle_sub == "TL")
				{
				attackTentacle = tentacles[3];
				comboTargetObj = eyeTapTL_obj;
				}
					
				if(comboTargetTentacle_sub == "TR")
				{
				attackTentacle = tentacles[2];
				comboTargetObj = eyeTapTR_obj;
				}
					
				if(comboTargetTentacle_sub == "BL")
				{
				attackTentacle = tentacles[1];
				comboTargetObj = eyeTapBL_obj;
				}
					
				if(comboTargetTentacle_sub == "BR")
				{
				attackTentacle = tentacles[0];
				comboTargetObj = eyeTapBR_obj;
				}
					
				// Lights and enables the matching eye-tap marker at full alpha, plays the attack
				// sound and starts the tentacle's attack.
				if(playerIsDead == false)
				{
					((Animator)comboTargetObj.GetComponent(typeof(Animator))).SetTrigger("active");
					((Animator)comboTargetObj.GetComponent(typeof(Animator))).SetBool("disabled", false);
					Color alphaCol = ((SpriteRenderer)comboTargetObj.GetComponent(typeof(SpriteRenderer))).color;
					alphaCol.a = 1;
					((SpriteRenderer)comboTargetObj.GetComponent(typeof(SpriteRenderer))).color = alphaCol;
					
					((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayTentacleAttack();
					
					((TentacleManager)attackTentacle.GetComponent(typeof(TentacleManager))).AttackPhase1();
					
					
					
					comboCount += 1;
					
				}
				
				
					// An entry ending in 9.9 sets no combo timer here. Otherwise the gap is
					// shortened by up to 0.2 s with a floor of 0.15: 0.5 becomes 0.3–0.5, and 0.2
					// may fall to 0.15.
					if(comboTentacleTimer != 9.9)
					{
						
						comboTentacleTimer -= Random.Range(0, 0.2f);
						
						if(comboTentacleTimer < 0.15f)
							comboTentacleTimer = 0.15f;
						
						SetComboTimer((float)comboTentacleTimer);
					}
						
						
						
						if(comboTentacleTimer == 0.1f)
						comboTentacleTimer = 0.001f;
					
					
					
					// Moves to the next entry. The checks below run only when this was the last
					// entry of the combo.
					comboProgress += 1;
				
				
				if(comboProgress == comboArray.length)
				{
					currentAttackIsLastInCombo = true;
					currentAttackIsLastInCombo_soundControll = true;
				}
					
				// Example: with numberOfAttacks 3, completed combos are counted 0, 1, 2. When the
				// third combo finishes, the count is 2 = 3 - 1, which marks the level's final
				// combo for buttonClicked2.
				if(comboProgress == comboArray.length && numberOfAttacksCount == numberOfAttacks - 1)
				{
					
					currentAttackSeqenceIsLast = true;
					
				}
					
				// A finished combo is counted, progress returns to 0 so the next call fetches a
				// new combo, and the pause before that combo is armed.
				if(comboProgress == comboArray.length)
				{
					
					numberOfAttacksCount += 1;
					
					comboProgress = 0;
					
						InitiateAttackSequence();
	
				}
			}
		
	}//end AttackSelectTentacle()COMBOS
	
	//set combo timer
	public void SetComboTimer(float time)
	{
		comboTimerTime = time;
		comboTimer_bol = true;
	}
	
	/// <summary>
	/// Schedules the next combo, but only outside tutorial mode and while the player is alive.
	/// </summary>
	public void AttackSequenceEnded()
	{
		if(playerIsDead == false)
				if(((GameManager)gameObject.GetComponent(typeof(GameManager))).tutorialMode_global == false)
					InitiateAttackSequence();
	}
	/// <summary>
	/// The first combo of a level waits 1.5 s and later ones wait a random delay. Update counts it
	/// down and then calls AttackSelectTentacle.
	/// </summary>
	public void InitiateAttackSequence()
	{
		
		if(firstAttack == false)
			attackDelay = Random.Range(minAttackDelay, maxAttackDelay);
		else
		{
			attackDelay = 1.5f;
			firstAttack = false;
		}
			
			attackCountdown = attackDelay;
			attackCountdownOn = true;
		
	}

	/// <summary>
	/// Converts the screen point to world space and takes the first 2D collider under it. Button
	/// names map to sides: btnL → BL, btnR → BR, btnTL → TL, btnTR → TR; anything else is ignored.
	/// </summary>
	public void checkTouch2(object pos)
	 {
			Vector3 wp = Camera.main.ScreenToWorldPoint((Vector3)(pos));
			
			Vector2 touchPos = new Vector2(wp.x, wp.y);
			Collider2D hit = Physics2D.OverlapPoint(touchPos);
			
			if (hit) {
				
			if(hit.transform.gameObject.name == "btnL")
				{
					buttonClicked2("BL");
				}
			
			if(hit.transform.gameObject.name == "btnR")
				{
					buttonClicked2("BR");
				}
				
			if(hit.transform.gameObject.name == "btnTL")
				{
					buttonClicked2("TL");
				}
			
			if(hit.transform.gameObject.name == "btnTR")
				{
					buttonClicked2("TR");
				}
				
				 
				}
			
					
	}
	
	/// <summary>
	/// Death sequence. It resets the yellow bar, stops spawning, returns the camera, clears the
	/// shield and markers, stops every beam, and marks the player dead so Update and
	/// AttackSelectTentacle stop acting. Timed steps follow: a shake and palette flash, hiding the
	/// cat, then the end GUI.
	/// </summary>
	public IEnumerator PlayerDied()
	{

		StartCoroutine(BossBarUpdate2());

		gameManager.SpawnStartStop();
		
		cameraMovementActive = false;
		gameManager.CameraMoveToPosition(cameraMainOrgPos, new Vector3(0,0,0), 0.4f);
		gameManager.CameraZoomAnimation(1.6f, 0.4f);

		buttonsBlockTimeCountdown = false;
		
		((Animator)blockAnimationObj_obj.GetComponent(typeof(Animator))).SetBool("shieldOn", false);
		((Animator)blockAnimationObj_obj.GetComponent(typeof(Animator))).SetBool("shieldOff", true);
		((eyeTapController)eyeTapTL_obj.GetComponent(typeof(eyeTapController))).HideSprite();
		((eyeTapController)eyeTapTR_obj.GetComponent(typeof(eyeTapController))).HideSprite();
		((eyeTapController)eyeTapBL_obj.GetComponent(typeof(eyeTapController))).HideSprite();
		((eyeTapController)eyeTapBR_obj.GetComponent(typeof(eyeTapController))).HideSprite();
		
		
		FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/KittyExplosion", new Vector3(0,0,0));
		
		LaserOff("all");
		
		playerIsDead = true;

		buttons2Active = false;
		
		((Animator)heartObjAnimatorObj.GetComponent(typeof(Animator))).SetBool("deathIsOnTentacle", true);
		
		((GUIManager)gameObject.GetComponent(typeof(GUIManager))).EndButtonsShow();
		
		// WaitForSeconds counts scaled time, so these delays stretch if the time scale is below 1.
		yield return new WaitForSeconds(0.4f);
		
		gameManager.Shake();
		
		// The "up" blend targets palette 5. playerIsDead also keeps Update's level-5 branch active
		// while dead.
		EndExplosionColorChange(explosionEndUpTime,"up");
		
		yield return new WaitForSeconds(0.3f);
		
		((SpriteRenderer)catObjAnimatorObj.GetComponent(typeof(SpriteRenderer))).enabled = false;
		((SpriteRenderer)cloudMain.GetComponent(typeof(SpriteRenderer))).enabled = false;
		((SpriteRenderer)catBody.GetComponent(typeof(SpriteRenderer))).enabled = false;
		gameManager.HeartGlowChange(new Color(1,1,1,1), new Color(1,1,1,0), 0,false);
		
		yield return new WaitForSeconds(1);
		
		musicEv.stop(FMOD.Studio.STOP_MODE.IMMEDIATE);
		((GUIManager)gameObject.GetComponent(typeof(GUIManager))).ShowEndGUI();
	}
	
	/// <summary>
	/// Captures the cat head's present color as the fade start. Update then blends it to
	/// hideCatHead_deadColor over hideCatHead_Duration.
	/// </summary>
	public void HideCatHead()
	{
		hideCatHead_StartTime = Time.time;
		hideCatHead_startCol = catObjAnimatorObj.GetComponent<SpriteRenderer>().color;
		hideCatHead_endCol = hideCatHead_deadColor;
		
		hideCatHead_bol = true;
	}
	
	public void ParticleAnimationOff()
	{
		
	}
	
	/// <summary>
	/// Spawns a burst of star particles in front of focusObj and pushes each one along its own
	/// facing direction.
	/// </summary>
	public void FxBurst_Stage2(GameObject prefab, int iterations, GameObject focusObj, float force, float forceRandomModifier)
	{
		for(int i = 0; i < iterations;i++)
		{
			Vector2 rn = Random.insideUnitCircle;
			// Each star is chosen at random from the first three entries of fxTentacleStars, since
			// the upper bound 3 is excluded. It is placed 0.1 closer on z and rotated from a
			// random unit-circle point.
			GameObject star = Instantiate(fxTentacleStars[Random.Range(0,3)], new Vector3(focusObj.transform.position.x, focusObj.transform.position.y, focusObj.transform.position.z -0.1f), new Quaternion(rn.x, rn.y,0,0)) as GameObject;
			
			// Each star gets force ± forceRandomModifier. With 100 and 50, as renderLaser uses,
			// pushes range from 50 to 150.
			star.GetComponent<Rigidbody2D>().AddForce(star.transform.right * (force + Random.Range(-forceRandomModifier,forceRandomModifier)));
		}
	}

	/// <summary>
	/// Starts a beam toward a knocked-back tentacle. It triggers the heart particle animation,
	/// starts that side's loop sound, bursts 15 stars from the tentacle's explosion holder and
	/// turns on the side's rendering flag, which Update then follows. An unknown side only triggers
	/// the heart animation.
	/// </summary>
	public void renderLaser(string targetID, GameObject targetObj)
	{
		((Animator)heartParticleObj.GetComponent(typeof(Animator))).SetTrigger("on");

		if(targetID == "TL")
		{
			laserbeamEvTL.start();

			
		}

		if(targetID == "TR")
		{
			laserbeamEvTR.start();
		}

		if(targetID == "BL")
		{
			laserbeamEvBL.start();
		}

		if(targetID == "BR")
		{
			laserbeamEvBR.start();
		}

		if(targetID == "TL" || targetID == "TR" || targetID == "BL" || targetID == "BR")
		{
			
			// The int Random.Range excludes Length - 1, so with five colors only indexes 0–3 are
			// picked here.
			laserColorCurrentParticles = laserColorsArray[Random.Range(0, laserColorsArray.Length - 1)];

			FxBurst_Stage2(fxTentacleStars[0], 15, ((TentacleManager)targetObj.GetComponent(typeof(TentacleManager))).explosionHolder, 100, 50);
		}
		
		//attacking TL
		if(targetID == "TL")
		{
			
			
			lsTL_StartTime = Time.time;
			// Beam duration comes from slot 3 of attackVariables, which is attack4Time or
			// attack4TimeEnd for the final hit.
			lsTL_Duration = (float)attackVariables[3];
			lsTL_Width = laserStartWidth;
			
			laserColorCurrentTL = laserColorsArray[Random.Range(0, laserColorsArray.Length - 1)];
			
			renderingLaserTL = true;
			attackingTentacleTL = targetObj;
			
		}
		
		//attacking TR
		if(targetID == "TR")
		{
			
			
			lsTR_StartTime = Time.time;
			lsTR_Duration = (float)attackVariables[3];
			lsTR_Width = laserStartWidth;
			
			laserColorCurrentTR = laserColorsArray[Random.Range(0, laserColorsArray.Length - 1)];
			
			renderingLaserTR = true;
			attackingTentacleTR = targetObj;
		}
		
		//attacking BL
		if(targetID == "BL")
		{
			
			lsBL_StartTime = Time.time;
			lsBL_Duration = (float)attackVariables[3];
			lsBL_Width = laserStartWidth;
			
			laserColorCurrentBL = laserColorsArray[Random.Range(0, laserColorsArray.Length - 1)];
			
			renderingLaserBL = true;
			attackingTentacleBL = targetObj;
			
		}
		
		//attacking BR
		if(targetID == "BR")
		{
			
			
			lsBR_StartTime = Time.time;
			lsBR_Duration = (float)attackVariables[3];
			lsBR_Width = laserStartWidth;
			
			laserColorCurrentBR = laserColorsArray[Random.Range(0, laserColorsArray.Length - 1)];
			
			renderingLaserBR = true;
			attackingTentacleBR = targetObj;
		}
		
		
	}

	/// <summary>
	/// Turns off one side's beam, or every beam with "all". If no tentacle is still in knockback
	/// afterwards, both heart beam sprites are hidden.
	/// </summary>
	public void LaserOff(string targetID)
	{
		
		if(targetID == "TL"){

			renderingLaserTL = false;
			
			// The beam loop sound keeps playing while the attack that is running closes its combo.
			if(currentAttackIsLastInCombo_soundControll == false)
			laserbeamEvTL.stop(FMOD.Studio.STOP_MODE.IMMEDIATE);
		}
		
		if(targetID == "TR"){

			renderingLaserTR = false;
			
			if(currentAttackIsLastInCombo_soundControll == false)
			laserbeamEvTR.stop(FMOD.Studio.STOP_MODE.IMMEDIATE);
		}
		
		if(targetID == "BL"){

			renderingLaserBL = false;
			
			if(currentAttackIsLastInCombo_soundControll == false)
			laserbeamEvBL.stop(FMOD.Studio.STOP_MODE.IMMEDIATE);
		}
		
		if(targetID == "BR"){

			renderingLaserBR = false;
			
			if(currentAttackIsLastInCombo_soundControll == false)
			laserbeamEvBR.stop(FMOD.Studio.STOP_MODE.IMMEDIATE);
		}
		
		// The heart beam sprites stay visible as long as any tentacle is still in knockback.
		bool targetsEnabled = false;
		
		foreach(GameObject tentacle in tentacles)
		{
			
			if(((TentacleManager)tentacle.GetComponent(typeof(TentacleManager))).tentacleIsDuringKnockback)
				 targetsEnabled = true;
		}
		
		if(targetsEnabled == false)
		{
			ParticleAnimationOff();
			beamHeart2.GetComponent<SpriteRenderer>().enabled = false;
			beamHeart1.GetComponent<SpriteRenderer>().enabled = false;
			
			
		}
		
		// "all" clears every rendering flag and hides the heart sprites, but leaves the beam loop
		// sounds alone. Update destroys the segments on the next frame.
		if(targetID == "all"){
			
			
			renderingLaserTL = false;
			renderingLaserTR = false;
			renderingLaserBL = false;
			renderingLaserBR = false;
			
			beamHeart2.GetComponent<SpriteRenderer>().enabled = false;
			beamHeart1.GetComponent<SpriteRenderer>().enabled = false;
			ParticleAnimationOff();
		}
		

	}

	/// <summary>
	/// Handles a tap on one side. A hit needs a tentacle with that ID that is enabled, attacking
	/// and not yet in knockback. A hit updates counters, plays feedback, knocks the tentacle back
	/// and fires a beam, and it may end the level. Tapping a side whose tentacle is idle starts the
	/// block penalty.
	/// </summary>
	public void buttonClicked2(string side)
	{
		
		
		if(buttons2Active && playerIsDead == false)
		{
				// The count grows as the loop runs, so at a hit it holds only knockbacks among
				// tentacles earlier in the BR, BL, TR, TL order.
				int targetsAttacked = 0;
				
				foreach(GameObject tentacle in tentacles)
				{
					
					if(((TentacleManager)tentacle.GetComponent(typeof(TentacleManager))).tentacleIsDuringKnockback)
						 targetsAttacked++;
					
					// A tentacle that is disabled or already in knockback matches neither this
					// branch nor the penalty below, so the tap has no effect on it.
					if(((TentacleManager)tentacle.GetComponent(typeof(TentacleManager))).tentacleIsDisabled == false
					&& ((TentacleManager)tentacle.GetComponent(typeof(TentacleManager))).tentacleID == side
					&& ((TentacleManager)tentacle.GetComponent(typeof(TentacleManager))).tentacleIsAttacking
					&& ((TentacleManager)tentacle.GetComponent(typeof(TentacleManager))).tentacleIsDuringKnockback == false)
					{
					
					currentAttackSeqence += 1;
					comboProgressTapsCount += 1;
						 
						// Level end: the final combo is dispatched and every one of its taps has
						// landed.
						if(currentAttackSeqenceIsLast && comboProgressTapsCount == comboProgressTapsCountMax)
						{
							levelEnded = true;
							
							// On the game's last level (currentLevel - 1 == endLevel), the outro
							// plays. The eye closes, the color swap starts, camera framing stops
							// and the white fade lasts the full outro.
							if(currentLevel -1 == gameManager.endLevel)
							{
							((Animator)evilEye_obj.GetComponent(typeof(Animator))).SetBool("close", true);
							
							outroTimeDuration = outroUpDuration + outroConstantDuration + outroEndDuration;
							
							((eyeTapController)eyeTapTL_obj.GetComponent(typeof(eyeTapController))).HideSprite();
							((eyeTapController)eyeTapTR_obj.GetComponent(typeof(eyeTapController))).HideSprite();
							((eyeTapController)eyeTapBL_obj.GetComponent(typeof(eyeTapController))).HideSprite();
							((eyeTapController)eyeTapBR_obj.GetComponent(typeof(eyeTapController))).HideSprite();
							
							OutroColorSwap();
							
							cameraMovementActive = false;
							
							// The white fade and this tentacle's beam last the sum of the three
							// outro phases.
							attack4TimeEnd = outroTimeDuration;
							AnimateWhite();
							gameManager.ShakeSmall();
							
							attackVariables = new UnityScript.Lang.Array{attack1Time, attack2Time, attack3Time, attack4TimeEnd, laserColorSwapTime};
							
							tentacle.SendMessage("SetVariables", attackVariables, SendMessageOptions.DontRequireReceiver);
							
							StartCoroutine(BossBarHide());
								
							}else{
								
								// On stage indexes 2, 4 and 6 the eye explodes over 4 s:
								// explosions spawn, the camera shakes, the eye jitters and
								// everything blends to palette 6.
								if(currentLevelStage2 == 2
								|| currentLevelStage2 == 4
								|| currentLevelStage2 == 6)
								{
									
									gameManager.CameraZoomAnimation(1.2f, 4.5f);
								
								ExplosionsSpawnStart();
								
								attack4TimeEnd = 4;
								
								StartCoroutine(ShakeEndEye());
								
								eyeExplosionActive_bol = true;
								EndExplosionColorChange(4,"eyedeath");
								
								//explosion&sound
								FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/KittyExplosion", new Vector3(0,0,0));
								//shake
								StartCoroutine(ShakeEvilEye());
								}
								else
								{
									// Any other stage ends in 2.5 s with a shake and the
									// last-combo sound.
									gameManager.CameraZoomAnimation(1.2f, 3);
								attack4TimeEnd = 2.5f;
								
								StartCoroutine(ShakeLastHit());
								
								((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayEyeLastCombo();
								}
								
							
							((Animator)evilEye_obj.GetComponent(typeof(Animator))).SetBool("close", true);
							
							((eyeTapController)eyeTapTL_obj.GetComponent(typeof(eyeTapController))).HideSprite();
							((eyeTapController)eyeTapTR_obj.GetComponent(typeof(eyeTapController))).HideSprite();
							((eyeTapController)eyeTapBL_obj.GetComponent(typeof(eyeTapController))).HideSprite();
							((eyeTapController)eyeTapBR_obj.GetComponent(typeof(eyeTapController))).HideSprite();
							
							// White fade, yellow bar reset, bar hide and slow motion follow for
							// the non-outro endings, using the attack4TimeEnd chosen above.
							AnimateWhite();
							
							StartCoroutine(BossBarUpdate2());
							StartCoroutine(BossBarHide());

							FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/BadeyeHit", new Vector3(0,0,0));
							
							attackVariables = new UnityScript.Lang.Array{attack1Time, attack2Time, attack3Time, attack4TimeEnd, laserColorSwapTime};
							
							tentacle.SendMessage("SetVariables", attackVariables, SendMessageOptions.DontRequireReceiver);

							

							StartCoroutine(LastAttackTimeSlow());
							
							}
							
							// No more taps are accepted once the level has ended.
							buttons2Active = false;
						}
						else
						{
							// The last tap of a fully hit combo clears the flag and empties the
							// yellow segment of the boss bar.
							if(currentAttackIsLastInCombo && comboProgressTapsCount == comboProgressTapsCountMax)
							{
								currentAttackIsLastInCombo = false;
								
								FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/BadeyeHit", new Vector3(0,0,0));
								StartCoroutine(BossBarUpdate2());
							}
							else
								FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/BadeyeHit", new Vector3(0,0,0));
							
							
							// Reaching the chosen hit count triggers slow motion, the last-combo
							// sound and an extra shake.
							if(comboProgressTapsCount == comboProgressSlowTap)
							{
								((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayEyeLastCombo();
								
								StartCoroutine(LastAttackTimeSlow());
								StartCoroutine(ShakeHitExtra());
							}
						}
						
					if(side == "TL"){
							((eyeTapController)eyeTapTL_obj.GetComponent(typeof(eyeTapController))).HideSprite();
					}		
					if(side == "TR"){
							((eyeTapController)eyeTapTR_obj.GetComponent(typeof(eyeTapController))).HideSprite();
					}
					if(side == "BL"){
							((eyeTapController)eyeTapBL_obj.GetComponent(typeof(eyeTapController))).HideSprite();
					}
					if(side == "BR"){
							((eyeTapController)eyeTapBR_obj.GetComponent(typeof(eyeTapController))).HideSprite();
					}
							
						// Shared hit feedback: the red and yellow bar move one segment, then the
						// pow effect, a shake of the cat head, the knockback and both heart beam
						// sprites follow.
						BossBarUpdate();
						
						StartCoroutine(gameManager.DoPow(30));
						
						GetComponent<TransitionManager>().ShakeObject(catObjAnimatorObj, 0.025f, 0.0005f);
						
						tentacle.SendMessage("AttackKnockback", null, SendMessageOptions.DontRequireReceiver);
						
						beamHeart2.GetComponent<SpriteRenderer>().enabled = true;
						beamHeart1.GetComponent<SpriteRenderer>().enabled = true;
						
						if(((GameManager)gameObject.GetComponent(typeof(GameManager))).tutorialMode_global == true)
						{
								TutorialManager tutorialManageri = ((TutorialManager)gameObject.GetComponent(typeof(TutorialManager)));
								tutorialManageri.SequenceExecute();
						}
						
							// The palette level is one more than the knockbacks counted so far.
							// GlobalColorChangeUp then advances the per-combo step.
							renderLaser(side, tentacle);
							globalColorLevel = targetsAttacked + 1;
							
							GlobalColorChangeUp();
					
					}
					
					// Tapping a side whose tentacle is not attacking locks the buttons for
					// buttonsBlockTime.
					if(((TentacleManager)tentacle.GetComponent(typeof(TentacleManager))).tentacleID == side
					  && ((TentacleManager)tentacle.GetComponent(typeof(TentacleManager))).tentacleIsAttacking == false)
					{
						
						blockButtonsStart();
					}
					
					
			}
		}
		
	}
	
	/// <summary>
	/// Pauses camera framing for a short shake and resumes it after 0.25 s unless a final-hit shake
	/// has locked it.
	/// </summary>
	public IEnumerator ShakeHitExtra()
	{
		cameraMovementActive = false;
		gameManager.ShakeSmall();
		
		yield return new WaitForSeconds(0.25f);
		
		if(cameraMovementDisableReturn == false)
		cameraMovementActive = true;
		
	}
	
	/// <summary>
	/// Locks camera framing for the rest of the level, then after 1 s moves the camera back to its
	/// origin over 1.5 s.
	/// </summary>
	public IEnumerator ShakeLastHit()
	{
		cameraMovementDisableReturn = true;
		cameraMovementActive = false;
		gameManager.ShakeSmall();
		
		yield return new WaitForSeconds(1);
		
		
		gameManager.CameraMoveToPosition(cameraMainOrgPos, new Vector3(0,0,0), 1.5f);
		
	}
	
	/// <summary>
	/// Same as ShakeLastHit but with the stronger shake, and it waits 2.5 s before returning the
	/// camera.
	/// </summary>
	public IEnumerator ShakeEndEye()
	{
		cameraMovementDisableReturn = true;
		cameraMovementActive = false;
		gameManager.Shake();
		
		yield return new WaitForSeconds(2.5f);
		
		gameManager.CameraMoveToPosition(cameraMainOrgPos, new Vector3(0,0,0), 1.5f);
		
	}

	/// <summary>
	/// Disables the eye's V_Pos_Cycler so Update's jitter controls its position. After 4.5 s the
	/// jitter stops and the saved position is put back; the cycler stays disabled.
	/// </summary>
	public IEnumerator ShakeEvilEye()
	{
		((V_Pos_Cycler)evilEye_obj.GetComponent(typeof(V_Pos_Cycler))).enabled = false;
		
		shakeeye_originPosition = evilEye_obj.transform.position;
		shakeye_intensity = 0;
		shakeeye_bool = true;

		yield return new WaitForSeconds(4.5f);
		
		shakeeye_bool = false;
		evilEye_obj.transform.position = shakeeye_originPosition;

	}
	
	/// <summary>
	/// Drops the time scale to 0.3 and raises it back to 1 afterwards. WaitForSeconds counts scaled
	/// time, so the real pause grows while the slower scale holds.
	/// </summary>
	public IEnumerator LastAttackTimeSlow()
	{
		((GameManager)gameObject.GetComponent(typeof(GameManager))).ChangeTimeScale(0.3f, 0.1f);
		
		yield return new WaitForSeconds(0.2f);
		
		((GameManager)gameObject.GetComponent(typeof(GameManager))).ChangeTimeScale(1, 0.1f);
		
	}
	
	/// <summary>
	/// Wrong-tap penalty: taps are locked, the countdown starts, the shield animation is raised and
	/// the bad-tap sound plays. Update calls blockButtonsEnd when the countdown runs out.
	/// </summary>
	public void blockButtonsStart()
	{
		buttons2Active = false;
		
		buttonsBlockTimeCurrent = buttonsBlockTime;
		buttonsBlockTimeCountdown = true;
		
		((Animator)blockAnimationObj_obj.GetComponent(typeof(Animator))).SetBool("shieldOn", true);
		((Animator)blockAnimationObj_obj.GetComponent(typeof(Animator))).SetBool("shieldOff", false);

		((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayBadTap();
		
	}
	
	/// <summary>
	/// Ends the penalty: taps are unlocked, the countdown stops, the shield is lowered and the end
	/// sound plays.
	/// </summary>
	public void blockButtonsEnd()
	{
		buttons2Active = true;
		
		buttonsBlockTimeCountdown = false;

		((Animator)blockAnimationObj_obj.GetComponent(typeof(Animator))).SetBool("shieldOn", false);
		((Animator)blockAnimationObj_obj.GetComponent(typeof(Animator))).SetBool("shieldOff", true);
		
		
		((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayBadTapEnd();
		
	}
	
	/// <summary>
	/// Starts the level-end white fade from the overlay's current color over attack4TimeEnd, so
	/// that value must be set before the call. The Update branch that finishes the fade tears the
	/// stage down and restarts stage 1.
	/// </summary>
	public void AnimateWhite()//called at level end in game/level success
	{

			((GameManager)gameObject.GetComponent(typeof(GameManager))).GetGameBackgroundRandom();
			
			musicEv.stop(FMOD.Studio.STOP_MODE.IMMEDIATE);
			
			
			FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/Transient", new Vector3(0,0,0));
			
			((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayEyeLevelEnd();
			
			whiteCurrAlpha = whiteSpriteRenderer.color;
			
			
			whiteNextAlpha = new Color(255,255,255,1);
			
			// Fade length is read now, so later changes to attack4TimeEnd do not affect a fade
			// already running.
			whiteDuration = attack4TimeEnd;
			whiteStartTime = Time.time;
			whiteAlphaSequenceOn = true;
	}
	

	/// <summary>
	/// Must run before any palette blend. Entries 0–6 match the level meanings Update uses, and
	/// missing entries would make its index lookups fail.
	/// </summary>
	public void SetStage2Colors()
	{
		globalColor_evilEyeArray = new UnityScript.Lang.Array{evilEye_color0, evilEye_color1, evilEye_color2, evilEye_color3, evilEye_color4, evilEye_color5, evilEye_color6};
		
		globalColor_catHeadArray = new UnityScript.Lang.Array{catHead_color0, catHead_color1, catHead_color2, catHead_color3, catHead_color4, catHead_color5, catHead_color6};
		
		globalColor_tentacleArray = new UnityScript.Lang.Array{tentacle_color0, tentacle_color1, tentacle_color2, tentacle_color3, tentacle_color4, tentacle_color5, tentacle_color6};
	}
	/// <summary>
	/// Any string other than the three presets leaves attack2Time as it is. StartLevel2 then
	/// reduces whichever value is set.
	/// </summary>
	public void DiffSetDiff(string diffSetting)
	{
		if(diffSetting == "easy")
		attack2Time = attack2Time_easy;
		
		if(diffSetting == "medium")
		attack2Time = attack2Time_medium;
		
		if(diffSetting == "hard")
		attack2Time = attack2Time_hard;
	}
	
	/// <summary>
	/// Frames the camera on the tentacles that are enabled for camera and not in knockback. Three
	/// or more centers the view at zoom 2, two shift toward their shared edge, one shifts toward
	/// its corner, and none returns to the origin at zoom 1.6.
	/// </summary>
	public void CameraMovementUpdate()
	{
		
		// If any tentacle has been destroyed, camera framing switches itself off until something
		// turns it back on.
		if(tentacles[0] != null
		&& tentacles[1] != null
		&& tentacles[2] != null
		&& tentacles[3] != null
		)
		{
		
			
			float movementX = 0;
			float movementY = 0;
			attackingTentaclesNum = 0;
			
			foreach(GameObject tentacle in tentacles)
			{
				if(((TentacleManager)tentacle.GetComponent(typeof(TentacleManager))).tentacleIsEnabledForCamera
				&& ((TentacleManager)tentacle.GetComponent(typeof(TentacleManager))).tentacleIsDuringKnockback == false
				)
				{
					attackingTentaclesNum += 1;
					
					if(((TentacleManager)tentacle.GetComponent(typeof(TentacleManager))).tentacleID == "TL")
					cmTL = true;
					
					if(((TentacleManager)tentacle.GetComponent(typeof(TentacleManager))).tentacleID == "TR")
					cmTR = true;
					
					if(((TentacleManager)tentacle.GetComponent(typeof(TentacleManager))).tentacleID == "BL")
					cmBL = true;
					
					if(((TentacleManager)tentacle.GetComponent(typeof(TentacleManager))).tentacleID == "BR")
					cmBR = true;
				
				}
				
				if(((TentacleManager)tentacle.GetComponent(typeof(TentacleManager))).tentacleIsEnabledForCamera == false)
				{
					
					if(((TentacleManager)tentacle.GetComponent(typeof(TentacleManager))).tentacleID == "TL")
					cmTL = false;
					
					if(((TentacleManager)tentacle.GetComponent(typeof(TentacleManager))).tentacleID == "TR")
					cmTR = false;
					
					if(((TentacleManager)tentacle.GetComponent(typeof(TentacleManager))).tentacleID == "BL")
					cmBL = false;
					
					if(((TentacleManager)tentacle.GetComponent(typeof(TentacleManager))).tentacleID == "BR")
					cmBR = false;
				
				}
				
			}
			
			
			// With three or four active sides the view is centered and zoomed to 2.
			if(attackingTentaclesNum >= 3)
			{
				
				movementX = 0;
				movementY = 0;
				
				cm_currZoomDestination = 2;
			}
			
			//TOP
			if(attackingTentaclesNum == 2)
			{
				
				// With two sides, the pairs are checked in order and a later match overwrites an
				// earlier one. Adjacent pairs shift by the offset at zoom 1.8, and diagonal pairs
				// stay centered at zoom 2.
				if(cmTL && cmTR)
				{
					movementX = 0;
					movementY = cameraMovementOffsetY;
					
					cm_currZoomDestination = 1.8f;
				}
				
				//RIGHT
				if(cmTR && cmBR)
				{
					movementX = cameraMovementOffsetX;
					movementY = 0;
					
					cm_currZoomDestination = 1.8f;
				}
				
				//BOTTOM
				if(cmBR && cmBL)
				{
					movementX = 0;
					movementY = -cameraMovementOffsetY;
					
					cm_currZoomDestination = 1.8f;
				}
				
				//LEFT
				if(cmBL && cmTL)
				{
					movementX = -cameraMovementOffsetX;
					movementY = 0;
					
					cm_currZoomDestination = 1.8f;
				}
				
				//1-3
				if(cmTL && cmBR)
				{
					movementX = 0;
					movementY = 0;
					
					cm_currZoomDestination = 2;
				}
				
				//2-4
				if(cmBL && cmTR)
				{
					movementX = 0;
					movementY = 0;
					
					cm_currZoomDestination = 2;
				}
				
			}
			
			// Example: only TR active, with offsets 0.3 and 0.2, moves the camera to origin +
			// (0.3, 0.2) at zoom 1.55.
			if(attackingTentaclesNum == 1)
			{
				
				//TL
				if(cmTL)
				{
					movementX = -cameraMovementOffsetX;
					movementY = cameraMovementOffsetY;
					
					cm_currZoomDestination = 1.55f;
				}
				
				//TR
				if(cmTR)
				{
					movementX = cameraMovementOffsetX;
					movementY = cameraMovementOffsetY;
					
					cm_currZoomDestination = 1.55f;
				}
				
				//BL
				if(cmBL)
				{
					movementX = -cameraMovementOffsetX;
					movementY = -cameraMovementOffsetY;
					
					cm_currZoomDestination = 1.55f;
				}
				
				//BR
				if(cmBR)
				{
					movementX = cameraMovementOffsetX;
					movementY = -cameraMovementOffsetY;
					
					cm_currZoomDestination = 1.55f;
				}
				
			}
			
			Vector3 gggdest = new Vector3();
			float gggdur = new float();
			
			// With no active side the camera returns to the origin using the slower off duration.
			if(attackingTentaclesNum == 0)
			{
				gggdest = cameraMainOrgPos;
				gggdur = cameraMovementDurationOff;
				
				cm_currZoomDestination = 1.6f;
			}else{
				gggdest = cameraMainOrgPos + new Vector3(movementX, movementY, 0);
				gggdur = cameraMovementDurationOn;
			}
			
			// Sends a new move only when the target differs from the last one sent. Zoom is
			// handled the same way below.
			if(gggdest != cm_endPos)
			{
				((GameManager)gameObject.GetComponent(typeof(GameManager))).CameraMoveToPosition(gggdest, new Vector3(0,0,0), gggdur);
				cm_endPos = gggdest;
			}
			
			if(cm_currZoomDestination != cm_endZoom)
			{
				((GameManager)gameObject.GetComponent(typeof(GameManager))).CameraZoomAnimation(cm_currZoomDestination, gggdur);
				cm_endZoom = cm_currZoomDestination;
			}
			
		}else
		{
			// Framing switches off once any tentacle is gone.
			cameraMovementActive = false;
		}
	}

	/// <summary>
	/// Places the bar 0.2 below its resting y and tweens it up over bossBarDurationShow. While the
	/// hook is on, BossBarUpdatePos also rewrites the bar's position every frame from the camera.
	/// </summary>
	public void BossBarShow()
	{
		
		float shortenPosY = bossBarPos_y - 0.2f;
		
		Vector3 moveVanish = bossBar_obj.transform.position;
		moveVanish.y = shortenPosY;
		bossBar_obj.transform.position = moveVanish;
		
		GetComponent<TransitionManager>().Movesingley1Transition(bossBarDurationShow, bossBar_obj, bossBarPos_y);
		
		bossBarHook_bol = true;

	}
	
	/// <summary>
	/// After 1 s, tweens the bar 0.5 down, waits out the tween, stops following the camera and
	/// parks the bar 4 units below its resting y.
	/// </summary>
	public IEnumerator BossBarHide()
	{
		yield return new WaitForSeconds(1);
		
		GetComponent<TransitionManager>().Movesingley1Transition(bossBarDurationHide, bossBar_obj, bossBarPos_y - 0.5f);

		yield return new WaitForSeconds(bossBarDurationHide);

		bossBarHook_bol = false;

		float yIndexVanish = bossBarPos_y - 4;
		Vector3 moveVanish = bossBar_obj.transform.position;
		moveVanish.y = yIndexVanish;
		bossBar_obj.transform.position = moveVanish;
	}

	/// <summary>
	/// Splits half a unit of red scale into numberOfAttacks × 4 segments. Example: 5 combos give 20
	/// segments of 0.025 each.
	/// </summary>
	public void SetBarVariables()
	{
		currentBarSegmentProgress = 0;
		currentBarSegmentProgressYellow = 0;
		barSegments = (int)(numberOfAttacks * 4);
		barSegmentWidth = 0.5f / (numberOfAttacks * 4);
		barStartScale = bossBarRed_obj.transform.localScale.x;
	}

	/// <summary>
	/// Moves the bar one segment per hit. With width 0.025, after 3 hits red tweens to its start
	/// scale minus 0.075 and yellow to 0.075.
	/// </summary>
	public void BossBarUpdate()
	{
		currentBarSegmentProgress += 1;
		currentBarSegmentProgressYellow += 1;
		
		float progressBarSegment = barStartScale - currentBarSegmentProgress * barSegmentWidth;
		float progressBarSegmentYellow = currentBarSegmentProgressYellow * barSegmentWidth;
		
		GetComponent<TransitionManager>().Scale1Transition(0.2f, bossBarRed_obj, 
		new Vector3(progressBarSegment, bossBarRed_obj.transform.localScale.y, bossBarRed_obj.transform.localScale.z));
		
		GetComponent<TransitionManager>().Scale2Transition(0.2f, bossBarYellow_obj, 
		new Vector3(progressBarSegmentYellow, bossBarYellow_obj.transform.localScale.y, bossBarYellow_obj.transform.localScale.z));
	}

	/// <summary>
	/// After 0.5 s, shrinks the yellow bar to zero width and slides it left by its rendered width.
	/// Its counter resets so the next combo's yellow starts from zero, while red keeps its own
	/// count.
	/// </summary>
	public IEnumerator BossBarUpdate2()
	{
		yield return new WaitForSeconds(0.5f);
		
		
		GetComponent<TransitionManager>().Scale2Transition(0.6f, bossBarYellow_obj, 
		new Vector3(0, bossBarYellow_obj.transform.localScale.y, bossBarYellow_obj.transform.localScale.z));
		
		GetComponent<TransitionManager>().Movelocal1Transition(0.6f, bossBarYellow_obj, 
		new Vector3(bossBarYellow_obj.transform.localPosition.x - ((SpriteRenderer)bossBarYellow_obj.GetComponent(typeof(SpriteRenderer))).bounds.size.x, bossBarYellow_obj.transform.localPosition.y, bossBarYellow_obj.transform.localPosition.z));
		
		currentBarSegmentProgressYellow = 0;
	}

	/// <summary>
	/// Pins the bar 0.38 units above the bottom edge of the camera view and centers it
	/// horizontally.
	/// </summary>
	public void BossBarUpdatePos()
	{

		float yIndex = Camera.main.ViewportToWorldPoint(new Vector3(0, 0, 0)).y + 0.38f;
		Vector3 moveY = bossBar_obj.transform.position;
		moveY.y = yIndex;
		bossBar_obj.transform.position = moveY;

		float xIndex2 = Camera.main.ViewportToWorldPoint(new Vector3(0.5f, 0.5f, 0)).x;
		Vector3 moveX2 = bossBar_obj.transform.position;
		moveX2.x = xIndex2;
		bossBar_obj.transform.position = moveX2;

	}

	/// <summary>
	/// Only stage indexes 0, 2 and 4 name the boss and reset the bar: red scale goes back to 1
	/// (tweened and set directly) and yellow's local x to 2. Other indexes keep the bar from the
	/// previous level.
	/// </summary>
	public void BossBarPreset()
	{
		if(currentLevelStage2 == 0
		|| currentLevelStage2 == 2
		|| currentLevelStage2 == 4)
		{
		if(currentLevelStage2 == 0)
		((TextMesh)bossBarText_obj.GetComponent(typeof(TextMesh))).text = "The Evil Eye";

		if(currentLevelStage2 == 2)
		((TextMesh)bossBarText_obj.GetComponent(typeof(TextMesh))).text = "The Spider King";

		if(currentLevelStage2 == 4)
		((TextMesh)bossBarText_obj.GetComponent(typeof(TextMesh))).text = "The Core";
		
			GetComponent<TransitionManager>().Scale1Transition(0.001f, bossBarRed_obj, 
			new Vector3(1, bossBarRed_obj.transform.localScale.y, bossBarRed_obj.transform.localScale.z));
			
			Vector3 redScale = bossBarRed_obj.transform.localScale;
			redScale.x = 1;
			bossBarRed_obj.transform.localScale = redScale;
			
			Vector3 ggmovepos = bossBarYellow_obj.transform.localPosition;
			ggmovepos.x = 2;
			bossBarYellow_obj.transform.localPosition = ggmovepos;
			
		}
		
	}
	
	/// <summary>
	/// Creates one beam loop instance per side from the same event, so each side's sound starts and
	/// stops on its own. This must run before renderLaser starts any of them.
	/// </summary>
	public void Main () {

		laserbeamEvTR = FMODUnity.RuntimeManager.CreateInstance ("event:/LKPP/LaserBeam");
		laserbeamEvTL = FMODUnity.RuntimeManager.CreateInstance ("event:/LKPP/LaserBeam");
		laserbeamEvBL = FMODUnity.RuntimeManager.CreateInstance ("event:/LKPP/LaserBeam");
		laserbeamEvBR = FMODUnity.RuntimeManager.CreateInstance ("event:/LKPP/LaserBeam");

	}
}
