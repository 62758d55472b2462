/*
 * Holds the state of GameManager, a partial MonoBehaviour whose declarations here are fields only,
 * with no methods. Public fields are serialized by Unity and editable in the Inspector, so a value
 * saved with a scene or prefab replaces the initializer written here; the initializer only applies
 * when the component is first added or reset. Private fields carry no [SerializeField], so Unity
 * neither saves them nor fills them from the Inspector. They start at their initializer, or at the
 * C# default of false, 0 or null, each time the component is created. Many feature groups share
 * one shape of state: a start time, a duration, a _t value and a bool flag declared side by side.
 */
using UnityEngine;




[System.SerializableAttribute]
public partial class GameManager : MonoBehaviour
{
	 
	 
	/// <summary>
	/// Public, so other scripts and the Inspector can both set it; a value saved with the scene
	/// wins over the false written here.
	/// </summary>
	public bool goldRushModeOn_bol = false;
	/// <summary>
	/// UnityScript.Lang.Array stores its elements as object, so C# code reading gr_catsPrefabs has
	/// to cast each element back to the type that was stored.
	/// </summary>
	public UnityScript.Lang.Array gr_catsPrefabs;
	/// <summary>
	/// The GameObject and the Camera below are separate references; nothing in these declarations
	/// ties one to the other, so the Inspector can point them at different objects.
	/// </summary>
	public GameObject foregroundCamera_go;
	public Camera foregroundCamera_cam;
	public bool autoMode_bol = false;
	/// <summary>
	/// Read once, in Awake (the engine forbids reading saved values in a field initializer). Later
	/// saves to the "Red" key are not picked up by this field. A key that was never saved reads as 0.
	/// </summary>
	public int redLevel;
	public int blueLevel;
	public int greenLevel;
	public int voidLevel;
	public int skinSkillLevel;
	/// <summary>
	/// Read once in Awake. Code comparing this string must use the same spelling as the writer
	/// of "GraphicsQualitySettings".
	/// </summary>
	public string graphicQuality;
	public int playtimeStartValue;
	public float enemiesSpeedLevelDecay;
	public float cameraGameZoomInPos;
	public float cameraZoomInFocusPos;
	public float cameraZoomOutUltraPos;
	public GameObject btnR_GObj;
	public GameObject btnL_GObj;
	public float catApocalipseOpacity;
	/// <summary>
	/// currentLevel is a float while nearby level counts such as levelNinjaStartNumber are int;
	/// comparing the two promotes the int to float.
	/// </summary>
	public float currentLevel;
	public int levelNinjaStartNumber;
	public float catHeadKnockbackForceAmount;
	public float catHeadKnockbackVelocityMax;
	/// <summary>
	/// Private and not serialized, so this stays null until code assigns a body at runtime.
	/// </summary>
	private Rigidbody2D catHeadRigidB;
	/// <summary>
	/// Declared as Vector3 although the body is a Rigidbody2D; a Vector2 velocity assigned here
	/// converts implicitly with z set to 0.
	/// </summary>
	private Vector3 catHeadVelocityCurrent;
	private string catHeadKnockbackVelocityString;
	public float catHeadRigidBLinearDrag;
	public int hyperESpwanCount;
	public int hyperLevelAddCount;
	public GameObject hyperPrefab_pref;
	public int superPowerLevelAdd;
	private GameObject cloudMain;
	private Color cloudMainColor;
	private GameObject catBody;
	/// <summary>
	/// These manager references are private, unlike stage2Manager further down, so they stay null
	/// until code assigns them.
	/// </summary>
	private GUIManager guiManager;
	private AwardManager awardManager;
	public GameObject heartPlatform;
	private V_Pos_Cycler heartPlatformCycler;
	/// <summary>
	/// A plain int with a default of 33; a scene that saved another value keeps its own.
	/// </summary>
	public int crystalExplosionChance = 33;
	 
	/// <summary>
	/// No initializer, so this starts at 0 while the presets below have values. The presets are
	/// spelled Deleay for easy and medium but Delay for hard, so a search must cover both
	/// spellings.
	/// </summary>
	public float spawnDeleay;
	/// <summary>
	/// The presets fall in equal steps of 0.4: 1.25 for easy, 0.85 for medium, 0.45 for hard.
	/// </summary>
	public float spawnDeleay_easy = 1.25f;
	public float spawnDeleay_medium = 0.85f;
	public float spawnDelay_hard = 0.45f;
	/// <summary>
	/// At 0.01 per step, the hard preset of 0.45 would reach zero after 45 steps.
	/// </summary>
	public float spawnDelayMinusLevel = 0.01f;
	 
	 
	 
	public float awardFlySpeed;
	public float awardFlySpeedMinusLevel = 0.3f;
	 
	private string spawnSide;
	public GameObject spawnPointLeft;
	public GameObject spawnPointRight;
	 
	/// <summary>
	/// Starts true, unlike the other spawn flags, which start false.
	/// </summary>
	private bool firstSpawn = true;
	private bool standardButtonsOn = true;
	 
	 
	 
	private float managerEnemiesOnRight = 0;
	private float managerEnemiesOnLeft = 0;
	private float managerEnemiesSpawn = 0;
	 
	/// <summary>
	/// The public maximum and the private current value below both start at 60, but they are not
	/// linked: changing the maximum in the Inspector leaves the current value starting at 60.
	/// </summary>
	public float managerEnemiesMaxPosSide = 60;
	 
	private float managerEnemiesCurrPosSide = 60;
	 
	 
	 
	private float biggestXRight;
	private float biggestXLeft;
	 
	 
	 
	 
	 
	 
	private GameObject enemyNinja;
	private GameObject enemyRunner;
	private GameObject enemySamurai;
	 
	 
	 
	 
	private EnemyManager enemyManager;
	/// <summary>
	/// Both eye arrays are private and null until code assigns them; reading their Length before
	/// then throws.
	/// </summary>
	private GameObject[] catEyeL;
	private GameObject[] catEyeR;
	 
	private float spawnDeleayCurrent;
	 
	private bool spawnDeleayCountdown;
	 
	/// <summary>
	/// The cooldown is 0.5 by default, with its running counter at 0 and its flag off, so no
	/// cooldown is active at start.
	/// </summary>
	public float buttonsCooldownTime = 0.5f;
	private float buttonsCooldownTimeCurrent = 0;
	 
	private bool buttonsCooldownTimeOn = false;
	 
	 
	 
	 
	 
	private float laserDistL;
	private float laserDistR;
	private float laserCounter;
	private float laserDrawSpeed = 0;
	 
	public float laserShootTime;
	private float laserCountdown = 0;
	/// <summary>
	/// Spelled lasetTarget; use that spelling when searching.
	/// </summary>
	private GameObject lasetTarget;
	private float laserNextFire = 0;
	public float laserFireRate = 0.2f;
	public float laserBulletsSpeed = 20;
	private Vector3 catLaserEndPoint;
	private bool catLaserOn = false;
	private LineRenderer lineRenderer;
	public GameObject laserBullet;
	public GameObject laserBulletGreen;
	private string laserBulletDirection;
	/// <summary>
	/// Two BulletManager references, the second with an R suffix; both are private and null until
	/// assigned.
	/// </summary>
	private BulletManager laserBulletManager;
	private BulletManager laserBulletManagerR;
	/// <summary>
	/// Starts true, so the first shot checked against it counts as the first in a burst.
	/// </summary>
	private bool laserFirstInBurst = true;
	public float laserBulletOffsetX = 1;
	public float laserBulletOffsetY = 1.5f;
	/// <summary>
	/// No initializer on a Vector3, so it is (0, 0, 0) when the component is first added, until set
	/// in the Inspector.
	/// </summary>
	public Vector3 laserTargetOffset;
	 
	 
	public GameObject powObj;
	public float powSpawnDuration;
	public float powSpawnFrequency;
	private float powSpawnCount = 0;
	private float powSpawnNextSpawn = 0;
	private bool powSpawnOn = false;
	public Vector3 powSpawnOffset;
	/// <summary>
	/// Stores the two scale values, 1 and 4, in x and y.
	/// </summary>
	public Vector2 powSpawnScaleRange = new Vector2(1f,4f);
	public float powPositionRangeXMin = 15;
	public float powPositionRangeXMax = 10;
	public float powPositionRangeYMin = 4;
	public float powPositionRangeYMax = 2;
	private GameObject powSpawnObj;
	public GameObject catHead;
	private GameObject catHeadAnimatorObj;
	public GameObject catHeadHolder;
	private V_Pos_Cycler catHeadVPosCycler;
	private Animator catHeadAnimator;
	private Vector2 catKnockVelocity;
	private string catKnockSide;
	private float catKnockCurrCount;
	private bool catKnockOn = false;
	private Vector3 catKnockEndPoint;
	private Vector3 catKnockStartPoint;
	private float catKnockSpeed;
	private float knockt;
	private float catHeadStartTime;
	private Vector3 catHeadInitialPos;
	private float catHeadYPos;
	private float floatUpPos;
	private float floatDownPos;
	/// <summary>
	/// UnityEngine.Color takes components from 0 to 1 in R, G, B, A order: the light colour is a
	/// neutral grey at 0.64, and the dark colour leans green at 0.53.
	/// </summary>
	public Color LightLightColor = new Color(0.64f, 0.64f, 0.64f, 1f);
	public Color LightDarkColor = new Color(0.13f, 0.53f, 0.1f, 1f);
	public GameObject lightObject;
	public float LightSwapDuration = 1;
	private float LightSwapDurationLerFix;
	public GameObject whiteObject;
	public GameObject whiteObject2;
	public float whiteHideDuration = 1;
	public float whiteKillDuration = 0.1f;
	public float whiteKillDurationFadeOut = 0.7f;
	/// <summary>
	/// The alpha of 0.9 leaves this colour slightly see-through.
	/// </summary>
	public Color whiteKillUpColor = new Color(0.64f, 0.64f, 0.64f, 0.9f);
	private float whiteHideDurationCurrent;
	private bool whiteAlphaSequenceOnKill = false;
	private Color whiteNextAlpha = new Color(255, 255, 255, 0);
	private Color whiteCurrAlpha;
	private float alpha_t;
	private float whiteStartTime;
	private bool whiteAlphaSequenceOn = false;
	/// <summary>
	/// Has no access modifier, so C# makes it private, like the fields around it.
	/// </summary>
	SpriteRenderer whiteSpriteRenderer;
	private GameObject ApocalipseEyeObj;
	public GameObject ApocalipseEyeHolder;
	public float ApocalipseEnemySlow;
	public float showEyeDelay = 0.7f;
	public float showEyeDuration = 0.5f;
	private bool showingEvilEye = false;
	private float showEyeStartTime;
	private float showeye_t;
	private Color showEyeEyeStartColor;
	private Color showEyeCatStartColor;
	private float LightSwapStartTime;
	private float Light_t;
	private Color LightCurrentDirection;
	private bool LightSwapping = false;
	private Color LightStartingColor;
	/// <summary>
	/// Holds the zero value of the RuntimePlatform enum until code assigns it.
	/// </summary>
	private RuntimePlatform platform;
	private float Stage2CurrentCountdown;
	/// <summary>
	/// Public countdown length of 5; the private current countdown above it starts at 0 with its
	/// flag off.
	/// </summary>
	public float Stage2Countdown = 5;
	private bool Stage2CountdownOn = false;
	/// <summary>
	/// A float that starts at phase 1 rather than 0.
	/// </summary>
	private float currentPlayPhase = 1;
	public GameObject heartObject;
	public GameObject heartObjectRenderer;
	public GameObject heartBackShape;
	private float heartGlowDuration;
	public GameObject heartGlowObj;
	public float heartGlowDefaultTime;
	private bool heartGlow_bool = false;
	private float heartGlowStartTime;
	private float heartGlow_t;
	private Color heartGlowEndColor;
	private Color heartGlowStartColor;
	private GameObject[] catHeadLineRenderersObj;
	private GameObject[] catHeadLineRenderersObjL;
	private GameObject[] catHeadLineRenderersObjActiveArr;
	private LineRenderer[] catHeadLineRenderers;
	private Vector3 knockbackStartPos;
	/// <summary>
	/// UnityScript.Lang.Array keeps elements as object, so a Vector3 stored here is boxed and needs
	/// an unboxing cast of (Vector3) when read.
	/// </summary>
	private UnityScript.Lang.Array knockbackLRenderersStartPosArray;
	public float knockBackLinesFadeOutDelay;
	private float knockBackLinesFadeOutDelayCurr;
	/// <summary>
	/// Alpha 0.8 starts these lines partly transparent.
	/// </summary>
	public Color knockBackLinesStartCol = new Color(0.11f, 0.38f, 0.09f, 0.8f);
	private Color knockBackLinesFadeColor;
	public float killRangeSlowADura = 0.5f;
	 
	 
	 
	private float StopEnemiesCurrrentDuration;
	/// <summary>
	/// Spelled catIsDeat_bol; use that spelling as it stands.
	/// </summary>
	private bool catIsDeat_bol;
	 
	public GameObject scrollingBgObj;
	public float scrollingBgSpeed;
	private float scrollingBgSpeedCurrent;
	private MeshRenderer scrollingBgRenderer;
	private float scrollBgPos;
	private bool scrollBgOn_bol = false;
	private bool scrollBgFadingOn_bol = false;
	/// <summary>
	/// Private with a value of 3, so changing this fade length means editing code, not the
	/// Inspector; the same holds for the other private durations, such as cameraZoomDuration and
	/// stTimeChangeDuration, both 5.
	/// </summary>
	private float scrollBgFadingDuration = 3;
	private float scrollBgFadingStartTime;
	private float scrollBgFading_t;
	/// <summary>
	/// Public, unlike the other manager references, so it can be assigned in the Inspector.
	/// </summary>
	public Stage2Manager stage2Manager;
	 
	private ComboManager comboManager;
	 
	private float spawnCurrentCount;
	 
	 
	 
	 
	/// <summary>
	/// Like the other UnityScript arrays, its elements come out as object and need casts.
	/// </summary>
	private UnityScript.Lang.Array spawnComboArrayPoints;
	private float spawnComboProgress;
	 
	 
	 
	 
	private float spawnComboPoint;
	 
	 
	 
	 
	 
	 
	 
	 
	private UnityScript.Lang.Array spawnComboArray;
	 
	 
	 
	 
	 
	 
	 
	private bool comboSpawn_bol = false;
	 
	 
	 
	 
	 
	 
	 
	 
	private GameObject catShieldObj;
	/// <summary>
	/// Public bools that any script holding this component can read or write.
	/// </summary>
	public bool globalShieldOn_convar = false;
	public bool globalSlowOn_convar = false;
	public bool globalDiable_convar = false;
	/// <summary>
	/// Spelled blacoutScreen_bol, while the related object is blackoutScreenObj.
	/// </summary>
	private bool blacoutScreen_bol = false;
	public GameObject blackoutScreenObj;
	public float blackoutScreen_Duration = 0.1f;
	private float blackoutScreen_StartTime;
	private float blackoutScreen_t;
	private Color blackoutScreen_startCol;
	public GameObject backgroundGroundLeft;
	public GameObject backgroundGroundRight;
	public GameObject backgroundObj;
	/// <summary>
	/// Inspector arrays can be left empty; any index into them has to stay below their Length.
	/// </summary>
	public Sprite[] backgroundSpritesArray;
	public Material[] backgroundCloudMaterialsArray;
	 
	/// <summary>
	/// A private cap of 50 that the Inspector cannot change.
	/// </summary>
	private int ninjaCapOnThisLevel = 50;
	/// <summary>
	/// Starts true, unlike most private flags here.
	/// </summary>
	private bool beforeGameStart = true;
	 
	/// <summary>
	/// The two outro ranges differ by 5, 25 against 30.
	/// </summary>
	public float outroLineRange1 = 25;
	public float outroLineRange2 = 30;
	public Color outroLineCol1;
	public Color outroLineCol2;
	public float outroLinesSequenceTime = 15;
	private float outroLinesSequenceTimeCurrent;
	private float outroLineRangeCurrent;
	private bool outroLineRender_bol;
	private float outroLineStartTime;
	private float outroLines_t;
	private float outroLinesStartPosition;
	private Color outroLinesColorTo;
	private Color outroLinesColorFrom;
	public GameObject outroBgHolder;
	public GameObject outroBgPrefab;
	public int endLevel;
	public float outroCameraStartZoom;
	/// <summary>
	/// This public outro zoom length and the private cameraZoomDuration further down both default
	/// to 5 but are separate fields.
	/// </summary>
	public float outroCameraZoomDuration = 5;
	private float outroCameraZoomStartTime;
	private bool outroCameraZoom_bol = false;
	private float outroCameraZoom_t;
	private float cameraZoomDuration = 5;
	/// <summary>
	/// Both zoom endpoints start at 0.5, so they are equal until code changes one of them.
	/// </summary>
	private float cameraZoomEndPos = 0.5f;
	private float cameraZoomStartPos = 0.5f;
	private float animationCameraTransformStartTime;
	private bool animationCameraTransform_bol = false;
	private float animationCameraTransform_t;
	private float animationCameraTransformDuration = 1;
	private Vector3 animationCameraTransformEndPos;
	private Vector3 animationCameraTransformStartPos;
	 
	public GameObject prefabsHolder;
	/// <summary>
	/// A set of private Fix floats, each named after a timed effect field elsewhere;
	/// slowSphere_AnimDurationFix is declared apart from them and is public.
	/// </summary>
	private float cameraZoomDurationFix;
	private float timeScaleChangeDurationFix;
	private float animationCameraTransformDurationFix;
	private float blackoutScreen_DurationFix;
	private float scrollBgFadingDurationFix;
	private float whiteHideDurationCurrentFix;
	private float catHeadtToCenterDurationFix;
	private float heartGlowDurationFix;
	 
	private float showEyeDurationFix;
	 
	public GameObject gateEnemyLeft;
	public GameObject gateEnemyRight;
	public GameObject incomingLeft;
	public GameObject incomingRight;
	public GameObject knockbackWallLeft;
	public GameObject knockbackWallRight;
	public GameObject optionsBtn;
	public float distanceToSpawnOrg;
	public GameObject crosshair_obj;
	private Vector3 crosshairOrgPosition;
	private bool crosshairMoving_bol;
	private string crosshairCurrLocation;
	private string crosshairLastLocation;
	public float crosshairMoveTime;
	public float crosshairRange;
	public float crosshairRangeOffset = 6;
	private float crosshairMoveTimeCurr;
	/// <summary>
	/// The _r fields mirror the unsuffixed crosshair fields, including the LeftMove group.
	/// crosshairOrgPosition, crosshairMoveTime, crosshairRange and crosshairRangeOffset have no _r
	/// copy, so the right-hand set shares those values.
	/// </summary>
	public GameObject crosshair_obj_r;
	private bool crosshairMoving_bol_r;
	private string crosshairCurrLocation_r;
	private string crosshairLastLocation_r;
	private float crosshairMoveTimeCurr_r;
	private float crosshairLeftMove_StartTime;
	private bool crosshairLeftMove_bol;
	private float crosshairLeft_t;
	private Vector3 crosshairLeftMove_EndPos;
	private Vector3 crosshairLeftMove_StartPos;
	private float crosshairLeftMove_Duration;
	private float crosshairLeftDurationCount;
	private float crosshairLeftDurationCount_Curr;
	private float crosshairLeftMove_StartTime_r;
	private bool crosshairLeftMove_bol_r;
	private float crosshairLeft_t_r;
	private Vector3 crosshairLeftMove_EndPos_r;
	private Vector3 crosshairLeftMove_StartPos_r;
	private float crosshairLeftMove_Duration_r;
	private float crosshairLeftDurationCount_r;
	private float crosshairLeftDurationCount_Curr_r;
	 
	public GameObject StartMenuHolder;
	public GameObject HeadStartMenuHolder;
	private int pref_tutorialMode;
	public GameObject tutorialInfoHolder;
	/// <summary>
	/// Defaults to 5 and is public, so a scene can store another value.
	/// </summary>
	public int backgroundControllNum = 5;
	 
	public int backgroundAreaNumber;
	 
	private bool cosmicModeOn_bol = false;
	private bool nightmareModeOn_bol = false;
	public int currBiggestStageSelected;
	private bool IsOpenOptions = false;
	private bool isPlayADContiue = false;
	/// <summary>
	/// The scenario counter starts at 1, not 0.
	/// </summary>
	private int tutorialCurrScenario = 1;
	/// <summary>
	/// Private delay of 0.2 that the Inspector cannot change.
	/// </summary>
	private float reflexDurationBeforeTutorial = 0.2f;
	public GameObject leftGuiPart_go;
	public GameObject leftGuiPowerMeter_go;
	private bool objectsAreSet_bol = false;
	private GameObject pauseBtn_go;
	public bool tutorialMode_global;
	public GameObject tutorialControllsIcon;
	public GameObject tutorialControllsIcoBg;
	public GameObject tutorialControllsIconTxt_go;
	private bool freezeTimeReal = false;
	private int skinSkilTouchControllNum_int = 0;
	 
	 
	 
	/// <summary>
	/// Two sets of camera moves. The second set triggers 1 unit further out (8.5 against 7.5), goes
	/// 1 unit further (5 against 4) and takes 0.1 less time (0.6 against 0.7); the return to centre
	/// uses its own 0.8.
	/// </summary>
	private bool cameraMove2Left_bol = false;
	private bool cameraMove2Center_bol = false;
	private bool cameraMove2Right_bol = false;
	public float cMove2MaX = 4;
	public float cMove2Time = 0.7f;
	public float cMoveTriggerX = 7.5f;
	private bool cameraMove3Left_bol = false;
	private bool cameraMove3Center_bol = false;
	private bool cameraMove3Right_bol = false;
	public float cMove3MaX = 5;
	public float cMove3Time = 0.6f;
	public float cMove3TriggerX = 8.5f;
	public float cMoveCenterTime = 0.8f;
	 
	 
	 
	 
	/// <summary>
	/// Public nbts_ settings have no initializers and so start at 0 until set in the Inspector; the
	/// private duration counter starts at 0 and the ended flag at false.
	/// </summary>
	public float nbts_timescale;
	public float nbts_duration;
	private float nbts_durationCurr = 0;
	private bool nbts_SeassionEnded_bol = false;
	 
	public float nbts_distance;
	 
	 
	 
	 
	 
	private float levelMultiplier;
	 
	 
	private bool minibossLevel_bol;
	private Color gameplayParticleColor;
	/// <summary>
	/// The combo level starts at 1 and the counter beside it at 0.
	/// </summary>
	private int comboSequenceLevel = 1;
	private int spawnDelayMinusLevelCounter = 0;
	 
	/// <summary>
	/// A public UnityScript array; elements read from it are object and need casts.
	/// </summary>
	public UnityScript.Lang.Array spikesGameDifficulty_arr;
	 
	 
	 
	 
	 
	 
	 
	private int spikesCountnLevel_gamedifficulty;
	private int spikesCountOnCurrentLevel;
	public float splashDmgRange;
	public int splashDmgChance;
	public GameObject splashDmgExplosionPrefab;
	 
	/// <summary>
	/// A two-dimensional string array, indexed as [row, column] in whatever order the writer uses.
	/// It is null until assigned, and GetLength(0) and GetLength(1) give its two bounds.
	/// </summary>
	private string[,] csvGrid;
	private int languageNumber;
	private string collect_str;
	private bool spacePortalWasUsed;
	public GameObject spaceFloor_pref;
	private GameObject spaceFloor_go;
	/// <summary>
	/// Three start and end pairs share one start time, duration (5), _t and flag: the plain pair,
	/// the Spawndelay pair and the Opacity pair.
	/// </summary>
	private float stTimeChangeStartPos;
	private float stTimeChangeEndPos;
	private float stTimeChangeDuration = 5;
	private float stTimeChangeStartTime;
	private bool stTimeChange_bol = false;
	private float stTimeChange_t;
	private float stTimeChangeStartPosSpawndelay;
	private float stTimeChangeEndPosSpawndelay;
	private float stTimeChangeStartPosOpacity;
	private float stTimeChangeEndPosOpacity;
	/// <summary>
	/// Base values for the min and max speed and opacity; the matching non-base fields appear
	/// further down as sTMinSpeed through sTMaxOpacity.
	/// </summary>
	private float sTMinSpeedBase;
	private float sTMaxSpeedBase;
	private float sTMinOpacityBase;
	private float sTMaxOpacityBase;
	public float spacePortalCatHeadPosXOffset_fl;
	private float spacePortalCatHeadPosX_fl;
	public bool spacePortalGameMode_bol;
	 
	/// <summary>
	/// Ints, which C# converts to float when they are passed where a float is expected.
	/// </summary>
	public int spJump_forceUp;
	public int spJump_forceSide;
	private int spJumpCount;
	/// <summary>
	/// Two delays, each with its own running _curr copy.
	/// </summary>
	public float starsPortalSpawnDelay;
	public float starsPortalSpawnDelay2;
	private float starsPortalSpawnDelay_curr;
	private float starsPortalSpawnDelay2_curr;
	private bool starPortalTransition_bol = false;
	public bool spawnHyperNinja_bol = false;
	public GameObject autoWaitTxt_prefab;
	private GameObject autoWaitTxt;
	private GameObject bossAnimPopup_go;
	public GameObject bossAnimPopup_pref;
	private bool bossLevel_bol;
	/// <summary>
	/// Six chance values: a normal and a special one for each of three enemy kinds. The runner
	/// fields are spelled Chane.
	/// </summary>
	private float ninjaSpawnChance;
	private float runnerSpawnChane;
	private float samuraiSpawnChance;
	private float ninjaSpecialSpawnChance;
	private float runnerSpecialSpawnChane;
	private float samuraiSpecialSpawnChance;
	 
	private int enemySpawnCount;
	private float currSpecialSpawnChance;
	 
	 
	 
	 
	 
	 
	 
	 
	 
	/// <summary>
	/// Public _prefab fields hold Inspector assets, while the private _go fields beside them stay
	/// null until code stores an instance.
	/// </summary>
	public GameObject bossPrefab_pref;
	public GameObject eyeParticleRenderer_prefab;
	private GameObject eyeParticleRenderer_go;
	 
	public GameObject eyeParticleBigRenderer_prefab;
	private GameObject eyeParticleBigRenderer_go;
	public GameObject gameplayParticlesSmaller_prefab;
	public GameObject gameplayParticlesBigger_prefab;
	private GameObject gameplayParticlesSmaller_go;
	private GameObject gameplayParticlesBigger_go;
	private bool tapInfoPossible_bol;
	 
	public GameObject timeSkipBtn_go;
	public int timeSkipAmount;
	private bool timeSkipEnabled_bol;
	 
	 
	 
	 
	public GameObject timeSkipIcon_go;
	private int timeSkipIteration;
	 
	 
	 
	public GameObject CoinsCounter_obj;
	 
	 
	 
	 
	 
	public bool unlockingSkinInProgress_bol;
	public GameObject skinUnlockedPopup_pref;
	private GameObject skinUnlockedPopup_go;
	 
	public GameObject autoSceneBoard;
	 
	/// <summary>
	/// Planet defaults: move time 10, placement 20, move 8, opacity time 5, opacity 0.6 and scale
	/// 1, all replaceable per scene.
	/// </summary>
	public GameObject planetPrefab;
	private GameObject planet_go;
	public float planetMoveTime = 10;
	 
	public float planetPlacement = 20;
	public float planetMove = 8;
	 
	public float planetOpacityTime = 5;
	 
	public float planetOpacity = 0.6f;
	 
	public float planetScale = 1f;
	/// <summary>
	/// Three private planet references, null until assigned.
	/// </summary>
	private GameObject planet1;
	private GameObject planet2;
	private GameObject planet3;
	public GameObject starTransition_prefab;
	public float starTransitionSpawnTime = 3;
	 
	public Color[] starTransitionColor;
	private float starTransitionSpawnTime_curr;
	private bool starTransition_bol = false;
	 
	 
	 
	 
	 
	 
	 
	 
	 
	private float sTMinSpeed;
	private float sTMaxSpeed;
	private float sTMinOpacity;
	private float sTMaxOpacity;
	/// <summary>
	/// The catHeadtToCenter group follows the start time, duration, _t and flag shape; its Fix
	/// value is declared earlier with the other Fix fields.
	/// </summary>
	private float catHeadtToCenter_t;
	private bool catHeadtToCenter_bol;
	private float catHeadtToCenterStartTime;
	private float catHeadtToCenterDuration;
	private bool catHeadtToCenterTutorialReturn_bol;
	private bool catHeadtToSPPos_bol = false;
	 
 
 
	 
	public GameObject levelDescObj;
	 
	public GameObject levelInfoObj;
	public GameObject levelDescObj2;
	public GameObject levelInfoObj2;
	public GameObject levelDescObj3;
	public GameObject descCrystal;
	public GameObject levelDescObj4;
	private bool timefreeze;
	private bool timewasslowed;
	 
	public GameObject deathBg;
	public Color[] deathBgColors;
	public float deathanimTime;
	 
	 
	public GameObject enemyKillingBlowGuy_obj;
	/// <summary>
	/// Private Vector3 that stays at (0, 0, 0) until code assigns it.
	/// </summary>
	private Vector3 enemyKillingBlowGuyOffset_vector3;
	 
	 
	 
	 
	 
	 
	 
	 
	 
	 
	public int reflexAmount = 0;
	public GameObject reflexBtn_pref;
	private GameObject reflexBtn_go;
	private bool reflexEventOn_bol;
	/// <summary>
	/// Reflex defaults: duration 2.5 and animation time 0.4, with the pre-tutorial delay of 0.2
	/// kept private above.
	/// </summary>
	public float reflexDuration = 2.5f;
	private float reflexDurationCurr;
	public float reflexAnimTime = 0.4f;
	public Color reflexBackgroundsColor;
	public Vector3 reflexCameraMovement;
	public GameObject reflexMeter_go;
	private GameObject reflexMeter_clone;
	public GameObject reflexIcon1_go;
	public GameObject reflexIcon2_go;
	public GameObject reflexIcon3_go;
	public float reflexDecay;
	public GameObject reflexMeterUp_prefab;
	private GameObject reflexMeterUp_clone;
	private GameObject reflexMeterUp_clone2;
	/// <summary>
	/// Public float with no initializer, so it is 0 until a value is set in the Inspector; the
	/// private per-tap value and tap count beside it start at 0.
	/// </summary>
	public float reflexTapsRequired;
	private float reflexBarJumpPerTap;
	private float reflexTapCountCurr = 0;
	public GameObject reflexHeartBreak_prefab;
	public float reflexminigameZoomInCam_fl;
	public float reflexminigameZoomInCam_fl2;
	public bool tutorialReflexCallback_bol = false;
	private bool endTimeScale_bol = false;
	public bool gameEnded_bol = false;
	private bool gameContinueUsed_bol = false;
	/// <summary>
	/// Spelled gameContinueUsed_Tow; an int starting at 0, beside the bool gameContinueUsed_bol.
	/// </summary>
	private int gameContinueUsed_Tow = 0;
	 
	public Sprite reflexIconSprite;
	 
	public GameObject baseCatHead;
	 
	public GameObject continuePopup_prefab;
	private GameObject continuePopup;
	private bool timeScaleUp_bol = false;
	 
	 
	 
	private float timeScaleUpRate;
	 
	 
	 
	 
	 
	 
	 
	 
	private float timeScaleEndValue;
	 
	/// <summary>
	/// A second camera transform group with suffix 2, matching the first one field for field, with
	/// duration 1 and its own Fix value.
	/// </summary>
	private float animationCameraTransformStartTime2;
	private bool animationCameraTransform_bol2 = false;
	private float animationCameraTransform_t2;
	private float animationCameraTransformDuration2 = 1;
	private Vector3 animationCameraTransformEndPos2;
	private Vector3 animationCameraTransformStartPos2;
	private float animationCameraTransformDurationFix2;
	 
	 
	 
	 
	 
	 
	 
	 
	 
	 
	 
	 
	 
	 
	 
	public float shieldExplosionRange;
	public GameObject shieldExplosionShape_prefab;
	public GameObject fxShieldStar_prefab;
	public GameObject fxRedStar_prefab;
	public GameObject fxBlueStar_prefab;
	public GameObject fxYellowStar_prefab;
	 
	public GameObject fxCoin_prefab;
	public GameObject fxSplashParticle_prefab;
	public GameObject fxBeamParticle_prefab;
	private GameObject currGate;
	public GameObject enemyGateRight;
	public GameObject enemyGateLeft;
	/// <summary>
	/// Defaults to 15 and is public, so a scene can override it.
	/// </summary>
	public float enemyGateDistanceCorrector = 15;
	 
	private bool isBehindWall;
	/// <summary>
	/// The auto click delay bounds are private, 2 and 4, so changing them needs a code edit.
	/// </summary>
	private float minAutoClickDelay = 2;
	private float maxAutoClickDelay = 4;
	private float autoclickDelayCurr;
	private bool autoClickingOn_bol;
	private float mouthOpenTime = 0;
	private float mouthOpenTime_curr;
	private bool mouthOpenTime_bol;
	private int gameMusicLevel;
	/// <summary>
	/// Another UnityScript array whose elements need casts when read.
	/// </summary>
	private UnityScript.Lang.Array tacksArray;
	 
	public GameObject audioSourceObj;
	public GameObject musicSourceObj;
	 
	private GameObject UnityHelperObj;
	 
	private Color eyeParticleRenderer_Color;
	private Color eyeParticleBigRenderer_Color;
	private int pref_gameModeNum;
	 
	private string nextLevelDesc;
	private UnityScript.Lang.Array levelDescriptionsArray;
	private GameObject[] currBushes;
	private GameObject[] currLaterns;
	/// <summary>
	/// Three pairs of colour arrays, each a base array and a Darker array; their lengths are set
	/// independently in the Inspector.
	/// </summary>
	public Color[] particlesGameplayColors_arr;
	public Color[] counterColorsBg1;
	public Color[] counterColorsBg1Darker;
	public Color[] counterColorsBg2;
	public Color[] counterColorsBg2Darker;
	public Color[] counterColorsBg3;
	public Color[] counterColorsBg3Darker;
	public GameObject counterObject;
	public GameObject counterObject2;
	private int currentBackgroundNumber;
	private Color nextLevelDescColor;
	public GameObject diceBg_GObj;
	public GameObject diceIco_GObj;
	private GameObject laserMask;
	private GameObject currentSelectedCatGo;
	 
	 
	private bool catDragWasSet_bol = false;
	 
	/// <summary>
	/// The attack button group: sprite, object, active flag, then a move with a single float start
	/// position and destination, a duration, a start time and a _t.
	/// </summary>
	public Sprite buttonAttackImg;
	public GameObject buttonAttackObj;
	public bool buttonAttackActive_bol = false;
	/// <summary>
	/// Defaults to 1.11.
	/// </summary>
	public float redLaserDuration = 1.11f;
	private bool buttonAttackMove_bol = false;
	private float buttonAttackMoveDestination;
	private float buttonAttackMove_t;
	public float buttonAttackMoveDuration;
	private float buttonAttackMoveStartTime;
	private float buttonAttackMoveStartPos;
	 
	public float beamPowerDuration;
	/// <summary>
	/// Public flag starting false, readable by other scripts.
	/// </summary>
	public bool beamPowerActive_bol = false;
	 
	 
	 
	 
	 
	 
	 
	 
	 
	 
	 
	 
	 
	 
	 
	 
	 
	 
	 
	 
	 
	 
	private float beamCountCurr;
	 
	 
	 
	 
	 
	 
	 
	 
	 
	 
	 
	 
	 
	 
	 
	 
	 
	public GameObject beamParticlPref;
	public GameObject beamBgPref;
	private GameObject beamBgGo;
	private bool beamFirstShoot_bol = false;
	private float beamLoopTime;
	 
	private float beamLoopCurr;
	/// <summary>
	/// Starts true, so this countdown is on from the start, unlike the beam's first-shoot flag.
	/// </summary>
	private bool beamLoopCountdownOn_bol = true;
	 
 
 
 
	 
 
	 
	public GameObject beamPrefab;
	 
 
 
 
	 
	 
	 
	 
	 
	 
	 
	 
	 
	 
	 
	 
	 
	 
	 
	 
	 
	 
	 
	public float voidPowerDuration;
	public bool voidPowerActive_bol = false;
	private float voidCountCurr;
	public Vector3 voidCoordLeft;
	public Vector3 voidCoordRight;
	public GameObject voidCrystalPref;
	 
	public GameObject voidParticlPref;
	/// <summary>
	/// Void particle defaults: a 0.3 spawn delay and two fly times, 0.8 and 0.6, which add up to
	/// 1.4.
	/// </summary>
	public float voidParticleSpawnDelay = 0.3f;
	private float voidParticleSpawnDelayCurr;
	public float voidParticleFlyTime1 = 0.8f;
	public float voidParticleFlyTime2 = 0.6f;
	 
	 
	 
	private GameObject voidCatHObjLeft;
	private GameObject voidCatHObjRight;
	private GameObject voidSkyObjLeft;
	private GameObject voidSkyObjRight;
	/// <summary>
	/// Two private UnityScript arrays, null until created, holding object elements.
	/// </summary>
	private UnityScript.Lang.Array arrLeft;
	private UnityScript.Lang.Array arrRight;
	public GameObject voidBgPref;
	private GameObject voidBgGo;
	 
	 
	/// <summary>
	/// The ultra attack shape group: prefab, spawn time, running time, colour iterator, colour and
	/// flag.
	/// </summary>
	public GameObject btnUltraAttack_prefab;
	public float btnUltraAttackSpawnTime;
	private float btnUltraAttackShapeSpawnTime_curr;
	private int btnUltraAttackShapeColorIterator;
	public Color btnUltraAttackShapesColor;
	private bool btnUltraAttack_bol;
	 
	/// <summary>
	/// Mirrors the attack button group field for field, minus redLaserDuration.
	/// </summary>
	public Sprite buttonSlowImg;
	public GameObject buttonSlowObj;
	public bool buttonSlowActive_bol = false;
	private bool buttonSlowMove_bol = false;
	private float buttonSlowMoveDestination;
	private float buttonSlowMove_t;
	public float buttonSlowMoveDuration;
	private float buttonSlowMoveStartTime;
	private float buttonSlowMoveStartPos;
	 
	/// <summary>
	/// Mirrors the ultra attack shape group at its top, field for field.
	/// </summary>
	public GameObject btnUltraSlow_prefab;
	public float btnUltraSlowSpawnTime;
	private float btnUltraSlowShapeSpawnTime_curr;
	private int btnUltraSlowShapeColorIterator;
	public Color btnUltraSlowShapesColor;
	private bool btnUltraSlow_bol;
	 
	public GameObject slowVortexPrefab;
	private GameObject slowVortexGameObject;
	public GameObject slowSpherePrefab;
	public GameObject slowCrystalShape;
	private GameObject slowSphereObj;
	private float slowCountCurrent;
	public float slowSequenceTime;
	private bool slowTime_bol = false;
	 
	/// <summary>
	/// Spelled slowTimeEnemiesAmout; defaults to 0.3.
	/// </summary>
	public float slowTimeEnemiesAmout = 0.3f;
	 
	 
	 
	public Color slowTimeEnemiesColor;
	private string tutorialBtnOnSide;
	 
	 
	private float slowSphere_t;
	private float slowSphere_StartTime;
	public float slowSphere_AnimDuration;
	/// <summary>
	/// Public, unlike the other Fix fields, which are all private.
	/// </summary>
	public float slowSphere_AnimDurationFix;
	public float slowSphere_Scale;
	 
	private bool slowSphere_bol = false;
	private bool slowSphereD_bol = false;
	private float slowSphereStartScale;
	 
	 
	 
	 
	 
	/// <summary>
	/// Camera shake state. The death decay of 0.003 is about 333 times smaller than the normal
	/// decay of 1, while the intensities differ less: 0.2 against 0.3.
	/// </summary>
	private Vector3 originPosition;
	private Quaternion originRotation;
	public float shake_decay = 1;
	public float shake_intensity = 0.3f;
	public float shake_decayDeath = 0.003f;
	public float shake_intensityDeath = 0.2f;
	private float shake_decay_curr;
	private float shake_intensity_curr;
	private bool camera_shake_bool;
	private float distanceMultiplier;
	public GameObject guiLeftObj;
	public float cameraPosMultiply = 0.5f;
	private float maxCameraX;
	private float minCameraX;
	/// <summary>
	/// Starts true, so camera position updates are on by default.
	/// </summary>
	private bool cameraPosUpdate_bol = true;
	 
	public Camera cameraParalaxObj;
	public Camera cameraGUIObj;
	 
	 
	 
	 
	 
	 
	 
	 
	 
	 
	public GameObject totalScoreText_obj;
	 
	 
	public GameObject eyeTapTR_obj;
	public GameObject eyeTapTL_obj;
	public GameObject eyeTapBR_obj;
	public GameObject eyeTapBL_obj;
	public GameObject gameTapBR_obj;
	public GameObject gameTapBL_obj;
	public GameObject enemyPortalR_obj;
	public GameObject enemyPortalL_obj;
	public GameObject crystalCountTopBg_go;
	public GameObject crystalCountBot_go;
	 
	 
	 
	public Camera markCamera;
	private float posRight;
	private float posLeft;
	 
	 
	private Vector3 v3PosLeft;
	private Vector3 v3PosRight;
	private Vector3 crystalCountBot_orgpos;
	private Vector3 totalScoreText_orgpo;
	/// <summary>
	/// Defaults to 0; public, so a scene can store another mode number.
	/// </summary>
	public int aspectRatioMode = 0;
	 
	 
	 
	 
	private float bt_currentLowest;
	public float bulletTimeTriggerDistanceTap;
	public float bulletTimeTriggerDistance;
	public float bulletTimeCameraDistance;
	public float bulletTimeOnCameraTime;
	public float bulletTimeOffCameraTime;
	public float bulletTimeCameraOffset;
	public float buTiTimescaleDivider;
	public float buTiMinTimescale;
	/// <summary>
	/// Bullet time flags start false; the public trigger, camera and timescale values have no
	/// initializers and are 0 until set in the Inspector.
	/// </summary>
	private bool bulletTimeOn_bol = false;
	private bool bulletTimePossible_bol = false;
	private bool timeAnimInProgress = false;
	public GameObject redCrystalBg;
	public float redCrystalStepChange;
	 
	public float redCrystalMaxOpacity;
	public Color redCrystalBgColor;
	private float redCrystalMaxOpacityCurr;
	/// <summary>
	/// Two separate flags for changing up and changing down, both false at start.
	/// </summary>
	private bool redCrystalChangingUp_bol = false;
	private bool redCrystalChangingDown_bol = false;
	private bool gameTapVisible_bol = false;
	private string gameTapVisibleSide;
	public Vector3 cameraMainOrgPos;
	private bool cutsceneOn_bol = false;
	private float cutsceneDelay;
	private float cutsceneDelay_curr;
	private bool cutsceneDelay_bol;
	/// <summary>
	/// Public usage limit with no initializer; the private counter below starts at 0.
	/// </summary>
	public int nbts_usages;
	 
	private int nbts_usageCounter;
	private bool nbts_SeassionStarted_bol;
	/// <summary>
	/// The time scale change group follows the start time, _t, duration and flag shape with start
	/// and end values; its Fix value is declared with the other Fix fields.
	/// </summary>
	private float timeScaleChangeStartTime;
	private bool timeScaleChange_bol = false;
	private float timeScaleChange_t;
	private float timeScaleChangeDuration;
	private float timeScaleChangeEndPos;
	private float timeScaleChangeStartPos;
	public bool timePaused_globalvar = false;
	 
	 
	 
	 
	 
	 
	 
	 
	public GameObject eyesUltra_prefab;
	public GameObject circlesUltra_prefab;
	public GameObject heartUltraObj;
	public GameObject heartUltraRedObj;
	public GameObject heartUltraBlueObj;
	private GameObject eyesUltra_R;
	private GameObject eyesUltra_L;
	private GameObject circlesUltra_obj;
	private bool ultraOn_bol = false;
	public GameObject ultraCatShapeSpawn_prefab;
	 
	/// <summary>
	/// Per step, 0.03 takes an opacity of 1 to zero in 34 steps; the apocalypse rate of 0.01
	/// further down takes 100.
	/// </summary>
	public float ultraCatShapeSpawnTime = 0.5f;
	public float ultraCatShapeOpacityDecreasePerFrame = 0.03f;
	private float ultraCatShapeSpawnTime_curr;
	private int ultraCatShapeColorIterator;
	 
	public Color[] ultraCatShapesColor_arr;
	private Sprite ultraCatSprite;
	 
	/// <summary>
	/// A second private sprite, null until assigned, like ultraCatSprite.
	/// </summary>
	private Sprite ultraCatSprite2;
	 
	 
	 
	/// <summary>
	/// Spawns every 0.8 by default, slower than the ultra shapes at 0.5.
	/// </summary>
	public float apocalipseCatShapeSpawnTime = 0.8f;
	 
	public float apocalipseCatShapeOpacityDecreasePerFrame = 0.01f;
	private float apocalipseCatShapeSpawnTime_curr;
	private int apocalipseCatShapeColorIterator;
	 
	 
	 
	 
	/// <summary>
	/// Three apocalypse colour arrays sized independently in the Inspector.
	/// </summary>
	public Color[] apocalipseCatShapesColor_arr1;
	 
	 
	 
	 
	 
	 
	 
	 
	 
	 
	public Color[] apocalipseCatShapesColor_arr2;
	public Color[] apocalipseCatShapesColor_arr3;
	private bool apocalipseCatShapeSpawning_bol = false;
	 
	public GameObject spawnEndShape_prefab;
	public GameObject[] flyingObjects;
	private GameObject fObj_obj;
	 
	private float fObjSpawnTime;
	private float fObjSpawnTimeCurr;
	private bool fObjSpawnTimeOn_bol;
	private float fObjSpawnPosX;
	private string fObjSpawnSide;
	private float fObjSpawnPosY;
	 
	/// <summary>
	/// Minimum and maximum both default to 1, so the range holds a single value until one of them
	/// is changed.
	/// </summary>
	public int flyingObjectMinSpawn = 1;
	public int flyingObjectMaxSpawn = 1;
	 
	 
	 
	 
	public GameObject cinemaBlockTop;
	public GameObject cinemaBlockBot;
	 
	 
	 
	public GameObject startAnim_prefab;
	public GameObject startColorAnim_prefab;
	 
	 
	 
	 
	 
	 
	 
	 
	 
	 
	 
	 
	 
	 
	 
	 
	 
	 
	 
	public float startSpawnDelayFast;
	public float startSpawnDelaySlow;
	 
	private bool startsSpawning_bol = false;
	/// <summary>
	/// Spelled starstSpawnCount and starstSpawnCountCurr; use those spellings as they stand.
	/// </summary>
	private float starstSpawnCount;
	private float starstSpawnCountCurr;
	 
	private GameObject starsSpawnTarget_obj;
	public Vector3 starsSpawnOffset_vec3;
	 
	private GameObject startCurrPrefab;
	 
	public GameObject knockbackParticle_prefab;
	 
	public float knockbackSpawnTime;
	public float knockbackSpawnDelay;
	private float knockbackSpawnTime_Curr;
	private bool knockbackSpawn_bol;
	private float knockbackSpawnCount;
	private float knockbackSpawnCountCurr;
	 
	/// <summary>
	/// The knockback spawn group: target, offset and extra offsets, all private except the Vector3
	/// offset.
	/// </summary>
	private GameObject knockbackSpawnTarget_obj;
	public Vector3 knockbackSpawnOffset_vec3;
	private float knockbackSpawnExtraOffset;
	private float knockbackSpawnExtraOffsetY;
	private float knockbackParticleExtraOffsetBase;
	 
	/// <summary>
	/// A mid grey at 0.5 in R, G and B, fully opaque.
	/// </summary>
	public Color backgroundGameColor = new Color(0.5f, 0.5f, 0.5f, 1);
	public GameObject ss_BtnR_go;
	public GameObject ss_BtnL_go;
	/// <summary>
	/// Two Y positions for the same buttons, one visible and one disabled; both are 0 until set in
	/// the Inspector.
	/// </summary>
	public float ss_visiblePosY_fl;
	public float ss_disabledPosY_fl;
	public bool ssPossible_bol = false;
	public float ss_animTime;
	 
	public float ssCooldownTime_fl;
	 
	/// <summary>
	/// A public array of cooldown times kept beside the single ssCooldownTime_fl; the private
	/// running cooldown and its flag start at 0 and false.
	/// </summary>
	public float[] ssCooldownTimes_arr;
	private float ssCooldownTimeCurr_fl;
	private bool ssCooldownOn_bol = false;
	private float ssXpos;
	 
	public float ss_Duration;
	 
	public Color ss_Color;
	public Color[] ss_btnColors;
	/// <summary>
	/// Private colour array, null until code assigns one; the public laser colour arrays beside it
	/// are Inspector-set.
	/// </summary>
	private Color[] ss_SendColors;
	public Color[] ssLaserColors1;
	public Color[] ssLaserColors2;
	public Color[] ssLaserColors3;
	public Color[] ssLaserColors4;
	public Color[] ssLaserColorsBase;
	private bool ss_skillWasLoaded_bol = false;
	/// <summary>
	/// Private int arrays for coin and experience bonuses, null until assigned, with the current
	/// bonus values beside them starting at 0.
	/// </summary>
	private int[] skinBonusesCoins;
	private int[] skinBonusesExp;
	 
	private int skinBonusCurrExp;
	 
	private int skinBonusCurrCoins;
	 
	/// <summary>
	/// Public and false by default, so any script holding this component can read or set it.
	/// </summary>
	public bool playerFinishedStage_bol = false;
}
