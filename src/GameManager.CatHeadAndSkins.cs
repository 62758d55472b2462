/*
 * Sets up a level's look, the player's cat head and the enemy skins, and starts the red laser and
 * power beam skills, all on GameManager fields that other parts of the class read. Each setup step
 * asks the DataManager component on the same GameObject for a UnityScript array and casts its
 * slots by position, so slot order is a contract between the two components. Every cat head setup
 * method instantiates a skin prefab first and only then looks up the head's parts by tag and by
 * name, because those lookups need the new head in the scene. The background method works the same
 * way: it fetches the look data, picks one index, and uses that index for every sprite, material,
 * colour and caption it sets.
 */
using UnityEngine;
using System.Collections;
using FMODUnity;


public partial class GameManager : MonoBehaviour {


	/// <summary>
	/// Picks one of the level looks and applies it across the scene: the sky sprite, cloud
	/// material, particle colour, level caption, ground sprites and height, lanterns and bushes.
	/// Every array it reads here is indexed by the same lookIndex, so all of them must have an entry at
	/// every index lookIndex can take.
	/// </summary>
	public virtual void GetGameBackgroundRandom () {
		
		// Random.Range with int bounds excludes the upper bound, so the set number is 1, 2 or 3.
		currentBackgroundNumber = Random.Range(1, 4);
		
		// The slots are read as sprites [0], cloud materials [1], captions [2], ground type [3]
		// and caption colours [4]; the direct casts on slots 2 to 4 throw InvalidCastException if
		// DataManager returns other types there.
		UnityScript.Lang.Array arraySprites = this.gameObject.GetComponent<DataManager>  ().SetGameBackgroundsSpecific (currentBackgroundNumber);
		this.backgroundSpritesArray = (Sprite[])Boo.Lang.Runtime.RuntimeServices.Coerce(arraySprites[0], typeof(Sprite[]));
		backgroundCloudMaterialsArray = (Material[])Boo.Lang.Runtime.RuntimeServices.Coerce(arraySprites[1], typeof(Material[]));
		levelDescriptionsArray = (UnityScript.Lang.Array)arraySprites[2];
		// The ground type selects the ground height and the lantern and bush handling below; only
		// 1, 2 and 3 are handled, so any other value leaves ground position, lanterns and bushes
		// as they were.
		int backgroundControll = (int)arraySprites[3];

		Color[] particlesColorsSkinssArr = (Color[])arraySprites[4];

//		PREF : set the colors of the particles according to the levels
		int lookIndex;

		pref_gameModeNum = 0;
		
		if(pref_gameModeNum == 0)
			lookIndex = Random.Range(0, 6);
		
		if(pref_gameModeNum == 1)
			lookIndex = 0;

		if(pref_gameModeNum == 2)
			lookIndex = 1;

		if(pref_gameModeNum == 3)
			lookIndex = 2;

		if(pref_gameModeNum == 4)
			lookIndex = 3;

		if(pref_gameModeNum == 5)
			lookIndex = 4;
		
		if(pref_gameModeNum == 6)
			lookIndex = 5;

		// Every lookup from here on uses backgroundControllNum as the look.
		lookIndex = backgroundControllNum;

		// lookIndex indexes the gameplay colours, the descriptions, the skin colours, the sprites and
		// the cloud materials, so each of those arrays must be longer than lookIndex.
		gameplayParticleColor = particlesGameplayColors_arr [lookIndex];

		// Both particle objects are optional; a missing one is skipped rather than throwing.
		if (gameplayParticlesSmaller_go) gameplayParticlesSmaller_go.GetComponent<ParticleSystem>().startColor = gameplayParticleColor;
		if (gameplayParticlesBigger_go) gameplayParticlesBigger_go.GetComponent<ParticleSystem>().startColor = gameplayParticleColor;

		// Cosmic mode ignores the look and reads fixed slot 6, so the caption and caption colour
		// arrays need at least seven entries.
		if(!cosmicModeOn_bol){
			nextLevelDesc = (string) levelDescriptionsArray[lookIndex];
			nextLevelDescColor = particlesColorsSkinssArr [lookIndex];
		}
		else{
			nextLevelDesc = (string) levelDescriptionsArray[6];
			nextLevelDescColor = particlesColorsSkinssArr [6];
		}


		backgroundObj.GetComponent<SpriteRenderer> ().sprite = backgroundSpritesArray [lookIndex];
		
		scrollingBgObj.GetComponent<MeshRenderer> ().material = backgroundCloudMaterialsArray [lookIndex];
		
		// Ground sprites depend on both the ground type and the look; slot 0 goes to the left
		// ground and slot 1 to the right.
		UnityScript.Lang.Array arrayGroundSprites = this.gameObject.GetComponent<DataManager>  ().SetGameGroundSprites(backgroundControll, lookIndex);
		
		backgroundGroundLeft.GetComponent<SpriteRenderer>().sprite = (Sprite)arrayGroundSprites[0];
		backgroundGroundRight.GetComponent<SpriteRenderer>().sprite = (Sprite)arrayGroundSprites[1];
		
		// Each ground type adds this 0.25 to its base height; its shake rest height is always 0.21
		// above the placed y, for example type 3 gives 0.92 + 0.25 - 0.04 = 1.13 against y = 0.67
		// + 0.25 = 0.92.
		float globalOffsetYAmount = 0.25f;

		// The rest height is given to TransitionManager before the move, so a shake returns the
		// ground to 1.13 rather than to its old height.
		if(backgroundControll == 3){
			backgroundGroundLeft.GetComponent<TransitionManager>().RedeclareStickyShakePosY(0.92f + globalOffsetYAmount - 0.04f);
			backgroundGroundRight.GetComponent<TransitionManager>().RedeclareStickyShakePosY(0.92f + globalOffsetYAmount - 0.04f);
			
			backgroundGroundLeft.transform.localPosition = new Vector3(backgroundGroundLeft.transform.localPosition.x, 0.67f + globalOffsetYAmount, backgroundGroundLeft.transform.localPosition.z);
			backgroundGroundRight.transform.localPosition = new Vector3(backgroundGroundRight.transform.localPosition.x, 0.67f + globalOffsetYAmount, backgroundGroundRight.transform.localPosition.z);
			
			// This second assignment re-reads the y just set and changes only z, to -0.39.
			backgroundGroundLeft.transform.localPosition = new Vector3(backgroundGroundLeft.transform.localPosition.x, backgroundGroundLeft.transform.localPosition.y, -0.39f);
			backgroundGroundRight.transform.localPosition = new Vector3(backgroundGroundRight.transform.localPosition.x, backgroundGroundRight.transform.localPosition.y, -0.39f);
		}
		
		// Type 1 gives a rest height of 1.055 + 0.25 - 0.04 = 1.265 and y = 0.805 + 0.25 = 1.055.
		if(backgroundControll == 1){
			backgroundGroundLeft.GetComponent<TransitionManager>().RedeclareStickyShakePosY(1.055f + globalOffsetYAmount - 0.04f);
			backgroundGroundRight.GetComponent<TransitionManager>().RedeclareStickyShakePosY(1.055f + globalOffsetYAmount - 0.04f);
			
			backgroundGroundLeft.transform.localPosition = new Vector3(backgroundGroundLeft.transform.localPosition.x, 0.805f + globalOffsetYAmount, backgroundGroundLeft.transform.localPosition.z);
			backgroundGroundRight.transform.localPosition = new Vector3(backgroundGroundRight.transform.localPosition.x, 0.805f + globalOffsetYAmount, backgroundGroundRight.transform.localPosition.z);
			
			backgroundGroundLeft.transform.localPosition = new Vector3(backgroundGroundLeft.transform.localPosition.x, backgroundGroundLeft.transform.localPosition.y, -0.39f);
			backgroundGroundRight.transform.localPosition = new Vector3(backgroundGroundRight.transform.localPosition.x, backgroundGroundRight.transform.localPosition.y, -0.39f);
		}
		
		// Type 2 gives a rest height of 1.41 + 0.25 - 0.04 = 1.62 and y = 1.16 + 0.25 = 1.41, and
		// is the only type that moves the ground to z 0.88.
		if(backgroundControll == 2){
			backgroundGroundLeft.GetComponent<TransitionManager>().RedeclareStickyShakePosY(1.41f + globalOffsetYAmount - 0.04f);
			backgroundGroundRight.GetComponent<TransitionManager>().RedeclareStickyShakePosY(1.41f + globalOffsetYAmount - 0.04f);
			
			backgroundGroundLeft.transform.localPosition = new Vector3(backgroundGroundLeft.transform.localPosition.x, 1.16f + globalOffsetYAmount, backgroundGroundLeft.transform.localPosition.z);
			backgroundGroundRight.transform.localPosition = new Vector3(backgroundGroundRight.transform.localPosition.x, 1.16f + globalOffsetYAmount, backgroundGroundRight.transform.localPosition.z);
			
			backgroundGroundLeft.transform.localPosition = new Vector3(backgroundGroundLeft.transform.localPosition.x, backgroundGroundLeft.transform.localPosition.y, 0.88f);
			backgroundGroundRight.transform.localPosition = new Vector3(backgroundGroundRight.transform.localPosition.x, backgroundGroundRight.transform.localPosition.y, 0.88f);
		}
			
		
		// Type 3 swaps every lantern for the look's lantern prefab and hides every bush.
		if (backgroundControll == 3) {
			
			GameObject currLateranTransform = this.gameObject.GetComponent<DataManager>  ().SetGameLaterns(lookIndex);
			
			//do the laterns
			currLaterns = GameObject.FindGameObjectsWithTag ("latern");
			
			foreach (GameObject latern_go in currLaterns) {
				
				GameObject newLatern_go;
				
				// The new lantern takes the tagged object's world position and rotation, and the
				// tagged object is destroyed, so currLaterns ends up holding the destroyed
				// originals.
				newLatern_go = (GameObject)Instantiate (currLateranTransform, latern_go.transform.position, latern_go.transform.rotation);
				
				Destroy (latern_go);
				
			}
			
			//do the bushes
			currBushes = GameObject.FindGameObjectsWithTag ("bush");
			
			foreach (GameObject bush_go in currBushes) {
				
				// Bushes are hidden by a fully transparent colour, so they stay active in the
				// scene.
				bush_go.GetComponent<SpriteRenderer>().color = new Color(0, 0, 0, 0);
				
			}
			
		}
		
		
		// Type 1 is the reverse of type 3: lanterns are hidden and every bush is replaced by the
		// look's bush prefab.
		if (backgroundControll == 1) {
			
			//do the laterns
			currLaterns = GameObject.FindGameObjectsWithTag ("latern");
			
			foreach (GameObject latern_go in currLaterns) {
				
				latern_go.GetComponent<SpriteRenderer>().color = new Color(0, 0, 0, 0);
				
			}
			
			GameObject currBushTransform = this.gameObject.GetComponent<DataManager>  ().SetGameBushes (lookIndex);
			
			//do the bushes
			
			currBushes = GameObject.FindGameObjectsWithTag ("bush");
			
			foreach (GameObject bush_go in currBushes) {
				
				GameObject newBush_go;
				
				newBush_go = (GameObject)Instantiate (currBushTransform, bush_go.transform.position, bush_go.transform.rotation);
				
				Destroy (bush_go);
				
			}
			
		}
		
		
		// Type 2 hides both lanterns and bushes and instantiates nothing.
		if (backgroundControll == 2) {
			
			//do the bushes
			currBushes = GameObject.FindGameObjectsWithTag ("bush");
			
			foreach (GameObject bush_go in currBushes) {
				
				bush_go.GetComponent<SpriteRenderer>().color = new Color(0, 0, 0, 0);
				
			}
			
			
			currLaterns = GameObject.FindGameObjectsWithTag ("latern");
			
			foreach (GameObject latern_go in currLaterns) {

				latern_go.GetComponent<SpriteRenderer>().color = new Color(0, 0, 0, 0);
				
			}
			
		}

	}
	
	
	/// <summary>
	/// Waits 0.01 s of scaled time and ends, changing no state.
	/// </summary>
	public virtual IEnumerator DiceBackgroundgSwap(){
		
		
		yield return new WaitForSeconds (0.01f);
	}
	
	
	
	/// <summary>
	/// Builds a head from DataManager's current skin and wires it up; unlike the two specific
	/// variants it does not scale knockback or drag by distanceMultiplier, and it also hands the
	/// animator object to Stage2Manager.
	/// </summary>
	public virtual void RerollCatHead(){
		
		GetCatHead ();
		
		// The start position is read straight after instantiation, so it equals catHeadHolder's
		// position.
		catHeadVPosCycler = catHead.GetComponent<V_Pos_Cycler> ();
		
		catHeadInitialPos = catHead.transform.position;
		
		catShieldObj = GameObject.FindGameObjectWithTag ("catHeadShield");


		powSpawnObj = GameObject.FindGameObjectWithTag ("catHeadPowSpawn");
		
		catHeadAnimatorObj = GameObject.FindGameObjectWithTag ("catHeadAnimator");
		
		this.gameObject.GetComponent<Stage2Manager> ().catObjAnimatorObj = catHeadAnimatorObj;
		
		this.gameObject.GetComponent<AwardManager> ().catHead = catHead;
		
		
		
		catHeadAnimator = catHeadAnimatorObj.GetComponent<Animator> ();
		
		
		ultraCatSprite = catHeadAnimator.GetComponent<SpriteRenderer> ().sprite;
		
		ultraCatSprite2 = catBody.GetComponent<SpriteRenderer> ().sprite;


		// Offsets come from the animator sprite's world bounds; a sprite 2 units wide and 2 high
		// gives 1 - 0.15 = 0.85 across and 1 - 0.18 = 0.82 up.
		knockbackParticleExtraOffsetBase = (catHeadAnimator.GetComponent<SpriteRenderer>().bounds.size.x / 2) - 0.15f;
		
		knockbackSpawnExtraOffsetY = (catHeadAnimator.GetComponent<SpriteRenderer>().bounds.size.y / 2) - 0.18f;

		
		// The head starts idle, with shooting and knockback cleared.
		catHeadAnimator.SetBool("idle", true);
		
		catHeadAnimator.SetBool("shoting", false);
		
		catHeadAnimator.SetBool("knockback", false);

		catHeadRigidB = (Rigidbody2D)catHead.GetComponent(typeof(Rigidbody2D));
		// The drag is assigned unscaled here.
		catHeadRigidB.drag = catHeadRigidBLinearDrag;

		
		catHeadLineRenderersObj = GameObject.FindGameObjectsWithTag ("knockbackLRenderer");
		
		catHeadLineRenderersObjL = GameObject.FindGameObjectsWithTag ("knockbackLRendererL");
		
		catEyeL = GameObject.FindGameObjectsWithTag ("eyeL");
		
		catEyeR = GameObject.FindGameObjectsWithTag ("eyeR");
		
		
		
		// At least one object tagged eyeR and one tagged eyeL must exist, or indexing [0] throws;
		// only the first of each is switched off.
		catEyeR[0].GetComponent<Animator> ().SetBool ("active", false);
		
		catEyeL[0].GetComponent<Animator> ().SetBool ("active", false);
		
		
		// HeadStartFloat runs last, after every reference above is in place.
		HeadStartFloat ();

	}


	
	
	/// <summary>
	/// Returns the caption last chosen by GetGameBackgroundRandom.
	/// </summary>
	public virtual string GetLevelDescription(){
		
		return nextLevelDesc;
	}
	
	
	public virtual void GetCatHead(){
		
		// Only slot 0 of DataManager's skin array is used, as the head prefab.
		UnityScript.Lang.Array skinsManagerArray = this.gameObject.GetComponent<DataManager> ().SetCatHeadSkin ();
		
		GameObject selectedSkinGObj_go = (GameObject)skinsManagerArray [0];
		
		
		catHead = (GameObject)Instantiate (selectedSkinGObj_go,
		                                   
		                                   catHeadHolder.transform.position, new Quaternion(0, 0, 0, 0));
		
		
		
		// GameObject.Find returns null when no object has the name, and the next line would then
		// throw.
		cloudMain = GameObject.Find("cloudMain");
		
		cloudMainColor = cloudMain.GetComponent<SpriteRenderer>().color;
		
		
		catBody = GameObject.Find("catBody");

		
		laserMask = GameObject.Find ("laserMask");

	}
	
	/// <summary>
	/// Same wiring as RerollCatHead, but for a given prefab, which is kept in currentSelectedCatGo.
	/// </summary>
	public virtual void GetCatHeadSpecific(GameObject selectedSkinGObj_go){

		currentSelectedCatGo = selectedSkinGObj_go;


		catHead = (GameObject)Instantiate (selectedSkinGObj_go, catHeadHolder.transform.position, new Quaternion(0, 0, 0, 0));
		
		cloudMain = GameObject.Find("cloudMain");
		
		cloudMainColor = cloudMain.GetComponent<SpriteRenderer>().color;
		
		catBody = GameObject.Find("catBody");
		
		laserMask = GameObject.Find ("laserMask");
		
		
		catHeadVPosCycler = catHead.GetComponent<V_Pos_Cycler> ();
		
		catHeadInitialPos = catHead.transform.position;
		
		catShieldObj = GameObject.FindGameObjectWithTag ("catHeadShield");
		
	
		powSpawnObj = GameObject.FindGameObjectWithTag ("catHeadPowSpawn");
		
			catHeadAnimatorObj = GameObject.FindGameObjectWithTag ("catHeadAnimator");
		
		this.gameObject.GetComponent<AwardManager> ().catHead = catHead;
		
		
		
		catHeadAnimator = catHeadAnimatorObj.GetComponent<Animator> ();
		
		
		ultraCatSprite = catHeadAnimator.GetComponent<SpriteRenderer> ().sprite;
		
		ultraCatSprite2 = catBody.GetComponent<SpriteRenderer> ().sprite;


		knockbackParticleExtraOffsetBase = (catHeadAnimator.GetComponent<SpriteRenderer>().bounds.size.x / 2) - 0.15f;
		
		knockbackSpawnExtraOffsetY = (catHeadAnimator.GetComponent<SpriteRenderer>().bounds.size.y / 2) - 0.18f;

		
		catHeadAnimator.SetBool("idle", true);
		
		catHeadAnimator.SetBool("shoting", false);
		
		catHeadAnimator.SetBool("knockback", false);



		catHeadRigidB = (Rigidbody2D)catHead.GetComponent(typeof(Rigidbody2D));
		catHeadRigidB.drag = catHeadRigidBLinearDrag;
		
		
		catHeadLineRenderersObj = GameObject.FindGameObjectsWithTag ("knockbackLRenderer");
		
		catHeadLineRenderersObjL = GameObject.FindGameObjectsWithTag ("knockbackLRendererL");
		
		catEyeL = GameObject.FindGameObjectsWithTag ("eyeL");
		
		catEyeR = GameObject.FindGameObjectsWithTag ("eyeR");
		
		
		
		catEyeR[0].GetComponent<Animator> ().SetBool ("active", false);
		
		catEyeL[0].GetComponent<Animator> ().SetBool ("active", false);


		
		HeadStartFloat ();

		// The flag makes the distanceMultiplier scaling happen once per GameManager; with drag 2
		// and a multiplier of 1.5, the first call gives 3 and later calls keep 3 instead of
		// compounding.
		if (catDragWasSet_bol == false) {
			
			catHeadKnockbackForceAmount *= distanceMultiplier;
			catHeadKnockbackVelocityMax *= distanceMultiplier;
			catHeadRigidBLinearDrag *= distanceMultiplier;
			
			catDragWasSet_bol = true;
		}

		// Drag is set again because the first assignment above used the unscaled value on the
		// first call.
		catHeadRigidB = (Rigidbody2D)catHead.GetComponent(typeof(Rigidbody2D));
		catHeadRigidB.drag = catHeadRigidBLinearDrag;

	}


	
	
	/// <summary>
	/// Variant used before the game starts; it spawns the head at z -5.54 and stores the holder's z
	/// as the start position.
	/// </summary>
	public virtual void GetCatHeadSpecificBeforeStart(GameObject selectedSkinGObj_go){
		
		
		currentSelectedCatGo = selectedSkinGObj_go;
		
		// A prefab whose name contains "Android" switches the laser bullet to the green one; other
		// names leave laserBullet as it was.
		if (selectedSkinGObj_go.name.Contains ("Android")) {
			
			laserBullet = laserBulletGreen;
			
		}
		
		
		catHead = (GameObject)Instantiate (selectedSkinGObj_go, new Vector3(catHeadHolder.transform.position.x, catHeadHolder.transform.position.y, -5.54f), new Quaternion(0, 0, 0, 0));
		
		cloudMain = GameObject.Find("cloudMain");
		
		cloudMainColor = cloudMain.GetComponent<SpriteRenderer>().color;
		
		catBody = GameObject.Find("catBody");
		
		laserMask = GameObject.Find ("laserMask");
		
		
		catHeadVPosCycler = catHead.GetComponent<V_Pos_Cycler> ();
		
		// catHeadInitialPos keeps the head's x and y but the holder's z, so it differs in z from
		// where the head was spawned.
		catHeadInitialPos = new Vector3(catHead.transform.position.x, catHead.transform.position.y, catHeadHolder.transform.position.z);
		
		catShieldObj = GameObject.FindGameObjectWithTag ("catHeadShield");
		
		
		powSpawnObj = GameObject.FindGameObjectWithTag ("catHeadPowSpawn");
		
		catHeadAnimatorObj = GameObject.FindGameObjectWithTag ("catHeadAnimator");
		
		this.gameObject.GetComponent<AwardManager> ().catHead = catHead;
		
		
		
		catHeadAnimator = catHeadAnimatorObj.GetComponent<Animator> ();
		
		
		ultraCatSprite = catHeadAnimator.GetComponent<SpriteRenderer> ().sprite;
		
		ultraCatSprite2 = catBody.GetComponent<SpriteRenderer> ().sprite;
		
		
		knockbackParticleExtraOffsetBase = (catHeadAnimator.GetComponent<SpriteRenderer>().bounds.size.x / 2) - 0.15f;
		
		knockbackSpawnExtraOffsetY = (catHeadAnimator.GetComponent<SpriteRenderer>().bounds.size.y / 2) - 0.18f;
		
		
		catHeadAnimator.SetBool("idle", true);
		
		catHeadAnimator.SetBool("shoting", false);
		
		catHeadAnimator.SetBool("knockback", false);
		
		
		
		catHeadRigidB = (Rigidbody2D)catHead.GetComponent(typeof(Rigidbody2D));
		catHeadRigidB.drag = catHeadRigidBLinearDrag;
		
		
		catHeadLineRenderersObj = GameObject.FindGameObjectsWithTag ("knockbackLRenderer");
		
		catHeadLineRenderersObjL = GameObject.FindGameObjectsWithTag ("knockbackLRendererL");
		
		catEyeL = GameObject.FindGameObjectsWithTag ("eyeL");
		
		catEyeR = GameObject.FindGameObjectsWithTag ("eyeR");
		
		
		
		catEyeR[0].GetComponent<Animator> ().SetBool ("active", false);
		
		catEyeL[0].GetComponent<Animator> ().SetBool ("active", false);
		
		
		HeadStartFloat ();
		
		if (catDragWasSet_bol == false) {
			
			catHeadKnockbackForceAmount *= distanceMultiplier;
			catHeadKnockbackVelocityMax *= distanceMultiplier;
			catHeadRigidBLinearDrag *= distanceMultiplier;
			
			catDragWasSet_bol = true;
		}
		
		catHeadRigidB = (Rigidbody2D)catHead.GetComponent(typeof(Rigidbody2D));
		catHeadRigidB.drag = catHeadRigidBLinearDrag;
		
	}

	
	public virtual void GetEnemySkinsLevel(int level, bool nightmaremode){

		int stageToUse = 0;
		
		// Mode 0 follows the level passed in; modes 1 to 6 map to stages 0 to 5, so mode 3 gives
		// stage 2 at any level; any other mode falls back to stage 0.
		if (pref_gameModeNum == 0)
			stageToUse = level;
		
		if (pref_gameModeNum == 1)
			stageToUse = 0;

		if (pref_gameModeNum == 2)
			stageToUse = 1;

		if (pref_gameModeNum == 3)
			stageToUse = 2;

		if (pref_gameModeNum == 4)
			stageToUse = 3;

		if (pref_gameModeNum == 5)
			stageToUse = 4;
		
		if (pref_gameModeNum == 6)
			stageToUse = 5;
		
		
		// Slots 0, 1 and 2 are the ninja, runner and samurai prefabs.
		UnityScript.Lang.Array enemySkinsManager = this.gameObject.GetComponent<DataManager> ().SetEnemySkinLevel (stageToUse, nightmaremode);
		
		enemyNinja = (GameObject)enemySkinsManager [0];
		
		enemyRunner = (GameObject)enemySkinsManager [1];
		
		enemySamurai = (GameObject)enemySkinsManager [2];

	}
	
	
	public virtual void GetEnemySkins(){
		
		// Same three slots, chosen by DataManager without a stage or nightmare flag.
		UnityScript.Lang.Array enemySkinsManager = this.gameObject.GetComponent<DataManager> ().SetEnemySkin ();
		
		enemyNinja = (GameObject)enemySkinsManager [0];
		
		enemyRunner = (GameObject)enemySkinsManager [1];
		
		enemySamurai = (GameObject)enemySkinsManager [2];
		
	}
	
	
	
	//	button throne stuff that is maimly working with GUI objects
	
	public virtual void ButtonAttackClicked () {
		
		
		// The whole attack is skipped while globalDiable_convar is true.
		if (globalDiable_convar == false) {
			
			
			
			// The star burst runs only when graphicQuality is exactly "high".
			if (graphicQuality == "high") {
				
				FxBurst (fxRedStar_prefab, 75, catHead, 200f, 70f, false);
				
			}


			// Time slows to 0.2 for redLaserDuration, and the crystal, sound and combo sound
			// follow.
			SlowTimeComboCutScene (0.2f, redLaserDuration);
			
			ShakeSmallNoConflict ();
			
			
			this.gameObject.GetComponent<AwardManager> ().SpawnLaserCrystal ();
			
			
			
			// The FMOD one-shot plays at the world origin, not at the head.
			RuntimeManager.PlayOneShot ("event:/LKPP/RedCrystalUse", new Vector3 (0, 0, 0));
			
			
			audioSourceObj.GetComponent<AudioSourceController> ().PlayComboGain ();
			
			
			
			ButtonAttackDeactivate ();
			
			// ButtonAttackTimeChange is started as a coroutine, so this method returns before it
			// finishes.
			StartCoroutine (ButtonAttackTimeChange ());
		}
		
	}
	
	public virtual void ButtonAttackActivate () {
		
	}
	
	public virtual void ButtonAttackDeactivate () {
		
	}



	//POWER CRYSTAL SKILL

	public virtual void PowerBeamStart () {
		// Like the attack button, nothing happens while globalDiable_convar is true.
		if (globalDiable_convar == false) {
			
			
			ShakeSmallNoConflict ();
			
			SlowTimeComboCutScene (0.4f, beamPowerDuration);
			
			// The beam background spawns at the prefab's own position and rotation and is kept in
			// beamBgGo.
			beamBgGo = (GameObject)Instantiate (beamBgPref, beamBgPref.transform.position, beamBgPref.transform.rotation);
			
			
			beamBgGo.GetComponent<TransitionManager> ().Opacity1Transition (0.4f, beamBgGo, 0.75f);
			
			// The countdowns are reset to their full lengths and the active flags raised; this
			// method itself reads none of them back.
			beamCountCurr = beamPowerDuration;
			
			beamFirstShoot_bol = true;
			
			
			beamLoopCountdownOn_bol = true;
			
			beamLoopCurr = beamLoopTime;
			
			
			beamPowerActive_bol = true;
			
		}
		
	}

}
