/*
 * Handles GameManager's power effects (beam shot and void), button-state flags, camera and
 * background shakes, aspect-dependent placement of scene objects at the screen edges, bullet-time
 * bookkeeping and short colour flashes of the crystal background. The beam and void powers each
 * follow a start, per-frame update and end pattern: the start spawns effect objects and sets an
 * active flag, the update counts a timer down by Time.deltaTime, and once the timer is negative it
 * starts an end coroutine that fades objects for 0.4 s and then destroys them. Enemies are found
 * by scanning every GameObject for top-level objects on layer 8 and are reached only through
 * SendMessage. The crystal flashes set a colour and an opacity cap, then flip the up/down flags
 * rather than animating anything themselves.
 */
using UnityEngine;
using System.Collections;

public partial class GameManager:MonoBehaviour
{
	/// <summary>
	/// Fires the beam to one side, hits every live enemy tagged for that side, then plays
	/// knockback, cloud, text and a brief real-time freeze. The side must be "right" or "left".
	/// With any other value no beam spawns and powerUsedString stays null, so only enemies whose
	/// side is null would match.
	/// </summary>
	public virtual void  PowerBeamShot(string  side)
	{
		FMODUnity.RuntimeManager.PlayOneShot("event:/GALLERIO/LaserBeam", new Vector3(0, 0, 0));  //start sound
		ShakeSmallerNoConflict();
		string powerUsedString = null;
		GameObject beamRight;
		GameObject beamLeft;
		GameObject[] objList;
		int idx;
		GameObject[] Ojects;
		int count;
		int flip;
		Vector3 scale;
		// The right beam spawns 0.5 to the right of the head and 3.5 along z. It is parented to
		// the head so it follows the head's movement.
		if(side == "right"){
			//instantiate RIGHT
			beamRight = (GameObject)GameObject.Instantiate(beamPrefab,new Vector3(catHead.transform.position.x+0.5f, catHead.transform.position.y-0, catHead.transform.position.z+3.5f),catHead.transform.rotation);
			//make head parent of beam
			beamRight.transform.parent = catHead.transform;
			powerUsedString = "right";
		}
		if(side == "left"){
			//instantiate LEFT
			beamLeft = (GameObject)GameObject.Instantiate(beamPrefab,new Vector3(catHead.transform.position.x-0.5f, catHead.transform.position.y-0, catHead.transform.position.z+3.5f),catHead.transform.rotation);
			//make head parent of beam
			beamLeft.transform.parent = catHead.transform;
			//switch scale
			flip = -1;
			// Setting localScale.x to -1 mirrors the shared prefab horizontally, so the left beam
			// points left without needing a second prefab.
			scale = beamLeft.transform.localScale;
			scale.x = flip;
			beamLeft.transform.localScale = scale;
			powerUsedString = "left";
		}
		// Every GameObject in the scene is scanned, so the cost grows with the scene's object
		// count.
		objList = (GameObject[])GameObject.FindObjectsOfType(typeof(GameObject));
		idx = 0;
		Ojects = objList;
		for(count = Ojects.Length; idx<count; idx++)
		{
			// The filter keeps top-level objects on layer 8 that carry a tag other than "Untagged"
			// or "EnemyDeadCrystal" and whose EnemyManager side equals the fired side. Child parts
			// of an enemy are skipped because they have a parent, so each enemy is hit once.
			if(Ojects[idx] && //exists component
			   Ojects[idx].transform.parent == null && //is top parent
			   Ojects[idx].layer == 8 && //in enemy layer
			   Ojects[idx].tag != "Untagged" && //is tagged
			   Ojects[idx].tag != "EnemyDeadCrystal" && //enemy not dead
			   ((EnemyManager)Ojects[idx].GetComponent(typeof(EnemyManager))).side == powerUsedString 
			   ){
				//Do stuff on obj
				Ojects[idx].SendMessage( "BeamHit", null, SendMessageOptions.DontRequireReceiver );
				// Each matched enemy also gets a splash burst effect at its position, right after
				// it receives BeamHit.
				FxSplashBeamBurst(15,Ojects[idx],150,40,false);
			}
		}
		//KNOCKBACK***
		KnockbackParticlesSpawn(side);
		//cloud animtion
		if(side == "right")
			((Animator)cloudMain.GetComponent(typeof(Animator))).SetTrigger("left");
		else
			((Animator)cloudMain.GetComponent(typeof(Animator))).SetTrigger("right");
		// The cloud trigger is mirrored: firing right triggers "left" and firing left triggers
		// "right". Knockback particles and cat knockback use the fired side unchanged.
		CatKnockback(side);
		//SHOT TEXT
		SpawnShotText();
		//for not glitching others cutscenes
		StartCoroutine(((GameManager)(((Component)(Camera.main)).GetComponent(typeof(GameManager)))).FreezeTimeReal(0.035f));
	}
	
	/// <summary>
	/// Runs once per frame while the beam power is up. It subtracts frame time, so a value of 5
	/// ends about 5 seconds later regardless of frame rate.
	/// </summary>
	public virtual void  BeamUpdate()
	{
		beamCountCurr-=1*Time.deltaTime;
		// The test is written as not-at-least-zero, so a timer of exactly 0 does not end the
		// power. It ends only once the value is strictly negative.
		if(!(beamCountCurr>=0)){ //this is a 'end powerup' equivalent
			StartCoroutine(PowerBeamEnd());
		}
	}
	
	public virtual IEnumerator  PowerBeamEnd()
	{
		ShakeSmallNoConflict();
		// The active flag is cleared before the fade starts, so the power counts as off during the
		// 0.4 s fade-out.
		beamPowerActive_bol = false;
		//transition of bg opacity
		((TransitionManager)(beamBgGo.GetComponent(typeof(TransitionManager)))).Opacity1Transition(0.4f,beamBgGo,0); //fade out
		// The wait matches the 0.4 s fade, so the background is destroyed only after it has fully
		// faded.
		yield return new UnityEngine.WaitForSeconds(0.4f);
		Destroy(beamBgGo);
	}
	
	/// <summary>
	/// Starts the void power unless globalDiable_convar is set. It slows time, resets both timers,
	/// spawns the sky crystal, two anchor points beside the head and a background, then marks the
	/// power active.
	/// </summary>
	public virtual void  PowerVoidStart()
	{
		if(!(globalDiable_convar))
		{
			ShakeSmallNoConflict();
			((AudioSourceController)(audioSourceObj.GetComponent(typeof(AudioSourceController)))).PlayVoidOpen(); //play void open sound
			// Time is slowed to 0.4 for the whole voidPowerDuration, so the slowdown lasts as long
			// as the void timer.
			SlowTimeComboCutScene(0.4f,voidPowerDuration); //fake bullet time while void is up
			voidCountCurr = voidPowerDuration;
			voidParticleSpawnDelayCurr = voidParticleSpawnDelay;
			voidSkyObjLeft = (GameObject)GameObject.Instantiate(voidCrystalPref,voidCoordLeft, voidCrystalPref.transform.rotation);
			((TransitionManager)(voidSkyObjLeft.GetComponent(typeof(TransitionManager)))).Scale1Transition(0.4f,voidSkyObjLeft,new Vector3(1,1,1));
			voidSkyObjLeft.name = "voidBig";
			// The anchors sit 1 unit left and right of the head and 0.5 below it. Parenting them
			// to the head keeps the particle sources moving with the head.
			voidCatHObjLeft = (GameObject)GameObject.Instantiate(new GameObject(),new Vector3(catHead.transform.position.x-1, catHead.transform.position.y-0.5f,catHead.transform.position.z),catHead.transform.rotation);
			voidCatHObjRight = (GameObject)GameObject.Instantiate(new GameObject(),new Vector3(catHead.transform.position.x+1, catHead.transform.position.y-0.5f,catHead.transform.position.z),catHead.transform.rotation);
			voidCatHObjLeft.name = "voidCatLeft";
			voidCatHObjRight.name = "voidCatRight";
			//parenting
			voidCatHObjLeft.transform.parent = catHead.transform;
			voidCatHObjRight.transform.parent = catHead.transform;
			//passing info to particles
			arrLeft = new UnityScript.Lang.Array(voidParticleFlyTime1,voidParticleFlyTime2,voidSkyObjLeft.transform.position);
			arrRight = new UnityScript.Lang.Array(voidParticleFlyTime1,voidParticleFlyTime2,voidSkyObjLeft.transform.position);
			//spawn bg
			voidBgGo = (GameObject)GameObject.Instantiate(voidBgPref,voidBgPref.transform.position, voidBgPref.transform.rotation);
			((TransitionManager)(voidBgGo.GetComponent(typeof(TransitionManager)))).Opacity1Transition(0.4f,voidBgGo,0.75f); //fade in
			// The flag is set last, after every object the update and end steps touch has been
			// created.
			voidPowerActive_bol = true;
		}	
	}
	
	/// <summary>
	/// Counts down both the power timer and the particle-spawn timer each frame. Each time the
	/// spawn timer goes negative it emits one particle pair and restarts the timer, so a delay of
	/// 0.1 gives roughly ten pairs per second.
	/// </summary>
	public virtual void  VoidUpdate()
	{
		voidCountCurr-=1*Time.deltaTime;
		voidParticleSpawnDelayCurr-=1*Time.deltaTime;
		if(!(voidParticleSpawnDelayCurr>=0)){
			GameObject particleLeft;
			GameObject particleRight;
			// The left particle appears 0.8 to 1.2 units left of the left anchor with up to ±0.3
			// vertical jitter. It is then moved to within ±0.15 of the anchor over
			// voidParticleFlyTime1, so particles converge inward on the head.
			particleLeft = (GameObject)GameObject.Instantiate(voidParticlPref,new Vector3(voidCatHObjLeft.transform.position.x+UnityEngine.Random.Range(-1.2f,-0.8f), voidCatHObjLeft.transform.position.y+UnityEngine.Random.Range(-0.3f,0.3f),voidCatHObjLeft.transform.position.z),voidCatHObjLeft.transform.rotation);
			((TransitionManager)(particleLeft.GetComponent(typeof(TransitionManager)))).Move1Transition(voidParticleFlyTime1,particleLeft,new Vector3(voidCatHObjLeft.transform.position.x+UnityEngine.Random.Range(-0.15f,0.15f), voidCatHObjLeft.transform.position.y+UnityEngine.Random.Range(-0.15f,0.15f),voidCatHObjLeft.transform.position.z));
			particleLeft.SendMessage( "SetVoidParticle", arrLeft, SendMessageOptions.DontRequireReceiver );
			// The right particle mirrors the left one: it spawns 0.8 to 1.2 units right of the
			// right anchor and flies back toward that anchor.
			particleRight = (GameObject)GameObject.Instantiate(voidParticlPref,new Vector3(voidCatHObjRight.transform.position.x+UnityEngine.Random.Range(0.8f,1.2f), voidCatHObjRight.transform.position.y+UnityEngine.Random.Range(-0.3f,0.3f),voidCatHObjRight.transform.position.z),voidCatHObjLeft.transform.rotation);
			((TransitionManager)(particleRight.GetComponent(typeof(TransitionManager)))).Move1Transition(voidParticleFlyTime1,particleRight,new Vector3(voidCatHObjRight.transform.position.x+UnityEngine.Random.Range(-0.15f,0.15f), voidCatHObjRight.transform.position.y+UnityEngine.Random.Range(-0.15f,0.15f),voidCatHObjRight.transform.position.z));
			particleRight.SendMessage( "SetVoidParticle", arrRight, SendMessageOptions.DontRequireReceiver );
			// The spawn timer is reset to the full delay instead of adding to it, so the overshoot
			// from a long frame is dropped.
			voidParticleSpawnDelayCurr = voidParticleSpawnDelay;
		}
		// Same end rule as the beam: the void ends only when the timer is strictly below zero.
		if(!(voidCountCurr>=0)){ //this is a 'end powerup' equivalent
			StartCoroutine(PowerVoidEnd());
		}
	}
	
	/// <summary>
	/// Closes the void: plays the close sound, clears the active flag and tells every top-level
	/// layer-8 object that the void ended. It then shrinks and fades the effects for 0.4 s before
	/// destroying them.
	/// </summary>
	public virtual IEnumerator  PowerVoidEnd()
	{
		((AudioSourceController)(audioSourceObj.GetComponent(typeof(AudioSourceController)))).PlayVoidClose(); //play void close sound
		ShakeSmallNoConflict();
		voidPowerActive_bol = false;
		GameObject[] goArray;
		int idx;
		GameObject[] Ojects;
		int count;
		goArray = (GameObject[])GameObject.FindObjectsOfType(typeof(GameObject));
		idx = 0;
		Ojects = goArray;
		for(count = Ojects.Length; idx<count; idx++)
		{
			if(Ojects[idx] &&  //exists component
			   Ojects[idx].transform.parent == null && //is top parent
			   Ojects[idx].layer == 8){ //in enemy layer
				// Unlike the beam there is no tag or side filter, so every top-level object on
				// layer 8 receives SuccedByVoidEnd with StopEnemiesCurrrentDuration.
				Ojects[idx].SendMessage("SuccedByVoidEnd",StopEnemiesCurrrentDuration,SendMessageOptions.DontRequireReceiver);
			}
		}
		//destroy catobjvoid
		if(voidCatHObjLeft != null)
			Destroy(voidCatHObjLeft);
		// The null checks rely on Unity treating destroyed objects as null, so a missing or
		// already destroyed object is skipped instead of raising an error.
		if(voidCatHObjRight != null)
			Destroy(voidCatHObjRight);
		//transition of bg
		if(voidBgGo != null)
			((TransitionManager)(voidBgGo.GetComponent(typeof(TransitionManager)))).Opacity1Transition(0.4f,voidBgGo,0); //fade out
		//transition of skyobj
		if(voidSkyObjLeft != null)
			((TransitionManager)(voidSkyObjLeft.GetComponent(typeof(TransitionManager)))).Scale1Transition(0.4f,voidSkyObjLeft,new Vector3(0,0,1));
		// The wait matches the 0.4 s fade and shrink, so the sky crystal and background are
		// destroyed only once they are invisible.
		yield return new UnityEngine.WaitForSeconds(0.4f);
		//destroy skyobj
		if(voidSkyObjLeft != null) 
			Destroy(voidSkyObjLeft);
		//destroy bg
		if(voidBgGo != null) 
			Destroy(voidBgGo);
	}
	
	/// <summary>
	/// Spawns one decorative shape on the attack button, tinted btnUltraAttackShapesColor. The
	/// position is jittered by up to ±0.02 in x and y and offset 0.2 along z from the button.
	/// </summary>
	public virtual void  BtnUltraShapeSpawn()
	{
		GameObject buttonUltraObj;
		buttonUltraObj = (GameObject)GameObject.Instantiate(btnUltraAttack_prefab,new Vector3(buttonAttackObj.transform.position.x+UnityEngine.Random.Range(-0.02f,0.02f),buttonAttackObj.transform.position.y+UnityEngine.Random.Range(-0.02f,0.02f) ,buttonAttackObj.transform.position.z+0.2f),btnUltraAttack_prefab.transform.rotation);
		((SpriteRenderer)buttonUltraObj.GetComponent(typeof(SpriteRenderer))).color = btnUltraAttackShapesColor;
	}
	
	public virtual void  ButtonSlowClicked()
	{
		// Does nothing while globalDiable_convar is set. Otherwise it slows time for
		// slowSequenceTime and starts the enemy slow centred on the cat head.
		if(!(globalDiable_convar))
		{
			//activate slow
			SlowTimeComboCutScene(0.4f,slowSequenceTime);
			SlowEnemiesStart(catHead.transform.position);
			//in debug mode, the button never deactivate on death, so i need to deactivate the button, if button is reason for timeScale calling
			ButtonSlowDeactivate();
		}							
	}
	
	public virtual void  ButtonSlowActivate()
	{
	}
	
	public virtual void  ButtonSlowDeactivate()
	{
	}
	
	/// <summary>
	/// Same as BtnUltraShapeSpawn but for the slow button, using btnUltraSlow_prefab and
	/// btnUltraSlowShapesColor.
	/// </summary>
	public virtual void  BtnUltraShapeSlowSpawn()
	{
		GameObject buttonUltraSlowObj;
		buttonUltraSlowObj = (GameObject)GameObject.Instantiate(btnUltraSlow_prefab,new Vector3(buttonSlowObj.transform.position.x+UnityEngine.Random.Range(-0.02f,0.02f),buttonSlowObj.transform.position.y+UnityEngine.Random.Range(-0.02f,0.02f) ,buttonSlowObj.transform.position.z+0.2f),btnUltraSlow_prefab.transform.rotation);
		((SpriteRenderer)buttonUltraSlowObj.GetComponent(typeof(SpriteRenderer))).color = btnUltraSlowShapesColor;
	}
	
	//--------ENABLE DISABLE------------
	public virtual void  EnableGameButtons()
	{
		//in core phase
		//in tutorial/standard
		if(currentPlayPhase==1){
			// Only phase 1 changes anything. It turns the standard buttons on and clears any
			// tutorial-only side, and other phase values leave both fields as they were.
			standardButtonsOn = true;
			tutorialBtnOnSide = "none";
		}
		//in tutorial
		if(currentPlayPhase==2){
		}
	}
	
	public virtual void  DisableGameButtons()
	{
		//in core phase
		//in tutorial/standard
		if(currentPlayPhase==1){
			// Mirrors EnableGameButtons: in phase 1 it turns the standard buttons off and resets
			// the tutorial side to "none".
			standardButtonsOn = false;
			tutorialBtnOnSide = "none";
		}
		//in tutorial
		if(currentPlayPhase==2){ //tutorial
		}
	}
	
	public virtual void  EnableTutorialGameButton(string  buttontype)
	{
		// The tutorial side is stored in every phase, but standardButtonsOn is switched on only in
		// phase 1.
		tutorialBtnOnSide = buttontype;
		//in core phase
		//in tutorial/standard
		if(currentPlayPhase==1){
			standardButtonsOn = true;
		}
		//in tutorial
		if(currentPlayPhase==2){ //tutorial
		}
	}
	
	public virtual void  SlowSphereUp()
	{
		// The down flag is cleared first, so the two animations are never flagged at the same
		// time. The start time and current x scale are recorded so the grow animation starts from
		// wherever the sphere currently is.
		slowSphereD_bol = false;
		slowSphere_StartTime = Time.time;
		slowSphereStartScale = slowSphereObj.transform.localScale.x;
		// The duration is copied into slowSphere_AnimDurationFix, so the animation in progress
		// uses this snapshot.
		slowSphere_AnimDurationFix = slowSphere_AnimDuration;
		slowSphere_bol = true;
	}
	
	//slowsphere  down
	public virtual void  SlowSphereDown()
	{
		slowSphere_bol = false;
		slowSphere_StartTime = Time.time;
		slowSphere_AnimDurationFix = slowSphere_AnimDuration;
		// Unlike SlowSphereUp, this checks slowSphereObj for null. If it is missing,
		// slowSphereD_bol stays false and no shrink animation is flagged.
		if(slowSphereObj != null)
		{
			slowSphereStartScale = slowSphereObj.transform.localScale.x;
			slowSphereD_bol = true;
		}
	}
	
	public virtual void  Shake()
	{
		// Stores the current position so the shake can be measured from it, and loads the normal
		// intensity and decay before enabling the shake.
		originPosition = gameObject.transform.position;
		shake_intensity_curr = shake_intensity;
		shake_decay_curr = shake_decay;
		camera_shake_bool = true; 
	}
	
	public virtual void  ShakeSmall()
	{
		originPosition = gameObject.transform.position;
		// Same as Shake but uses the death intensity and decay values.
		shake_intensity_curr = shake_intensityDeath;
		shake_decay_curr = shake_decayDeath;
		camera_shake_bool = true;
	}
	
	/// <summary>
	/// Shakes the GUI camera, the parallax camera and both ground halves through TransitionManager,
	/// not through camera_shake_bool. Every target gets strength 0.18 and 0.008 as the second
	/// argument.
	/// </summary>
	public virtual void  ShakeSmallNoConflict()
	{
		((TransitionManager)(cameraGUIObj.GetComponent(typeof(TransitionManager)))).ShakeCamera(cameraGUIObj,0.18f,0.008f);
		((TransitionManager)(cameraParalaxObj.GetComponent(typeof(TransitionManager)))).ShakeCamera(cameraParalaxObj,0.18f,0.008f);
		((TransitionManager)(backgroundGroundLeft.GetComponent(typeof(TransitionManager)))).ShakeObject(backgroundGroundLeft,0.18f,0.008f);
		((TransitionManager)(backgroundGroundRight.GetComponent(typeof(TransitionManager)))).ShakeObject(backgroundGroundRight,0.18f,0.008f);
	}
	
	/// <summary>
	/// A weaker form of ShakeSmallNoConflict: 0.04 on the GUI camera and ground halves, and 0.05 on
	/// the parallax camera.
	/// </summary>
	public virtual void  ShakeSmallerNoConflict()
	{		
		((TransitionManager)(cameraGUIObj.GetComponent(typeof(TransitionManager)))).ShakeCamera(cameraGUIObj,0.04f,0.008f);
		((TransitionManager)(cameraParalaxObj.GetComponent(typeof(TransitionManager)))).ShakeCamera(cameraParalaxObj,0.05f,0.008f);
		((TransitionManager)(backgroundGroundLeft.GetComponent(typeof(TransitionManager)))).ShakeObject(backgroundGroundLeft,0.04f,0.008f);
		((TransitionManager)(backgroundGroundRight.GetComponent(typeof(TransitionManager)))).ShakeObject(backgroundGroundRight,0.04f,0.008f);
	}

	/// <summary>
	/// Picks an aspect mode and places spawn points, portals, gates, walls and GUI items relative
	/// to the visible screen edges.
	/// </summary>
	public virtual void  SetObjectOnEdges()
	{
		//set camera
		if(Camera.main.aspect >= 1.7f)
			aspectRatioMode = 1;
		else if(Camera.main.aspect >= 1.5f)
			aspectRatioMode = 2;
		else
			aspectRatioMode = 3;
		
		// Mode 1 (aspect at least 1.7, e.g. 16:9 ≈ 1.78) overrides nothing. Mode 2 (e.g. 3:2 =
		// 1.5) and mode 3 (e.g. 4:3 ≈ 1.33) set the zoom and orthographic sizes listed here.
		if(aspectRatioMode == 2){
			cameraGameZoomInPos = 1.9f;
			cameraZoomInFocusPos = 1.9f;
			cameraZoomOutUltraPos = 2.55f;
			cameraGUIObj.orthographicSize = 1.8f;
			Camera.main.orthographicSize = 1.8f;
			((Camera)(markCamera.GetComponent(typeof(Camera)))).orthographicSize = cameraZoomInFocusPos;
			reflexminigameZoomInCam_fl = 1.27f;
			reflexminigameZoomInCam_fl2 = 1.12f;
		}
	
		// Mode 3 also widens the GUI camera to size 2.1 and moves both screen-split Y values to
		// 0.47.
		if(aspectRatioMode == 3){
			cameraGameZoomInPos = 2.3f;
			cameraZoomInFocusPos = 2.3f;
			cameraZoomOutUltraPos = 2.55f;
			reflexminigameZoomInCam_fl = 1.37f;
			reflexminigameZoomInCam_fl2 = 1.22f;
			cameraGUIObj.orthographicSize = 2.1f;
			Camera.main.orthographicSize = 1.8f;
			((Camera)(markCamera.GetComponent(typeof(Camera)))).orthographicSize = cameraZoomInFocusPos;
			ss_visiblePosY_fl = 0.47f;
			ss_disabledPosY_fl = 0.47f;
		}
		//each eye sees from -0.5 to 0.5 (returns value from 0 to 1 according to screen space)
		v3PosLeft = new Vector3(0,0,0); //DEFAULT: from 0 to 1... from -2 to 2
		v3PosRight = new Vector3(1,1,0);
		minCameraX = cameraGUIObj.ViewportToWorldPoint(v3PosLeft).x*0.1f; //get positions in camera
		maxCameraX = cameraGUIObj.ViewportToWorldPoint(v3PosRight).x*0.1f;
		posRight = cameraGUIObj.ViewportToWorldPoint(v3PosRight).x;
		posLeft = cameraGUIObj.ViewportToWorldPoint(v3PosLeft).x;
		spacePortalCatHeadPosX_fl = ((Camera)(markCamera.GetComponent(typeof(Camera)))).ViewportToWorldPoint(v3PosLeft).x+spacePortalCatHeadPosXOffset_fl;
		float MCL;
		float MCR;
		//*spawngroup spawn points
		MCL = ((Camera)(markCamera.GetComponent(typeof(Camera)))).ViewportToWorldPoint(v3PosLeft).x;
		MCR = ((Camera)(markCamera.GetComponent(typeof(Camera)))).ViewportToWorldPoint(v3PosRight).x;
		((SpacePortalLevelController)(gameObject.GetComponent(typeof(SpacePortalLevelController)))).placeXPos = MCR+3.5f;
		float outOfScreenPos;
		outOfScreenPos = MCL-0.55f; //hardcoded offset
		// Spawn points sit 0.55 beyond each edge, so enemies appear off-screen.
		spawnPointLeft.transform.position = new Vector3(outOfScreenPos,spawnPointLeft.transform.position.y,spawnPointLeft.transform.position.z);
		outOfScreenPos = MCR+0.55f; //hardcoded offset
		spawnPointRight.transform.position = new Vector3(outOfScreenPos,spawnPointRight.transform.position.y,spawnPointRight.transform.position.z);
		//*setscreensplit
		ssXpos = posRight-1.15f;
		ss_BtnR_go.transform.position = new Vector3(ssXpos,ss_BtnR_go.transform.position.y,ss_BtnR_go.transform.position.z);
		ss_BtnL_go.transform.position = new Vector3(-ssXpos,ss_BtnL_go.transform.position.y,ss_BtnL_go.transform.position.z);
		//*portals
		enemyPortalL_obj.transform.position = new Vector3(MCL-0.75f,enemyPortalL_obj.transform.position.y,enemyPortalL_obj.transform.position.z);
		enemyPortalR_obj.transform.position = new Vector3(MCR+0.75f,enemyPortalR_obj.transform.position.y,enemyPortalR_obj.transform.position.z);
		//*LOSE***
		//losing Gates***new
		gateEnemyLeft.transform.position = new Vector3(MCL,gateEnemyLeft.transform.position.y,gateEnemyLeft.transform.position.z);
		gateEnemyRight.transform.position = new Vector3(MCR,gateEnemyRight.transform.position.y,gateEnemyRight.transform.position.z);
		//*WALLS
		knockbackWallLeft.transform.position = new Vector3(MCL-0.5f,knockbackWallLeft.transform.position.y,knockbackWallLeft.transform.position.z);
		knockbackWallRight.transform.position = new Vector3(MCR+0.5f,knockbackWallRight.transform.position.y,knockbackWallRight.transform.position.z);
		//*Incoming****
		incomingLeft.transform.position = new Vector3(cameraGUIObj.ViewportToWorldPoint(v3PosLeft).x+0.35f,incomingLeft.transform.position.y,incomingLeft.transform.position.z);
		incomingRight.transform.position = new Vector3(cameraGUIObj.ViewportToWorldPoint(v3PosRight).x-0.35f,incomingRight.transform.position.y,incomingRight.transform.position.z);
		//*Options button position
		optionsBtn.transform.position = new Vector3(cameraGUIObj.ViewportToWorldPoint(v3PosRight).x-0.22f,optionsBtn.transform.position.y,optionsBtn.transform.position.z);
		// The second assignment keeps the new x and sets y to 0.72 below the top edge.
		optionsBtn.transform.position = new Vector3(optionsBtn.transform.position.x,cameraGUIObj.ViewportToWorldPoint(v3PosRight).y-0.72f,optionsBtn.transform.position.z);
		((ShopMenuControll)(gameObject.GetComponent(typeof(ShopMenuControll)))).coinsGameplayPositionX = cameraGUIObj.ViewportToWorldPoint(v3PosRight).x-0.81f;
		((ShopMenuControll)(gameObject.GetComponent(typeof(ShopMenuControll)))).coinsGameplayPositionY = cameraGUIObj.ViewportToWorldPoint(v3PosRight).y-0.27f;
		//guiLeftSide position
		guiLeftObj.transform.position = new Vector3(cameraGUIObj.ViewportToWorldPoint(v3PosLeft).x+0.55f,guiLeftObj.transform.position.y,guiLeftObj.transform.position.z);
		//enemy distance multiplier setup
		float distance;
		// The distance from the heart to the left gate is scaled against distanceToSpawnOrg. For
		// example, 3.0 / 2.5 gives a multiplier of 1.2.
		distance = heartObject.transform.position.x-gateEnemyLeft.transform.position.x;
		distanceMultiplier = distance/distanceToSpawnOrg;
		//*crystal count position
		crystalCountTopBg_go.transform.position = new Vector3(cameraGUIObj.ViewportToWorldPoint(new Vector3(0.5f,0,0)).x,crystalCountTopBg_go.transform.position.y,crystalCountTopBg_go.transform.position.z);
		crystalCountBot_go.transform.position = new Vector3(cameraGUIObj.ViewportToWorldPoint(new Vector3(0.5f,0,0)).x-0.06f,crystalCountBot_go.transform.position.y,crystalCountBot_go.transform.position.z);
		crystalCountTopBg_go.transform.position = new Vector3(crystalCountTopBg_go.transform.position.x,cameraGUIObj.ViewportToWorldPoint(v3PosRight).y-0.23f,crystalCountTopBg_go.transform.position.z);
		crystalCountBot_go.transform.position = new Vector3(crystalCountBot_go.transform.position.x,cameraGUIObj.ViewportToWorldPoint(v3PosLeft).y+0.27f,crystalCountBot_go.transform.position.z);
		guiLeftObj.transform.position = new Vector3(guiLeftObj.transform.position.x ,cameraGUIObj.ViewportToWorldPoint(v3PosRight).y-0.03f,guiLeftObj.transform.position.z);
		//indidcador distance
		awardManager.SetDistance(distance-0.3f); //print the distance on button for next award
		// Set only after every position above has been written.
		cameraPosUpdate_bol = true;
	}
	
	public virtual void  DiffSetDiff(string  diffSetting)
	{
		// Any string other than "easy", "medium" or "hard" leaves spawnDeleay unchanged.
		if(diffSetting=="easy")
			spawnDeleay = spawnDeleay_easy;
		if(diffSetting=="medium")
			spawnDeleay = spawnDeleay_medium;
		if(diffSetting=="hard")
			spawnDeleay = spawnDelay_hard;
	}
	
	//--------------END-----------------
	public virtual void  ClearCameraFunc()
	{
		// Clears the outro zoom, both transform-animation flags and the shake flag. Positions are
		// left where they are.
		outroCameraZoom_bol = false;
		animationCameraTransform_bol = false;
		animationCameraTransform_bol2 = false;
		camera_shake_bool = false;
	}
	
	public virtual bool  IsRenderedFrom(Renderer  renderer,Camera  camera)
	{
		Plane[] planes;
		planes = GeometryUtility.CalculateFrustumPlanes(camera);
		// Returns true when the renderer's world-space bounding box intersects the camera frustum.
		// It does not account for occlusion, so a box behind other geometry still counts as
		// rendered.
		return GeometryUtility.TestPlanesAABB(planes,renderer.bounds);
	}
	
	//--------------Bullettime 3-----------------
	public virtual void  ResetBulletTimeDistance()
	{
		// 10 acts as a high starting value, so the first smaller distance passed to
		// SetBulletTimeDistance replaces it. Time scale is forced back to 1.
		bt_currentLowest = 10;
		bulletTimeOn_bol = false;
		Time.timeScale = 1;
	}
	
	public virtual void  DisableBulletTimeDistance()
	{
		// Like ResetBulletTimeDistance, but it also clears bulletTimePossible_bol.
		bulletTimePossible_bol = false;
		bt_currentLowest = 10;
		bulletTimeOn_bol = false;
		Time.timeScale = 1;
	}
	
	public virtual void  SetBulletTimeDistance(float  distance)
	{
		// Keeps the smallest distance seen so far. With 10 stored, a call with 3.2 stores 3.2 and
		// a later call with 4 leaves it unchanged.
		if(!(distance>=bt_currentLowest))
			bt_currentLowest = distance;
	}
	
	//--------------Attack buttons-----------------
	public virtual IEnumerator  ButtonAttackTimeChange()
	{
		// timeAnimInProgress marks the 0.2 s attack flash. The bullet-time reset runs both before
		// and after, so the flash starts and ends from a cleared bullet-time state.
		timeAnimInProgress = true;
		ResetBulletTimeDistance(); //totaliza boas hit
		//transition in
		redCrystalMaxOpacityCurr = redCrystalMaxOpacity;
		CrystalBgColUp(redCrystalBgColor);
		ChangeTimeScale(0.3f, 0.1f);
		// WaitForSeconds counts scaled time, so with the time scale lowered the pause lasts longer
		// in real time. At 0.3 it would be about 0.67 s.
		yield return new WaitForSeconds(0.2f);
		//transition out
		CrystalBgColDown();
		ChangeTimeScale(1, 0.1f);
		timeAnimInProgress = false;
		// This reset sets Time.timeScale to 1 immediately, after the eased return has been
		// requested.
		ResetBulletTimeDistance(); //totaliza boas hit
	}
	
	//awards
	public virtual IEnumerator  CrystalBgPink()
	{
		// Each flash sets its opacity cap first, then tints and raises the background, then lowers
		// it after 0.2 s of scaled time. Only the RGB channels of the Color32 are used, since
		// CrystalBgColUp copies r, g and b alone.
		redCrystalMaxOpacityCurr = 0.075f;
		CrystalBgColUp(new Color32(207,111,252,1));
		yield return new WaitForSeconds(0.2f);
		CrystalBgColDown();
	}

	public virtual IEnumerator  CrystalBgBlack()
	{
		redCrystalMaxOpacityCurr = 0.2f;
		CrystalBgColUp(new Color32(57,52,76,1));
		yield return new WaitForSeconds(0.2f);
		CrystalBgColDown();
	}

	public virtual IEnumerator  CrystalBgRed()
	{
		redCrystalMaxOpacityCurr = 0.1f;
		// The Color32 converts to Color by dividing each channel by 255, so 254,55,55 becomes
		// about (0.996, 0.216, 0.216).
		CrystalBgColUp(new Color32(254,55,55,1));
		yield return new WaitForSeconds(0.2f);
		CrystalBgColDown();
	}
	
	public virtual IEnumerator  CrystalBgBlue()
	{
		redCrystalMaxOpacityCurr = 0.1f;
		CrystalBgColUp(new Color32(55,111,254,1));
		yield return new WaitForSeconds(0.2f);
		CrystalBgColDown();
	}
	
	public virtual IEnumerator  CrystalBgYellow()
	{
		redCrystalMaxOpacityCurr = 0.075f;
		CrystalBgColUp(new Color32(248,204,64,1));
		yield return new WaitForSeconds(0.2f);
		CrystalBgColDown();
	}
	
	public virtual IEnumerator  CrystalBgShield()
	{
		redCrystalMaxOpacityCurr = 0.1f;
		// Same colour as CrystalBgPink but with a higher opacity cap, 0.1 instead of 0.075.
		CrystalBgColUp(new Color32(207,111,252,1));
		yield return new WaitForSeconds(0.2f);
		CrystalBgColDown();
	}
	
	public virtual void  CrystalBgColUp(Color  color)
	{
		float redcolcode;
		Color bgColorR;
		float greencolcode;
		Color bgColorG;
		float bluecolcode;
		Color bgColorB;
		// Copies r, g and b one at a time into the sprite's existing colour, so the sprite keeps
		// its current alpha. Opacity is left to redCrystalMaxOpacityCurr and the up/down flags.
		redcolcode = color.r;
		bgColorR = ((SpriteRenderer)(redCrystalBg.GetComponent(typeof(SpriteRenderer)))).color;
		bgColorR.r = redcolcode;
		((SpriteRenderer)(redCrystalBg.GetComponent(typeof(SpriteRenderer)))).color = bgColorR;
		greencolcode = color.g;
		bgColorG = ((SpriteRenderer)(redCrystalBg.GetComponent(typeof(SpriteRenderer)))).color;
		bgColorG.g = greencolcode;
		((SpriteRenderer)(redCrystalBg.GetComponent(typeof(SpriteRenderer)))).color = bgColorG;
		bluecolcode = color.b;
		bgColorB = ((SpriteRenderer)(redCrystalBg.GetComponent(typeof(SpriteRenderer)))).color;
		bgColorB.b = bluecolcode;
		((SpriteRenderer)(redCrystalBg.GetComponent(typeof(SpriteRenderer)))).color = bgColorB;
		// The up and down flags are always set as opposites, so only one direction is flagged at a
		// time.
		redCrystalChangingUp_bol = true;
		redCrystalChangingDown_bol = false;
	}
	
	public virtual void  CrystalBgColDown()
	{
		// Reverses CrystalBgColUp's flags. The tint stays as it is and only the direction flag
		// changes.
		redCrystalChangingUp_bol = false;
		redCrystalChangingDown_bol = true;
	}
}
