using UnityEngine;
using System.Collections;

/// <summary>
/// One crystal pickup. It reads shared state from the first object tagged MainCamera and the first
/// tagged catHead, so both must exist before Start runs.
/// </summary>
[System.Serializable]
public class AwardController : MonoBehaviour {
	
	private bool checkingRange_bol;//check range for player
	public float rangeDistance;//range distance
	public float forceUp;//crystal force up when end
	private float rangeDistanceCurrent;//current range dist
	private GameObject[] rangeObject;//get player object
	public float destroyYeld;//destroy yeld
	private bool changingColorOverTime;//change color over time
	private Color changingColorStartCol;//change color start col
	private float changecol_t;//change color t
	private float changingColorOverTime_startT;//change over time start
	private float changingColorOverTime_duration;//change color duration
	private Color changingColorEndCol;
	public GameObject awardNumberObj;//prefab spawn on finish
	public GameObject awardNumberObjOnlyOne;//prefab spanw on finish only
	private GameObject[] gameControllerObj;//gameController
	private GameObject[] audioSourceObj;//audioSource
	public float crystalLifespan;//crystal lifespan floats
	public float lifespanDestroyDelay;//lifespan destroy delay
	private float crystalLifespanCurr;//lifespan current
	private bool crystalLifespanCountOn_bol; //lifespan on bool

	public bool crystalIsShield; // is shield crystal
	public bool crystalIsEmpty; //is empty crystal
	public bool crystalIsAttack; //is attack crystal
	public bool crystalIsSlow; //is slow crystal
	public bool crystalIsVoid; //is void crystal
	public bool crystalIsLaser; //is laser
	public bool crystalIsBeam; //is beam
	public bool crystalIsLaserSlow; //is laserSlow
	public bool crystalIsLaserVoid; //is laserVoid
	public bool crystalIsSkinSkill; //is skin skill

	private float veticalMoveVector = 0.5f; //vertical move vector
	private float verticalMoveStartTime;//vertical move time
	private float verticalMoveDuration;//vertical move duration
	private float verticalMoveStartPosY;//vertical move start y pos
	private float verticalMoveEndPosY;//vertical move end y pos
	private bool verticalMove_bol;//vertical move bool
	private float verticalMove_t;//vertical t

	public GameObject crystalShape_prefab;//shape prefab
	public Color endShapeAward_color;//shape color on end
	public Color attackShapeAward_color;
	public Color shieldShapeAward_color;
	public Color slowShapeAward_color;
	public Color emptyShapeAward_color;
	public Color voidShapeAward_color;
	public Color beamShapeAward_color;
	private Color shapeColor;//end shape color
	public bool tutorialMode;//tutorial mode
	private bool foxMode;//fox mode
	private int currentLevel;//current level
	private float awardFlySpeed;//flying speed
	public bool moveToHeart_bol;//move to heart
	private bool spaceCrystalMode_bol;

	public GameObject startAnim_prefab;//star spawning prefab
	public Color startColor;//star spawning colors
	public float startSpawnDelayFast;//spawn delay fast
	private bool startsSpawning_bol;//star spawning
	private float starstSpawnCount;//count
	private float starstSpawnCountCurr;//count curr
	private GameObject starsSpawnTarget_obj;//target
	public Vector3 starsSpawnOffset_vec3;//vector offset
	private GameObject startCurrPrefab;//star current prefab
	private bool beforeCloseToEndShake = true;//shake before finish

	//laser
	private bool h_laserEnabled_bol;//laser enabled
	public float h_laserDuration;//duration
	private float h_laserDurarationCurrent;//current duration
	public GameObject h_laserRendererObj;//object to spawn linerenderer
	private LineRenderer h_laserRenderer;//laser LineRenderer
	private float lineRendererLoopSegment;//loop through vert positions in linerenderer
	//colors the laser should iterate through
	public Color h_laserColor1;//color1
	public Color h_laserColor2; //color2
	public Color h_laserColor3; //color3
	public Color h_laserColor4;  //color4
	private Color[] h_laserColorsArr;
	private int h_laserCurrCol;//current laser col
	private SpriteRenderer heartSpriteRenderer;//heart sprite renderer
	//background change explosion
	private bool explosionBgSwapActive_bol;

	private string graphicQuality;

	private int superAwardCount;
	public GameObject superAwardNumber;

	/// <summary>
	/// Rises 0.5 units over the whole lifespan, so with crystalLifespan 4 that is 0.125 units per
	/// second. Lerp clamps t at 1, so the crystal then stays at the end height.
	/// </summary>
	public virtual void VerticalMoveStart ()
	{
		verticalMoveStartTime = Time.time;//start t
		verticalMoveStartPosY = gameObject.transform.position.y;//start pos y
		verticalMoveEndPosY = gameObject.transform.position.y + veticalMoveVector;//end pox y
		verticalMoveDuration = crystalLifespan;//duration
		verticalMove_bol = true;//bol on

	}

	void  Awake (){
		
	}

	/// <summary>
	/// Called before the first frame, this makes Start skip the rise and lifespan countdown. Called
	/// later, it stops them directly. The crystal then bobs through V_Pos_Cycler instead.
	/// </summary>
	public virtual void TutorialModeOn ()
	{
		tutorialMode = true;
		crystalLifespanCountOn_bol = false;
		verticalMove_bol = false;
		((V_Pos_Cycler) gameObject.GetComponent(typeof(V_Pos_Cycler))).enabled = true;
	}

	/// <summary>
	/// foxMode is set only here. It makes Start skip the rise and the fly-to-player move.
	/// </summary>
	public virtual void FoxModeOn ()
	{
		crystalLifespanCountOn_bol = false;
		verticalMove_bol = false;
		foxMode = true;
		((V_Pos_Cycler) gameObject.GetComponent(typeof(V_Pos_Cycler))).enabled = false;
	}

	
	void  Start (){
		gameControllerObj = GameObject.FindGameObjectsWithTag("MainCamera");
		
		currentLevel = (int) gameControllerObj[0].GetComponent(typeof(GameManager)).GetComponent<GameManager>().currentLevel;//get current level
		awardFlySpeed = gameControllerObj[0].GetComponent(typeof(GameManager)).GetComponent<GameManager>().awardFlySpeed;//get speed
		
		graphicQuality = gameControllerObj[0].GetComponent(typeof(GameManager)).GetComponent<GameManager>().graphicQuality;//get grapics quality

		rangeObject = GameObject.FindGameObjectsWithTag("catHead");//get player catHead
		audioSourceObj = GameObject.FindGameObjectsWithTag("AudioSource");//audio

		if (tutorialMode == false && foxMode == false)
		{
			VerticalMoveStart();//call move start
		}
		
		// The target is the player's position at this moment, kept at the crystal's own z. Later
		// player movement is not followed.
		if (moveToHeart_bol && foxMode == false)//movetoheart activate
		{
			gameObject.GetComponent(typeof(TransitionManager)).GetComponent<TransitionManager>().Move1Transition(awardFlySpeed, gameObject, new Vector3(rangeObject[0].transform.position.x, rangeObject[0].transform.position.y, gameObject.transform.position.z));//call move over time
		}
		
		//get  laser sprite
		h_laserRenderer = (LineRenderer) h_laserRendererObj.GetComponent(typeof(LineRenderer));
		
		// Skin-skill crystals take their colours from SetLaserColors instead, which must run
		// before the first Update that drives the laser.
		if (crystalIsSkinSkill == false)
		{
			h_laserColorsArr = new Color[]{h_laserColor1, h_laserColor2, h_laserColor3, h_laserColor4};
		}
		//get own sprite render
		heartSpriteRenderer = (SpriteRenderer) gameObject.GetComponent(typeof(SpriteRenderer));
		
		//if not laser do
		if (crystalIsLaser == false && crystalIsLaserSlow == false && crystalIsSkinSkill == false)
		{//activate crystal lifespan and range
			checkingRange_bol = true;
			crystalLifespanCurr = crystalLifespan;
			
			// Lifespans of 10 seconds or more never count down, so such crystals leave only by
			// collection.
			if (tutorialMode == false && !(crystalLifespan >= 10 ) )	
			{
				
				crystalLifespanCountOn_bol = true;
			}
		}
		
		//if laser do
		if (crystalIsLaser)
		{
			// The object lives exactly as long as the laser, because DestroyAfterTime waits
			// destroyYeld, set here to the same duration, e.g. 3 seconds for both.
			destroyYeld = ((GameManager) gameControllerObj[0].GetComponent(typeof(GameManager))).GetComponent<GameManager>().redLaserDuration;//set destroy yeld
			
			h_laserDuration = ((GameManager) gameControllerObj[0].GetComponent(typeof(GameManager))).GetComponent<GameManager>().redLaserDuration;//set to be ok laser duration
			
			EnableHeartLaser();//start laser
			
			// Laser-type crystals are collected at once without a range check. EndObject is what
			// schedules their destruction.
			EndObject();
		}
		
		if (crystalIsSkinSkill)
		{
			destroyYeld = ((GameManager) gameControllerObj[0].GetComponent(typeof(GameManager))).GetComponent<GameManager>().ss_Duration;//set destroy yeld
			
			h_laserDuration = ((GameManager) gameControllerObj[0].GetComponent(typeof(GameManager))).GetComponent<GameManager>().ss_Duration;//set to be ok laser duration
			
			EnableHeartLaser();//start laser
			
			EndObject();
		}
		
		// Slows enemies around where this crystal appeared, then collects it straight away.
		if (crystalIsLaserSlow)
		{
			((GameManager) gameControllerObj[0].GetComponent(typeof(GameManager))).GetComponent<GameManager>().SlowEnemiesStart(gameObject.transform.position);
			
			EndObject();
		}
		
		
	}

	public virtual void SetSpaceMode ()
	{
		// Clearing moveToHeart_bol stops EndObject from clearing transitions again after
		// StopAnimations.
		spaceCrystalMode_bol = true;
		moveToHeart_bol = false;
		gameObject.GetComponent(typeof(TransitionManager)).GetComponent<TransitionManager>().StopAnimations();
	}

	//start of the star spawning
	public virtual void SpawnStartStart (GameObject obj, float speed, GameObject prefobj)
	{
		//pass in spawn count
		starstSpawnCount = speed;
		//reset count
		starstSpawnCountCurr = 0;
		//set new target
		starsSpawnTarget_obj = obj;
		//start the departure star system prefab
		startCurrPrefab = prefobj;
		startsSpawning_bol = true;
	}

	//spawn stras
	public virtual void SpawnStar ()
	{
		//spawning star
		float offsetX = Random.Range(-starsSpawnOffset_vec3.x, starsSpawnOffset_vec3.x);
		float offsetY = Random.Range(-starsSpawnOffset_vec3.y, starsSpawnOffset_vec3.y);
		
		float posX = starsSpawnTarget_obj.transform.position.x + offsetX;
		float posY = starsSpawnTarget_obj.transform.position.y + offsetY;
		float posZ = starsSpawnTarget_obj.transform.position.z - 0.2f;
		
		GameObject star_clone1 = (GameObject) Instantiate(startCurrPrefab, new Vector3(posX, posY, posZ), startAnim_prefab.transform.rotation);
		
		//set color on star
		((SpriteRenderer) star_clone1.GetComponent(typeof(SpriteRenderer))).color = startColor;
		
	}

	//stop star departure effect
	public virtual void SpawnStartStop ()
	{
		startsSpawning_bol = false;
	}

	//set current laser colors
	public virtual void SetLaserColors(Color[] colorsArr)
	{
		// The array must be non-empty. h_laserCurrCol is not reset, but an index past the end of a
		// shorter array wraps to 0 on the next frame.
		h_laserColorsArr = colorsArr;
		
		print("colorsSet");
		
	}
	
	// Update is called once per frame
	void  Update (){
		//checking range
		if (checkingRange_bol)
		{
			CheckingRange();
		}
		
		
		//if start spawning is on do
		if (startsSpawning_bol)
		{
		}
		
		//if moving to y or is close to destroy
		if (verticalMove_bol)
		{
			// Uses the original start time, so time spent frozen still counts and the crystal
			// jumps ahead when unfrozen.
			verticalMove_t = Mathf.Lerp(0, 1, (Time.time - verticalMoveStartTime) / verticalMoveDuration);//lerp over time
			float currentY = Mathf.Lerp(verticalMoveStartPosY, verticalMoveEndPosY, verticalMove_t);//get y move postion
			Vector3 newPos = gameObject.transform.position;
			newPos.y = currentY;
			gameObject.transform.position = newPos;
			
		}
		
		//change color over 
		if (changingColorOverTime && explosionBgSwapActive_bol == false)
		{
			// With duration 2 started at time 10, the colour is halfway at 11 and final at 12.
			changecol_t = Mathf.Lerp(0, 1, (Time.time - changingColorOverTime_startT) / changingColorOverTime_duration);
			((SpriteRenderer) gameObject.GetComponent(typeof(SpriteRenderer))).color = Color.Lerp(changingColorStartCol, changingColorEndCol, changecol_t);//move color by time
			
			// The exact comparison works because Color.Lerp with t clamped to 1 returns the end
			// colour itself.
			if (((SpriteRenderer) gameObject.GetComponent(typeof(SpriteRenderer))).color == changingColorEndCol)
			{
				Destroy(gameObject);//destroy color off
				changingColorOverTime = false; //turn off
			}
		}
		
		//check for lifespan
		if (crystalLifespanCountOn_bol)
		{
			crystalLifespanCurr -= 1 * Time.deltaTime;//countdown
			
			if (crystalLifespanCurr < 0)
			{
				// Starts at most once, because LifespanOver clears the countdown flag before its
				// first yield, in this same frame.
				StartCoroutine(LifespanOver());
			}
		}
		
		//laser
		if (h_laserEnabled_bol && explosionBgSwapActive_bol == false)
		{
			//color change
			if (h_laserCurrCol < (h_laserColorsArr.Length - 1))
			{
				// Advances one colour per frame, not per second, so four colours repeat every four
				// frames.
				h_laserCurrCol++;
				//sets colors iteration +1
				
			}
			else
			{
				
				h_laserCurrCol = 0;
				//sets color iteration back to 0;
			}
			
			//set current laser color
			h_laserRenderer.SetColors(h_laserColorsArr[h_laserCurrCol], h_laserColorsArr[h_laserCurrCol]);
			//set current laser color beam
			heartSpriteRenderer.color = h_laserColorsArr[h_laserCurrCol];
			
			//set color of explosion aura
			GameObject[] redAuraArr = GameObject.FindGameObjectsWithTag("redCrystalExplosion");
			
			foreach (GameObject obj in redAuraArr)
			{
				((SpriteRenderer) obj.GetComponent(typeof(SpriteRenderer))).color = h_laserColorsArr[h_laserCurrCol];
			}
			
			//alternative search laser
			ArrayList beenHitColliders = new ArrayList();//temporary array
			
			//get all objects in scene
			object[] allObjects = (object[]) FindObjectsOfType((typeof(GameObject)));
			// The loop variable hides the component's gameObject property, so inside this loop it
			// means the scanned object. Every GameObject in the scene is scanned each frame while
			// the laser runs. Root objects on layer 8 are treated as enemies and must carry an
			// EnemyManager.
			foreach (GameObject gameObject in allObjects)
			{
				//enemies not yet hit by the laser get killed
				if (gameObject && gameObject.transform.parent == null && gameObject.layer == 8 && ((EnemyManager)gameObject.GetComponent(typeof(EnemyManager))).beenHitByLaser_2_bol == false)
				{
					// Red laser and skin skill send different kill messages, so enemies can react
					// to each.
					if (crystalIsLaser)
					{
						gameObject.SendMessage("KillCrystal", null, SendMessageOptions.DontRequireReceiver);
					}
					else
					{
						gameObject.SendMessage("KillCrystalSkill", null, SendMessageOptions.DontRequireReceiver);
					}
				}
				
				// Only enemies already marked as hit, whose beam has not been switched off, get a
				// segment this frame.
				if ((gameObject && gameObject.transform.parent == null && gameObject.layer == 8 && ((EnemyManager)gameObject.GetComponent(typeof(EnemyManager))).beenHitByLaser_2_bol == true && ((EnemyManager)gameObject.GetComponent(typeof(EnemyManager))).beenHitByLaserDisableLaserRenderer_bol == false))
				{
					beenHitColliders.Add(gameObject);
				}
			}

			//set vertex count
			float vertNum = beenHitColliders.Count * 2;
			// Two vertices per hit enemy, laser origin then enemy. Three enemies give six
			// vertices, indices 0 to 5.
			h_laserRenderer.SetVertexCount((int)vertNum);
			 {
				
				foreach (GameObject beenHitCollider in beenHitColliders)
				{
					//loop through vert positions
					if (!(lineRendererLoopSegment <= vertNum - 2))
					{
						// The index carries over between frames and restarts once it passes the
						// last pair. With 4 enemies after 3, it starts at 6, writes 6 and 7, then
						// wraps and writes 0 to 5, so every index is filled once.
						lineRendererLoopSegment = 0;
						//start back from 0 pos
					}
					h_laserRenderer.SetPosition((int)(lineRendererLoopSegment), h_laserRendererObj.transform.position);//setup linerenderer positions
					h_laserRenderer.SetPosition((int)(lineRendererLoopSegment + 1), beenHitCollider.transform.position);//setup linerenderer positions x2 of collider count
					lineRendererLoopSegment = lineRendererLoopSegment + 2;//increment setPoints of linerenderer
				}
				
				//laser duration
				h_laserDurarationCurrent -= 1 * Time.deltaTime;//countdown
				
				// The countdown sits inside the block skipped during a background swap, so a swap
				// also extends the laser.
				if (h_laserDurarationCurrent < 0)
				{
					h_laserEnabled_bol = false;
					// Ending hides the beam, restores the heart to white and clears explosion
					// sprites on every object.
					h_laserRenderer.SetVertexCount(0);//disable visual
					heartSpriteRenderer.color = new Color(1, 1, 1, 1);//back to regular color for main hear
					//clear colliders
					ClearCrystalExplosionsSprites();
				}
			}
		}
	}

	//clear crystal colision sprites
	public virtual void ClearCrystalExplosionsSprites ()
	{
		// Broadcast to every GameObject. Objects without InstantClearExplosion ignore it.
		object[] allObjects = (object[]) FindObjectsOfType((typeof(GameObject)));
		foreach (GameObject gameObject in allObjects)
		{
			gameObject.SendMessage("InstantClearExplosion", null, SendMessageOptions.DontRequireReceiver);
		}
	}

	/// <summary>
	/// Restarts the colour cycle, segment index and timer, so calling it again while running resets
	/// the duration.
	/// </summary>
	public virtual void EnableHeartLaser ()
	{
		h_laserCurrCol = 0;
		lineRendererLoopSegment = 0;
		h_laserDurarationCurrent = h_laserDuration;
		h_laserEnabled_bol = true;
	}

	//lifepsan end coroutine
	public virtual IEnumerator LifespanOver ()
	{
		// Flags go off before the yield so Update stops checking range and starting more
		// coroutines.
		checkingRange_bol = false;//turn off range check
		crystalLifespanCountOn_bol = false;//turn off lifespan check
		((Animator) gameObject.GetComponent(typeof(Animator))).SetBool("endExpired", true);//play expired animation
		yield return new WaitForSeconds(lifespanDestroyDelay);//delay
		Destroy(gameObject);//destroy
	}
	
	//checking range to player
	public virtual void CheckingRange ()
	{
		// Full 3D distance, so a z difference counts toward the range.
		rangeDistanceCurrent = Vector3.Distance(gameObject.transform.position, rangeObject[0].transform.position);//get distance curr
		
		if (rangeDistanceCurrent < rangeDistance)
		{
			// Flags are cleared before EndObject so the crystal is collected once and cannot also
			// expire.
			crystalLifespanCountOn_bol = false;//turn off lifespan check
			checkingRange_bol = false;//turn off range check
			EndObject();//call end
		}
	}

	//set bg swap
	public virtual void SetBgSwapExplosion ()
	{
		// While set, Update skips colour fades and the laser. EndObject reports it to the
		// controller once and clears it.
		explosionBgSwapActive_bol = true;
		((ColorSwapper) gameObject.GetComponent(typeof(ColorSwapper))).enabled = true;
		((TransitionManager) gameObject.GetComponent(typeof(TransitionManager))).ClearColorAnimations();
	}

	
	/// <summary>
	/// Collection outcome by type. Several branches may run, and the last one to set shapeColor
	/// decides the end shape colour.
	/// </summary>
	public virtual void EndObject ()
	{
		if (explosionBgSwapActive_bol)
		{
			gameControllerObj[0].SendMessage("CrystalBgSwapExplosion", null, SendMessageOptions.DontRequireReceiver);
			explosionBgSwapActive_bol = false;
		}
		
		SpawnStartStop();//stop of the star going to wat
		
		
		//crystal colors 

		if (!spaceCrystalMode_bol && !crystalIsSkinSkill && !crystalIsEmpty && !crystalIsShield && !crystalIsAttack && !crystalIsLaser && !crystalIsBeam && !crystalIsVoid && !crystalIsSlow && !crystalIsLaserSlow	&& !foxMode)
		{
			// Plain crystals only. Every power flag, space mode and fox mode exclude this score.
			gameControllerObj[0].SendMessage("SpecialAwardCountPlusOne", null, SendMessageOptions.DontRequireReceiver);
			gameControllerObj[0].SendMessage("AwardsPlusOne", gameObject.transform.position, SendMessageOptions.DontRequireReceiver);
			FMODUnity.RuntimeManager.PlayOneShot ("event:/LKPP/GainCrystal" , new Vector3(0, 0, 0));	
			shapeColor = endShapeAward_color;
		}
		
		if (spaceCrystalMode_bol)
		{
			// Unlike the other messages, this one requires a receiver on the controller.
			gameControllerObj[0].SendMessage("AwardsPlusOneSpacePortal");
			FMODUnity.RuntimeManager.PlayOneShot ("event:/LKPP/GainCrystal" , new Vector3(0, 0, 0));	
		}
		
		if (crystalIsShield)
		{
			gameControllerObj[0].SendMessage("ShieldOn", null, SendMessageOptions.DontRequireReceiver);
			shapeColor = shieldShapeAward_color;
			
			// Fox mode keeps the shield but gives no score or gain sound.
			if(foxMode == false)
				{
					gameControllerObj[0].SendMessage("SpecialAwardCountPlusOne", null, SendMessageOptions.DontRequireReceiver);
					gameControllerObj[0].SendMessage("AwardsPlusOne", gameObject.transform.position, SendMessageOptions.DontRequireReceiver);
					FMODUnity.RuntimeManager.PlayOneShot ("event:/LKPP/GainCrystal" , new Vector3(0, 0, 0));

				shapeColor = shieldShapeAward_color;		
			}	
		}
		
		if (crystalIsEmpty)
		{
			((AudioSourceController) audioSourceObj[0].GetComponent(typeof(AudioSourceController))).PlayBlackPickup();//call pickup sound
			//use for gameobject end color
			shapeColor = emptyShapeAward_color;
			//add to new popup display coinslist
			Camera.main.SendMessage("CoinspickupPlus");//add coin to counter
			Camera.main.SendMessage("PerfectCoinsPickUp");//count perfect coin

		}
		
		if (crystalIsAttack)
		{
			((AudioSourceController) audioSourceObj[0].GetComponent(typeof(AudioSourceController))).PlayRedPickup();//call pickup sound
			
			gameControllerObj[0].SendMessage("AwardsPlusOneEmptyAttack", null, SendMessageOptions.DontRequireReceiver);
			gameControllerObj[0].SendMessage("ButtonAttackClicked", null, SendMessageOptions.DontRequireReceiver);

			shapeColor = attackShapeAward_color;	
			Camera.main.SendMessage("PickuppowerPlus");//called when remote power pickup is gained
		}
		
		if (crystalIsSlow)
		{
			((AudioSourceController) audioSourceObj[0].GetComponent(typeof(AudioSourceController))).PlayBluePickup();//call pickup sound
			
			gameControllerObj[0].SendMessage("AwardsPlusOneEmptySlow", null, SendMessageOptions.DontRequireReceiver);
			gameControllerObj[0].SendMessage("ButtonSlowClicked", null, SendMessageOptions.DontRequireReceiver);
			shapeColor = slowShapeAward_color;	
			Camera.main.SendMessage("PickuppowerPlus");//called when remote power pickup is gained
		}
		
		if (crystalIsVoid)
		{
			Camera.main.SendMessage("PickuppowerPlus");//called when remote power pickup is gained
			
			gameControllerObj[0].SendMessage("PowerVoidStart", null, SendMessageOptions.DontRequireReceiver);
			shapeColor = voidShapeAward_color;	
		}
		
		if (crystalIsBeam)
		{
			Camera.main.SendMessage("PickuppowerPlus");//called when remote power pickup is gained
			
			gameControllerObj[0].SendMessage("PowerBeamStart", null, SendMessageOptions.DontRequireReceiver);
			shapeColor = beamShapeAward_color;
		}

		//shape spawn
		SpawnEndShapeAnim(shapeColor);

		if (moveToHeart_bol) //turn off move transitions
		{
			((TransitionManager) gameObject.GetComponent(typeof(TransitionManager))).ClearAnimations();//stop movement antyhing if used
		}
		
		if (((V_Pos_Cycler) gameObject.GetComponent(typeof(V_Pos_Cycler))).enabled)
		{
			((V_Pos_Cycler) gameObject.GetComponent(typeof(V_Pos_Cycler))).enabled = false;//turn off v cycler
		}
		
		((Animator) gameObject.GetComponent(typeof(Animator))).SetBool("end", true);//play collect animation
		
		verticalMove_bol = false;//v start stop
		frozen_bol = false;//nothing to restore after collect
		
		 // Gravity plus an upward push makes the crystal pop up and fall during the destroy delay.
		 GetComponent<Rigidbody2D>().gravityScale = 1;//turn on gravity
		((Rigidbody2D) gameObject.GetComponent(typeof(Rigidbody2D))).AddForce(Vector3.up * forceUp);//addforce up
		
		StartCoroutine(DestroyAfterTime(destroyYeld));//set destroy time after collect
	}

	public virtual void SpawnEndShapeAnim (Color color)
	{
		 // The end shape appears only on high graphics quality, 0.1 behind the crystal on z.
		 if (this.graphicQuality == "high") {
			GameObject shapeCrystal_clone = (GameObject) Instantiate(crystalShape_prefab, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, gameObject.transform.position.z + 0.1f), crystalShape_prefab.transform.rotation);
		 	((SpriteRenderer) shapeCrystal_clone.GetComponent(typeof(SpriteRenderer))).color = color;
		 }
	}

	public virtual void setSuperAwardCount (UnityScript.Lang.Array dataArray)
	{
		// dataArray[0] must hold a boxed int, since unboxing any other type throws.
		superAwardCount = (int) dataArray[0];
	}

	public virtual IEnumerator DestroySuperCrystal ()
	{
		
		((V_Pos_Cycler) gameObject.GetComponent(typeof(V_Pos_Cycler))).enabled = false;//turn off v pos cycler
		 GetComponent<Rigidbody2D>().gravityScale = 1;//turn on gravity
		((Rigidbody2D) gameObject.GetComponent(typeof(Rigidbody2D))).AddForce(Vector3.up * forceUp);//addforce up
		((Animator) gameObject.GetComponent(typeof(Animator))).SetBool("end", true);//play collect animation
		
		FMODUnity.RuntimeManager.PlayOneShot ("event:/LKPP/GainCrystal" , new Vector3(0, 0, 0));
		yield return new WaitForSeconds(destroyYeld);//delay befor fs
		
		UnityScript.Lang.Array strAward = new int[]{superAwardCount};
		// The number spawns 0.1 in front of the crystal on z after the destroy delay, just before
		// the crystal is removed.
		GameObject awardNum = (GameObject) Instantiate(superAwardNumber, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, gameObject.transform.position.z - 0.1f), new Quaternion(0, 0, 0, 0));
		awardNum.SendMessage("SetNumber", strAward, SendMessageOptions.DontRequireReceiver);
		
		Destroy(gameObject);//destroy
	}

	//destroy visual when timer countdown
	public virtual IEnumerator DestroyAfterTime (float time)
	{
		yield return new WaitForSeconds(time);//delay

		// Restarts the award countdowns for the remaining types only, such as plain, shield, void
		// and beam crystals.
		if (spaceCrystalMode_bol == false && crystalIsSkinSkill == false && crystalIsEmpty == false && crystalIsAttack == false && crystalIsLaser == false && crystalIsLaserSlow == false && crystalIsSlow == false && tutorialMode == false)
		{//if end of crystall start timer once again
			((AwardManager) gameControllerObj[0].GetComponent(typeof(AwardManager))).StartCountdown("none");//call awardc manger to start counting crystals
			((AwardManager) gameControllerObj[0].GetComponent(typeof(AwardManager))).StartCountdownCoin();//call awardc manger to start counting crystals
		}
		
		
		//tutorial
		if (tutorialMode)
		{
			((TutorialManager) gameControllerObj[0].GetComponent(typeof(TutorialManager))).SequenceExecute();//call tutorialManager move to next sequence
		}
		
		if (crystalIsEmpty)
		{
			// Empty crystals refresh the award icon only after the delay, using the crystal's
			// final position.
			gameControllerObj[0].SendMessage("UpdateGUIAwardCountIcon", gameObject.transform.position, SendMessageOptions.DontRequireReceiver);//call gmecontroller update post empty empty
		}
		
		Destroy(gameObject);//destroy after time
	}

	//start color change over time call
	public virtual void ChangeColor (UnityScript.Lang.Array dataArray)
	{
		// dataArray[0] must hold a boxed float in seconds and dataArray[1] a Color. The start
		// colour is whatever the sprite shows now.
		changingColorOverTime_duration = (float) dataArray[0];//color duration
		changingColorEndCol = (Color) dataArray[1];//color end
		changingColorStartCol = ((SpriteRenderer) gameObject.GetComponent(typeof(SpriteRenderer))).color;//color start
		changingColorOverTime_startT = Time.time;//time start
		changingColorOverTime = true;//bol true
	}

	//hide sprite color changer
	public virtual void HideSpriteColor ()
	{
		((Renderer) ((SpriteRenderer) gameObject.GetComponent(typeof(SpriteRenderer)))).enabled = false;
	}

	private bool frozen_bol;//frozen in time
	private bool frozenCheckingRange_bol;//range check before freeze
	private bool frozenLifespanCountOn_bol;//lifespan count before freeze
	private bool frozenVerticalMove_bol;//vertical move before freeze

	//update stop time rewind
	public virtual void FreezeInTimeAndSpace ()
	{
		if (frozen_bol == false)
		{
			frozenCheckingRange_bol = checkingRange_bol;
			frozenLifespanCountOn_bol = crystalLifespanCountOn_bol;
			frozenVerticalMove_bol = verticalMove_bol;
			frozen_bol = true;
		}
		checkingRange_bol = false;
		crystalLifespanCountOn_bol = false;
		verticalMove_bol = false;
		
	}

	public virtual void UnfreezeInTimeAndSpace ()
	{
		// Restores all three to their state before the freeze.
		if (frozen_bol == true)
		{
			checkingRange_bol = frozenCheckingRange_bol;
			crystalLifespanCountOn_bol = frozenLifespanCountOn_bol;
			verticalMove_bol = frozenVerticalMove_bol;
			frozen_bol = false;
		}
	}
	
}
