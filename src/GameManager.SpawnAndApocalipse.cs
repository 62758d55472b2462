using UnityEngine;
using System.Collections;
using UnityScript.Lang;

public partial class GameManager : MonoBehaviour {

//**********************************Exposed Methods

    public virtual void SpawnEnemy(string spawnType) {


		// Integer overload: the result is 0 or 1, so each side has an even chance.
		float randomSide = Random.Range(0, 2);
		
		GameObject spawnPoint = null;
		string spawnSide = null;
		GameObject thisEnemy = null;
		Vector3 posModifier = new Vector3();
		// This value is passed to initSpawn as the next spawn delay.
		double miliseconds2 = 0;

		//HERE SPAWNS TUTORIAL CHARACTERS
		if (spawnType.Contains("tutorial")){

			//set right side
			string sProp = spawnType.Substring(spawnType.Length - 1);
			// The last character picks the side. Only "r" means right, and anything else means
			// left.
			if (sProp == "r") {
				spawnPoint = spawnPointRight;
				spawnSide = "right";
			} else {
				spawnPoint = spawnPointLeft;
				spawnSide = "left";
			}			
			
		    //set enemy kind
			string enemyKind = spawnType.Substring(spawnType.Length - 3, 1);
			// The third character from the end picks the enemy kind.
			if (enemyKind == "s") {
				thisEnemy = enemySamurai;
				posModifier = new Vector3(0, -0.2f, +0.2f);
			}
			
			if (enemyKind == "r") {
				thisEnemy = enemyRunner;
				posModifier = new Vector3(0, -0.2f, -0.1f);
			}
			
			if (enemyKind == "n") {
				thisEnemy = enemyNinja;
				posModifier = new Vector3(0, -0.2f, 0);
			}
			
			//reset chance for special enemies for the game block
			currSpecialSpawnChance = 0;
			// The ninja special chance is zeroed as well, so later ninja spawns keep 0 until it is
			// set again.
			ninjaSpecialSpawnChance = 0;
			
		} else {
			
			if (spawnComboArrayPoints != null) {
				
				for (int i = 0; i < spawnComboArrayPoints.length; i++) {
					
					// The alert shows one spawn before a combo point. The combo starts when
					// spawnCurrentCount reaches the point, and progress restarts at the first key.
					if (System.Convert.ToSingle(spawnComboArrayPoints[i]) == spawnCurrentCount + 1) {
						guiManager.ShowIncomingAlert(spawnDeleay);
					}
					
					if (System.Convert.ToSingle(spawnComboArrayPoints[i]) == spawnCurrentCount) {
						
						comboSpawn_bol = true;
						spawnComboProgress = 0;
						guiManager.HideIncomingAlert();
					}
					
				}
				
			} else { //first run or after loop
				
				// This branch only runs while no points exist yet. It builds them and resets the
				// count, and this call still spawns by chance.
				spawnComboArrayPoints = comboManager.setComboPoints(1000);
				spawnCurrentCount = 0;
				comboSpawn_bol = false;
			}
			
			//NEW SPAWN FOR COMBO ARRAYS
			if (comboSpawn_bol == true) { //spawns using combo arrays
				
				// The sequence is fetched only at the start of a combo. Later calls index the same
				// array by spawnComboProgress.
				if (spawnComboProgress == 0) { 
					spawnComboArray = (Array)comboManager.getComboSequence(comboSequenceLevel); 
				}
				
				string spawnComboKey = (string)spawnComboArray[(int)spawnComboProgress];
				var parts = spawnComboKey.Substring(0, 2);
				// A key with an underscore past index 0 carries its own delay in its last three
				// characters. For "sR_0.8" the type and side are "sR" and the delay is 0.8.
				// Without an underscore the delay is -1.
				var miliseconds = spawnComboKey.IndexOf("_");
				
				//set miliseconds
				if (miliseconds > 0) {
					miliseconds2 = UnityBuiltins.parseFloat(spawnComboKey.Substring(spawnComboKey.Length - 3));
				} else {
					// initSpawn treats anything below 0.1, including this -1 and the initial 0
					// left by random spawns, as spawnDeleay.
					miliseconds2 = -1; //argument that points that there is no set spawn time and it must default to everything spawned with the delay
				}

			
				//set right side
				if (parts == "sR") {
					thisEnemy = enemySamurai;
					posModifier = new Vector3(0, 0.1f, +0.2f);
					currSpecialSpawnChance = samuraiSpecialSpawnChance;
					
					spawnPoint = spawnPointRight;
					spawnSide = "right";
				}
				
				//set left side
				if (parts == "sL") {
					thisEnemy = enemySamurai;
					posModifier = new Vector3(0, 0.1f, +0.2f);
					currSpecialSpawnChance = samuraiSpecialSpawnChance;
					
					spawnPoint = spawnPointLeft;
					spawnSide = "left";
				}
				
				
				//set right side
				if (parts == "rR") {
					thisEnemy = enemyRunner;
					posModifier = new Vector3(0, 0.1f, -0.1f);
					currSpecialSpawnChance = runnerSpecialSpawnChane;
					
					spawnPoint = spawnPointRight;
					spawnSide = "right";
				}
				
				//set left side
				if (parts == "rL") {
					thisEnemy = enemyRunner;
					posModifier = new Vector3(0, 0.1f, -0.1f);
					currSpecialSpawnChance = runnerSpecialSpawnChane;
					
					spawnPoint = spawnPointLeft;
					spawnSide = "left";
				}
				
				
				//set right side
				if (parts == "nR") {
					thisEnemy = enemyNinja;
					posModifier = new Vector3(0, 0.1f, 0.2f);
					currSpecialSpawnChance = ninjaSpecialSpawnChance;
					
					spawnPoint = spawnPointRight;
					spawnSide = "right";
				}
				
				//set left side
				if (parts == "nL") {
					thisEnemy = enemyNinja;
					posModifier = new Vector3(0, 0.1f, 0.2f);
					currSpecialSpawnChance = ninjaSpecialSpawnChance;
					
					spawnPoint = spawnPointLeft;
					spawnSide = "left";
				}

				//set delay for next spawn beeing within the combo
				spawnComboProgress += 1;
				
				// Past the last key the combo ends, and spawns go back to chance until the count
				// hits another combo point.
				if (spawnComboProgress == spawnComboArray.length) {
					comboSpawn_bol = false;
				}
				
			} else { //spawn using percentages and randomisation
				
				//set spawnpoint and spawnpoint side
				if (randomSide == 1) {
					
					spawnPoint = spawnPointRight;
					spawnSide = "right";
					
				} else {
					
					spawnPoint = spawnPointLeft;
					spawnSide = "left";
					
				}
				
				//get random number for chanes calc
				float newRandSpawn = Random.Range(0,100);
				
				//set enemy type to spawn and respected modfier
				if (newRandSpawn > runnerSpawnChane && runnerSpawnChane != 0) {
					thisEnemy = enemyRunner;
					posModifier = new Vector3(0, 0.15f, -0.1f);
					currSpecialSpawnChance = runnerSpecialSpawnChane;
				}
				// The type checks run in order and a later match overrides an earlier one, so
				// ninja beats samurai, which beats runner. The roll is the integer overload, 0 to
				// 99. With runner 40, samurai 70 and ninja 20: a roll of 10 gives a ninja, 50 a
				// runner, 85 a samurai. A chance of 0 switches runner or samurai off.
				if (newRandSpawn > samuraiSpawnChance && samuraiSpawnChance != 0) {
					thisEnemy = enemySamurai;
					posModifier = new Vector3(0, 0.15f, +0.2f);
					currSpecialSpawnChance = samuraiSpecialSpawnChance;
				}
				
				
				if (newRandSpawn <= ninjaSpawnChance) {
					thisEnemy = enemyNinja;
					posModifier = new Vector3(0, 0.15f, 0);
					currSpecialSpawnChance = ninjaSpecialSpawnChance;
				}
				
				// No check matched, for example when runner and samurai chances are 0 and the roll
				// is above the ninja chance, so a ninja is spawned.
				if (thisEnemy == null) {
					thisEnemy = enemyNinja;
					posModifier = new Vector3(0, 0.15f, 0);
					currSpecialSpawnChance = ninjaSpecialSpawnChance;
				}
			}
		}
			
		//***SPAWNING FINAL OBJECT	
		if (globalDiable_convar != true) {
			//spawn enemy
			GameObject enemyClone = (GameObject)Instantiate(thisEnemy, spawnPoint.transform.position + posModifier, spawnPoint.transform.rotation);
			// This field is overwritten by every spawn, including hyper and boss spawns, so it
			// refers to the newest enemy.
			enemyManager = enemyClone.GetComponent<EnemyManager>();
			
			enemyManager.side = spawnSide;
			enemyManager.currentLevel = (int)currentLevel;
			enemyManager.specialmodeChanceTreshhold = currSpecialSpawnChance;

			//set souls powers pickups
			if (this.gameObject.GetComponent<LevelProgressManager>().currentLevel >= 2) {
				// This reads LevelProgressManager's level, not this class's currentLevel.
				enemyManager.soulSpawningActive_bol = true;
			}
			
			//Set enemy Gold Rush Modes
			if (goldRushModeOn_bol == true) {
				enemyManager.goldRushModeOn_bol = true;
			}

			//Set auto mode also for non button spawning
			if (autoMode_bol == true) {
				enemyManager.SetAutoMode();
			}

			//spawn enemy hyper
			enemySpawnCount++;
			// The counter counts every regular and tutorial spawn and resets at hyperESpwanCount
			// even when no hyper enemy is made. With 10 the check runs on the 10th, 20th and later
			// spawns, and skipped turns do not carry over.
			if (enemySpawnCount == hyperESpwanCount) {
				enemySpawnCount = 0;
				if (currentLevel >= 2 && spawnHyperNinja_bol == true){
					if (autoMode_bol != true) {
						SpawnHyperEnemy();
					}
				}
			}
			
			// Only runners get the edge positions.
			if (thisEnemy == enemyRunner) {
				enemyManager.edgeRight = posRight;
				enemyManager.edgeLeft = posLeft;
			}
			
			//condition for enemy manager
			if (spawnSide == "left") {
				// Regular enemies and bosses are tagged by side, while hyper enemies are left
				// untagged, so lookups by these tags never find a hyper enemy.
				enemyClone.tag ="EnemyLeft";
			} else {
				enemyClone.tag = "EnemyRight";
			}

			//change name for debugging
			enemyClone.name = enemyClone.name + Time.time;

			//enemy manager perform all action such as sound effect and visual effect
			enemyManager.ChangeColorOverTimeStart();
			
			if (spawnType.Contains("trigger")) {
				enemyManager.ActivateTrigger();
			}
			
			//multiply movement by the chance of change ened distance
			enemyManager.MultiplyValues(distanceMultiplier, levelMultiplier);
		
			// Multipliers and slow are applied before initMovement, so movement starts with them
			// in place.
			if (globalSlowOn_convar == true) {
				Array slowTimeEnemiesArgs = new Array(new object[] { slowTimeEnemiesAmout, slowTimeEnemiesColor }); 
				enemyManager.SlowTimeCrystal(slowTimeEnemiesArgs);
			}
			
			enemyManager.initMovement();

			//debugging getting process max manager Instances
			managerEnemiesSpawn += 1;
			
			if (!spawnType.Contains("tutorial")) {
				// Tutorial spawns neither schedule the next spawn nor advance spawnCurrentCount,
				// so combo points count only regular spawns.
				initSpawn((float)miliseconds2);
				spawnCurrentCount += 1;
			}
		}
	}
	

	public virtual void SpawnHyperEnemy(){
		
		
		float randomSide = Random.Range(0, 2);
		
		GameObject spawnPoint = null;
		string spawnSide = null;
		
		Vector3 posModifier = new Vector3();
		
		if (randomSide == 1) {
			
			spawnPoint = spawnPointRight;
			spawnSide = "right";
			
		} else {
			
			spawnPoint = spawnPointLeft;
			spawnSide = "left";
			
		}
		
		posModifier = new Vector3(0, 0.15f, -0.1f);
		
		// Hyper and boss enemies keep their prefab's own z and ignore the z of posModifier, unlike
		// regular enemies. The hyper enemy takes the spawn point's rotation.
		if (!globalDiable_convar) {
			//spawn enemy
			GameObject enemyClone = (GameObject)Instantiate(hyperPrefab_pref, new Vector3(spawnPoint.transform.position.x + posModifier.x, spawnPoint.transform.position.y + posModifier.y, hyperPrefab_pref.transform.position.z), spawnPoint.transform.rotation);
			enemyManager = enemyClone.GetComponent<EnemyManager>();
			
			//init
			enemyManager.side = spawnSide;
			enemyManager.currentLevel = (int)currentLevel;
			enemyManager.specialmodeChanceTreshhold = 0;
		
			//set edges
			enemyManager.edgeRight = posRight;
			enemyManager.edgeLeft = posLeft;

			//condition for enemy manager
			enemyClone.tag = "Untagged";
			
			//change name for debugging
			enemyClone.name = enemyClone.name + Time.time;
			
			//enemy manager perform all actionssuch as sound effect and visual effect
			enemyManager.ChangeColorOverTimeStart();
			
			//multiply movement by the chance of change ened distance
			enemyManager.MultiplyValues(distanceMultiplier, levelMultiplier);
			enemyManager.initMovement();
		}
	}

	public virtual void SpawnBossEnemy(string side){
		
		
		float randomSide = Random.Range(0, 2);
		
		GameObject spawnPoint = null;
		string spawnSide = null;
		
		Vector3 posModifier = new Vector3();
		
		// The side argument is mirrored: "left" places the boss at the right spawn point with side
		// "right", and any other value places it on the left.
		if (side == "left") {
			
			spawnPoint = spawnPointRight;
			spawnSide = "right";
			
		} else {
			
			spawnPoint = spawnPointLeft;
			spawnSide = "left";
			
		}
		
		posModifier = new Vector3(0, 0.15f, -0.1f);
		
		if (!globalDiable_convar) {
			//spawn enemy
			GameObject enemyClone = (GameObject)Instantiate(bossPrefab_pref, new Vector3(spawnPoint.transform.position.x + posModifier.x, spawnPoint.transform.position.y + posModifier.y, bossPrefab_pref.transform.position.z), bossPrefab_pref.transform.rotation);
			enemyManager = enemyClone.GetComponent<EnemyManager>();
			
			//init
			enemyManager.side = spawnSide;

			//condition for enemy manager
			if (spawnSide == "left") {
				enemyClone.tag ="EnemyLeft";
			} else {
				enemyClone.tag = "EnemyRight";
			}
			
			enemyManager.currentLevel = (int)currentLevel;
			enemyManager.specialmodeChanceTreshhold = 0;
			
			//set edges
			enemyManager.edgeRight = posRight;
			enemyManager.edgeLeft = posLeft;

			
			//change name for debugging
			enemyClone.name = enemyClone.name + Time.time;
			
			//enemy manager perform all actionssuch as sound effect and visual effect
			enemyManager.ChangeColorOverTimeStart();
			
			//multiply movement by the chance of change ened distance
			enemyManager.MultiplyValues(distanceMultiplier, levelMultiplier);
			enemyManager.initMovement();
		}
	}


	public virtual void initSpawn(float spawnCount) {
		

		// Delays under 0.1 fall back to spawnDeleay. The very first call always uses 1.3 and
		// ignores both the argument and the default.
		if (spawnCount >= 0.1f) {
			spawnDeleayCurrent = spawnCount;
		} else {
			spawnDeleayCurrent = spawnDeleay;
		}
		
		if (firstSpawn) {
			spawnDeleayCurrent = 1.3f; 
			firstSpawn = false;
		}

		spawnDeleayCountdown = true;
	}


	public virtual void InitializeStage2() {

		// The stage 2 countdown restarts from its full value each time.
		Stage2CurrentCountdown = Stage2Countdown;
		Stage2CountdownOn = true;
	
	}


	public virtual IEnumerator StartApocalipse() {


		// The eye of this fight: Normal, Spider or Robot by the eye fight's number (0-5).
		GetEvilEyeSkinLevel(stage2Manager.currentLevelStage2);

		//gameManager stops spawning enemies at the call
		globalDiable_convar = true; //tmp changed placement from before sound fx
		
		//clear next awards
		((AwardManager)gameObject.GetComponent(typeof(AwardManager))).ClearSpawning();
		
		//cat spawning sequence
		SpawnStartStart(catHead, startSpawnDelayFast, startAnim_prefab);
		
		((HeartControll)heartObject.GetComponent(typeof(HeartControll))).AnimationQueueReset();

		FObjSwapZ();
		
		StartCoroutine(SpawnEndShapes());
		UltraStop();
		
		apocalipseCatShapeSpawning_bol = true;
		
		cutsceneDelay_bol = false;
		tapInfoPossible_bol = false;
		
		//clear particles
		((ParticleSystem)gameplayParticlesSmaller_go.GetComponent(typeof(ParticleSystem))).Stop();
		((ParticleSystem)gameplayParticlesBigger_go.GetComponent(typeof(ParticleSystem))).Stop();

		eyeParticleRenderer_go = ((GameObject)Instantiate(eyeParticleRenderer_prefab, eyeParticleRenderer_prefab.transform.position, eyeParticleRenderer_prefab.transform.rotation));
		((ParticleSystem)eyeParticleRenderer_go.GetComponent(typeof(ParticleSystem))).startColor = eyeParticleRenderer_Color;
		
		eyeParticleBigRenderer_go = ((GameObject)Instantiate(eyeParticleBigRenderer_prefab, eyeParticleBigRenderer_prefab.transform.position, eyeParticleBigRenderer_prefab.transform.rotation));
		((ParticleSystem)eyeParticleBigRenderer_go.GetComponent(typeof(ParticleSystem))).startColor = eyeParticleBigRenderer_Color;
		
		bulletTimePossible_bol = false;

		// The time scale is only reset to 1 while time skip is off, so a running time skip keeps
		// its speed.
		if (timeSkipEnabled_bol == false) {
			Time.timeScale = 1;
		}
		
		ResetBulletTimeDistance();
		
		((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayEndLvlSting();
		((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayEyeLevelStart();
		FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/Transient", new Vector3(0, 0, 0));

		currentPlayPhase = 2;

		//stop enemies
		StopEnemiesCurrrentDuration = ApocalipseEnemySlow;
		// The enemies are stopped before the colour change and the camera move, so nothing keeps
		// walking during the zoom.
		StopEnemies();
		
		//enemies change color
		EnemiesChangeColor();
		
		//camera moves to central poisition and animates zooming
		CameraZoomAnimation(1f, 3.5f);
		CameraMoveToPosition(cameraMainOrgPos, new Vector3(0,0,0), 3.5f);
		
		//switch of lights for certain period
		lightDown();
		CatHeadtToCenter(LightSwapDuration, false);

		ShieldOff();
		
		guiManager.SendMessage("changeGUIColor", new Array(new float[]{LightSwapDuration, 0}), SendMessageOptions.DontRequireReceiver);

		guiManager.HideIncomingAlert();

		//clears award spawning and buttons
		((AwardManager) awardManager).SendMessage("StopCountdown", null, SendMessageOptions.DontRequireReceiver);

		((AwardManager) awardManager).SendMessage("clearAllAwards", new Array(new object[]{LightSwapDuration, new Color(1, 1, 1, 0)}), SendMessageOptions.DontRequireReceiver);

		heartPlatformCycler.enabled = false;
		HeadStopFloat();
		// Stopping the countdown here, together with globalDiable_convar, stops the spawn loop as
		// well as spawning itself.
		spawnDeleayCountdown = false;
		
		ButtonAttackDeactivate();

		ButtonSlowDeactivate();

		if (slowTime_bol) {	
			SlowEnemiesStop();
		}
	
		((TransitionManager)backgroundGroundLeft.GetComponent(typeof(TransitionManager))).Opacity1Transition(LightSwapDuration, backgroundGroundLeft, 0f);
		((TransitionManager)backgroundGroundRight.GetComponent(typeof(TransitionManager))).Opacity1Transition(LightSwapDuration, backgroundGroundRight, 0f);

		//wait
		yield return new WaitForSeconds(LightSwapDuration);
		// The buttons are deactivated again after the wait, since the transition takes
		// LightSwapDuration seconds.
		ButtonAttackDeactivate();

		ButtonSlowDeactivate();

		//initialize Stage 2
		InitializeStage2();
		
		apocalipseCatShapeSpawning_bol = false;
		FObjClear();
		
		ShieldOff();

		// The gameplay particles were only stopped above. Their objects are destroyed 6 s later,
		// after emission has ended.
		yield return new WaitForSeconds(6f);
		Destroy(gameplayParticlesSmaller_go);
		Destroy(gameplayParticlesBigger_go);
	}


	public virtual void TimeSkipBtnEnable() {


		
	}


	public virtual void TimeSkipBtnDisable() {


		
	}


	public virtual void TimeSkipIconEnable() {


		
	}


	public virtual void TimeSkipIconDisable() {


		
	}


	public virtual void TimeSkipBtnClick() {


		
	}


	public virtual void NormalizeTimeAfterTimeSkip() {
		
		Time.timeScale = 1;
		timeSkipEnabled_bol = false;
		
		Time.timeScale = 1;
		
	}


	public virtual IEnumerator StartPrepocalipse() {


		print("prepocaipse STARTED");
		
		//CLOSING PAUSING BOXES
		GetIsOpenHomePause(false);
		GetIsOpenOptionsBox2D(false);
		
		
		//RESET GAME TO 1ST LVL
		if (PlayerPrefs.GetInt("StartAgainGame") == 1) {

			currentLevel = 0;

			//RESET COMBO SEQUENCES ALSO
			comboSequenceLevel = 0;

			// The flag is cleared at once, so the level and combo reset happen only once per
			// request.
			PlayerPrefs.SetInt("StartAgainGame", 0);
			PlayerPrefs.Save();
		}
		
		//Disable spawning
		globalDiable_convar = true; //tmp changed placement from before sound fx
		
		//clear next awards
		((AwardManager)gameObject.GetComponent(typeof(AwardManager))).ClearSpawning();
		
		Resources.UnloadUnusedAssets();
		
		//HIDE AUT WAIT
		if (autoMode_bol) { //was freeze protection
			autoWaitTxt.SendMessage("HidePopup");
		}
		
		
		// This also uses LevelProgressManager's level, compared against skinSkillLevel.
		if (((LevelProgressManager)gameObject.GetComponent(typeof(LevelProgressManager))).currentLevel >= skinSkillLevel) {

			SkinSkillDisable();
			
			ss_BtnR_go.SendMessage("StopCount");
			ss_BtnL_go.SendMessage("StopCount");
		}
		
		if (voidPowerActive_bol) {
			StartCoroutine(PowerVoidEnd());
		}

		if (beamPowerActive_bol) {
			StartCoroutine(PowerBeamEnd());
		}
		
		((AwardManager)gameObject.GetComponent(typeof(AwardManager))).ResetAwardsSpawnIterations();

		ShakeSmallNoConflict();

		// The star burst only plays on high or mid graphics quality.
		if (graphicQuality == "high" || graphicQuality == "mid") {
			//PREPOCALIPSE PARTICLES_BIG EYE
			FxBurst(fxYellowStar_prefab, 250, catHead, 250, 50, false);
		}
		HideEnemyPortals();
		DisableGameButtons();
		
		ClearPrepocalipseTrash();
		((HeartControll)heartObject.GetComponent(typeof(HeartControll))).AnimationQueueReset();
		FObjSwapZ();
		
		UltraStop();

		//***CUT SCENE ANIMATION
		cutsceneDelay_bol = false;
		tapInfoPossible_bol = false;
		
		// Realtime waits are not affected by Time.timeScale, so the timings here hold while time
		// is frozen or slowed.
		yield return new WaitForSecondsRealtime(0.01f);

		StartCoroutine(FreezeTimeReal(0.2f));

		//clear particles
		if (gameplayParticlesSmaller_go && gameplayParticlesSmaller_go != null) {
			((ParticleSystem)gameplayParticlesSmaller_go.GetComponent(typeof(ParticleSystem))).Stop();
			Destroy(gameplayParticlesSmaller_go);
		}
		
		if (gameplayParticlesBigger_go && gameplayParticlesBigger_go != null) {
			((ParticleSystem)gameplayParticlesBigger_go.GetComponent(typeof(ParticleSystem))).Stop();
			Destroy(gameplayParticlesBigger_go);
		}
		
		bulletTimePossible_bol = false;
		if (timeSkipEnabled_bol == false) {Time.timeScale = 1;}
		
		ResetBulletTimeDistance();

		//SEND MESSAGE TO STOP_DESTROY AUDIO
		audioSourceObj.SendMessage("StopGameMusic");
		((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayEndLvlSting();

		//stop enemies
		StopEnemiesCurrrentDuration = ApocalipseEnemySlow;
		StopEnemies();

		KillEnemiesPrepocalipse();

		//switch of lights for certain period
		CatHeadtToCenter(LightSwapDuration, false);
	
		ShieldOff();

		guiManager.SendMessage("changeGUIColor", new Array(new float[]{LightSwapDuration, 0}), SendMessageOptions.DontRequireReceiver);
		
		guiManager.HideIncomingAlert();
		
		//clears award spawning and buttons
		((AwardManager) awardManager).SendMessage("StopCountdown", null, SendMessageOptions.DontRequireReceiver);
		((AwardManager) awardManager).SendMessage("clearAllAwards", new Array(new object[]{LightSwapDuration, new Color(1, 1, 1, 0)}), SendMessageOptions.DontRequireReceiver);
		
		
		((TransitionManager)CoinsCounter_obj.GetComponent(typeof(TransitionManager))).Move1Transition(0.6f, CoinsCounter_obj, 
		                                                                                              new Vector3(((ShopMenuControll)gameObject.GetComponent(typeof(ShopMenuControll))).coinsGameplayPositionX,
		                            ((ShopMenuControll)gameObject.GetComponent(typeof(ShopMenuControll))).coinsGameplayPositionY + 0.065f + 0.7f,
		                            CoinsCounter_obj.transform.position.z));
		
		
		spawnDeleayCountdown = false;
		
		ButtonAttackDeactivate();

		ButtonSlowDeactivate();

		if (slowTime_bol) {	
			SlowEnemiesStop();
		}
		
		CameraZoomAnimation(3.2f, 3.5f);
		CameraMoveToPosition(cameraMainOrgPos, new Vector3(0, 0, 0), 3.5f);
		
		((TransitionManager)whiteObject2.GetComponent(typeof(TransitionManager))).Opacity1Transition(LightSwapDuration, whiteObject2, 1);
		
		((TransitionManager)backgroundGroundLeft.GetComponent(typeof(TransitionManager))).Opacity1Transition(LightSwapDuration, backgroundGroundLeft, 0f);
		((TransitionManager)backgroundGroundRight.GetComponent(typeof(TransitionManager))).Opacity1Transition(LightSwapDuration, backgroundGroundRight, 0f);

		HeartGlowChange(new Color(0, 0, 0, 0), new Color(1, 1, 1, 1), LightSwapDuration/2, true);

		//Music - sound fx - particles
		((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlaySpaceWorldZoom();

		//wait
		yield return new WaitForSeconds(0.2f);

		yield return new WaitForSeconds(0.1f);

		// The stars start after 0.3 + LightSwapDuration/3 seconds. With LightSwapDuration 3 that
		// is 1.3 s.
		yield return new WaitForSeconds(LightSwapDuration/3);
		
		StarsTransitionsSpawnStart();
		
		UltraPlayPow();
		ultraOn_bol = true;
		
		((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlaySpaceLevelStart();

		// The normal path waits the remaining two thirds of LightSwapDuration. Auto mode waits
		// only one third, then adds about 2.9 s for the board fade in, head swap and fade out.
		if (autoMode_bol == false) { //was freeze protection

			//wait
			yield return new WaitForSeconds(LightSwapDuration/3*2);

		} else {

			//wait
			yield return new WaitForSeconds(LightSwapDuration/3*2/2);

			//LOAD AUTO BOARD
			GameObject autoSceneBoardTem = (GameObject)Instantiate(autoSceneBoard, autoSceneBoard.transform.position, autoSceneBoard.transform.rotation);
			
			//FADE IN
			Component[] transformsTop = autoSceneBoardTem.GetComponentsInChildren(typeof(Transform));
			
			for(int i = 0; i < transformsTop.Length; i++) {
				
				GameObject go_go2 = ((Transform)transformsTop[i]).gameObject;

				if (((SpriteRenderer)go_go2.GetComponent(typeof(SpriteRenderer)))) {((TransitionManager)go_go2.GetComponent(typeof(TransitionManager))).Opacity1Transition(1f, go_go2, 1f);}
				if (((TextMesh)go_go2.GetComponent(typeof(TextMesh)))) {((TransitionManager)go_go2.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(1f, go_go2, 1f);}

			}
			
			//wait till anim is played
			yield return new WaitForSeconds(1f);
			//wait for anim
			
			//remove cat-ball ultra mechanic
			ultraOn_bol = false;
			
			// The cat head is replaced with the base head while ultra is off, then ultra is turned
			// on again for the new head.
			Destroy(catHead);
			yield return new WaitForSeconds(0.1f);
			
			//sequence in space to home
			GetCatHeadSpecific(baseCatHead);
			
			ultraOn_bol = true;
			
			yield return new WaitForSeconds(0.6f);
			
			//FADE OUT
			for(int i = 0; i < transformsTop.Length; i++) {
				
				GameObject go_go2 = ((Transform)transformsTop[i]).gameObject;
				
				if (((SpriteRenderer)go_go2.GetComponent(typeof(SpriteRenderer)))) {((TransitionManager)go_go2.GetComponent(typeof(TransitionManager))).Opacity1Transition(0.8f, go_go2, 0f);}
				if (((TextMesh)go_go2.GetComponent(typeof(TextMesh)))) {((TransitionManager)go_go2.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(0.8f, go_go2, 0f);}
				
			}
			
			//wait till anim is played
			yield return new WaitForSeconds(1.2f);
			//wait for anim
			
			Destroy(autoSceneBoardTem);
		}
		
		ButtonAttackDeactivate();
		ButtonSlowDeactivate();
		
		
		FObjClear();
		ShieldOff();
		
		//**********THE IF STATEMENT FOR TUTORIAL STARTING GAME
		if (autoMode_bol) {
			
			// Auto mode is cleared after the tutorial ends the stage, so the demo runs only once.
			StartCoroutine(EndPrepocalipseStartTutorial());

			//When this mode has eneded reset it for player choice
			autoMode_bol = false;

			StopAutoClicking();
			
		} else if (currentLevel == ((ChallengeSystemManager)gameObject.GetComponent(typeof(ChallengeSystemManager))).challengeStage ||
		           currentLevel == 6) {

			//Check for skin unlocks
			CheckForSkinUnlock();

			//set info for challenge system to break
			playerFinishedStage_bol = true;

			// Reached on the challenge stage or on level 6. The pause boxes stay closed here,
			// while the ordinary branch reopens them after 6 s.
			GetIsOpenHomePause(false);
			
			GetIsOpenOptionsBox2D(false);


		} else {

			//This soleyl was responsible for reopning small game on trophy room can be left here not to spoil the code
			PlayerPrefs.SetInt("OpenSmallGame", 0);
			PlayerPrefs.SetInt("OpenSmallGameRandom", 0);
			PlayerPrefs.Save();

			// EndPrepocalipse runs alongside this coroutine. The 6 s realtime wait keeps the pause
			// boxes closed while it plays.
			StartCoroutine(EndPrepocalipse());
			
			//Wait till the End prepocalipse is still in progress
			yield return new WaitForSecondsRealtime(6);

			
			GetIsOpenHomePause(true);
			
			GetIsOpenOptionsBox2D(true);
			
		}
		
		
		//If it is meant to restart again
		if (PlayerPrefs.GetInt("StartAgainIsOpenPause") == 1) {
			// The flag is consumed once. This adds a further 6 s realtime wait, so the ordinary
			// branch reaches 12 s before the boxes reopen.
			PlayerPrefs.SetInt("StartAgainIsOpenPause", 0);
			PlayerPrefs.Save();
			
			yield return new WaitForSecondsRealtime(6);
			
			GetIsOpenHomePause(true);
			
			GetIsOpenOptionsBox2D(true);
		}
	
	}
	
	
	public virtual void CheckForSkinUnlock() {


		print("CHECKING FOR SKIN UNLOCK");

		// In this branch ChallengeComplete is not called here. SkinUnlockedPopupClosed calls it
		// instead.
		if (unlockingSkinInProgress_bol) {
			//Fade in unlocked skin (where it needs)
			//This happens onConfirmPopup
			
			//unlock Skin
			((CampaingUnlocksManager)gameObject.GetComponent(typeof(CampaingUnlocksManager))).UnlockSkin(currBiggestStageSelected);
			
			//show skin unlocked popup
			skinUnlockedPopup_go = (GameObject)Instantiate(skinUnlockedPopup_pref,
			                                               new Vector3(skinUnlockedPopup_pref.transform.position.x,
			            skinUnlockedPopup_pref.transform.position.y,
			            skinUnlockedPopup_pref.transform.position.z),
			                                               skinUnlockedPopup_pref.transform.rotation);
			// The popup receives the stage index whose skin was just unlocked.
			skinUnlockedPopup_go.SendMessage("SetPopup", currBiggestStageSelected);
			
		} else { //proceed as no skin unlocked in this stage

			((ChallengeSystemManager)gameObject.GetComponent(typeof(ChallengeSystemManager))).ChallengeComplete();
		}
	}
	
	
	public virtual void SkinUnlockedPopupClosed() {

		((ChallengeSystemManager)gameObject.GetComponent(typeof(ChallengeSystemManager))).ChallengeComplete();
	}
}
