/*
 * Runs one enemy of a two-sided lane: it walks from the left or right toward objects tagged heart
 * and catHead, reacts to hits, and either strikes those objects or dies. initMovement sets its
 * facing and may roll a special mode (ninja shield, runner blink, samurai shield wall).
 * FixedUpdate pins its horizontal speed, and Update advances every timer and, through
 * CheckingKillRange, turns x distances into marker, danger, strike and auto-kill decisions. Damage
 * funnels into BeenHit, which spends health, knocks the enemy back or ends its life through Kill,
 * while hyper enemies follow their own rise, flight and tap-to-kill sequence that ends in
 * KillHyper. Timed effects are flag and start-time pairs that Update reads, which is why
 * FreezeInTimeAndSpace and UnfreezeInTimeAndSpace save and restore those flags. The GameManager
 * and GUIManager on the main camera and the object named AudioSource are shared collaborators that
 * the enemy reads and messages throughout.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;
using FMODUnity;

/// <summary>
/// Most public fields are inspector tuning values, and most private fields are flag-and-timer
/// pairs. A state starts when its flag is set together with a start time or countdown, and it ends
/// when Update clears the flag.
/// </summary>
[System.Serializable]
public class EnemyManager : MonoBehaviour
{
    /// <summary>
    /// Compared with "ninja", "runner" and "samurai" to pick the special mode in initMovement, the
    /// marker height in TargetPlace and the popup points. Any other value gets no special mode and
    /// shows +0. The same string is passed to ScoreCountUp.
    /// </summary>
    public string type;
    /// <summary>
    /// Expected to be "left" or "right". It picks the push direction in FixedUpdate and KnockBack,
    /// the mirror scale, the tag, and the edge used by the hyper and blink sequences. A value other
    /// than these two gets no push at all in FixedUpdate.
    /// </summary>
    public string side;
    public bool goldRushModeOn_bol;
    public bool spacePortalLevel_bol;
    public int rotationSpeed = -40;
    public AnimationClip moveAnimation;
    public AnimationClip attackAnimation;
    public AnimationClip blockAnimation;
    public AnimationClip blockSwallAnimation;
    public AnimationClip idleAnimation;
    public AnimationClip idleAnimation2;
    public AnimationClip dangerAnimation;
    /// <summary>
    /// Float written into deathPar or attackPar each time a death or attack event instance is
    /// started.
    /// </summary>
    public float enemyId;
    public FMOD.Studio.ParameterInstance deathPar;
    public FMOD.Studio.ParameterInstance attackPar;
    /// <summary>
    /// Percentage threshold against a 0..99 roll; a roll at or below it breaks the body apart. At
    /// 45, rolls 0..45 qualify, which is 46 of 100 outcomes.
    /// </summary>
    public float BlowChance = 45;
    FMOD.Studio.EventInstance deathEv;
    FMOD.Studio.EventInstance attackEv;
    /// <summary>
    /// Hits the enemy can absorb. A hit while health is above 0 only subtracts one, and a hit at 0
    /// or below kills, so health 2 needs three hits.
    /// </summary>
    public float health;
    /// <summary>
    /// Size of the force KnockBack adds, pointing away from the target.
    /// </summary>
    public float forceKnockBack;
    /// <summary>
    /// Seconds that a knock-back keeps the enemy from walking. It is copied into
    /// knockBackTimeCountdown on each knock-back and when a strike range is reached.
    /// </summary>
    public float knockBackTime;
    float knockBackTimeCountdown;
    /// <summary>
    /// Starts true, so the first non-idle Update runs the knock-back exit. The zero countdown drops
    /// below zero and that exit crossfades to the move clip and turns on walking, bullet time and
    /// kill-range checks.
    /// </summary>
    bool knockBackOn_bol = true;
    /// <summary>
    /// Gate for the velocity pinning and push in FixedUpdate. Every stop, kill and freeze path
    /// clears it. It is set again when a knock-back or blink ends, and by initMovement and
    /// unfreeze.
    /// </summary>
    bool objMove;
    /// <summary>
    /// Horizontal speed that FixedUpdate forces on each physics step. MultiplyValues, the special
    /// modes and the crystal slow scale it.
    /// </summary>
    public float maxVelocity = 1;
    /// <summary>
    /// Speed restored by maxVelocityNormal and SlowTimeCrystalEnd. MultiplyValues sets it, and each
    /// SlowTimeCrystal call overwrites it with the current speed.
    /// </summary>
    float defaultMaxVelocity;
    public float forceAmount = 5;
    public float forceAmountHitUpMax = 400;
    public float forceAmountHitUpMin = 100;
    public float forceAmountHitSideMax = 250;
    public float forceAmountHitSideMin = 100;
    /// <summary>
    /// World y below which the non-idle Update destroys the object, removing bodies that have
    /// fallen after a kill.
    /// </summary>
    public float destroyY;
    public GameObject soulObj;
    public Material spriteDeadMaterial;
    /// <summary>
    /// Tint that ChangeColor paints on every child SpriteRenderer when the enemy is hit or dies.
    /// </summary>
    public Color spriteDeadColor;
    /// <summary>
    /// StopMovement state. Update lerps the move clip speed from 1 to 0 over slowDownDuration
    /// seconds, counted from slowDurationStartTime, and then clears slowDurationOn.
    /// </summary>
    float slowDownDuration;
    float slowDurationStartTime;
    bool slowDurationOn;
    float slow_t;
    /// <summary>
    /// Set by every death path. The public hit entry points test it together with the tag, so a
    /// dead enemy ignores further hits.
    /// </summary>
    bool isDead;
    /// <summary>
    /// Two fade tracks share the start colour, end colour, start time and duration below.
    /// changingColorOverTime runs only in the non-idle part of Update and is cancelled by
    /// ChangeColor and ChangeColorSpecific. changingColorOverTimeAttr runs in every mode.
    /// </summary>
    bool changingColorOverTime;
    Color changingColorStartCol;
    float changecol_t;
    float changingColorOverTime_startT;
    public float changingColorOverTime_duration;
    float changingColorOverTime_durationCurr;
    /// <summary>
    /// End colour of ChangeColorOverTime; its RGB is also the start colour of
    /// ChangeColorOverTimeStart, at alpha 0.
    /// </summary>
    public Color stage2Color;
    /// <summary>
    /// Set when the enemy reaches a strike range. It keeps the knock-back exit and
    /// UnfreezeInTimeAndSpace from restarting the walk.
    /// </summary>
    bool targetDead;
    /// <summary>
    /// While set, Update calls CheckingKillRange every frame. Reaching a strike range, death,
    /// special modes and freezes clear it.
    /// </summary>
    bool checkingKillRange_bol;
    /// <summary>
    /// x-only distance to the heart object below which the enemy strikes it.
    /// </summary>
    public float killRangeDistance = 0;
    /// <summary>
    /// x-only distance to the catHead object below which the enemy strikes it.
    /// </summary>
    public float killRangeDistance2 = 0;
    /// <summary>
    /// Seconds added to the attack clip length before the death messages go to the struck objects.
    /// </summary>
    public float killAnimationTimeOffset = 0;
    float killRangeDistanceCurrent;
    float killRangeDistanceCurrent2;
    /// <summary>
    /// Filled in Start from the heart and catHead tags. Only element 0 of each array is read, so
    /// the scene must hold at least one of each before Start runs.
    /// </summary>
    GameObject[] killRangeObject;
    GameObject[] killRangeObject2;
    /// <summary>
    /// When set, Update repaints all child sprites with the next laserColArray entry every frame,
    /// cycling through the four laser colours.
    /// </summary>
    bool swappingColors_bol;
    public Color laserCol1;
    public Color laserCol2;
    public Color laserCol3;
    public Color laserCol4;
    Color[] laserColArray;
    int swappingCurrCol;
    /// <summary>
    /// Copied from GameManager every non-idle frame. While true it freezes living enemies and
    /// blocks strikes and the bullet-time report.
    /// </summary>
    bool globalDisable;
    bool globalShieldOn;
    GameObject audioSourceObj;
    /// <summary>
    /// Offset handed to setEnemyKillingBlowGuy. x is +0.4 for enemies coming from the left and -0.4
    /// for those from the right, and the blink swaps it together with side.
    /// </summary>
    Vector3 playerDeathAnimationOffset_Vector3;
    /// <summary>
    /// Idle enemies never walk. Awake starts an idle loop instead of kill-range checks, and Update
    /// skips its whole non-idle block. With idleModeNoAnims, a single delayed idle clip plays
    /// instead of the loop.
    /// </summary>
    public bool idleMode;
    public bool idleModeNoAnims;
    float idleCountCurr;
    /// <summary>
    /// Seconds left before IdleSequence2 plays the second idle clip; Update counts it down while
    /// idleCount_bol is set.
    /// </summary>
    float idleCount;
    bool idleCount_bol;
    /// <summary>
    /// Degrees per second that Update spins the body while rotationDeath_bol is set. Death paths
    /// flip its sign by side, and BlowParts shrinks it for each part.
    /// </summary>
    public float rotationDeathSpeed;
    bool rotationDeath_bol;
    public GameObject targetObject_prefab;
    GameObject targetObject_obj;
    bool targetVisible_bol;
    public GameObject smokeExplosion_prefab;
    GameObject smokeExplosion_go;
    public int smokeElements;
    public float smokeMaxScale;
    public float smokeMinScale;
    public Vector3 smokePlaceDiff;
    public GameObject explosionObject_prefab;
    GameObject explosionObject_obj;
    bool explosionVisible_bol;
    public GameObject crosshairObject_prefab;
    GameObject crosshairObject_obj;
    bool crosshairVisible_bol;
    /// <summary>
    /// Auto-mode distance. AutoShoot fires once inside it, and the enemy dies 0.1 closer. It
    /// defaults to 1 and is re-rolled by SetAutoMode.
    /// </summary>
    float autoKillDystance = 1;
    //samurai shield wall
    public float swallSpeedMultiplier = 1.8f;
    /// <summary>
    /// Heart distance at which a pending shield wall (swallMode_bol) turns into the standing block
    /// of ShieldwallModeOn.
    /// </summary>
    public float swallRange = 1.8f;
    /// <summary>
    /// Health the standing wall starts with. swallColors is indexed by the remaining health, so it
    /// needs at least swallHealth entries, with index 0 as the final colour.
    /// </summary>
    public int swallHealth = 2;
    public Color[] swallColors;
    /// <summary>
    /// swallMode_bol marks a samurai running toward its block point. swallActive_bol marks the
    /// standing block, during which hits only cost wall health.
    /// </summary>
    bool swallMode_bol;
    bool swallActive_bol;
    GameObject swallicon_obj;
    public GameObject swallicon_prefab;
    public GameObject hitAnimPrefab;
    public GameObject sparkAnimPrefab;
    /// <summary>
    /// Half-extents of the random x and y scatter for the hit and spark effects; z is added
    /// unchanged.
    /// </summary>
    public Vector3 hitAnimOffset_v3;
    //runner assasin range for blink
    public float assSpeedMultiplier = 1.8f;
    public float assasinRange = 1.8f;
    public bool assasinMode_bol;
    /// <summary>
    /// x bounds used as blink destinations (0.2 inside) and as hyper trigger lines (0.2 or 0.4
    /// inside).
    /// </summary>
    public float edgeRight;
    public float edgeLeft;
    /// <summary>
    /// Blink timing. assAnim_1_dur covers the rise and fade-out, and assAnim_2_dur the slide to the
    /// far edge. HyperSequence2 also flies for five times assAnim_2_dur.
    /// </summary>
    public float assAnim_1_dur = 0.5f;
    public float assAnim_2_dur = 0.3f;
    public GameObject assBlinking_pref;
    public GameObject assMarkIco_pref;
    GameObject assMarkIco_obj;
    GameObject assBlinking_obj;
    /// <summary>
    /// Tag for the opposite side. It is applied only when the blink ends, so the enemy stays
    /// untagged while it blinks.
    /// </summary>
    string tagAssasin_string;
    /// <summary>
    /// True from the start of AssasinBlinkOn until AssasinBlinkOff. It stops a second blink,
    /// FixedUpdate pushing, the unfreeze physics restore and crystal slow animation changes.
    /// </summary>
    bool assasinBlinkSeqOn_bol;
    Vector3 blinkEndPos;
    //icon for specil mode
    bool specialIconOn_bol;
    GameObject specialIcon_obj;
    //hypersamurai for samurai hyper attack stack
    public bool hyperSamuraiEnemy_bol;
    bool hyperSamuraiEnemyRangeCheck_bol;
    int hyperSamuraiActiveSequenceId_int = 0;
    public bool bossEnemy_bol;
    public bool hyperEnemy_bol;
    /// <summary>
    /// Child whose collider is enabled during the hyper flight. A touch or click on an object with
    /// its name kills the enemy through KillHyper.
    /// </summary>
    public GameObject hyperBtn;
    public GameObject hyperCyrcles;
    Vector3 hyperFlightDestination;
    bool hyperEnemyRangeCheck_bol;
    bool hyperTouchActive_bol;
    bool hyperMove1_bol;
    /// <summary>
    /// Seconds of the hyper rise left before HyperSequence2 starts the flight.
    /// </summary>
    float hyperMove1CountCurr;
    /// <summary>
    /// Seconds of the hyper flight left before HyperReachedHeart makes the attack.
    /// </summary>
    float hyperCountdownCurr;
    bool hyperCountOn_bol;
    /// <summary>
    /// State of the single Move1Transition tween that Update advances. Starting a new tween
    /// replaces any tween already running.
    /// </summary>
    float move1StartTime;
    bool move1_bol;
    float move1_t;
    Vector3 move1EndPos;
    Vector3 move1StartPos;
    GameObject move1Obj;
    float move1Duration;
    public GameObject shield_prefab;
    GameObject shieldicon_obj;
    public GameObject shieldicon_prefab;
    /// <summary>
    /// While set, the next hit only removes the shield. It also stops CheckingBulletTime_False from
    /// clearing the bullet-time report.
    /// </summary>
    bool shieldUpOn_bol;
    GameObject shield_obj;
    public GameObject headObj;
    public GameObject torsoObj;
    public GameObject handObj;
    public GameObject katanaObj;
    public GameObject legObj;
    public GameObject legRObj;
    public GameObject leftKnifeRObj;
    public GameObject leftKnifeLObj;
    public GameObject leftKnifeRhandObj;
    public GameObject leftKnifeLhandObj;
    public GameObject bannerObj;
    public Sprite headShSprite;
    public Sprite torsoShSprite;
    public Sprite handShSprite;
    public Sprite katanaShSprite;
    public Sprite leagShSprite;
    public Sprite peglegShSprite;
    public Sprite leftKnifeRSprite;
    public Sprite leftKnifeLSprite;
    public Sprite leftKnifeRhandSpritej;
    public Sprite leftKnifeLhandSprite;
    public Sprite bannerSprite;
    /// <summary>
    /// Copied from GameManager each non-idle frame. Above 0, reaching the catHead disables the
    /// enemy instead of playing the attack.
    /// </summary>
    int reflexAmount = 3;
    /// <summary>
    /// Read once; it selects touch input on iPhone and Android and mouse input elsewhere for the
    /// hyper tap.
    /// </summary>
    RuntimePlatform platform = Application.platform;
    /// <summary>
    /// Set by BlowParts. It keeps the knock-back exit from restarting the walk of a body that has
    /// already broken apart.
    /// </summary>
    bool blownToPieces;
    public GameObject scoreFlyObj_prefab;
    /// <summary>
    /// Marks an enemy taken by the void. SuccedByVoid acts only once because of it, and
    /// SuccedByVoidEnd acts only after it is set.
    /// </summary>
    public bool succedByVoidBol;
    /// <summary>
    /// Set, like beenHitByBeam_bol, just before a crystal or beam hit calls BeenHit. On death these
    /// flags skip the soul reward and make Kill always blow the body apart.
    /// </summary>
    public bool beenHitByLaser_2_bol;
    public bool beenHitByLaserDisableLaserRenderer_bol;
    public bool beenHitByBeam_bol;
    /// <summary>
    /// Copied once in Start from GameManager. Only the value "high" enables the smoke clouds and
    /// the hyper sprite spawners.
    /// </summary>
    string graphicQuality;
    Color changeColorEndCol;
    bool changingColorOverTimeAttr;
    public int currentLevel;
    /// <summary>
    /// Compared with a 1..99 roll in initMovement; rolls strictly below it convert the enemy to its
    /// type's special mode.
    /// </summary>
    public float specialmodeChanceTreshhold;
    /// <summary>
    /// Move clip speed set by MultiplyValues. The special modes scale it, and it is reapplied after
    /// a blink or a crystal slow.
    /// </summary>
    float moveAnimSpeed;
    /// <summary>
    /// Divisor that MultiplyValues applies to speed and clip speed, but not to forceAmount.
    /// </summary>
    public float speedDivide = 1;
    /// <summary>
    /// Latch so the danger clip and sword sound start once per entry into the 1.2 range, not every
    /// frame.
    /// </summary>
    bool dangerAnimOn_bol;
    public GameObject weaponObj1;
    public GameObject weaponObj2;
    public bool autoModeOn;
    /// <summary>
    /// Latch so AutoShoot is sent only once per enemy.
    /// </summary>
    bool afterAutoAttack;
    public GameObject soulFlyingObj_prefab;
    public bool soulSpawningActive_bol;
    GameObject soulFlyingDetinationObject;
    float soulFlyingTime = 0.3f;
    /// <summary>
    /// Velocity saved when a freeze interrupts a knock-back, restored on unfreeze.
    /// </summary>
    Vector3 knockCurrVelocity;
    float moveAnimCurrSpeed;
    /// <summary>
    /// Records which timers were running when FreezeInTimeAndSpace paused them, so
    /// UnfreezeInTimeAndSpace restarts exactly those.
    /// </summary>
    bool move1truebeforeFreeze;
    bool hypercpunttruebeforeFreeze;
    bool hyperMove1_bolBeforeFreeze;
    /// <summary>
    /// While set, and the enemy is alive and not special, Update reports its x distance to the
    /// catHead to GameManager each frame.
    /// </summary>
    bool checkingBulletTime;
    /// <summary>
    /// Set by ActivateTrigger. In KillCrystalSkill it forces the blow-apart roll to 0, so the body
    /// always breaks apart.
    /// </summary>
    bool tutorialTriggerActive_bol;

    /// <summary>
    /// Walking enemies start with kill-range checks on. Idle ones loop their idle clips instead, or
    /// play one delayed clip with idleModeNoAnims, and never check range.
    /// </summary>
    public void Awake()
    {
        if (!idleMode)
            checkingKillRange_bol = true;
        else
        {
            if (!idleModeNoAnims)
                StartIdleSequence();
            else
                StartCoroutine(StartAnimSeq());
        }
    }

    /// <summary>
    /// Random.Range with int arguments excludes the maximum, so the delay is 0, 1 or 2 whole
    /// seconds, which staggers idle enemies.
    /// </summary>
    public IEnumerator StartAnimSeq()
    {
        yield return new WaitForSeconds(Random.Range(0, 3));
        GetComponent<Animation>().Play(idleAnimation.name);
    }

    public virtual void TargetPlace()
    {
        float sideDiff = 0;
        float targetHeight = 0;

        if (side == "left")
            sideDiff = 0;
        else
            sideDiff = 0;

        // The marker sits 0.825 above a samurai's pivot and 0.591 above any other type.
        if (type == "samurai")
            targetHeight = 0.825f;
        else if (type == "runner")
            targetHeight = 0.591f;
        else
            targetHeight = 0.591f;

        // The marker is placed one unit lower in z and parented so it follows the enemy, then
        // TransitionManager fades it over 0.15 s. CheckingKillRange places it only while
        // targetVisible_bol is false, so at most one marker is tracked.
        targetObject_obj = Instantiate(targetObject_prefab, new Vector3(transform.position.x, transform.position.y + targetHeight, transform.position.z - 1), targetObject_prefab.transform.rotation) as GameObject;
        targetObject_obj.transform.parent = gameObject.transform;
        ((TransitionManager)targetObject_obj.GetComponent(typeof(TransitionManager))).Opacity1Transition(0.15f, targetObject_obj, 1);
        targetVisible_bol = true;
    }

    public virtual void TargetDestroy()
    {
        // Clears the flag even when the marker is already gone, so the next range entry can place
        // a fresh one.
        targetVisible_bol = false;
        if (targetObject_obj != null)
            Destroy(targetObject_obj);
    }

    /// <summary>
    /// dataArray[0] is a boxed float, used as the duration of both the opacity transition to 0 and
    /// the scale transition to (2,2,1).
    /// </summary>
    public virtual void TargetObjectRefleAnimation(UnityScript.Lang.Array dataArray)
    {
        if (targetObject_obj && targetObject_obj != null)
        {
            ((TransitionManager)targetObject_obj.GetComponent(typeof(TransitionManager))).Opacity1Transition(Boo.Lang.Runtime.RuntimeServices.UnboxSingle(dataArray[0]), targetObject_obj, 0);
            ((TransitionManager)targetObject_obj.GetComponent(typeof(TransitionManager))).Scale1Transition(Boo.Lang.Runtime.RuntimeServices.UnboxSingle(dataArray[0]), targetObject_obj, new Vector3(2, 2, 1));
        }
    }

    public virtual void PlaceExplosionSmoke()
    {
        // Only the "high" quality setting spawns smoke, so with no GameManager at Start no smoke
        // ever appears.
        if (graphicQuality == "high")
        {
            for (int i = 0; i < smokeElements; i++)
            {
                // Each cloud is scattered within ±smokePlaceDiff around the enemy, half a unit
                // higher in z. Example: smokePlaceDiff (0.3,0.2) at x 1 gives x in 0.7..1.3.
                float tempWidhtDiff = transform.position.x + Random.Range(-smokePlaceDiff.x, smokePlaceDiff.x);
                float tempHeightDiff = transform.position.y + Random.Range(-smokePlaceDiff.y, smokePlaceDiff.y);
                // Only the last spawned cloud stays referenced in smokeExplosion_go; earlier
                // clouds are not tracked.
                smokeExplosion_go = Instantiate(smokeExplosion_prefab, new Vector3(tempWidhtDiff, tempHeightDiff, transform.position.z + 0.5f), smokeExplosion_prefab.transform.rotation) as GameObject;
                // The same random value goes to x and y, so each cloud stays square; z scale is
                // kept.
                float randomSize = Random.Range(smokeMinScale, smokeMaxScale);
                Vector3 smokeScale = smokeExplosion_go.transform.localScale;
                smokeScale.x = randomSize;
                smokeExplosion_go.transform.localScale = smokeScale;
                smokeScale = smokeExplosion_go.transform.localScale;
                smokeScale.y = randomSize;
                smokeExplosion_go.transform.localScale = smokeScale;
            }
        }
    }

    public virtual void ExplosionPlace()
    {
        // The explosion sits 0.1 lower in z. While explosionVisible_bol is set, Update copies the
        // enemy's x and y onto it every frame.
        explosionObject_obj = Instantiate(explosionObject_prefab, new Vector3(transform.position.x, transform.position.y, transform.position.z - 0.1f), explosionObject_prefab.transform.rotation) as GameObject;
        explosionVisible_bol = true;
    }

    public virtual void ExplosionDestroy()
    {
        // Stops the follow and asks its targetEnemyConstroller, if present, to end the object; the
        // field keeps its reference.
        explosionVisible_bol = false;
        if (explosionObject_obj != null)
        {
            if ((targetEnemyConstroller)explosionObject_obj.GetComponent(typeof(targetEnemyConstroller)) != null)
            {
                ((targetEnemyConstroller)explosionObject_obj.GetComponent(typeof(targetEnemyConstroller))).EndObject();
            }
        }
    }

    public virtual void CrosshairPlace()
    {
        // The crosshair follows in the same way as the explosion, through crosshairVisible_bol in
        // Update.
        crosshairObject_obj = Instantiate(crosshairObject_prefab, new Vector3(transform.position.x, transform.position.y, transform.position.z - 0.1f), crosshairObject_prefab.transform.rotation) as GameObject;
        crosshairVisible_bol = true;
    }

    public virtual void CrosshairDestroy()
    {
        crosshairVisible_bol = false;
        if (crosshairObject_obj != null)
        {
            if ((targetEnemyConstroller)crosshairObject_obj.GetComponent(typeof(targetEnemyConstroller)) != null)
            {
                ((targetEnemyConstroller)crosshairObject_obj.GetComponent(typeof(targetEnemyConstroller))).EndObject();
            }
        }
    }

    /// <summary>
    /// Plays the first idle clip and arms a 2–4 second countdown (the int Range excludes 5). Update
    /// then starts IdleSequence2, which plays the second clip for its full length and calls back
    /// here, so the loop repeats.
    /// </summary>
    public virtual void StartIdleSequence()
    {
        GetComponent<Animation>().Play(idleAnimation.name);
        idleCount = Random.Range(2, 5);
        idleCount_bol = true;
    }

    public virtual IEnumerator IdleSequence2()
    {
        GetComponent<Animation>().Play(idleAnimation2.name);
        yield return new WaitForSeconds(idleAnimation2.length);
        StartIdleSequence();
    }

    public virtual void Start()
    {
        killRangeObject = GameObject.FindGameObjectsWithTag("heart");
        killRangeObject2 = GameObject.FindGameObjectsWithTag("catHead");
        laserColArray = new Color[] { laserCol1, laserCol2, laserCol3, laserCol4 };
        audioSourceObj = GameObject.Find("AudioSource");
        // graphicQuality stays null when the main camera has no GameManager, which turns the
        // high-quality effects off.
        if (((GameManager)Camera.main.GetComponent(typeof(GameManager))) && ((GameManager)Camera.main.GetComponent(typeof(GameManager))) != null)
            graphicQuality = ((GameManager)Camera.main.GetComponent(typeof(GameManager))).graphicQuality;
        // Portal enemies float without gravity and have no active box collider until a catHead
        // contact in CheckingKillRange restores gravity.
        if (spacePortalLevel_bol)
        {
            ((Rigidbody2D)gameObject.GetComponent(typeof(Rigidbody2D))).gravityScale = 0;
            ((BoxCollider2D)gameObject.GetComponent(typeof(BoxCollider2D))).enabled = false;
        }
    }

    /// <summary>
    /// Samurai special, first stage. It marks the wall as pending, attaches a following icon and
    /// speeds up the run. Example: maxVelocity 1 with multiplier 1.8 gives 1.8, and the move clip
    /// speeds up by the same factor.
    /// </summary>
    public virtual void ShieldwallUp()
    {
        swallMode_bol = true;
        swallicon_obj = Instantiate(swallicon_prefab, new Vector3(0, 0, 0), new Quaternion(0, 0, 0, 0)) as GameObject;
        ((ShieldiconController)swallicon_obj.GetComponent(typeof(ShieldiconController))).Follow(gameObject, side);
        specialIconOn_bol = true;
        specialIcon_obj = swallicon_obj;
        maxVelocity = maxVelocity * swallSpeedMultiplier;
        moveAnimSpeed = moveAnimSpeed * swallSpeedMultiplier;
        GetComponent<Animation>()[moveAnimation.name].speed = moveAnimSpeed;
    }

    /// <summary>
    /// Second stage, started by CheckingKillRange once the heart is within swallRange. The samurai
    /// stops and its health becomes swallHealth. Knock-back is switched off, so the knock-back exit
    /// in Update cannot restart walking. The enemy is then retagged by side, and bullet time and
    /// kill-range checks come back on.
    /// </summary>
    public virtual void ShieldwallModeOn()
    {
        swallMode_bol = false;
        swallActive_bol = true;
        knockBackOn_bol = false;
        health = swallHealth;
        objMove = false;
        ((Rigidbody2D)gameObject.GetComponent(typeof(Rigidbody2D))).velocity = new Vector3(0, 0, 0);
        if (side == "left")
            gameObject.tag = "EnemyLeft";
        if (side == "right")
            gameObject.tag = "EnemyRight";
        CheckingBulletTime_True();
        KillRangeEnable();
        GetComponent<Animation>().Play(blockAnimation.name);
        ((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlaySamuraiArmor();
    }

    /// <summary>
    /// Runner special. It adds an icon and a speed boost like the shield wall, and turns off
    /// bullet-time and kill-range checks. The first hit then starts the blink instead of dealing
    /// damage.
    /// </summary>
    public virtual void AssasinUp()
    {
        assasinMode_bol = true;
        shieldicon_obj = Instantiate(shieldicon_prefab, new Vector3(0, 0, 0), new Quaternion(0, 0, 0, 0)) as GameObject;
        ((ShieldiconController)shieldicon_obj.GetComponent(typeof(ShieldiconController))).Follow(gameObject, side);
        specialIconOn_bol = true;
        specialIcon_obj = shieldicon_obj;
        maxVelocity = maxVelocity * assSpeedMultiplier;
        moveAnimSpeed = moveAnimSpeed * assSpeedMultiplier;
        GetComponent<Animation>()[moveAnimation.name].speed = moveAnimSpeed;
        CheckingBulletTime_False();
        KillRangeDisable();
    }

    /// <summary>
    /// Blink of a runner hit in assassin mode, run as three chained coroutines. This first step
    /// untags the enemy, picks the far edge, stops it in a frozen danger pose, grows the blink
    /// effect, fades in a marker at the destination, rises 0.5 and fades the sprites out. Example:
    /// assAnim_1_dur 0.5 gives a 0.25 s fade and grow, a 0.25 s shrink, then AssasinBlink2 at 0.5
    /// s.
    /// </summary>
    public virtual IEnumerator AssasinBlinkOn()
    {
        assasinBlinkSeqOn_bol = true;
        gameObject.tag = "Untagged";
        if (side == "left")
            tagAssasin_string = "EnemyRight";
        else
            tagAssasin_string = "EnemyLeft";
        // Runners from the left land 0.2 inside edgeRight and carry on as right-side enemies;
        // runners from the right land 0.2 inside edgeLeft.
        float targetEdge;
        if (tagAssasin_string == "EnemyLeft")
            targetEdge = edgeLeft + 0.2f;
        else
            targetEdge = edgeRight - 0.2f;

        blinkEndPos = new Vector3(targetEdge, gameObject.transform.position.y, gameObject.transform.position.z);
        objMove = false;
        ((Rigidbody2D)gameObject.GetComponent(typeof(Rigidbody2D))).velocity = new Vector3(0, 0, 0);
        // Playing the danger clip at speed 0 holds its first frame as a still pose during the
        // blink.
        GetComponent<Animation>().Play(dangerAnimation.name);
        GetComponent<Animation>()[dangerAnimation.name].speed = 0;
        assBlinking_obj = Instantiate(assBlinking_pref, new Vector3(0, 0, gameObject.transform.position.z), new Quaternion(0, 0, 0, 0)) as GameObject;
        assBlinking_obj.transform.localScale = new Vector3(0, 0, 1);
        ((ShieldiconController)assBlinking_obj.GetComponent(typeof(ShieldiconController))).Follow(gameObject, side);
        ((TransitionManager)assBlinking_obj.GetComponent(typeof(TransitionManager))).Scale1Transition(assAnim_1_dur / 2, assBlinking_obj, new Vector3(1.2f, 1.2f, 1));

        // The destination marker sits 0.2 above the landing point, two units higher in z, and
        // starts invisible before fading in over assAnim_1_dur.
        assMarkIco_obj = Instantiate(assMarkIco_pref, new Vector3(blinkEndPos.x, blinkEndPos.y + 0.2f, blinkEndPos.z + 2), new Quaternion(0, 0, 0, 0)) as GameObject;
        Color colAssMarker = ((SpriteRenderer)assMarkIco_obj.GetComponent(typeof(SpriteRenderer))).color;
        colAssMarker.a = 0;
        ((SpriteRenderer)assMarkIco_obj.GetComponent(typeof(SpriteRenderer))).color = colAssMarker;
        ((TransitionManager)assMarkIco_obj.GetComponent(typeof(TransitionManager))).Opacity1Transition(assAnim_1_dur, assMarkIco_obj, 1);

        if (audioSourceObj != null)
            ((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayRunnerTeleport();
        Move1Transition(assAnim_1_dur, gameObject, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y + 0.5f, gameObject.transform.position.z));

        // Uses the main fade track: opaque white to transparent white over half of assAnim_1_dur.
        changingColorStartCol = new Color(1, 1, 1, 1);
        changeColorEndCol = new Color(1, 1, 1, 0);
        changingColorOverTime_startT = Time.time;
        changingColorOverTime_durationCurr = assAnim_1_dur / 2;
        changingColorOverTime = true;

        yield return new WaitForSeconds(assAnim_1_dur / 2);
        ((TransitionManager)assBlinking_obj.GetComponent(typeof(TransitionManager))).Scale1Transition(assAnim_1_dur / 2, assBlinking_obj, new Vector3(0.2f, 0.2f, 1));
        yield return new WaitForSeconds(assAnim_1_dur / 2);
        if (gameObject != null)
            StartCoroutine(AssasinBlink2());
    }

    public virtual IEnumerator AssasinBlink2()
    {
        // Runs only while the enemy and the marker still exist; otherwise the chain stops and
        // AssasinBlinkOff is never reached.
        if (gameObject != null && assMarkIco_obj != null)
        {
            ((TransitionManager)assMarkIco_obj.GetComponent(typeof(TransitionManager))).Opacity1Transition(assAnim_2_dur, assMarkIco_obj, 0);
            ((TransitionManager)assBlinking_obj.GetComponent(typeof(TransitionManager))).Scale1Transition(assAnim_1_dur / 2, assBlinking_obj, new Vector3(1.2f, 1.2f, 1));
            // Slides to the landing point over assAnim_2_dur while the marker fades out, then
            // finishes in AssasinBlinkOff.
            Move1Transition(assAnim_2_dur, gameObject, blinkEndPos);

            yield return new WaitForSeconds(assAnim_2_dur);
            StartCoroutine(AssasinBlinkOff());
        }
    }

    /// <summary>
    /// Finishes the blink. It swaps side, mirror scale and strike offset, and resumes walking under
    /// the opposite tag with bullet-time and kill-range checks back on. Scale x is set to ±1 rather
    /// than multiplied.
    /// </summary>
    public virtual IEnumerator AssasinBlinkOff()
    {
        if (side == "left")
        {
            playerDeathAnimationOffset_Vector3 = new Vector3(-0.4f, 0.5f, 0);

            int flip = 1;
            Vector3 theScale = gameObject.transform.localScale;
            theScale.x = flip;
            gameObject.transform.localScale = theScale;

            side = "right";
        }
        else
        {
            playerDeathAnimationOffset_Vector3 = new Vector3(0.4f, 0.5f, 0);

            int flip = -1;
            Vector3 theScale = gameObject.transform.localScale;
            theScale.x = flip;
            gameObject.transform.localScale = theScale;

            side = "left";
        }


        GetComponent<Animation>().Play(moveAnimation.name);
        GetComponent<Animation>()[moveAnimation.name].speed = moveAnimSpeed;
        assasinBlinkSeqOn_bol = false;
        assasinMode_bol = false;
        // The tag is restored only now, so hits that look enemies up by tag skip the runner during
        // the whole blink.
        gameObject.tag = tagAssasin_string;
        objMove = true;
        CheckingBulletTime_True();
        checkingKillRange_bol = true;
        float tempMaxVelocity = maxVelocity;
        Vector2 tempVelocity = gameObject.GetComponent<Rigidbody2D>().velocity;
        tempVelocity.x = tempMaxVelocity;
        gameObject.GetComponent<Rigidbody2D>().velocity = tempVelocity;
        ((TransitionManager)assBlinking_obj.GetComponent(typeof(TransitionManager))).Scale1Transition(0.2f, assBlinking_obj, new Vector3(0, 0, 1));
        // Start and end are both opaque white, so the next Update restores full opacity after the
        // earlier fade-out and ends the fade.
        changingColorStartCol = new Color(1, 1, 1, 1);
        changeColorEndCol = new Color(1, 1, 1, 1);
        changingColorOverTime_startT = Time.time;
        changingColorOverTime_durationCurr = 0.2f;
        changingColorOverTime = true;
        // The marker and the special icon are removed now; the blink effect shrinks for 0.2 s
        // first and is destroyed after the wait.
        Destroy(assMarkIco_obj);
        DestroySpcialIcon();
        yield return new WaitForSeconds(0.2f);
        Destroy(assBlinking_obj);
    }

    /// <summary>
    /// Arms the per-frame edge check and untags the enemy while it approaches.
    /// </summary>
    public virtual void HyperSamuraiInit()
    {
        hyperSamuraiEnemyRangeCheck_bol = true;
        gameObject.tag = "Untagged";
    }

    /// <summary>
    /// Each frame until the enemy is 0.4 inside its starting edge; it then starts
    /// HyperSamuraiFlightSequence once and clears its own check flag.
    /// </summary>
    public virtual void HyperSamuraiSequenceUpdate()
    {
        if (hyperSamuraiActiveSequenceId_int == 0)
        {
            if (side == "right")
            {
                if (gameObject.transform.position.x < edgeRight - 0.4f)
                {
                    hyperSamuraiEnemyRangeCheck_bol = false;
                    HyperSamuraiFlightSequence();
                }
            }

            if (side == "left")
            {
                if (gameObject.transform.position.x > edgeLeft + 0.4f)
                {
                    hyperSamuraiEnemyRangeCheck_bol = false;
                    HyperSamuraiFlightSequence();
                }
            }
        }
    }

    /// <summary>
    /// Rises 1.2 over 0.8 s in a frozen danger pose, with gravity and the collider off and the
    /// circles Animator on. Unlike HyperSequence1, it arms no follow-up timer.
    /// </summary>
    public virtual void HyperSamuraiFlightSequence()
    {
        objMove = false;
        ((Rigidbody2D)gameObject.GetComponent(typeof(Rigidbody2D))).velocity = new Vector3(0, 0, 0);
        ((Rigidbody2D)gameObject.GetComponent(typeof(Rigidbody2D))).gravityScale = 0;
        GetComponent<Animation>().Play(dangerAnimation.name);
        GetComponent<Animation>()[dangerAnimation.name].speed = 0;
        Move1Transition(0.8f, gameObject, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y + 1.2f, gameObject.transform.position.z));
        ((BoxCollider2D)gameObject.GetComponent(typeof(BoxCollider2D))).enabled = false;
        ((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayBlackKnightStart();

        ((Animator)hyperCyrcles.GetComponent(typeof(Animator))).enabled = true;
    }

    /// <summary>
    /// Arms HyperSequenceUpdate and untags the enemy so tag-based hit code ignores it.
    /// </summary>
    public virtual void HyperInit()
    {
        hyperEnemyRangeCheck_bol = true;
        gameObject.tag = "Untagged";
    }

    /// <summary>
    /// Counts the rise down each frame and starts HyperSequence2 once it passes zero. At high
    /// quality it also enables every child SpriteSpawner on each frame it runs.
    /// </summary>
    public virtual void HyperCount1()
    {
        hyperMove1CountCurr -= 1 * Time.deltaTime;
        if (hyperMove1CountCurr < 0)
        {
            hyperMove1_bol = false;
            HyperSequence2();
        }

        if (graphicQuality == "high")
        {
            Component[] spriteSpawners;
            spriteSpawners = gameObject.GetComponentsInChildren(typeof(SpriteSpawner));

            foreach (SpriteSpawner spr in spriteSpawners)
            {
                spr.enabled = true;
            }
        }
    }

    /// <summary>
    /// Stops the enemy, removes gravity, freezes the danger pose, rises 1.2 over 0.5 s with the
    /// collider off and turns on the circles Animator. It arms the 0.5 s count that HyperCount1
    /// uses to start the flight.
    /// </summary>
    public virtual void HyperSequence1()
    {
        objMove = false;
        ((Rigidbody2D)gameObject.GetComponent(typeof(Rigidbody2D))).velocity = new Vector3(0, 0, 0);
        ((Rigidbody2D)gameObject.GetComponent(typeof(Rigidbody2D))).gravityScale = 0;
        GetComponent<Animation>().Play(dangerAnimation.name);
        GetComponent<Animation>()[dangerAnimation.name].speed = 0;
        Move1Transition(0.5f, gameObject, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y + 1.2f, gameObject.transform.position.z));
        ((BoxCollider2D)gameObject.GetComponent(typeof(BoxCollider2D))).enabled = false;
        ((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayBlackKnightStart();
        hyperMove1CountCurr = 0.5f;

        ((Animator)hyperCyrcles.GetComponent(typeof(Animator))).enabled = true;
        hyperMove1_bol = true;
    }

    /// <summary>
    /// Flight toward the heart, with the tap window open.
    /// </summary>
    public virtual void HyperSequence2()
    {
        float xOff = 0;
        float yOff = 0;

        if (side == "left")
            xOff = -0.5f;

        if (side == "right")
            xOff = 0.5f;


        yOff = -0.4f;
        // The destination is the heart shifted 0.5 toward the enemy's own side and 0.4 down, at
        // the enemy's own z. With assAnim_2_dur 0.3 the flight lasts 1.5 s, and the same figure is
        // the countdown to HyperReachedHeart.
        Move1Transition(assAnim_2_dur * 5, gameObject, new Vector3(killRangeObject[0].transform.position.x + xOff, killRangeObject[0].transform.position.y + yOff, gameObject.transform.position.z));
        hyperCountdownCurr = assAnim_2_dur * 5;
        hyperFlightDestination = killRangeObject[0].transform.position;
        ((BoxCollider2D)gameObject.GetComponent(typeof(BoxCollider2D))).enabled = true;
        ((SpriteSpawner)gameObject.GetComponent(typeof(SpriteSpawner))).enabled = true;
        ((BoxCollider2D)hyperBtn.GetComponent(typeof(BoxCollider2D))).enabled = true;
        // From here, a tap on hyperBtn kills the enemy through checkTouch.
        hyperCountOn_bol = true;
        hyperTouchActive_bol = true;
    }

    /// <summary>
    /// Each frame until the enemy is 0.2 inside its starting edge (below edgeRight - 0.2 from the
    /// right, above edgeLeft + 0.2 from the left); it then starts HyperSequence1 once.
    /// </summary>
    public virtual void HyperSequenceUpdate()
    {
        if (side == "right")
        {
            if (gameObject.transform.position.x < edgeRight - 0.2f)
            {
                hyperEnemyRangeCheck_bol = false;
                HyperSequence1();
            }
        }

        if (side == "left")
        {
            if (gameObject.transform.position.x > edgeLeft + 0.2f)
            {
                hyperEnemyRangeCheck_bol = false;
                HyperSequence1();
            }
        }
    }

    public virtual void HyperSequenceFlightUpdate()
    {
        // When the flight countdown passes zero, the tap window closes and HyperReachedHeart makes
        // the attack.
        hyperCountdownCurr -= 1 * Time.deltaTime;
        if (hyperCountdownCurr < 0)
        {
            hyperCountOn_bol = false;
            hyperTouchActive_bol=false;
            hyperMove1_bol =false;
            HyperReachedHeart();
        }
    }

    /// <summary>
    /// Turns off the tap collider, the body collider and the trail spawner, then attacks through
    /// EnemyKillRangeHyperCheck.
    /// </summary>
    public virtual void HyperReachedHeart()
    {
        ((BoxCollider2D)hyperBtn.GetComponent(typeof(BoxCollider2D))).enabled = false;
        ((BoxCollider2D)gameObject.GetComponent(typeof(BoxCollider2D))).enabled = false;
        ((SpriteSpawner)gameObject.GetComponent(typeof(SpriteSpawner))).enabled = false;
        hyperCountOn_bol = false;
        hyperTouchActive_bol = false;
        hyperMove1_bol = false;
        EnemyKillRangeHyperCheck();
    }

    /// <summary>
    /// Starts the shared tween that Update advances. The start is obj's current position, so a new
    /// call mid-flight begins from wherever the body is.
    /// </summary>
    public virtual void Move1Transition(float duration, GameObject obj, Vector3 endpos)
    {
        move1StartTime = Time.time;
        move1StartPos = obj.transform.position;
        move1Duration = duration;
        move1Obj = obj;
        move1EndPos = endpos;
        move1_bol = true;
    }

    /// <summary>
    /// Ninja special. A shield child is placed at local (-0.2,-0.5,-0.1) and told to follow the
    /// parent of the last transform named "hand" (null if there is none), and a following icon is
    /// added.
    /// </summary>
    public virtual void ShieldUp()
    {
        shield_obj = Instantiate(shield_prefab, new Vector3(0, 0, 0), new Quaternion(0, 0, 0, 0)) as GameObject;
        shield_obj.transform.parent = gameObject.transform;
        Vector3 shieldLocalPos = shield_obj.transform.localPosition;
        shieldLocalPos.x = -0.2f;
        shieldLocalPos.y = -0.5f;
        shieldLocalPos.z = -0.1f;
        shield_obj.transform.localPosition = shieldLocalPos;
        GameObject target1 = null;
        Component[] target1List;
        // The search covers the root and all descendants, and later matches overwrite earlier
        // ones.
        target1List = gameObject.GetComponentsInChildren(typeof(Transform));
        foreach (Transform child in target1List)
        {
            string name = child.name;
            if (name == "hand")
                target1 = child.parent.gameObject;
        }
        ((ShieldController)shield_obj.GetComponent(typeof(ShieldController))).Follow(target1, side);
        shieldicon_obj = Instantiate(shieldicon_prefab, new Vector3(0, 0, 0), new Quaternion(0, 0, 0, 0)) as GameObject;
        ((ShieldiconController)shieldicon_obj.GetComponent(typeof(ShieldiconController))).Follow(gameObject, side);
        shieldUpOn_bol = true;
    }

    /// <summary>
    /// Ends the shield and the icon separately, each only if present; shieldUpOn_bol is left for
    /// the caller.
    /// </summary>
    public virtual void ShieldDown()
    {
        if (shield_obj != null)
            ((ShieldController)shield_obj.GetComponent(typeof(ShieldController))).End();
        if (shieldicon_obj != null)
            ((ShieldiconController)shieldicon_obj.GetComponent(typeof(ShieldiconController))).End();
    }

    public virtual void ShieldDownLaser()
    {
        // This laser variant ends anything only when both the shield and the icon exist.
        if (shield_obj != null && shieldicon_obj != null)
        {
            ((ShieldController)shield_obj.GetComponent(typeof(ShieldController))).EndLaser();
            ((ShieldiconController)shieldicon_obj.GetComponent(typeof(ShieldiconController))).End();
        }
    }

    public virtual void ShieldDownKillBlow()
    {
        if (shield_obj && shield_obj != null) ((ShieldController)shield_obj.GetComponent(typeof(ShieldController))).EndKillBlow();
        if (shieldicon_obj && shieldicon_obj != null) ((ShieldiconController)shieldicon_obj.GetComponent(typeof(ShieldiconController))).End();
    }

    public virtual void DestroySpcialIcon()
    {
        // Ends whichever icon the last special mode stored; specialIconOn_bol stays set.
        if (specialIconOn_bol)
        {
            if (specialIcon_obj && specialIcon_obj != null)
                ((ShieldiconController)specialIcon_obj.GetComponent(typeof(ShieldiconController))).End();
        }
    }

    public virtual void FixedUpdate()
    {
        // Portal enemies and blinking runners are never pushed here. Frozen, disabled or stopped
        // enemies keep whatever velocity other code gave them.
        if (objMove && globalDisable == false && assasinBlinkSeqOn_bol == false && spacePortalLevel_bol == false)
        {
            if (side == "left")
            {
                // The x velocity is set to exactly maxVelocity whenever it differs from it, and y
                // is left alone so gravity still acts. The push along transform.right follows;
                // mirroring through localScale does not turn transform.right.
                if (gameObject.GetComponent<Rigidbody2D>().velocity.x > maxVelocity)
                {
                    float tempMaxVelocity = maxVelocity;
                    Vector2 tempVelocity = gameObject.GetComponent<Rigidbody2D>().velocity;
                    tempVelocity.x = tempMaxVelocity;
                    gameObject.GetComponent<Rigidbody2D>().velocity = tempVelocity;
                }
                else if (gameObject.GetComponent<Rigidbody2D>().velocity.x < maxVelocity)
                {
                    float tempMaxVelocity = maxVelocity;
                    Vector2 tempVelocity = gameObject.GetComponent<Rigidbody2D>().velocity;
                    tempVelocity.x = tempMaxVelocity;
                    gameObject.GetComponent<Rigidbody2D>().velocity = tempVelocity;
                }

                gameObject.GetComponent<Rigidbody2D>().AddForce(gameObject.transform.right * forceAmount);
            }

            if (side == "right")
            {
                // Mirror of the left branch with -maxVelocity and a push along -transform.right.
                if (gameObject.GetComponent<Rigidbody2D>().velocity.x < -maxVelocity)
                {
                    float tempMaxVelocity = -maxVelocity;
                    Vector2 tempVelocity = gameObject.GetComponent<Rigidbody2D>().velocity;
                    tempVelocity.x = tempMaxVelocity;
                    gameObject.GetComponent<Rigidbody2D>().velocity = tempVelocity;
                }
                else if (gameObject.GetComponent<Rigidbody2D>().velocity.x > -maxVelocity)
                {
                    float tempMaxVelocity = -maxVelocity;
                    Vector2 tempVelocity = gameObject.GetComponent<Rigidbody2D>().velocity;
                    tempVelocity.x = tempMaxVelocity;
                    gameObject.GetComponent<Rigidbody2D>().velocity = tempVelocity;
                }

                gameObject.GetComponent<Rigidbody2D>().AddForce(-gameObject.transform.right * forceAmount);
            }
            Rigidbody2D rb2D = ((Rigidbody2D)gameObject.GetComponent(typeof(Rigidbody2D)));
        }
    }

    /// <summary>
    /// pos is a boxed screen position. It is turned into a world point, and the collider found
    /// there, if any, is compared by name with hyperBtn.
    /// </summary>
    public virtual void checkTouch(object pos)
    {
        Vector3 wp = new Vector3();
        Vector2 touchPos = new Vector2();
        if (platform == RuntimePlatform.IPhonePlayer || platform == RuntimePlatform.Android)
        {
            wp = Camera.main.ScreenToWorldPoint((Vector3)pos);
            touchPos = new Vector2(wp.x, wp.y);
        }
        else
        {
            wp = Camera.main.ScreenToWorldPoint((Vector3)pos);
            touchPos = new Vector2(wp.x, wp.y);
        }

        Collider2D hitted =
            Physics2D.OverlapPoint(touchPos);

        if (hitted)
        {
            if (hitted.transform.gameObject.name == hyperBtn.name)
                StartCoroutine(KillHyper());
        }
    }

    public virtual void Update()
    {

        // A body flagged dead that still has objMove set is re-checked against both strike ranges
        // every frame.
        if (isDead && objMove)
            CheckingKillRangeBug();

        // On mobile only the first touch in its Began phase counts; elsewhere only a left mouse
        // press counts.
        if (hyperTouchActive_bol)
        {
            if (platform == RuntimePlatform.IPhonePlayer || platform == RuntimePlatform.Android)
            {
                Vector3 wp;
                if (Input.touchCount > 0)
                {

                    if (Input.GetTouch(0).phase == TouchPhase.Began)
                    {
                        wp = Input.GetTouch(0).position;
                        checkTouch(wp);
                    }
                }
            }
            else if (Input.GetMouseButtonDown(0))
                checkTouch(Input.mousePosition);
        }

        if (hyperMove1_bol)
            HyperCount1();

        if (hyperCountOn_bol)
            HyperSequenceFlightUpdate();

        if (hyperEnemyRangeCheck_bol)
            HyperSequenceUpdate();

        if (hyperSamuraiEnemyRangeCheck_bol)
            HyperSamuraiSequenceUpdate();


        // Progress is SmoothStep of elapsed/duration, which clamps to 1 after the duration, so
        // Lerp lands on the end point and Unity's approximate Vector3 equality ends the tween.
        // Example: duration 0.5, 0.25 s in gives ratio 0.5 and a halfway position.
        if (move1_bol)
        {
            move1_t = Mathf.SmoothStep(0, 1, (Time.time - move1StartTime) / move1Duration);
            move1Obj.transform.position = Vector3.Lerp(move1StartPos, move1EndPos, move1_t);
            if (move1Obj.transform.position == move1EndPos)
                move1_bol = false;
        }

        if (crosshairVisible_bol)
        {
            // Only x and y are copied, so the crosshair and explosion keep their own z in front of
            // or behind the body.
            if (crosshairObject_obj && crosshairObject_obj != null)
            {
                float posXTemp = gameObject.transform.position.x;
                Vector3 crosshairPos = crosshairObject_obj.transform.position;
                crosshairPos.x = posXTemp;
                crosshairObject_obj.transform.position = crosshairPos;
                float posYTemp = gameObject.transform.position.y;
                crosshairPos = crosshairObject_obj.transform.position;
                crosshairPos.y = posYTemp;
                crosshairObject_obj.transform.position = crosshairPos;
            }
        }

        if (explosionVisible_bol)
        {
            if (explosionObject_obj && explosionObject_obj != null)
            {
                float posXTemp = gameObject.transform.position.x;
                Vector3 explosionPos = explosionObject_obj.transform.position;
                explosionPos.x = posXTemp;
                explosionObject_obj.transform.position = explosionPos;
                float posYTemp = gameObject.transform.position.y;
                explosionPos = explosionObject_obj.transform.position;
                explosionPos.y = posYTemp;
                explosionObject_obj.transform.position = explosionPos;
            }
        }

        if (rotationDeath_bol)
            transform.Rotate(0, 0, rotationDeathSpeed * Time.deltaTime);

        // Reports the x distance to the catHead for bullet time. It needs a GameManager on the
        // main camera and at least one catHead.
        if (!globalDisable && !isDead && checkingBulletTime && !assasinMode_bol && !hyperEnemy_bol && !spacePortalLevel_bol)
            ((GameManager)Camera.main.GetComponent(typeof(GameManager))).SetBulletTimeDistance(Mathf.Abs(gameObject.transform.position.x - killRangeObject2[0].transform.position.x));

        if (idleCount_bol)
        {
            // When the countdown passes zero, the flag drops so IdleSequence2 starts only once;
            // that coroutine re-arms the countdown afterwards.
            idleCount -= 1 * Time.deltaTime;
            if (idleCount < 0)
            {
                idleCount_bol = false;
                StartCoroutine(IdleSequence2());
            }
        }

        // The Attr fade track runs even for idle enemies and is not cancelled by ChangeColor.
        // Unity Color equality is approximate, so the track ends once the end colour is reached.
        if (changingColorOverTimeAttr)
        {
            changecol_t = Mathf.Lerp(0, 1, (Time.time - changingColorOverTime_startT) / changingColorOverTime_durationCurr);
            Color tempCol = Color.Lerp(changingColorStartCol, changeColorEndCol, changecol_t);
            Component[] childRends;
            childRends = gameObject.GetComponentsInChildren(typeof(SpriteRenderer));
            foreach (SpriteRenderer chilRend in childRends)
            {
                chilRend.color = tempCol;
            }

            if (tempCol == changeColorEndCol)
                changingColorOverTimeAttr = false;
        }

        // Everything below runs only for non-idle enemies.
        if (!idleMode)
        {
            if (((GameManager)Camera.main.GetComponent(typeof(GameManager))))
            {
                globalDisable = ((GameManager)Camera.main.GetComponent(typeof(GameManager))).globalDiable_convar;
                reflexAmount = ((GameManager)Camera.main.GetComponent(typeof(GameManager))).reflexAmount;
            }

            // While the global disable holds, every frame zeroes the velocity and move clip speed
            // of living enemies; this block does not undo it.
            if (globalDisable && !isDead)
            {
                objMove = false;
                gameObject.GetComponent<Rigidbody2D>().velocity = new Vector3(0, 0, 0);
                GetComponent<Animation>()[moveAnimation.name].speed = 0;
            }

            if (gameObject.transform.position.y < destroyY)
                Destroy(gameObject);

            if (slowDurationOn)
            {
                // Example: duration 2 gives clip speed 0.5 one second in and 0 at two seconds,
                // which ends the slow.
                slow_t = Mathf.Lerp(0, 1, (Time.time - slowDurationStartTime) / slowDownDuration);
                GetComponent<Animation>()[moveAnimation.name].speed = Mathf.Lerp(1, 0, slow_t);

                if (GetComponent<Animation>()[moveAnimation.name].speed == 0)
                    slowDurationOn = false;
            }

            // During a knock-back, objMove is forced off every frame until the countdown passes
            // zero. The exit then crossfades to the move clip and turns walking, bullet time and
            // kill-range checks back on. A striking, broken or disabled enemy keeps waiting
            // instead.
            if (knockBackOn_bol && !globalDisable)
            {
                knockBackTimeCountdown -= 1 * Time.deltaTime;
                objMove = false;

                if (knockBackTimeCountdown < 0 && !targetDead && !blownToPieces && !globalDisable)
                {
                    GetComponent<Animation>().CrossFade(moveAnimation.name);
                    knockBackOn_bol = false;
                    objMove = true;
                    CheckingBulletTime_True();
                    KillRangeEnable();
                }
            }

            // Main fade track, shared by the blink, crystal slow and stage-2 effects.
            if (changingColorOverTime)
            {
                changecol_t = Mathf.Lerp(0, 1, (Time.time - changingColorOverTime_startT) / changingColorOverTime_durationCurr);
                Color tempCol = Color.Lerp(changingColorStartCol, changeColorEndCol, changecol_t);
                Component[] childRends;
                childRends = gameObject.GetComponentsInChildren(typeof(SpriteRenderer));
                foreach (SpriteRenderer chilRend in childRends)
                {
                    chilRend.color = tempCol;

                }

                if (tempCol == changeColorEndCol)
                    changingColorOverTime = false;
            }

            // Hyper enemies skip these proximity checks and use their own edge and flight
            // sequence.
            if (checkingKillRange_bol && !hyperEnemy_bol && !isDead)
                CheckingKillRange();

            if (swappingColors_bol)
            {
                // With four colours the index runs 1, 2, 3, 0, 1 and so on, one step per frame.
                if (swappingCurrCol < laserColArray.Length - 1)
                    swappingCurrCol += 1;
                else
                    swappingCurrCol = 0;
                Color tempCol = (Color)laserColArray[swappingCurrCol];
                Component[] childRends;
                childRends = gameObject.GetComponentsInChildren(typeof(SpriteRenderer));
                foreach (SpriteRenderer chilRend in childRends)
                {
                    chilRend.color = tempCol;
                }
            }
        }
    }

    public virtual void DisableEnemy()
    {
        // Turns off kill-range checks only for an unshielded enemy whose health is below 0; at
        // exactly 0 nothing changes.
        if (!shieldUpOn_bol && !(health >= 0))
            KillRangeDisable();

    }

    /// <summary>
    /// Single entry point for one unit of damage; crystal, beam, splash and explosion hits all come
    /// through here. The special-mode flags pick the block that applies. The shield block runs
    /// after the damage block, so the hit that removes a shield deals no damage.
    /// </summary>
    public virtual void BeenHit()
    {
        if (assasinMode_bol)
        {
            // A runner's first hit starts the blink instead of doing damage. Later hits before
            // AssasinBlinkOff do nothing, because assasinMode_bol blocks damage and the sequence
            // flag blocks a restart.
            if (!assasinBlinkSeqOn_bol)
            {
                KillRangeDisable();
                StartCoroutine(AssasinBlinkOn());
            }
        }

        if (!shieldUpOn_bol && !swallActive_bol && !assasinMode_bol)
        {
            // A hit at positive health costs one point, tints the body, knocks it back and, for
            // bosses, plays a kill sound on a roll of 9 out of 0..9. Example: health 1 goes to 0
            // and the enemy survives; the next hit kills.
            if (!(health <= 0))
            {
                health -= 1;
                ChangeColor();
                KnockBack();
                if (bossEnemy_bol)
                {
                    int randomSoundChoice = Random.Range(0, 10);
                    if (randomSoundChoice > 8)
                        ((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayBlackKnightPlayerKill();
                }
            }
            else if (health == 0 || !(health >= 0))
            {
                DestroySpcialIcon();
                KillRangeDisable();
                Kill();
                // Laser and beam kills give no soul reward.
                if (!beenHitByLaser_2_bol && !beenHitByBeam_bol)
                    SpawnSoulFlyingObj();

                // Random.Range(1,10) is 1..9, so the extra death event plays on 1 or 2, for 2 of 9
                // kills.
                int randomValue = Random.Range(1, 10);
                if (randomValue < 3)
                {
                    deathEv = FMODUnity.RuntimeManager.CreateInstance("event:/LKPP/Deaths");
                    deathEv.getParameter("deathPar", out deathPar);
                    deathPar.setValue(enemyId);
                    deathEv.start();
                }
            }

        }

        // The shield absorbs this hit; the laser variant is used when a crystal laser caused it.
        if (shieldUpOn_bol)
        {
            if (beenHitByLaser_2_bol)
            {
                ShieldDownLaser();
            }
            else
            {
                ShieldDown();
            }
            shieldUpOn_bol = false;
        }

        //this is for samurai
        if (swallActive_bol)
        {
            // Each wall hit costs one point and paints swallColors at the remaining health. It
            // also plays the ricochet and the block clip, with hit and spark effects scattered by
            // hitAnimOffset_v3. Example with swallHealth 2: colours 1 then 0, and the third hit
            // breaks the wall.
            if (!(health <= 0))
            {
                health -= 1;
                ChangeColorSpecific(swallColors[(int)health]);
                ((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayRicochet();
                GetComponent<Animation>().Play(blockSwallAnimation.name);
                float offX = Random.Range(-hitAnimOffset_v3.x, hitAnimOffset_v3.x);
                float offY = Random.Range(-hitAnimOffset_v3.y, hitAnimOffset_v3.y);
                GameObject hitAnim = Instantiate(hitAnimPrefab, new Vector3(transform.position.x + offX, transform.position.y + offY, transform.position.z + hitAnimOffset_v3.z), new Quaternion(0, 0, 0, 0)) as GameObject;
                GameObject sparkAnim = Instantiate(sparkAnimPrefab, new Vector3(transform.position.x + offX, transform.position.y + offY, transform.position.z + hitAnimOffset_v3.z), new Quaternion(0, 0, 0, 0)) as GameObject;
                ((Animator)sparkAnim.GetComponent(typeof(Animator))).SetTrigger("trigger");

            }
            else if (health == 0 || !(health >= 0))
            {
                // The wall colour is painted after Kill, so it replaces the dead tint that Kill
                // applies.
                swallActive_bol = false;
                DestroySpcialIcon();
                KillRangeDisable();
                Kill();
                ChangeColorSpecific(swallColors[(int)health]);
                int randomValue = Random.Range(1, 10);
                if (randomValue < 3)
                {
                    deathEv = FMODUnity.RuntimeManager.CreateInstance("event:/LKPP/Deaths");
                    deathEv.getParameter("deathPar", out deathPar);
                    deathPar.setValue(enemyId);
                    deathEv.start();
                }
            }
        }
    }

    public virtual void KnockBack()
    {
        // Ignored once the enemy strikes. It pushes away from the target (+right on the right
        // side, -right on the left), plays the block clip and a one-shot at the origin, and arms
        // the countdown that Update uses to resume walking.
        if (!targetDead)
        {
            objMove = false;
            knockBackTimeCountdown = knockBackTime;
            knockBackOn_bol = true;
            Vector3 knockDir = new Vector3();
            if (side == "right")
                knockDir = gameObject.transform.right;
            else
                knockDir = -gameObject.transform.right;
            FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/SamuraiBlock", new Vector3(0, 0, 0));
            GetComponent<Animation>().Play(blockAnimation.name);
            gameObject.GetComponent<Rigidbody2D>().AddForce(knockDir * forceKnockBack);
        }
    }

    public virtual void KillPrepocalipse()
    {
        // Stops the weapon trail spawners, then ends the enemy: KillHyper for hyper enemies, Kill
        // otherwise.
        if (weaponObj1 != null && ((SpriteSpawner)weaponObj1.GetComponent(typeof(SpriteSpawner))))
            ((SpriteSpawner)weaponObj1.GetComponent(typeof(SpriteSpawner))).enabled = false;

        if (weaponObj2 != null && ((SpriteSpawner)weaponObj2.GetComponent(typeof(SpriteSpawner))))
            ((SpriteSpawner)weaponObj2.GetComponent(typeof(SpriteSpawner))).enabled = false;

        if (!hyperEnemy_bol)
            Kill();
        else
            StartCoroutine(KillHyper());
    }

    /// <summary>
    /// Death of a hyper enemy, reached from a tap on hyperBtn or from KillPrepocalipse. It switches
    /// the circles off, stops the trail, all hyper timers and the tween, and always plays the death
    /// sounds. It then restores gravity, pushes the body up, breaks it apart and scores.
    /// </summary>
    public virtual IEnumerator KillHyper()
    {
        ((Animator)hyperCyrcles.GetComponent(typeof(Animator))).SetBool("disable", true);
        ((SpriteSpawner)gameObject.GetComponent(typeof(SpriteSpawner))).enabled = false;
        ((BoxCollider2D)gameObject.GetComponent(typeof(BoxCollider2D))).enabled = true;
        hyperCountOn_bol = false;
        hyperTouchActive_bol = false;
        hyperMove1_bol = false;
        ((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayBlackKnightDie();
        deathEv = FMODUnity.RuntimeManager.CreateInstance("event:/LKPP/Deaths");
        deathEv.getParameter("deathPar", out deathPar);
        deathPar.setValue(enemyId);
        deathEv.start();

        isDead = true;
        objMove = false;
        ChangeColor();
        move1_bol = false;

        ((Rigidbody2D)gameObject.GetComponent(typeof(Rigidbody2D))).gravityScale = 1;
        float forceUp = Random.Range(forceAmountHitUpMin, forceAmountHitUpMax);
        float forceSide = Random.Range(forceAmountHitSideMin, forceAmountHitSideMax);
        gameObject.GetComponent<Rigidbody2D>().AddForce(gameObject.transform.up * forceUp);
        BlowParts();
        ((GUIManager)Camera.main.GetComponent(typeof(GUIManager))).ScoreCountUp(type);
        // After 2.5 s the camera gets HyperPlus and the enemy is destroyed.
        yield return new WaitForSeconds(2.5f);
        if (gameObject)
        {
            Camera.main.SendMessage("HyperPlus");
            Destroy(gameObject);
        }
    }

    /// <summary>
    /// Standard death for non-hyper enemies; for hyper enemies it does nothing.
    /// </summary>
    public virtual void Kill()
    {


        if (!hyperEnemy_bol)
        {
            if (bossEnemy_bol)
                ((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayBlackKnightDie();

            KillRangeDisable();

            // The enemy is untagged and marked dead early, so checks that test the tag or isDead
            // treat it as dead from here on.
            gameObject.tag = "Untagged";
            isDead = true;

            if (!spacePortalLevel_bol)
            {
                // Random.Range(0,100) is 0..99 and only 51..99 pass, so smoke is attempted on 49
                // of 100 kills, and appears only at high quality.
                int smokeChance = Random.Range(0, 100);
                if (smokeChance > 50)
                    PlaceExplosionSmoke();
            }

            if (Camera.main && ((GameManager)Camera.main.GetComponent(typeof(GameManager))))
                ((GameManager)Camera.main.GetComponent(typeof(GameManager))).ResetBulletTimeDistance();


            objMove = false;
            ChangeColor();
            TargetDestroy();
            ((BoxCollider2D)gameObject.GetComponent(typeof(BoxCollider2D))).enabled = false;
            float forceUp = Random.Range(forceAmountHitUpMin, forceAmountHitUpMax);
            float forceSide = Random.Range(forceAmountHitSideMin, forceAmountHitSideMax);
            gameObject.GetComponent<Rigidbody2D>().AddForce(gameObject.transform.up * forceUp);

            int outBlowChance;//this is like roll number of a dice

            // Portal kills roll 0 and laser or beam kills roll BlowChance - 10, so with a
            // non-negative BlowChance both always blow apart. Other kills roll 0..99; with
            // BlowChance 45 that gives 46 of 100.
            if (spacePortalLevel_bol)
                outBlowChance = 0;
            else
            {
                if (tutorialTriggerActive_bol)
                    outBlowChance = 0;

                if (beenHitByLaser_2_bol || beenHitByBeam_bol)
                    outBlowChance = (int)(BlowChance - 10);
                else
                    outBlowChance = Random.Range(0, 100);
            }

            if (outBlowChance <= BlowChance)
                BlowParts();
            else
            {
                // An intact body is pushed sideways away from the target and gets its spin
                // direction by side. Rolls 0..30, 31 of 100, release the rotation constraint and
                // start the spin.
                if (side == "right")
                {
                    gameObject.GetComponent<Rigidbody2D>().AddForce(gameObject.transform.right * forceSide);
                    rotationDeathSpeed = -rotationDeathSpeed;
                }
                else
                {
                    gameObject.GetComponent<Rigidbody2D>().AddForce(-gameObject.transform.right * forceSide);
                    rotationDeathSpeed = rotationDeathSpeed;
                }

                int rotationBlowChance = Random.Range(0, 100);
                if (rotationBlowChance <= 30)
                {
                    ((Rigidbody2D)gameObject.GetComponent(typeof(Rigidbody2D))).constraints = RigidbodyConstraints2D.None;
                    rotationDeath_bol = true;
                }
            }
            if (goldRushModeOn_bol)
                Camera.main.SendMessage("GoldRushEnemyCoin", gameObject);

            ((GUIManager)Camera.main.GetComponent(typeof(GUIManager))).ScoreCountUp(type);
            // After scoring, the body moves two units higher in z before the score popup appears.
            float posZTemp = gameObject.transform.position.z + 2;
            Vector3 tempPos = gameObject.transform.position;
            tempPos.z = posZTemp;
            gameObject.transform.position = tempPos;

            SpawnScorePointFlyingObject();
        }
    }

    public virtual void SpawnScorePointFlyingObject()
    {
        // Spawns the score popup at the body with the target prefab's rotation, writes +1 for
        // ninja, +2 for runner, +3 for samurai and +0 otherwise, and sends Fly without requiring a
        // receiver.
        GameObject target3 = Instantiate(scoreFlyObj_prefab, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y + 0, gameObject.transform.position.z), targetObject_prefab.transform.rotation) as GameObject;
        string pointValue = "0";

        if (type == "ninja")
            pointValue = "1";

        if (type == "runner")
            pointValue = "2";

        if (type == "samurai")
            pointValue = "3";

        ((TextMesh)target3.GetComponent(typeof(TextMesh))).text = "+" + pointValue;
        target3.SendMessage("Fly", null, SendMessageOptions.DontRequireReceiver);
    }

    public virtual IEnumerator SuccedByVoid()
    {
        // Acts once per enemy and never for bosses, hyper enemies or enemies already dead or
        // untagged. The body is untagged at once, so repeated calls from CheckingKillRange stop
        // here.
        if (bossEnemy_bol != true && hyperEnemy_bol != true && gameObject.tag != "Untagged" && gameObject.tag != "EnemyDeadCrystal"
        && isDead != true && succedByVoidBol != true)
        {
            gameObject.tag = "Untagged";
            succedByVoidBol = true;

            if (shieldUpOn_bol == true)
                ShieldDown();

            KillRangeDisable();

            isDead = true;
            if (Camera.main && ((GameManager)Camera.main.GetComponent(typeof(GameManager))))
                ((GameManager)Camera.main.GetComponent(typeof(GameManager))).ResetBulletTimeDistance();

            objMove = false;
            TargetDestroy();
            ((BoxCollider2D)gameObject.GetComponent(typeof(BoxCollider2D))).enabled = false;

            ((Rigidbody2D)gameObject.GetComponent(typeof(Rigidbody2D))).gravityScale = 0;
            gameObject.GetComponent<Rigidbody2D>().velocity = new Vector3(0, 0, 0);
            ((Rigidbody2D)gameObject.GetComponent(typeof(Rigidbody2D))).constraints = RigidbodyConstraints2D.None;
            GameObject target1 = null;
            // Needs scene objects named voidBig and voidCatLeft or voidCatRight; reading the
            // position of a missing one throws.
            GameObject target2 = GameObject.Find("voidBig");
            if (side == "left")
                target1 = GameObject.Find("voidCatLeft");
            else
                target1 = GameObject.Find("voidCatRight");

            rotationDeath_bol = true;
            // A TransitionManager added to the enemy runs the flight: 0.2 s toward its side's void
            // cat, then a 0.3 s leg toward voidBig.
            TransitionManager tmScript = (TransitionManager)gameObject.AddComponent(typeof(TransitionManager));
            tmScript.Move1Transition(0.2f, gameObject, target1.transform.position);

            yield return new WaitForSeconds(0.1f); //bit delay
            // This second call comes before the 0.2 s first leg would have finished.
            tmScript.Move1Transition(0.3f, gameObject, target2.transform.position);

        }
    }

    public virtual IEnumerator SuccedByVoidEnd()
    {
        // Acts only on an enemy already taken by SuccedByVoid. It breaks the body apart, scores,
        // shows the popup and destroys the object a second later.
        if (succedByVoidBol)
        {
            BlowParts();
            ((GUIManager)Camera.main.GetComponent(typeof(GUIManager))).ScoreCountUp(type);
            SpawnScorePointFlyingObject();
            yield return new WaitForSeconds(1);
            Destroy(gameObject);
        }
    }

    public virtual IEnumerator KillCrystal()
    {
        // Refused for hyper enemies and for enemies already dead, untagged or crystal-killed.
        if (hyperEnemy_bol != true && gameObject.tag != "Untagged" && gameObject.tag != "EnemyDeadCrystal"
            && isDead != true)
        {
            // Setting the laser flag first makes a killing hit skip the soul reward and always
            // blow apart in Kill. BeenHit still applies only one hit, so a healthier enemy is only
            // knocked back or loses its shield.
            beenHitByLaser_2_bol = true;
            BeenHit();
            CheckingBulletTime_False();
            ((GameManager)Camera.main.GetComponent(typeof(GameManager))).ResetBulletTimeDistance();
            PlaceExplosionSmoke();
            ExplosionPlace();
            yield return new WaitForSeconds(0.2f);
            // Once 0.2 s have passed, the laser-renderer flag is raised and the explosion placed
            // here is removed.
            beenHitByLaserDisableLaserRenderer_bol = true;
            if (explosionObject_obj != null)
                Destroy(explosionObject_obj);
        }

    }

    public virtual void KillCrystalSkill()
    {
        // Complete crystal-skill death that bypasses health and shields, refused for bosses, hyper
        // enemies and enemies already dead.
        if (!bossEnemy_bol && !hyperEnemy_bol && gameObject.tag != "Untagged" && gameObject.tag != "EnemyDeadCrystal"
            && !isDead)
        {
            ChangeColor();
            beenHitByLaser_2_bol = true;
            ShieldDownLaser();
            KillRangeDisable();


            isDead = true;
            if (shieldUpOn_bol)
                ShieldDownLaser();

            DestroySpcialIcon();
            objMove = false;
            assasinMode_bol = false;
            swallMode_bol = false;
            swallActive_bol = false;
            ((BoxCollider2D)gameObject.GetComponent(typeof(BoxCollider2D))).enabled = false;
            float forceUp = Random.Range(forceAmountHitUpMin, forceAmountHitUpMax);
            float forceSide = Random.Range(forceAmountHitSideMin, forceAmountHitSideMax);
            gameObject.GetComponent<Rigidbody2D>().AddForce(gameObject.transform.up * forceUp);
            if (side == "right")
                gameObject.GetComponent<Rigidbody2D>().AddForce(gameObject.transform.right * forceSide);
            else
                gameObject.GetComponent<Rigidbody2D>().AddForce(-gameObject.transform.right * forceSide);

            TargetDestroy();
            if (side == "right")
            {
                gameObject.GetComponent<Rigidbody2D>().AddForce(gameObject.transform.right * forceSide);
                rotationDeathSpeed = -rotationDeathSpeed;
            }
            else
            {
                gameObject.GetComponent<Rigidbody2D>().AddForce(-gameObject.transform.right * forceSide);
                rotationDeathSpeed = rotationDeathSpeed;
            }

            // Only rolls 0..10, 11 of 100, spin the body; here the rotation is released through
            // fixedAngle rather than constraints.
            int rotationBlowChance = Random.Range(0, 100);
            if (rotationBlowChance <= 10)
            {
                ((Rigidbody2D)gameObject.GetComponent(typeof(Rigidbody2D))).fixedAngle = false;
                rotationDeath_bol = true;
            }

            // Blow-apart roll against BlowChance, as in Kill, except that the tutorial trigger
            // forces it to 0 so tutorial enemies always break apart.
            int outBlowChance = Random.Range(0, 100);
            if (tutorialTriggerActive_bol) outBlowChance = 0;
            if (outBlowChance <= BlowChance)
                BlowParts();

            // The EnemyDeadCrystal tag makes every tag guard in this class reject further hits.
            gameObject.tag = "EnemyDeadCrystal";
            deathEv = FMODUnity.RuntimeManager.CreateInstance("event:/LKPP/Deaths");
            deathEv.getParameter("deathPar", out deathPar);
            deathPar.setValue(enemyId);
            deathEv.start();

            // Moved two units lower in z, where Kill moves bodies two units higher.
            float posZTemp = gameObject.transform.position.z - 2;
            Vector3 tempPos = gameObject.transform.position;
            tempPos.z = posZTemp;
            gameObject.transform.position = tempPos;
            // The explosion placed here follows the body through Update and is not removed by this
            // method.
            ExplosionPlace();

            CheckingBulletTime_False();
            ((GameManager)Camera.main.GetComponent(typeof(GameManager))).ResetBulletTimeDistance();
        }
    }

    public virtual void KillCrystalExplosion()
    {
        // One ordinary hit plus smoke, refused for bosses, hyper enemies and enemies already dead.
        if (bossEnemy_bol != true && hyperEnemy_bol != true && gameObject.tag != "Untagged" && gameObject.tag != "EnemyDeadCrystal"
            && isDead != true)
        {
            BeenHit();
            PlaceExplosionSmoke();
        }
    }

    public virtual void BeamHit()
    {
        // Sets the beam flag before the hit, so a killing beam hit skips the soul reward and
        // always blows apart.
        if (hyperEnemy_bol != true && gameObject.tag != "Untagged" && gameObject.tag != "EnemyDeadCrystal"
            && isDead != true)
        {
            beenHitByBeam_bol = true;
            BeenHit();
        }

    }

    public virtual void CheckForTagChange()
    {

        // Marks an unshielded non-runner at health 0 or below as dead and untagged without running
        // Kill. Otherwise, unless the wall is standing, it plays the block clip.
        if (!shieldUpOn_bol && !assasinMode_bol)
        {
            if (health == 0 || !(health >= 0))
            {
                gameObject.tag = "Untagged";
                isDead = true;
            }
            else if (!swallActive_bol)
            {
                GetComponent<Animation>().Play(blockAnimation.name);
            }
        }
    }

    public virtual void ChangeColor()
    {
        // Cancelling the main fade first stops Update from repainting over the dead tint next
        // frame; the Attr track keeps running.
        changingColorOverTime = false;
        Component[] childRends;
        childRends = gameObject.GetComponentsInChildren(typeof(SpriteRenderer));
        foreach (SpriteRenderer chilRend in childRends)
        {
            chilRend.color = spriteDeadColor;
        }
    }

    /// <summary>
    /// Breaks the enemy into physics pieces and stops its animation; blownToPieces then keeps the
    /// knock-back exit from reviving it.
    /// </summary>
    public virtual void BlowParts()
    {
        blownToPieces = true;
        GetComponent<Animation>().Stop();
        Component[] childs;
        // The child list is collected before the loop, so unparenting pieces inside the loop does
        // not change what is visited.
        childs = (Component[])gameObject.GetComponentsInChildren(typeof(Transform));

        foreach (Transform child in childs)
        {
            GameObject childGameObjTemp = child.gameObject;
            // Only transforms without their own Rigidbody2D are detached, so the root's body stays
            // whole. Each piece gets layer 21, one unit lower z, a box collider and body, a push
            // away from the target side, an upward push and random torque, and is told to
            // DestroyAfter 2.
            if ((Rigidbody2D)childGameObjTemp.GetComponent(typeof(Rigidbody2D)) == null)
            {
                childGameObjTemp.layer = 21;
                childGameObjTemp.transform.parent = null;

                float posZTemp = childGameObjTemp.transform.position.z - 1;
                Vector3 childPos = childGameObjTemp.transform.position;
                childPos.z = posZTemp;
                childGameObjTemp.transform.position = childPos;


                childGameObjTemp.AddComponent(typeof(BoxCollider2D));
                childGameObjTemp.AddComponent(typeof(Rigidbody2D));
                Rigidbody2D rigid = (Rigidbody2D)childGameObjTemp.GetComponent(typeof(Rigidbody2D));
                Vector2 forceDir = Random.insideUnitCircle;
                // rotationDeathSpeed shrinks with every piece, so torque ranges fall along the
                // list. Example on the right side from 300: divisor 2 gives -150, then divisor 1.5
                // gives +100, since the sign flips each time.
                if (side == "right")
                {
                    rigid.AddForce(rigid.transform.right * Random.Range(forceAmountHitUpMin / 2, forceAmountHitUpMax / 2));
                    rotationDeathSpeed = -(rotationDeathSpeed / Random.Range(1.2f, 3));

                }
                else
                {
                    rigid.AddForce(-rigid.transform.right * Random.Range(forceAmountHitUpMin / 2, forceAmountHitUpMax / 2));
                    rotationDeathSpeed = (rotationDeathSpeed / (Random.Range(1.2f, 3)));
                }
                rigid.AddForce(rigid.transform.up * Random.Range(forceAmountHitUpMin, forceAmountHitUpMax));
                rigid.AddTorque(Random.Range(0, rotationDeathSpeed));
                childGameObjTemp.SendMessage("DestroyAfter", 2, SendMessageOptions.DontRequireReceiver);
            }
        }
    }





    /// <summary>
    /// Same as ChangeColor with a chosen colour; the shield wall uses it for its health colours.
    /// </summary>
    public virtual void ChangeColorSpecific(Color color)
    {
        changingColorOverTime = false;
        Component[] childRends;
        childRends = gameObject.GetComponentsInChildren(typeof(SpriteRenderer));
        foreach (SpriteRenderer chilRend in childRends)
        {
            chilRend.color = color;
        }
    }

    /// <summary>
    /// Fades from white to stage2Color over changingColorOverTime_duration on the main track, ends
    /// the shield with the kill-blow variant, and destroys the enemy once that time has passed.
    /// </summary>
    public virtual IEnumerator ChangeColorOverTime()
    {
        changingColorStartCol = new Color(1, 1, 1, 1);
        changingColorOverTime_startT = Time.time;
        changeColorEndCol = stage2Color;
        changingColorOverTime = true;
        changingColorOverTime_durationCurr = changingColorOverTime_duration;

        if (shieldUpOn_bol)
            ShieldDownKillBlow();

        yield return new WaitForSeconds(changingColorOverTime_duration);
        Destroy(gameObject);
    }

    /// <summary>
    /// Starts the second fade track, which Update runs even in idle mode. Example: white to black
    /// over 0.5 s is mid-grey at 0.25 s.
    /// </summary>
    public virtual void ChangeColorOverTimeAttr(Color startColor, Color endColor, float duration)
    {
        changingColorStartCol = startColor;
        changingColorOverTime_startT = Time.time;
        changeColorEndCol = endColor;
        changingColorOverTime_durationCurr = duration;
        changingColorOverTimeAttr = true;

    }

    /// <summary>
    /// Fades in from stage2Color at alpha 0 to opaque white in 0.3 s on the main track.
    /// </summary>
    public virtual void ChangeColorOverTimeStart()
    {
        changingColorStartCol = new Color(stage2Color.r, stage2Color.g, stage2Color.b, 0);
        changeColorEndCol = new Color(1, 1, 1, 1);
        changingColorOverTime_startT = Time.time;
        changingColorOverTime_durationCurr = 0.3f;
        changingColorOverTime = true;
    }

    /// <summary>
    /// Stops the body and starts the slow track, which only lowers the move clip speed from 1 to 0
    /// over duration. Example: duration 2 gives speed 0.5 one second in.
    /// </summary>
    public virtual void StopMovement(float duration)
    {
        objMove = false;
        gameObject.GetComponent<Rigidbody2D>().velocity = new Vector3(0, 0, 0);

        slowDurationStartTime = Time.time;
        slowDownDuration = duration;
        slowDurationOn = true;
    }

    public virtual void initMovement()
    {

        if (side == "left")
        {
            playerDeathAnimationOffset_Vector3 = new Vector3(0.4f, 0.5f, 0);
            // Hyper and boss enemies are drawn at 1.25 scale. A negative x scale mirrors left-side
            // enemies, which walk toward +x. localScale.x is overwritten, not multiplied.
            if (!hyperEnemy_bol && !bossEnemy_bol)
            {
                int flip = -1;
                Vector3 theScale = gameObject.transform.localScale;
                theScale.x = flip;
                gameObject.transform.localScale = theScale;
            }
            else
            {
                float flip = -1.25f;
                Vector3 theScale = gameObject.transform.localScale;
                theScale.x = flip;
                gameObject.transform.localScale = theScale;
            }
        }

        if (side == "right")
        {
            playerDeathAnimationOffset_Vector3 = new Vector3(-0.4f, 0.5f, 0);
            if (!hyperEnemy_bol && !bossEnemy_bol)
            {
                int flip = 1;
                Vector3 theScale = gameObject.transform.localScale;
                theScale.x = flip;
                gameObject.transform.localScale = theScale;
            }
            else
            {
                float flip = 1.25f;
                Vector3 theScale = gameObject.transform.localScale;
                theScale.x = flip;
                gameObject.transform.localScale = theScale;
            }
        }

        int chance = Random.Range(1, 100); //making random chance of enemy to be converted to special

        // Random.Range(1, 100) gives 1..99, so threshold 10 converts 9 of 99 enemies. A ninja gets
        // the shield, a runner the blink mode and a samurai the shield wall; other types get
        // nothing.
        if (chance < specialmodeChanceTreshhold)
        {

            if (type == "ninja")
            {
                ShieldUp();
            }

            if (type == "runner")
            {
                AssasinUp();
            }

            if (type == "samurai")
            {
                ShieldwallUp();
            }
        }

        if (hyperEnemy_bol)
            HyperInit();

        if (hyperSamuraiEnemy_bol)
            HyperSamuraiInit();
        // Portal enemies are left out here: they neither walk nor play the move clip from this
        // method, and no bullet-time report is started.
        if (!spacePortalLevel_bol)
        {
            if (!assasinMode_bol && !hyperEnemy_bol)
                CheckingBulletTime_True();

            objMove = true;
            GetComponent<Animation>().Play(moveAnimation.name);
        }
    }

    public virtual void MultiplyValues(float multiplyValue, float levelSpeedDecay)
    {
        // Example: maxVelocity 1, multiplier 1.2 and decay 0.1 give 1.2 + 0.12 = 1.32, with clip
        // speed 1.12. A speedDivide of 2 halves both to 0.66 and 0.56; forceAmount is scaled but
        // not divided.
        maxVelocity = maxVelocity * multiplyValue;
        maxVelocity = maxVelocity + (levelSpeedDecay * multiplyValue);
        defaultMaxVelocity = maxVelocity;
        forceAmount = forceAmount * multiplyValue;
        moveAnimSpeed = 1 + (levelSpeedDecay * multiplyValue);

        maxVelocity = maxVelocity / speedDivide; //hard mode
        defaultMaxVelocity = defaultMaxVelocity / speedDivide;
        moveAnimSpeed = moveAnimSpeed / speedDivide;

        GetComponent<Animation>()[moveAnimation.name].speed = moveAnimSpeed;
    }


    public virtual void SetAutoMode()
    {
        autoModeOn = true;
        // Random.Range with float arguments gives any distance from 0.8 to 1.7.
        autoKillDystance = Random.Range(0.8f, 1.7f);
    }

    public virtual void CheckingKillRangeBug()
    {
        // While an enemy is flagged dead yet still has objMove set, it calls Kill again within 0.1
        // beyond either strike range. For non-hyper enemies Kill clears objMove, which ends these
        // calls.
        killRangeDistanceCurrent = Mathf.Abs(gameObject.transform.position.x - killRangeObject[0].transform.position.x);
        killRangeDistanceCurrent2 = Mathf.Abs(gameObject.transform.position.x - killRangeObject2[0].transform.position.x);
        if (killRangeDistanceCurrent < killRangeDistance + 0.1f || killRangeDistanceCurrent2 < killRangeDistance2 + 0.1f)
        {
            Kill();
        }
    }

    /// <summary>
    /// Per-frame proximity logic for walking enemies, run from Update while checkingKillRange_bol
    /// is set and the enemy is alive and not hyper. Distances are x-only: killRangeDistanceCurrent
    /// to the heart, killRangeDistanceCurrent2 to the catHead. The steps run in order, so void
    /// capture, auto mode, wall activation, marker, danger pose and both strike checks can all act
    /// in the same frame.
    /// </summary>
    public virtual void CheckingKillRange()
    {

        killRangeDistanceCurrent = Mathf.Abs(gameObject.transform.position.x - killRangeObject[0].transform.position.x);
        killRangeDistanceCurrent2 = Mathf.Abs(gameObject.transform.position.x - killRangeObject2[0].transform.position.x);
        //void power when enemy aproaches
        if (((GameManager)Camera.main.GetComponent(typeof(GameManager))).voidPowerActive_bol)
        {
            // Inside 2.6 of the catHead while void power is active, SuccedByVoid starts every
            // frame, but its own guard lets only the first run act.
            if (killRangeDistanceCurrent2 < 2.6f)
            {
                StartCoroutine(SuccedByVoid());
            }
        }

        //counts for autokill function of cat auto mode
        if (autoModeOn)
        {
            if (!afterAutoAttack)
            {
                // Example with autoKillDystance 1.2: AutoShoot is sent once below 1.2 to either
                // object, and the enemy dies below 1.1.
                if (killRangeDistanceCurrent < autoKillDystance || killRangeDistanceCurrent2 < autoKillDystance)
                {
                    if (side == "left")
                        Camera.main.SendMessage("AutoShoot", "left", SendMessageOptions.DontRequireReceiver);
                    else
                        Camera.main.SendMessage("AutoShoot", "right", SendMessageOptions.DontRequireReceiver);
                    afterAutoAttack = true;
                }
            }

            if (killRangeDistanceCurrent2 < autoKillDystance - 0.1f || killRangeDistanceCurrent < autoKillDystance - 0.1f)
            {
                if (!isDead)
                {
                    DestroySpcialIcon();
                    KillRangeDisable();
                    Kill();
                    int randomValue = Random.Range(1, 10);

                    if (randomValue < 3)
                    {
                        deathEv = FMODUnity.RuntimeManager.CreateInstance("event:/LKPP/Deaths");
                        deathEv.getParameter("deathPar", out deathPar);
                        deathPar.setValue(enemyId);
                        deathEv.start();
                    }
                }
            }
        }

        // The pending shield wall stands up once the heart is within swallRange, and only once,
        // since ShieldwallModeOn clears swallMode_bol.
        if (killRangeDistanceCurrent < swallRange && swallMode_bol && !swallActive_bol)
            ShieldwallModeOn();

        // Within 1.2 of an object the target marker is placed once; out of range it is removed.
        if (killRangeDistanceCurrent < 1.2f || killRangeDistanceCurrent2 < 1.2f && !assasinMode_bol && !isDead)
        {
            if (!targetVisible_bol && !isDead)
                TargetPlace();
        }
        else
        {
            if (targetVisible_bol)
                TargetDestroy();
        }

        // The danger clip and sword sound start on entry into the 1.2 range, and the latch resets
        // when the enemy leaves it.
        if (killRangeDistanceCurrent < 1.2f || killRangeDistanceCurrent2 < 1.2f && !assasinMode_bol && !swallActive_bol)
        {
            if (!dangerAnimOn_bol)
            {
                GetComponent<Animation>().Play(dangerAnimation.name);
                GetComponent<Animation>()[dangerAnimation.name].speed = 1;
                dangerAnimOn_bol = true;
                ((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlaySwordKling();
            }
        }
        else
        {
            if (dangerAnimOn_bol)
                dangerAnimOn_bol = false;
        }

        // Heart strike. The enemy becomes GameManager's killing-blow enemy, stops all range checks
        // and cancels any knock-back, so the walk cannot restart before EnemyKillRangeHeartCheck
        // attacks.
        if (killRangeDistanceCurrent < killRangeDistance && !isDead && !globalDisable && !assasinMode_bol && !spacePortalLevel_bol && !spacePortalLevel_bol)
        {
            TargetDestroy();
            checkingKillRange_bol = false;
            ((GameManager)Camera.main.GetComponent(typeof(GameManager))).setEnemyKillingBlowGuy(gameObject, playerDeathAnimationOffset_Vector3);
            targetDead = true;
            knockBackTimeCountdown = knockBackTime;
            knockBackOn_bol = false;
            EnemyKillRangeHeartCheck();
        }

        if (killRangeDistanceCurrent2 < killRangeDistance2 && !isDead && !globalDisable)
        {
            // The catHead strike reads the global shield state from GameManager at the moment of
            // contact.
            globalShieldOn = ((GameManager)Camera.main.GetComponent(typeof(GameManager))).globalShieldOn_convar;

            if (globalShieldOn)
            {
                // An active global shield is used up on this enemy, which dies with a soul reward
                // instead of striking.
                StartCoroutine(((GameManager)Camera.main.GetComponent(typeof(GameManager))).ShieldOffEnemy());
                TargetDestroy();
                ChangeColor();
                KillRangeDisable();
                Kill();
                gameObject.tag = "Untagged";
                isDead = true;
                CheckingBulletTime_False();
                ((GameManager)Camera.main.GetComponent(typeof(GameManager))).ResetBulletTimeDistance();
                SpawnSoulFlyingObj();

            }
            else if (!spacePortalLevel_bol)
            {
                // Without a shield the enemy becomes the killing-blow enemy and stops checking.
                // With reflexes left it is disabled (health 0, specials dropped) and
                // EnemyKillRangeCatCheck only sends EnemyKillRange; with none left the attack
                // plays.
                checkingKillRange_bol = false;
                ((GameManager)Camera.main.GetComponent(typeof(GameManager))).setEnemyKillingBlowGuy(gameObject, playerDeathAnimationOffset_Vector3);
                targetDead = true;
                knockBackTimeCountdown = knockBackTime;
                knockBackOn_bol = false;
                if (reflexAmount > 0)
                    DisableEnemyAll();

                EnemyKillRangeCatCheck();
            }
            else
            {
                // On a portal level the enemy must also be within 0.4 on y. Gravity then returns,
                // the enemy is disabled and killed, and GameManager starts the portal collision
                // sequence.
                float killRangeDistanceCurrentY = Mathf.Abs(gameObject.transform.position.y - killRangeObject2[0].transform.position.y);
                if (killRangeDistanceCurrentY < 0.4f)
                {
                    ((Rigidbody2D)gameObject.GetComponent(typeof(Rigidbody2D))).gravityScale = 1;
                    DisableEnemyAll(); //make sure that non will be able to spawn portal only once
                    Kill();
                    StartCoroutine(((GameManager)Camera.main.GetComponent(typeof(GameManager))).SpacePortalEnemyCollide());
                }
            }
        }
    }

    public virtual void SpawnSoulFlyingObj()
    {
        // The soul reward is a camera message, skipped while GameManager reports tutorial mode.
        if (((GameManager)Camera.main.GetComponent(typeof(GameManager))).tutorialMode_global != true)
            Camera.main.SendMessage("SoulPlusOne", null, SendMessageOptions.DontRequireReceiver);
    }


    public virtual void EnemyKillRangeHyperCheck()
    {
        // Hyper attack on reaching the heart. When the game is disabled or over, Kill is called
        // instead of attacking. Otherwise it clears reflexes, sends EnemyKillRange, schedules the
        // death messages for both objects after the attack clip, and plays the attack with its
        // sounds.
        if (((GameManager)Camera.main.GetComponent(typeof(GameManager))).globalDiable_convar || ((GameManager)Camera.main.GetComponent(typeof(GameManager))).gameEnded_bol)
            Kill();
        else
        {
            ((GameManager)Camera.main.GetComponent(typeof(GameManager))).setEnemyKillingBlowGuy(gameObject, playerDeathAnimationOffset_Vector3);
            Camera.main.SendMessage("ReflexClear", null, SendMessageOptions.DontRequireReceiver);
            Camera.main.SendMessage("EnemyKillRange", null, SendMessageOptions.DontRequireReceiver);
            StartCoroutine(KillAnimationsSend((attackAnimation.length + killAnimationTimeOffset), "heart"));
            StartCoroutine(KillAnimationsSend((attackAnimation.length + killAnimationTimeOffset), "catHead"));
            ((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayBlackKnightPlayerKill();
            attackEv = FMODUnity.RuntimeManager.CreateInstance("event:/LKPP/EnemyAttack");
            attackEv.getParameter("attackPar", out attackPar);
            attackPar.setValue(enemyId);
            attackEv.start();
            GetComponent<Animation>().CrossFade(attackAnimation.name);
        }
    }

    public virtual void EnemyKillRangeHeartCheck()
    {
        // Strike on the heart. Trails turn on and the attack crossfades in. Death messages reach
        // the heart and the catHead after the attack clip length plus killAnimationTimeOffset;
        // example: clip 0.8 and offset 0.2 give 1.0 s, with the catHead sound 0.6 s later.
        checkingKillRange_bol = false;

        if (((GameManager)Camera.main.GetComponent(typeof(GameManager))).globalDiable_convar || ((GameManager)Camera.main.GetComponent(typeof(GameManager))).gameEnded_bol)
            Kill();
        else
        {
            Camera.main.SendMessage("ReflexClear", null, SendMessageOptions.DontRequireReceiver);
            Camera.main.SendMessage("EnemyKillRange", null, SendMessageOptions.DontRequireReceiver);

            if (weaponObj1 != null && ((SpriteSpawner)weaponObj1.GetComponent(typeof(SpriteSpawner))) != null)
                ((SpriteSpawner)weaponObj1.GetComponent(typeof(SpriteSpawner))).enabled = true;
            if (weaponObj2 != null && ((SpriteSpawner)weaponObj2.GetComponent(typeof(SpriteSpawner))) != null)
                ((SpriteSpawner)weaponObj2.GetComponent(typeof(SpriteSpawner))).enabled = true;

            GetComponent<Animation>().CrossFade(attackAnimation.name);
            StartCoroutine(KillAnimationsSend((attackAnimation.length + killAnimationTimeOffset), "heart"));
            StartCoroutine(KillAnimationsSend((attackAnimation.length + killAnimationTimeOffset), "catHead"));
            attackEv = FMODUnity.RuntimeManager.CreateInstance("event:/LKPP/EnemyAttack");
            attackEv.getParameter("attackPar", out attackPar);
            attackPar.setValue(enemyId);
            attackEv.start();

            if (bossEnemy_bol)
                ((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayBlackKnightPlayerKill();
        }
    }

    public virtual void EnemyKillRangeCatCheck()
    {
        // Strike on the catHead. Like the heart strike, it turns into Kill when the game is
        // disabled or over, and the attack plays only when no reflexes are left.
        checkingKillRange_bol = false;
        if (((GameManager)Camera.main.GetComponent(typeof(GameManager))).globalDiable_convar || ((GameManager)Camera.main.GetComponent(typeof(GameManager))).gameEnded_bol)
            Kill();
        else
        {
            Camera.main.SendMessage("EnemyKillRange", null, SendMessageOptions.DontRequireReceiver);
            if (reflexAmount <= 0)
            {  //if the reflex wasnt used anny more
                TargetDestroy();

                if (weaponObj1 != null && ((SpriteSpawner)weaponObj1.GetComponent(typeof(SpriteSpawner))) != null)
                    ((SpriteSpawner)weaponObj1.GetComponent(typeof(SpriteSpawner))).enabled = true;
                if (weaponObj2 != null && ((SpriteSpawner)weaponObj2.GetComponent(typeof(SpriteSpawner))) != null)
                    ((SpriteSpawner)weaponObj2.GetComponent(typeof(SpriteSpawner))).enabled = true;

                GetComponent<Animation>().CrossFade(attackAnimation.name);
                StartCoroutine(KillAnimationsSend((attackAnimation.length + killAnimationTimeOffset), "catHead"));
                StartCoroutine(KillAnimationsSend((attackAnimation.length + killAnimationTimeOffset), "heart"));
                attackEv = FMODUnity.RuntimeManager.CreateInstance("event:/LKPP/EnemyAttack");
                attackEv.getParameter("attackPar", out attackPar);
                attackPar.setValue(enemyId);
                attackEv.start();

                if (bossEnemy_bol)
                    ((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayBlackKnightPlayerKill();
            }
        }

    }

    public virtual void DisableEnemyAll()
    {
        // Strips every special mode and sets health to 0, so the next BeenHit kills. The shield is
        // ended with the kill-blow variant.
        KillRangeDisable();

        if (shieldUpOn_bol)
        {
            ShieldDownKillBlow();
            shieldUpOn_bol = false;
        }

        DestroySpcialIcon();
        objMove = false;
        assasinMode_bol = false;
        swallMode_bol = false;
        swallActive_bol = false;
        health = 0;
    }

    public virtual void KillAnimationPlay()
    {
        // Same attack as the strike paths, without range or game-state checks: trails on, attack
        // clip, death messages scheduled for both objects, attack sound.
        if (weaponObj1 != null && ((SpriteSpawner)weaponObj1.GetComponent(typeof(SpriteSpawner))) && ((SpriteSpawner)weaponObj1.GetComponent(typeof(SpriteSpawner))) != null)
            ((SpriteSpawner)weaponObj1.GetComponent(typeof(SpriteSpawner))).enabled = true;
        if (weaponObj2 != null && ((SpriteSpawner)weaponObj2.GetComponent(typeof(SpriteSpawner))) && ((SpriteSpawner)weaponObj2.GetComponent(typeof(SpriteSpawner))) != null)
            ((SpriteSpawner)weaponObj2.GetComponent(typeof(SpriteSpawner))).enabled = true;
        GetComponent<Animation>().CrossFade(attackAnimation.name);
        StartCoroutine(KillAnimationsSend((attackAnimation.length + killAnimationTimeOffset), "catHead"));
        StartCoroutine(KillAnimationsSend((attackAnimation.length + killAnimationTimeOffset), "heart"));
        attackEv = FMODUnity.RuntimeManager.CreateInstance("event:/LKPP/EnemyAttack");
        attackEv.getParameter("attackPar", out attackPar);
        attackPar.setValue(enemyId);
        attackEv.start();
    }

    public virtual void KillAnimationPlayToIdle()
    {
        // Plays only the attack clip and sound, with no death messages.
        GetComponent<Animation>().CrossFade(attackAnimation.name);
        attackEv = FMODUnity.RuntimeManager.CreateInstance("event:/LKPP/EnemyAttack");
        attackEv.getParameter("attackPar", out attackPar);
        attackPar.setValue(enemyId);
        attackEv.start();
    }

    public virtual void AnimationStop() => GetComponent<Animation>().Stop();
    /// <summary>
    /// explosionange[0] is a boxed float radius measured on x from the catHead. Any non-hyper enemy
    /// within it goes straight to Kill, bypassing shields and health.
    /// </summary>
    public virtual void ShieldExplosionCheck(UnityScript.Lang.Array explosionange)
    {
        if (hyperEnemy_bol != true && killRangeObject2[0] != null)
        {
            float killRangeDistanceCurrent2 = Mathf.Abs(gameObject.transform.position.x - killRangeObject2[0].transform.position.x);
            float explosionangeCounted = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(explosionange[0]);
            if (killRangeDistanceCurrent2 <= explosionangeCounted)
            {
                Kill();
            }
        }
    }

    public virtual void SplashDmgCheck(UnityScript.Lang.Array explosionange)
    {

        // explosionange[0] is the radius and [1] the centre x. A living, tagged enemy within the
        // radius takes one BeenHit. Example: radius 1, centre 0.5, enemy at 1.3 gives distance
        // 0.8, so it is hit.
        if (!hyperEnemy_bol && gameObject.tag != "Untagged" && gameObject.tag != "EnemyDeadCrystal"
            && !isDead)
        {
            float killRangeDistanceCurrentX = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(explosionange[1]);
            float killRangeDistanceCurrent2 = Mathf.Abs(gameObject.transform.position.x - killRangeDistanceCurrentX);
            float explosionangeCounted = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(explosionange[0]);
            if (killRangeDistanceCurrent2 <= explosionangeCounted)
            {
                BeenHit();
            }
        }
    }

    public virtual IEnumerator KillAnimationsSend(float time, string deadObj)
    {
        // The ninja shield drops as soon as the attack begins. The heart gets AnimateDeath after
        // the wait, while the catHead path messages the camera and starts the death sound 0.6 s
        // later.
        if (shieldUpOn_bol)
            ShieldDownKillBlow();

        yield return new WaitForSeconds(time);
        if (deadObj == "heart")
            killRangeObject[0].SendMessage("AnimateDeath", null, SendMessageOptions.DontRequireReceiver);

        if (deadObj == "catHead")
        {
            Camera.main.SendMessage("HeadDeadAnim", null, SendMessageOptions.DontRequireReceiver);
            yield return new WaitForSeconds(0.6f);
            StartCoroutine(((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).KittyPowPowDies());

        }
    }

    public virtual void KillRangeDisable() => checkingKillRange_bol = false;
    public virtual void KillRangeEnable() => checkingKillRange_bol = true;

    /// <summary>
    /// Pauses this enemy's timed motion for a global freeze. A running tween and the hyper timers
    /// are stopped and remembered, knock-back stops counting, and range checks and walking stop.
    /// The body then becomes kinematic with zero velocity and gravity. It must be paired with
    /// UnfreezeInTimeAndSpace, which reads the saved flags.
    /// </summary>
    public virtual void FreezeInTimeAndSpace()
    {

        if (move1_bol)
        {
            move1_bol = false;
            move1truebeforeFreeze = true;
            move1Duration = move1Duration + 0.6f; //to count for gameFreezDuration
        }

        if (hyperCountOn_bol)
        {
            hyperCountOn_bol = false;
            hypercpunttruebeforeFreeze = true;
            hyperCountdownCurr = hyperCountdownCurr + 0.6f; //to count for gameFreezDuration
        }

        if (hyperMove1_bol)
        {
            hyperMove1_bol = false;
            hyperMove1_bolBeforeFreeze = true;
            hyperMove1CountCurr = hyperMove1CountCurr + 0.6f; //to count for gameFreezDuration
        }

        // A knock-back in progress stops counting and its velocity is kept for unfreeze.
        if (knockBackTimeCountdown > 0)
        {
            knockBackOn_bol = false;
            knockCurrVelocity = gameObject.GetComponent<Rigidbody2D>().velocity;
        }

        checkingKillRange_bol = false;
        objMove = false;

        ((Rigidbody2D)gameObject.GetComponent(typeof(Rigidbody2D))).isKinematic = true;
        ((Rigidbody2D)gameObject.GetComponent(typeof(Rigidbody2D))).gravityScale = 0;
        ((Rigidbody2D)gameObject.GetComponent(typeof(Rigidbody2D))).velocity = new Vector3(0, 0, 0);

        // The move clip speed is saved before zeroing, so unfreeze brings back a slowed or boosted
        // speed; the death spin also stops.
        moveAnimCurrSpeed = GetComponent<Animation>()[moveAnimation.name].speed;
        GetComponent<Animation>()[moveAnimation.name].speed = 0;
        GetComponent<Animation>()[dangerAnimation.name].speed = 0;
        rotationDeath_bol = false;

    }

    /// <summary>
    /// Restarts only the timers that FreezeInTimeAndSpace marked, then resumes checks and walking
    /// where the enemy is still alive and not striking.
    /// </summary>
    public virtual void UnfreezeInTimeAndSpace()
    {

        if (hyperMove1_bolBeforeFreeze)
        {
            hyperMove1_bol = true;
            hyperMove1_bolBeforeFreeze = false;
        }

        if (move1truebeforeFreeze)
        {
            move1_bol = true;
            move1truebeforeFreeze = false;
        }

        if (hypercpunttruebeforeFreeze)
        {
            hyperCountOn_bol = true;
            hypercpunttruebeforeFreeze = false;
        }

        // Kill-range checks come back unless the enemy is dead or already striking.
        if (!isDead && !targetDead)
            checkingKillRange_bol = true;
        // During a blink, physics and animation are left as the freeze set them.
        if (!assasinBlinkSeqOn_bol)
        {
            if (!swallActive_bol && !isDead && !targetDead)
                objMove = true;

            ((Rigidbody2D)gameObject.GetComponent(typeof(Rigidbody2D))).isKinematic = false;
            ((Rigidbody2D)gameObject.GetComponent(typeof(Rigidbody2D))).gravityScale = 1;
            GetComponent<Animation>()[moveAnimation.name].speed = moveAnimCurrSpeed;

            // A knock-back resumes with its saved velocity only if time was left and no wall is
            // standing.
            if (knockBackTimeCountdown > 0 && !swallActive_bol)
            {
                ((Rigidbody2D)gameObject.GetComponent(typeof(Rigidbody2D))).velocity = knockCurrVelocity;
                knockBackOn_bol = true;
            }
        }
    }

    /// <summary>
    /// Makes every enemy except the current killing-blow enemy fully transparent; with no
    /// killing-blow enemy set, nothing changes. The main fade is cancelled first so it cannot
    /// repaint.
    /// </summary>
    public virtual void HideSpriteColor()
    {
        changingColorOverTime = false;
        Component[] childRends;
        if (gameObject != null && ((GameManager)Camera.main.GetComponent(typeof(GameManager))).enemyKillingBlowGuy_obj != null && gameObject != ((GameManager)Camera.main.GetComponent(typeof(GameManager))).enemyKillingBlowGuy_obj)
        {
            childRends = gameObject.GetComponentsInChildren(typeof(SpriteRenderer));
            foreach (SpriteRenderer chilRend in childRends)
            {
                chilRend.color = new Color(0, 0, 0, 0);
            }
        }
    }

    public virtual void SlowTimeCrystal(UnityScript.Lang.Array array)
    {
        if (!hyperEnemy_bol)
        {
            // array[0] is a boxed float speed factor and array[1] a boxed Color.
            float slowAmount = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(array[0]);
            Color slowEffectCol = (Color)array[1];

            // Example: maxVelocity 1.5 and factor 0.3 store 1.5 as the default and walk at 0.45,
            // with the move clip at speed 0.3.
            defaultMaxVelocity = maxVelocity;
            maxVelocity = defaultMaxVelocity * slowAmount;

            // A blinking runner keeps its animation and colours; only its speeds change.
            if (!assasinBlinkSeqOn_bol)
            {
                GetComponent<Animation>()[moveAnimation.name].speed = slowAmount;
                // A running fade has its end colour retargeted, so it finishes in the slow tint
                // instead of overwriting it on the next frame.
                if (changingColorOverTime)
                    changeColorEndCol = slowEffectCol;
                else
                {
                    Component[] childRends;
                    childRends = gameObject.GetComponentsInChildren(typeof(SpriteRenderer));
                    foreach (SpriteRenderer chilRend in childRends)
                    {
                        chilRend.color = slowEffectCol;
                    }
                }
            }
        }
    }

    public virtual void maxVelocityZero() => maxVelocity = 0;
    public virtual void maxVelocityNormal() => maxVelocity = defaultMaxVelocity;

    public virtual void SlowTimeCrystalEnd(UnityScript.Lang.Array array)
    {
        float slowAmount = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(array[0]);
        Color slowEffectCol = (Color)array[1];

        // A blinking runner keeps its current speeds here.
        if (assasinBlinkSeqOn_bol != true)
        {
            maxVelocity = defaultMaxVelocity;
            GetComponent<Animation>()[moveAnimation.name].speed = moveAnimSpeed;
        }

        Component[] childRends;
        childRends = gameObject.GetComponentsInChildren(typeof(SpriteRenderer));
        foreach (SpriteRenderer chilRend in childRends)
        {
            // Only sprites still in the slow tint go back to white, so dead or wall colours
            // applied since then stay.
            if (chilRend.color == slowEffectCol)
                chilRend.color = new Color(1, 1, 1, 1);
        }
    }

    public virtual void setTag()
    {
        // Gives the enemy the tag for its current side, the same tags used by ShieldwallModeOn and
        // the blink.
        if (side == "left")
        {
            gameObject.tag = "EnemyLeft";

        }
        else
        {
            gameObject.tag = "EnemyRight";
        }
    }

    public virtual void CheckingBulletTime_True() => checkingBulletTime = true;

    public virtual void CheckingBulletTime_False()
    {
        // Ignored while the ninja shield is up, so a shielded enemy keeps reporting its
        // bullet-time distance.
        if (shieldUpOn_bol == false)
            checkingBulletTime = false;
    }

    public virtual void ActivateTrigger() => tutorialTriggerActive_bol = true;

    public virtual void AnimationDangerPose()
    {
        // Setting speed 0 after Play holds the danger clip's first frame as a still pose.
        GetComponent<Animation>().Play(dangerAnimation.name);
        GetComponent<Animation>()[dangerAnimation.name].speed = 0;
    }

    public virtual void Main()
    {
    }
}
