/*
 * Animates a sprite through timed movement states run from Update: an intro slide, random idle
 * wandering near a base position, a three-phase attack toward the first "heart"-tagged object, and
 * a knockback that cycles laser colors. Each state is a bool flag. The flags share moveStartPos,
 * moveStartTime, moveEndPosX/Y, moveDuration and t, and each step moves the sprite along a
 * SmoothStep-eased Lerp. When the position reaches its end point, the state clears itself and
 * starts the next one. The first "MainCamera"-tagged object is the controller: its Stage2Manager
 * is read every frame, and messages are sent to it at key points. SetVariables supplies the attack
 * durations and laser swap time, which stay zero until it runs.
 */
using UnityEngine;
using UnityScript.Lang;
using System.Collections;

[System.Serializable]
public class TentacleManager : MonoBehaviour
{
	/// <summary>
	/// Target of the current move. The Y is stored on its own in moveEndPosY, and the states
	/// compare against that pair.
	/// </summary>
	private Vector3 moveEndPos;

	private Vector3 moveStartPos;

	/// <summary>
	/// Eased progress from 0 to 1, shared by whichever movement state is running.
	/// </summary>
	private float t;

	private float moveStartTime;

	private float moveEndPosX;

	private float moveEndPosY;

	public float startMoveXVector;

	public float startMoveYVector;

	public float startMoveDuration;

	private bool tentacleMoving;

	/// <summary>
	/// Anchor for idle wandering and the point the attack phases offset from and return to. It is
	/// set when the intro slide ends or by MenuIdleMoving.
	/// </summary>
	private Vector3 basePosition;

	public float durationMinNum;

	public float durationMaxNum;

	public float moveMinRange;

	public float moveMaxRange;

	public float moveMaxDistanceFromBase;

	public float cooldownTime;

	/// <summary>
	/// Counts down once an idle move has arrived. It is reset to cooldownTime when it drops below
	/// zero.
	/// </summary>
	private float currCooldownTime;

	private float moveDuration;

	private bool idleMoving;

	private Color currentColor;

	private Color nextColor;

	private float ct;

	public Color col1;

	public Color col2;

	public Color col3;

	public Color col4;

	private Array colorsArray;

	private bool colorSwapping;

	private float colorSwapDuration;

	private float colorStartTime;

	private float randomMoveX;

	private float randomMoveY;

	private float distanceX;

	private float distanceY;

	private GameObject[] gameControllerObj;

	private bool attackPhase1;

	private bool attackPhase2;

	private bool attackPhase3;

	private SpriteRenderer spriteRenderer;

	private float attack1Duration;

	private float attack2Duration;

	private float attack3Duration;

	private float attack4Duration;

	public float attackOffsetX;

	public float attackOffsetY;

	public float attackOffset2X;

	public float attackOffset2Y;

	public float knockbackOffsetX;

	public float knockbackOffsetY;

	private bool attackKnockback;

	public Color attackColor;

	private float laserSwapTime;

	public Color laserColor1;

	public Color laserColor2;

	public Color laserColor3;

	public Color laserColor4;

	public Color laserColor5;

	private int laserColSwapCurr;

	/// <summary>
	/// Seconds left before the knockback laser color advances. It is refilled from laserSwapTime.
	/// </summary>
	private float laserColSwapCount;

	private Array laserColorsArray;

	private Color laserColorCurrent;

	private GameObject[] tentacleTarget;

	public GameObject explosionHolder;

	public GameObject explosionObj;

	private GameObject explosionObjActive;

	public string tentacleID;

	public bool tentacleIsAttacking;

	public bool tentacleIsDuringKnockback;

	public bool tentacleIsDisabled;

	public bool globalPlayerDead;

	public bool globalLevelEnded;

	public bool tentacleIsEnabledForCamera;

	/// <summary>
	/// Set at the end of attack phase 3. It makes the next idle move fade back to the controller's
	/// global tentacle color, and is cleared when that move arrives.
	/// </summary>
	private bool regainColorAffterAttack;

	private Color tentacleStartColor;

	private float color1StartTime;

	private bool color1_bol;

	private float color1_t;

	private Color color1EndPos;

	private Color color1StartPos;

	private GameObject color1Obj;

	private float color1Duration;

	/// <summary>
	/// Initial values run before Unity applies serialized inspector values. currCooldownTime and
	/// laserColSwapCount copy the values cooldownTime and laserSwapTime have at that moment: 0.1
	/// and 0.
	/// </summary>
	public TentacleManager()
	{
		startMoveXVector = -1;
		startMoveYVector = -1;
		startMoveDuration = 1.5f;
		durationMinNum = 0.3f;
		durationMaxNum = 1;
		moveMinRange = -5;
		moveMaxRange = 0.5f;
		moveMaxDistanceFromBase = 0.5f;
		cooldownTime = 0.1f;
		currCooldownTime = this.cooldownTime;
		laserColSwapCount = this.laserSwapTime;
	}

	public virtual void Awake()
	{
	}

	/// <summary>
	/// Runs as a coroutine, so the fade at the end starts 1.2 s after the rest of the setup. The
	/// intro slide and the fade only happen when the camera object carries a Stage2Manager.
	/// </summary>
	public virtual IEnumerator Start()
	{
		laserColorsArray = new Array((IEnumerable)new Color[5]
		{
			laserColor1,
			laserColor2,
			laserColor3,
			laserColor4,
			laserColor5
		});
		gameControllerObj = GameObject.FindGameObjectsWithTag("MainCamera");
		spriteRenderer = (SpriteRenderer)gameObject.GetComponent(typeof(SpriteRenderer));
		colorsArray = new Array((IEnumerable)new Color[3] { col1, col2, col3 });
		// Starts the intro slide (ShowTentacle). Its arrival sets basePosition and begins idle
		// wandering.
		if (gameControllerObj[0].GetComponent(typeof(Stage2Manager)))
			ShowTentacle();
		tentacleTarget = GameObject.FindGameObjectsWithTag("heart");
		if (gameControllerObj[0].GetComponent(typeof(Stage2Manager)))
		{
			tentacleStartColor = ((Stage2Manager)gameControllerObj[0].GetComponent(typeof(Stage2Manager))).tentacle_color0;
			yield return new WaitForSeconds(1.2f);
			Color1Transition(1.5f, gameObject, tentacleStartColor);
		}
	}

	/// <summary>
	/// Hides the explosion object when this component is disabled, so it is not left showing.
	/// </summary>
	public virtual void OnDisable()
	{
		if (explosionObj.activeSelf)
			explosionObj.SetActive(false);
	}

	/// <summary>
	/// Starts idle wandering from the current spot without the intro slide or the TentacleInPlace
	/// message.
	/// </summary>
	public virtual void MenuIdleMoving()
	{
		basePosition = gameObject.transform.position;
		PrepareRandomValues();
	}

	public virtual void Update()
	{
		// A color fade set up by Color1Transition runs on its own, next to any movement state. It
		// stops once the color matches the target, which happens when SmoothStep reaches 1.
		if (color1_bol)
		{
			color1_t = Mathf.SmoothStep(0, 1, (Time.time - color1StartTime) / color1Duration);
			((SpriteRenderer)color1Obj.GetComponent(typeof(SpriteRenderer))).color = Color.Lerp(color1StartPos, color1EndPos, color1_t);
			if (((SpriteRenderer)color1Obj.GetComponent(typeof(SpriteRenderer))).color == color1EndPos)
				color1_bol = false;
		}
		// The player-dead and level-ended flags are refreshed before the states run, so attack
		// phase 2 and knockback can react to them in the same frame.
		if (gameControllerObj[0].GetComponent(typeof(Stage2Manager)))
		{
			globalPlayerDead = ((Stage2Manager)gameControllerObj[0].GetComponent(typeof(Stage2Manager))).playerIsDead;
			globalLevelEnded = ((Stage2Manager)gameControllerObj[0].GetComponent(typeof(Stage2Manager))).levelEnded;
		}
		if (tentacleMoving)
		{
			t = Mathf.SmoothStep(0, 1, (Time.time - moveStartTime) / startMoveDuration);
			float newX = Mathf.Lerp(moveStartPos.x, moveEndPosX, t);
			Vector3 position = gameObject.transform.position;
			position.x = newX;
			gameObject.transform.position = position;
			float newY = Mathf.Lerp(moveStartPos.y, moveEndPosY, t);
			position = gameObject.transform.position;
			position.y = newY;
			gameObject.transform.position = position;
			// Unity's Vector3 == is approximate, and SmoothStep clamps at 1, so this comparison
			// becomes true once the full duration has passed.
			if (gameObject.transform.position == new Vector3(moveEndPosX, moveEndPosY, gameObject.transform.position.z))
			{
				basePosition = gameObject.transform.position;
				tentacleMoving = false;
				PrepareRandomValues();
				gameControllerObj[0].SendMessage("TentacleInPlace", null, SendMessageOptions.DontRequireReceiver);
			}
		}
		if (idleMoving)
		{
			t = Mathf.SmoothStep(0, 1, (Time.time - moveStartTime) / moveDuration);
			float newX = Mathf.Lerp(moveStartPos.x, moveEndPosX, t);
			Vector3 position = gameObject.transform.position;
			position.x = newX;
			gameObject.transform.position = position;
			float newY = Mathf.Lerp(moveStartPos.y, moveEndPosY, t);
			position = gameObject.transform.position;
			position.y = newY;
			gameObject.transform.position = position;
			// Fades from the color captured in IdleMove toward the controller's tentacle color for
			// its current globalColorLevel, using the same t as the movement.
			if (regainColorAffterAttack && !globalPlayerDead)
				spriteRenderer.color = Color.Lerp(currentColor, (Color)((Stage2Manager)gameControllerObj[0].GetComponent(typeof(Stage2Manager))).globalColor_tentacleArray[((Stage2Manager)gameControllerObj[0].GetComponent(typeof(Stage2Manager))).globalColorLevel], t);
			if (gameObject.transform.position == new Vector3(moveEndPosX, moveEndPosY, gameObject.transform.position.z))
			{
				regainColorAffterAttack = false;
				// Example: with a cooldown of 0.1 at 60 fps, the tentacle rests about seven frames
				// before the next random move.
				currCooldownTime -= 1 * Time.deltaTime;
				if (!(currCooldownTime >= 0))
				{
					idleMoving = false;
					currCooldownTime = cooldownTime;
					PrepareRandomValues();
				}
			}
		}
		if (attackPhase1)
		{
			t = Mathf.SmoothStep(0, 1, (Time.time - moveStartTime) / moveDuration);
			float newX = Mathf.Lerp(moveStartPos.x, moveEndPosX, t);
			Vector3 position = gameObject.transform.position;
			position.x = newX;
			gameObject.transform.position = position;
			float newY = Mathf.Lerp(moveStartPos.y, moveEndPosY, t);
			position = gameObject.transform.position;
			position.y = newY;
			gameObject.transform.position = position;
			spriteRenderer.color = Color.Lerp(currentColor, nextColor, t);
			// Phase 1 ends at basePosition plus attackOffset, with the color at attackColor. The
			// lunge (phase 2) then starts.
			if (gameObject.transform.position == new Vector3(moveEndPosX, moveEndPosY, gameObject.transform.position.z))
			{
				attackPhase1 = false;
				AttackPhase2();
			}
		}
		if (attackPhase2)
		{
			t = Mathf.SmoothStep(0, 1, (Time.time - moveStartTime) / moveDuration);
			float newX = Mathf.Lerp(moveStartPos.x, moveEndPosX, t);
			Vector3 position = gameObject.transform.position;
			position.x = newX;
			gameObject.transform.position = position;
			float newY = Mathf.Lerp(moveStartPos.y, moveEndPosY, t);
			position = gameObject.transform.position;
			position.y = newY;
			gameObject.transform.position = position;
			// The player dying or the level ending cuts the lunge short and sends the tentacle
			// home through phase 3.
			if (globalPlayerDead || globalLevelEnded)
			{
				attackPhase2 = false;
				AttackPhase3();
			}
			if (gameObject.transform.position == new Vector3(moveEndPosX, moveEndPosY, gameObject.transform.position.z))
			{
				attackPhase2 = false;
				// Reaching the target means a hit. The controller is told the player died, then
				// the tentacle withdraws.
				gameControllerObj[0].SendMessage("PlayerDied", null, SendMessageOptions.DontRequireReceiver);
				AttackPhase3();
			}
		}
		if (attackPhase3)
		{
			t = Mathf.SmoothStep(0, 1, (Time.time - moveStartTime) / moveDuration);
			float newX = Mathf.Lerp(moveStartPos.x, moveEndPosX, t);
			Vector3 position = gameObject.transform.position;
			position.x = newX;
			gameObject.transform.position = position;
			float newY = Mathf.Lerp(moveStartPos.y, moveEndPosY, t);
			position = gameObject.transform.position;
			position.y = newY;
			gameObject.transform.position = position;
			// After the player dies, the color is left as it is instead of fading to col4.
			if (!globalPlayerDead)
				spriteRenderer.color = Color.Lerp(currentColor, nextColor, t);
			if (gameObject.transform.position == new Vector3(moveEndPosX, moveEndPosY, gameObject.transform.position.z))
			{
				regainColorAffterAttack = true;
				attackPhase3 = false;
				tentacleIsAttacking = false;
				tentacleIsDisabled = false;
				// Back at base: clearing the busy flags lets the controller attack with this
				// tentacle again, and idle wandering resumes.
				PrepareRandomValues();
			}
		}
		if (attackKnockback)
		{
			t = Mathf.SmoothStep(0, 1, (Time.time - moveStartTime) / moveDuration);
			float newX = Mathf.Lerp(moveStartPos.x, moveEndPosX, t);
			Vector3 position = gameObject.transform.position;
			position.x = newX;
			gameObject.transform.position = position;
			float newY = Mathf.Lerp(moveStartPos.y, moveEndPosY, t);
			position = gameObject.transform.position;
			position.y = newY;
			gameObject.transform.position = position;
			// Cycles the five laser colors. Example: with laserSwapTime 0.05, the index steps
			// 0,1,2,3,4 and back to 0, changing about every 0.05 s.
			laserColorCurrent = (Color)laserColorsArray[laserColSwapCurr];
			laserColSwapCount -= 1 * Time.deltaTime;
			if (!(laserColSwapCount >= 0))
			{
				// Wraps the index to 0 after the fifth laser color.
				if (laserColSwapCurr + 1 < laserColorsArray.length)
					laserColSwapCurr++;
				else
					laserColSwapCurr = 0;
				laserColSwapCount = laserSwapTime;
			}
			spriteRenderer.color = laserColorCurrent;
			if (globalPlayerDead)
			{
				attackKnockback = false;
				explosionObj.SetActive(false);
				AttackPhase3();
			}
			// When the knockback ends, the controller turns off this tentacle's laser and lowers
			// its global color level, and the tentacle returns to base.
			if (gameObject.transform.position == new Vector3(moveEndPosX, moveEndPosY, gameObject.transform.position.z))
			{
				attackKnockback = false;
				tentacleIsDuringKnockback = false;
				explosionObj.SetActive(false);
				AttackPhase3();
				((Stage2Manager)gameControllerObj[0].GetComponent(typeof(Stage2Manager))).LaserOff(tentacleID);
				((Stage2Manager)gameControllerObj[0].GetComponent(typeof(Stage2Manager))).GlobalColorChangeDown();
			}
		}
	}

	/// <summary>
	/// Called to begin an attack. Clearing idleMoving keeps the idle state from also moving the
	/// sprite. The tentacle moves to basePosition plus attackOffset over attack1Duration while
	/// fading to attackColor.
	/// </summary>
	public virtual void AttackPhase1()
	{
		tentacleIsEnabledForCamera = true;
		tentacleIsAttacking = true;
		tentacleIsDuringKnockback = false;
		idleMoving = false;
		moveStartPos = gameObject.transform.position;
		moveStartTime = Time.time;
		moveEndPosX = basePosition.x + attackOffsetX;
		moveEndPosY = basePosition.y + attackOffsetY;
		nextColor = attackColor;
		currentColor = spriteRenderer.color;
		moveDuration = attack1Duration;
		attackPhase1 = true;
	}

	/// <summary>
	/// Shows the explosion object and lunges at the first "heart" object's position, as sampled
	/// now, plus attackOffset2 over attack2Duration.
	/// </summary>
	public virtual void AttackPhase2()
	{
		explosionObj.SetActive(true);
		moveStartPos = gameObject.transform.position;
		moveStartTime = Time.time;
		moveEndPosX = tentacleTarget[0].transform.position.x + attackOffset2X;
		moveEndPosY = tentacleTarget[0].transform.position.y + attackOffset2Y;
		moveDuration = attack2Duration;
		attackPhase2 = true;
	}

	/// <summary>
	/// Returns to basePosition over attack3Duration while fading toward col4. The explosion object
	/// is hidden, and the camera flag is cleared.
	/// </summary>
	public virtual void AttackPhase3()
	{
		tentacleIsEnabledForCamera = false;
		moveStartPos = gameObject.transform.position;
		moveStartTime = Time.time;
		nextColor = col4;
		currentColor = spriteRenderer.color;
		moveEndPosX = basePosition.x;
		moveEndPosY = basePosition.y;
		moveDuration = attack3Duration;
		explosionObj.SetActive(false);
		attackPhase3 = true;
	}

	/// <summary>
	/// Stops only the lunge, leaving the tentacle where it is. No other state is started.
	/// </summary>
	public virtual void FreezeInTimeAndSpace()
	{
		attackPhase2 = false;
	}

	/// <summary>
	/// Interrupts the lunge and pushes the tentacle by knockbackOffset from where it is now, over
	/// attack4Duration. The controller is told the attack sequence ended. The tentacle stays
	/// flagged as disabled until phase 3 finishes.
	/// </summary>
	public virtual void AttackKnockback()
	{
		explosionObj.SetActive(false);
		tentacleIsEnabledForCamera = false;
		tentacleIsDisabled = true;
		tentacleIsDuringKnockback = true;
		gameControllerObj[0].SendMessage("AttackSequenceEnded", null, SendMessageOptions.DontRequireReceiver);
		attackPhase2 = false;
		moveStartPos = gameObject.transform.position;
		moveStartTime = Time.time;
		moveEndPosX = gameObject.transform.position.x + knockbackOffsetX;
		moveEndPosY = gameObject.transform.position.y + knockbackOffsetY;
		moveDuration = attack4Duration;
		attackKnockback = true;
	}

	/// <summary>
	/// Draws a random offset per axis and retries by recursion until both would leave the tentacle
	/// within moveMaxDistanceFromBase of basePosition. Example, starting at base with the defaults:
	/// an X draw of -2 gives distance 2 &gt; 0.5 and is retried, while a draw of -0.3 is kept.
	/// </summary>
	public virtual void PrepareRandomValues()
	{
		randomMoveX = Random.Range(moveMinRange, moveMaxRange);
		randomMoveY = Random.Range(moveMinRange, moveMaxRange);
		distanceX = Mathf.Abs(gameObject.transform.position.x + randomMoveX - basePosition.x);
		distanceY = Mathf.Abs(gameObject.transform.position.y + randomMoveY - basePosition.y);
		// The !(<=) form also retries when a distance is NaN.
		if (distanceX > moveMaxDistanceFromBase || !(distanceY <= moveMaxDistanceFromBase))
			PrepareRandomValues();
		else
			IdleMove();
	}

	/// <summary>
	/// Starts one idle move by the offsets PrepareRandomValues accepted, over a random duration
	/// between durationMinNum and durationMaxNum. It captures the current color for the post-attack
	/// fade in Update.
	/// </summary>
	public virtual void IdleMove()
	{
		float colorIndex = Mathf.Round(Random.Range(0, colorsArray.length - 1));
		nextColor = (Color)colorsArray[(int)colorIndex];
		currentColor = spriteRenderer.color;
		moveStartPos = gameObject.transform.position;
		moveStartTime = Time.time;
		moveEndPosX = moveStartPos.x + randomMoveX;
		moveEndPosY = moveStartPos.y + randomMoveY;
		float duration = Random.Range(durationMinNum, durationMaxNum);
		moveDuration = duration;
		idleMoving = true;
	}

	/// <summary>
	/// Example with the defaults: from (3, 2) the tentacle slides to (2, 1) over startMoveDuration,
	/// 1.5 s.
	/// </summary>
	public virtual void ShowTentacle()
	{
		moveStartPos = gameObject.transform.position;
		moveStartTime = Time.time;
		moveEndPosX = moveStartPos.x + startMoveXVector;
		moveEndPosY = moveStartPos.y + startMoveYVector;
		tentacleMoving = true;
	}

	/// <summary>
	/// Reads five floats by position: attack durations 1 to 4, then laserSwapTime. The prints log
	/// progress markers between the steps.
	/// </summary>
	public virtual void SetVariables(Array variablesArray)
	{
		MonoBehaviour.print("gdc_sv_1");
		Array array = new Array((IEnumerable)variablesArray);
		MonoBehaviour.print("gdc_sv_2");
		attack1Duration = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(array[0]);
		MonoBehaviour.print("gdc_sv_3");
		attack2Duration = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(array[1]);
		MonoBehaviour.print("gdc_sv_4");
		attack3Duration = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(array[2]);
		MonoBehaviour.print("gdc_sv_5");
		attack4Duration = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(array[3]);
		MonoBehaviour.print("gdc_sv_6");
		laserSwapTime = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(array[4]);
		MonoBehaviour.print("gdc_sv_7");
	}

	/// <summary>
	/// Fades the SpriteRenderer on obj from its current color to endpos over duration seconds.
	/// Update carries out the fade.
	/// </summary>
	public virtual void Color1Transition(float duration, GameObject obj, Color endpos)
	{
		color1StartTime = Time.time;
		color1StartPos = ((SpriteRenderer)obj.GetComponent(typeof(SpriteRenderer))).color;
		color1Duration = duration;
		color1Obj = obj;
		color1EndPos = endpos;
		color1_bol = true;
	}
}
