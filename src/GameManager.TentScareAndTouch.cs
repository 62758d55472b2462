///Main game manager
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityScript.Lang;

public partial class GameManager : MonoBehaviour
{
	/// <summary>
	/// Plays the scare sequence as two quick laser shots, then a heart reaction, and then restarts
	/// spawning. Each WaitForSeconds uses scaled time, so the sequence takes
	/// 0.5+0.1+0.3+0.1+0.5+0.25 = 1.75 seconds before spawning resumes. It must be run with
	/// StartCoroutine, because calling the iterator directly runs none of its body.
	/// </summary>
	IEnumerator TentScare()
    {
        // Spawning is cleared first so that nothing new appears while the sequence plays. Spawning
        // only starts again through initSpawn and StartCountdown at the end.
        awardManager.ClearSpawning();
        // This half-second pause comes before the first shot.
        yield return new WaitForSeconds(0.5f);

        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/Pow", new Vector3(0,0,0));
        // The "idle" and "shoting" flags are set as an opposite pair on every toggle, so the head
        // animator never has both true at once.
        catHeadAnimator.SetBool("idle", false);
        catHeadAnimator.SetBool("shoting", true);
        ((SpriteRenderer)laserMask.GetComponent(typeof(SpriteRenderer))).enabled = true;
        // The first shot shows the laser mask and both eye animators for 0.1 seconds, then turns
        // them off again.
        SpawnShotText();

        ((Animator)catEyeR[0].GetComponent(typeof(Animator))).SetBool("active", true);
        ((Animator)catEyeL[0].GetComponent(typeof(Animator))).SetBool("active", true);
        yield return new WaitForSeconds(0.1f);

        catHeadAnimator.SetBool("idle", true);
        catHeadAnimator.SetBool("shoting", false);
        ((SpriteRenderer)laserMask.GetComponent(typeof(SpriteRenderer))).enabled = false;
        ((Animator)catEyeR[0].GetComponent(typeof(Animator))).SetBool("active", false);
        ((Animator)catEyeL[0].GetComponent(typeof(Animator))).SetBool("active", false);
        // The gap between the two shots is 0.3 seconds.
        yield return new WaitForSeconds(0.3f);
        
        // The second shot repeats the first with the same sound, text, mask and eye flashes.
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/Pow", new Vector3(0,0,0));
        catHeadAnimator.SetBool("idle", false);
        catHeadAnimator.SetBool("shoting", true);
        ((SpriteRenderer)laserMask.GetComponent(typeof(SpriteRenderer))).enabled = true;
        SpawnShotText();

        ((Animator)catEyeR[0].GetComponent(typeof(Animator))).SetBool("active", true);
        ((Animator)catEyeL[0].GetComponent(typeof(Animator))).SetBool("active", true);
        yield return new WaitForSeconds(0.1f);
        
        ((Animator)catEyeR[0].GetComponent(typeof(Animator))).SetBool("active", false);
        ((Animator)catEyeL[0].GetComponent(typeof(Animator))).SetBool("active", false);
        // The second shot is undone in a different order from the first, but it ends in the same
        // idle state with the mask and eyes off.
        catHeadAnimator.SetBool("idle", true);
        catHeadAnimator.SetBool("shoting", false);
        ((SpriteRenderer)laserMask.GetComponent(typeof(SpriteRenderer))).enabled = false;
        
        // Both camera calls use a 0.5 second duration, which matches the wait that follows. The
        // zoom and the move back to the main position therefore finish together with the chime
        // pause.
        CameraZoomAnimation(cameraGameZoomInPos, 0.5f);
        CameraMoveToPosition(cameraMainOrgPos,new Vector3(0,0,0),0.5f);
        
        ((Animator)heartObjectRenderer.GetComponent(typeof(Animator))).enabled = true;
        ((Animator)heartObjectRenderer.GetComponent(typeof(Animator))).SetBool("continue",true); 
        ((Animator)heartObjectRenderer.GetComponent(typeof(Animator))).SetBool("deathIsOnTentacle",false); 
        ((Animator)heartObjectRenderer.GetComponent(typeof(Animator))).SetBool("deathIsOn",false);
        ((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayChime();
        // The heart animator is enabled with "continue" true and both death flags false before
        // this wait, so the heart plays its continue state during the chime.
        yield return new WaitForSeconds(0.5f);        
        
        ((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayTentacleAttack2();
        // After the attack sound there is a 0.25 second lead-in before the heart and the camera
        // shake.
        yield return new WaitForSeconds(0.25f);

        ((TransitionManager)heartObjectRenderer.GetComponent(typeof(TransitionManager))).ShakeObject(heartObjectRenderer,0.1f,0.006f);
        ShakeSmallNoConflict();
                
        // Spawn state is reset here. The count goes to zero and firstSpawn is set before
        // initSpawn(-1), and then the "firstSpawn" countdown starts on the award manager.
        spawnCurrentCount = 0;
        // The GUI colour change is sent by message with DontRequireReceiver, so nothing fails if
        // guiManager has no changeGUIColor handler.
        guiManager.SendMessage("changeGUIColor",new Array(new float[]{1.5f,1}),SendMessageOptions.DontRequireReceiver);
        firstSpawn = true;
        initSpawn(-1);
        awardManager.StartCountdown("firstSpawn");
        EnableGameBtns();
        // Both button-enable methods are called, and only after spawning has restarted, so the
        // player cannot act before the new round is set up. After this the heart's "continue" flag
        // is cleared so that its animator can leave that state.
        EnableGameButtons();
        
        ((Animator)heartObjectRenderer.GetComponent(typeof(Animator))).SetBool("continue",false);
    }
    
    /// <summary>
    /// Ends the global shield with an area check, an animation swap, effects and a short time
    /// freeze. Only the high-quality path actually yields, so on other quality settings the
    /// coroutine finishes in its first frame.
    /// </summary>
    IEnumerator ShieldExplosion()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/ShieldDown", new Vector3(0,0,0));
        ShakeSmallNoConflict();
        
        // Every active GameObject in the scene is scanned. The loop then keeps only root objects,
        // meaning those with no parent, that are on layer 8.
        GameObject[] objs = (GameObject[]) GameObject.FindObjectsOfType(typeof(GameObject));
        for (int i=0;i<objs.Length;i++) {
            // This test skips entries that have been destroyed since the scan, because Unity
            // objects compare false once destroyed.
            if (objs[i]){    
                if (objs[i].transform.parent == null){  
                    if (objs[i].layer == 8){
                        // The range goes into a fresh UnityScript Array for each object, because
                        // the receivers take an Array argument. Objects without a
                        // ShieldExplosionCheck method are skipped silently.
                        Array laser_damage2 = new Array(new float[]{shieldExplosionRange});
                        objs[i].SendMessage("ShieldExplosionCheck",laser_damage2,SendMessageOptions.DontRequireReceiver);//Sprawdz czy asteroida w zasiegu eksplozji
                    }
                }
            }
        }
    
        ((Animator)catShieldObj.GetComponent(typeof(Animator))).SetBool("start",false);
        ((Animator)catShieldObj.GetComponent(typeof(Animator))).SetBool("end",true);
        // The shield flag is cleared only after the animator has been switched from "start" to
        // "end".
        globalShieldOn_convar = false;
    
        ((AwardManager)gameObject.GetComponent(typeof(AwardManager))).SpecialAwardCountToZero();
        StartCoroutine(CrystalBgPink());
        
        // The star burst effect is spawned only when graphicQuality is exactly "high".
        if (graphicQuality == "high")FxBurst(fxShieldStar_prefab, 40,catShieldObj,150,50,false);
        // FreezeTimeReal runs as its own coroutine with a 0.04 value, so this coroutine does not
        // wait for it.
        StartCoroutine(FreezeTimeReal(0.04f));
        
        if (graphicQuality == "high"){
            // Three copies of the explosion shape are spawned at the shield's x and y, offset by
            // -0.1 on z, with 0.03 seconds between them. They cover about 0.06 seconds in total.
            GameObject fxTentCleanCircleClone = (GameObject)Instantiate (shieldExplosionShape_prefab, new Vector3(catShieldObj.transform.position.x, catShieldObj.transform.position.y, catShieldObj.transform.position.z-0.1f), new Quaternion(0,0,0,0));
            
            yield return new WaitForSeconds(0.03f);
    
            GameObject fxTentCleanCircleClone2 = (GameObject)Instantiate (shieldExplosionShape_prefab, new Vector3(catShieldObj.transform.position.x, catShieldObj.transform.position.y, catShieldObj.transform.position.z-0.1f), new Quaternion(0,0,0,0));
            
            yield return new WaitForSeconds(0.03f);
    
            GameObject fxTentCleanCircleClone3 = (GameObject)Instantiate (shieldExplosionShape_prefab, new Vector3(catShieldObj.transform.position.x, catShieldObj.transform.position.y, catShieldObj.transform.position.z-0.1f), new Quaternion(0,0,0,0));
            
        }
    }

    /// <summary>
    /// Routes a touch or a direct side input to the matching game action. pos arrives boxed, so it
    /// is compared by value with object.Equals. Every action is ignored while standardButtonsOn is
    /// false.
    /// </summary>
    IEnumerator TouchOnObject(object pos)
    {
        if (standardButtonsOn == true)
        {
            // These two exact vectors are treated as direct side inputs rather than screen
            // positions: (9000,0) acts as left and (0,9000) as right. Any other value goes to the
            // raycast branch.
            if (object.Equals(pos, new Vector2(0,9000)) || object.Equals(pos, new Vector2(9000,0)))
            {
                // Side actions run only once the game has started. An active power beam takes
                // priority, and plain button clicks are blocked in space portal mode.
                if (beforeGameStart == false)
                {
                    if (object.Equals(pos, new Vector2(9000,0)))//Lewa
                    {
                        if (beamPowerActive_bol == true) PowerBeamShot("left");
                        else {
                            if (spacePortalGameMode_bol == false) buttonClicked("left");
                        }
                    }
                    
                    if (object.Equals(pos, new Vector2(0,9000)))//Prawa
                    {
                        if (beamPowerActive_bol == true) PowerBeamShot("right");
                        else {
                            if (spacePortalGameMode_bol == false) buttonClicked("right");
                        }
                    }
                }
                
                // This is checked after the side actions, so before the game starts a side input
                // only closes the head start screen.
                if (beforeGameStart == true) HeadStartCloseFirstGameStart();
                // In space portal mode a side input always jumps, whether or not the game has
                // started.
                if (spacePortalGameMode_bol == true) sp_Jump();
            }
            else
            {
                
                
                // In this branch pos must be a boxed Vector3. Unboxing with (Vector3) throws for
                // any other boxed type, including a Vector2.
                Vector3 worldPos = new Vector3();
                Vector3 worldPos2 = new Vector3();
        
                if (platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer) {
                    worldPos = cameraGUIObj.ScreenToWorldPoint((Vector3) pos);
                    worldPos2 = cameraGUIObj.ScreenToWorldPoint((Vector3) pos);
                    Vector2 worldPos1F = new Vector2(worldPos.x,worldPos.y);
                    Vector2 worldPos2F = new Vector2(worldPos2.x,worldPos2.y);
                }
                else {
                    worldPos = cameraGUIObj.ScreenToWorldPoint((Vector3) pos);
                    worldPos2 = cameraGUIObj.ScreenToWorldPoint((Vector3) pos);
                    Vector2 worldPos1F = new Vector2(worldPos.x,worldPos.y);
                    Vector2 worldPos2F = new Vector2(worldPos2.x,worldPos2.y);
                }
                
                // Both points are the GUI camera's projection of pos with z dropped.
                // Physics2D.OverlapPoint then returns one collider at that point, or null.
                Vector2 worldPos1C = new Vector2(worldPos.x,worldPos.y);
                Vector2 worldPos2C = new Vector2(worldPos2.x,worldPos2.y);	
                
                Collider2D targetObject = Physics2D.OverlapPoint (worldPos1C);
                Collider2D targetObject2 = Physics2D.OverlapPoint (worldPos2C);

                if (targetObject) 
                {                   
                    // Tapping Home saves through SendMessage, which requires a receiver on this
                    // GameObject, and plays a click. It then ends the game and pauses through the
                    // sibling components.
                    if (targetObject.transform.gameObject.name == "Home")
                    {
                        gameObject.SendMessage("SaveFromCounter");
                        ((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayClick();
                        
                        ((GameManager)gameObject.GetComponent(typeof(GameManager))).EndGame();
                        ((SkinMenuPopupController)gameObject.GetComponent(typeof(SkinMenuPopupController))).CloseRandomCat(true);
                        ((ShopMenuControll)gameObject.GetComponent(typeof(ShopMenuControll))).SetIsClickPause(true);
                    }
                    
                    if (targetObject.transform.gameObject.name == "btnR" || targetObject.transform.gameObject.name == "btnL")
                    {
                        // The tutorial gate works like this. "none" allows both side buttons.
                        // "right_btn" and "left_btn" allow only that side. Any other value, such
                        // as "attack_btn", blocks both side buttons.
                        if (tutorialBtnOnSide == "none")
                        {
                            if (targetObject.transform.gameObject.name == "btnL") {
                                if (beamPowerActive_bol == true) PowerBeamShot("left");
                                else {
                                    if (spacePortalGameMode_bol == false) buttonClicked("left");
                                }
                            }
                            if (targetObject.transform.gameObject.name == "btnR") {
                                if (beamPowerActive_bol == true) PowerBeamShot("right");
                                else {
                                    if (spacePortalGameMode_bol == false) buttonClicked("right");
                                }
                            }
                        }
                        else {
                            if (tutorialBtnOnSide == "right_btn" && targetObject.transform.gameObject.name == "btnR") {
                                if (beamPowerActive_bol == true) PowerBeamShot("right");
                                else {
                                    if (spacePortalGameMode_bol == false) buttonClicked("right");
                                }
                            }
                            if (tutorialBtnOnSide == "left_btn" && targetObject.transform.gameObject.name == "btnL") {
                                if (beamPowerActive_bol == true) PowerBeamShot("left");
                                else {
                                    if (spacePortalGameMode_bol == false) buttonClicked("left");
                                }
                            }
                        }
                            
                        // The portal jump sits outside the tutorial gate, so either side button
                        // jumps in space portal mode whatever tutorialBtnOnSide holds.
                        if (spacePortalGameMode_bol == true){
                            if (targetObject.transform.gameObject.name == "btnL" || targetObject.transform.gameObject.name == "btnR") {
                                sp_Jump();
                            }
                        }
                    }
                }
                
                if (targetObject2) 
                {                
                    // The attack button works when there is no tutorial gate or when the gate is
                    // "attack_btn". If time is frozen, objects are unfrozen and the tutorial
                    // sequence advances before the attack runs.
                    if (targetObject2.transform.gameObject.name == "btnAttack"){
                        if (tutorialBtnOnSide == "none" || tutorialBtnOnSide == "attack_btn")
                        {
                            if (timefreeze == true){
                                UnfreezeAllObjects();
                                ((TutorialManager)gameObject.GetComponent(typeof(TutorialManager))).SequenceExecute();
                            }
                            ButtonAttackClicked();//Atakuj
                        }
                    }
                    
                    // The slow button follows the same rule with "slow_btn": it unfreezes and
                    // advances the tutorial first when time is frozen.
                    if (targetObject2.transform.gameObject.name == "btnSlow"){            
                        if (tutorialBtnOnSide == "none" || tutorialBtnOnSide == "slow_btn")
                        {
                            if (timefreeze == true){
                                UnfreezeAllObjects();
                                ((TutorialManager)gameObject.GetComponent(typeof(TutorialManager))).SequenceExecute();
                            }
                            ButtonSlowClicked();//Spowolnij
                        }
                    }
                    
                    // The fox button has no tutorial gate.
                    if (targetObject2.transform.gameObject.name == "foxBtn"){            
                        ((FoxesManager)gameObject.GetComponent(typeof(FoxesManager))).FoxClicked();
                    }
                }
                
                // The tutorial start icon disables its own collider so that a second tap cannot
                // restart the tutorial.
                if (targetObject) if (targetObject.transform.gameObject.name == "tutorialBigIco1")//Standard icone po tutorial 
                {
                    ((BoxCollider2D) targetObject.transform.gameObject.GetComponent(typeof(BoxCollider2D))).enabled = false;
                    // Clearing standardButtonsOn makes this whole handler ignore every touch until
                    // something sets the flag back.
                    standardButtonsOn = false;
                    
                    ((TransitionManager) tutorialControllsIcon.GetComponent(typeof(TransitionManager))).Opacity1Transition(0.25f,tutorialControllsIcon,0);
                    ((TransitionManager) tutorialControllsIcoBg.GetComponent(typeof(TransitionManager))).Opacity1Transition(0.25f,tutorialControllsIcoBg,0);
                    ((TransitionManager) tutorialControllsIconTxt_go.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(0.25f,tutorialControllsIconTxt_go,0);
                    
                    // The tutorial starts with the current scenario, and currentLevel is set to
                    // -200 as soon as it has started.
                    StartCoroutine(TutorialStart(tutorialCurrScenario));
                    currentLevel = -200;
                    
                    StartCoroutine(PlayInitMusic());
                    // The wait matches the 0.25 second fades, so the icon, its background and its
                    // text are destroyed only after they have faded out.
                    yield return new WaitForSeconds(0.25f);
                    
                    Destroy(tutorialControllsIcon);
                    Destroy(tutorialControllsIcoBg);
                    Destroy(tutorialControllsIconTxt_go);
                }
            }
        }
    }
    
	/// <summary>
	/// Plays the heart chime, the attack sound and the shakes with the same 0.5 and 0.25 second
	/// timing as the end of TentScare. It sets no animator flags and does not touch spawning, so
	/// the caller must handle any restart.
	/// </summary>
	IEnumerator TentScareBoss()
    {
        
        ((Animator)heartObjectRenderer.GetComponent(typeof(Animator))).enabled = true;
        ((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayChime();
        yield return new WaitForSeconds(0.5f);        
        
        ((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayTentacleAttack2();
        yield return new WaitForSeconds(0.25f);
        
        ((TransitionManager)heartObjectRenderer.GetComponent(typeof(TransitionManager))).ShakeObject(heartObjectRenderer,0.1f,0.006f);
        ShakeSmallNoConflict();
    }    
   
}
