using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using UnityScript.Lang;
using Array = UnityScript.Lang.Array;

public partial class GameManager : MonoBehaviour
{
    public virtual IEnumerator EnemyKillRange()
    {
        return new PlayerGameOverSequenceGenerator(this).GetEnumerator();
    }

#if false // Boo generator only half there; nothing creates it
    internal sealed partial class fu : GenericGenerator<System.Object>
    {
        internal sealed partial class fv : GenericGeneratorEnumerator<System.Object>, IEnumerator
        {
            /// <summary>
            /// Opening of the reflex minigame. Every resume first checks
            /// cameraLevelAnimationIsOn_bol and ends the sequence at once if a level camera
            /// animation took over, so the two never drive the camera together.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 0:
                        if (avz.cameraLevelAnimationIsOn_bol == true)
                        {
                            return false;
                        }
                        // The skin-skill buttons only exist from skinSkillLevel on, so their
                        // counters are stopped only then.
                        if ((avz.gameObject.GetComponent(typeof(LevelProgressManager)) as LevelProgressManager).currentLevel >= avz.skinSkillLevel)
                        {
                            avz.SkinSkillDeactivate();
                            avz.ss_BtnR_go.SendMessage("StopCount");
                            avz.ss_BtnL_go.SendMessage("StopCount");
                        }
                        avz.globalDiable_convar = true;
                        avz.guiManager.PlayCounterStop();
                        (avz.gameObject.GetComponent(typeof(AwardManager)) as AwardManager).PauseCountdown();
                        (avz.gameObject.GetComponent(typeof(AwardManager)) as AwardManager).PauseCountdownCoin();
                        // Tap count restarts at zero for each minigame, and the four side offsets
                        // are reset before one side's values are picked.
                        avz.reflexTapCountCurr = 0;
                        avs = 0f;
                        avt = 0f;
                        avu = 0f;
                        avv = 0f;
                        // Side offsets are mirrored: an enemy on the left gets negative x offsets,
                        // so the button, meter and camera pan all sit toward the enemy's side.
                        // Example on the right: button at +0.6, meter at +1.1, fill at +0.9 from
                        // the enemy's x.
                        if ((avz.enemyKillingBlowGuy_obj.GetComponent(typeof(EnemyManager)) as EnemyManager).side == "left")
                        {
                            avs = -0.6f;
                            avv = -0.9f;
                            avu = -1.1f;
                            // avt is the extra camera pan applied in the final step, taken from
                            // reflexCameraMovement.x and signed by side.
                            avt = -avz.reflexCameraMovement.x;
                        }
                        else
                        {
                            avs = 0.6f;
                            avv = 0.9f;
                            avu = 1.1f;
                            avt = avz.reflexCameraMovement.x;
                        }
                        avz.ButtonAttackDeactivate();
                        avz.ButtonSlowDeactivate();
                        avz.DisableGameBtns();
                        avz.FreezeAllObjects();
                        avz.SlowEnemiesStop();
                        avz.UltraStop();
                        // Active void and beam powers are ended in their own coroutines, not cut
                        // off here.
                        if (avz.voidPowerActive_bol == true)
                        {
                            avz.StartCoroutine(avz.PowerVoidEnd());
                        }
                        if (avz.beamPowerActive_bol == true)
                        {
                            avz.StartCoroutine(avz.PowerBeamEnd());
                        }
                        avz.bulletTimePossible_bol = false;
                        avz.cameraPosUpdate_bol = false;
                        avz.guiManager.HideIncomingAlert();
                        avz.StopCat();
                        (avz.backgroundGroundLeft.GetComponent(typeof(TransitionManager)) as TransitionManager).Color1Transition(avz.reflexAnimTime, avz.backgroundGroundLeft, avz.reflexBackgroundsColor);
                        (avz.backgroundGroundRight.GetComponent(typeof(TransitionManager)) as TransitionManager).Color1Transition(avz.reflexAnimTime, avz.backgroundGroundRight, avz.reflexBackgroundsColor);
                        (avz.lightObject.GetComponent(typeof(TransitionManager)) as TransitionManager).enabled = true;
                        (avz.lightObject.GetComponent(typeof(TransitionManager)) as TransitionManager).Opacity1Transition(avz.reflexAnimTime, avz.lightObject, 0.85f);
                        (avz.gameObject.GetComponent(typeof(TransitionManager)) as TransitionManager).StopAnimations();
                        avz.animationCameraTransform_bol = false;
                        avz.ClearCameraFunc();
                        // The first StopAnimations/ClearCameraFunc pair runs before the freeze and
                        // is repeated right after it, so no camera tween keeps driving the view
                        // once scale time is stopped.
                        Time.timeScale = 0f;
                        (avz.gameObject.GetComponent(typeof(TransitionManager)) as TransitionManager).StopAnimations();
                        avz.animationCameraTransform_bol = false;
                        avz.ClearCameraFunc();
                        // This wait must be WaitForSecondsRealtime: with Time.timeScale at 0, a
                        // scaled WaitForSeconds would never complete and the sequence would stall
                        // frozen.
                        return Yield(2, new WaitForSecondsRealtime(0.1f));
                    case 2:
                        if (avz.cameraLevelAnimationIsOn_bol == true)
                        {
                            Time.timeScale = 1.0f;
                            return false;
                        }
                        // Scale time is restored before the zoom and the scaled waits that follow;
                        // those waits count game time, so they would hang if timeScale stayed 0.
                        Time.timeScale = 1.0f;
                        avz.CameraZoomAnimation(avz.reflexminigameZoomInCam_fl, avz.reflexAnimTime);
                        avz.CameraMoveToObject(avz.enemyKillingBlowGuy_obj, avz.enemyKillingBlowGuyOffset_vector3, avz.reflexAnimTime);
                        (avz.audioSourceObj.GetComponent(typeof(AudioSourceController)) as AudioSourceController).PlayReflexOn();
                        avw = (GameObject)UnityEngine.Object.Instantiate(avz.reflexHeartBreak_prefab, avz.reflexHeartBreak_prefab.transform.position, avz.reflexHeartBreak_prefab.transform.rotation);
                        // Waits 0.2s less than the zoom length, so the button and meter start
                        // fading in just before the camera settles.
                        return Yield(3, new WaitForSeconds(avz.reflexAnimTime - 0.2f));
                    case 3:
                        if (avz.cameraLevelAnimationIsOn_bol == true)
                        {
                            return false;
                        }
                        avz.reflexBtn_go = (GameObject)UnityEngine.Object.Instantiate(avz.reflexBtn_pref, new Vector3(avz.enemyKillingBlowGuy_obj.transform.position.x + avs, avz.enemyKillingBlowGuy_obj.transform.position.y + 0.31f, -6.4f), avz.reflexBtn_pref.transform.rotation);
                        avz.reflexMeter_clone = (GameObject)UnityEngine.Object.Instantiate(avz.reflexMeter_go, new Vector3(avz.enemyKillingBlowGuy_obj.transform.position.x + avu, avz.enemyKillingBlowGuy_obj.transform.position.y - 0.2f, -6.4f), avz.reflexMeter_go.transform.rotation);
                        avz.reflexMeterUp_clone = (GameObject)UnityEngine.Object.Instantiate(avz.reflexMeterUp_prefab, new Vector3(avz.enemyKillingBlowGuy_obj.transform.position.x + avv, avz.enemyKillingBlowGuy_obj.transform.position.y - 0.2f, -6.4f), avz.reflexMeter_go.transform.rotation);
                        // A second fill copy sits at z -6.2, in front of the first at -6.4, and is
                        // forced to full height (y scale 1) with 0.35 opacity, so it reads as a
                        // faint full-length track behind the growing fill.
                        avz.reflexMeterUp_clone2 = (GameObject)UnityEngine.Object.Instantiate(avz.reflexMeterUp_prefab, new Vector3(avz.enemyKillingBlowGuy_obj.transform.position.x + avv, avz.enemyKillingBlowGuy_obj.transform.position.y - 0.2f, -6.2f), avz.reflexMeter_go.transform.rotation);
                        avx = 1;
                        avy = avz.reflexMeterUp_clone2.transform.localScale;
                        avy.y = avx;
                        avz.reflexMeterUp_clone2.transform.localScale = avy;
                        (avz.reflexBtn_go.GetComponent(typeof(TransitionManager)) as TransitionManager).Opacity1Transition(avz.reflexAnimTime, avz.reflexBtn_go, 1f);
                        (avz.reflexMeter_clone.GetComponent(typeof(TransitionManager)) as TransitionManager).Opacity1Transition(avz.reflexAnimTime, avz.reflexMeter_clone, 0.8f);
                        (avz.reflexMeterUp_clone.GetComponent(typeof(TransitionManager)) as TransitionManager).Opacity1Transition(avz.reflexAnimTime, avz.reflexMeterUp_clone, 1f);
                        (avz.reflexMeterUp_clone2.GetComponent(typeof(TransitionManager)) as TransitionManager).Opacity1Transition(avz.reflexAnimTime, avz.reflexMeterUp_clone2, 0.35f);
                        return Yield(4, new WaitForSeconds(avz.reflexAnimTime));
                    case 4:
                        if (avz.cameraLevelAnimationIsOn_bol == true)
                        {
                            return false;
                        }
                        avz.StartReflexMinigame();
                        // Once the minigame starts, the camera pans slowly over reflexDuration to
                        // the enemy plus offset, the side pan avt and 0.5 lower, keeping its own
                        // z, while zooming to the second zoom level.
                        avz.CameraMoveToPosition(new Vector3(avz.enemyKillingBlowGuy_obj.transform.position.x + avz.enemyKillingBlowGuyOffset_vector3.x + avt, avz.enemyKillingBlowGuy_obj.transform.position.y + avz.enemyKillingBlowGuyOffset_vector3.y - 0.5f, Camera.main.transform.position.z), new Vector3(0, 0, 0), avz.reflexDuration);
                        avz.CameraZoomAnimation(avz.reflexminigameZoomInCam_fl2, avz.reflexDuration);
                        YieldDefault(1);
                        return false;
                    default:
                        return false;
                }
            }
        }
    }
#endif

    /// <summary>
    /// Runs when the reflex minigame resolves on the enemy's side: the killing-blow enemy plays its
    /// kill animation and all minigame objects fade out.
    /// </summary>
#if false // Boo generator that nothing creates; it names members no file declares
    [Serializable]
    internal sealed class ReflexMinigameFinishedGenerator : GenericGenerator<WaitForSeconds>
    {
        internal GameManager manager;
        public ReflexMinigameFinishedGenerator(GameManager self_)
        {
            manager = self_;
        }
        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new ReflexMinigameFinishedEnumerator(manager);
        }
        [Serializable]
        internal sealed class ReflexMinigameFinishedEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            internal GameManager manager;
            public ReflexMinigameFinishedEnumerator(GameManager self_)
            {
                manager = self_;
            }
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 0:
                        if (manager.cameraLevelAnimationIsOn_bol == true)
                        {
                            return false;
                        }
                        manager.reflexEventOn_bol = false;
                        // reflexAmount set to -1 keeps the game-over sequence's "reflexes left"
                        // branch (reflexAmount > 0) from running.
                        manager.reflexAmount = -1;
                        manager.enemyKillingBlowGuy_obj.SendMessage("KillAnimationPlay", null, SendMessageOptions.DontRequireReceiver);
                        (manager.lightObject.GetComponent(typeof(TransitionManager)) as TransitionManager).Opacity1Transition(0.01f, manager.lightObject, 0);
                        (manager.backgroundGroundRight.GetComponent(typeof(TransitionManager)) as TransitionManager).Color1Transition(0.2f, manager.backgroundGroundRight, new Color(1, 1, 1, 1));
                        (manager.backgroundGroundLeft.GetComponent(typeof(TransitionManager)) as TransitionManager).Color1Transition(0.2f, manager.backgroundGroundLeft, new Color(1, 1, 1, 1));
                        (manager.reflexMeter_clone.GetComponent(typeof(TransitionManager)) as TransitionManager).Opacity1Transition(0.2f, manager.reflexMeter_clone, 0);
                        (manager.reflexMeterUp_clone.GetComponent(typeof(TransitionManager)) as TransitionManager).Opacity1Transition(0.2f, manager.reflexMeterUp_clone, 0);
                        (manager.reflexMeterUp_clone2.GetComponent(typeof(TransitionManager)) as TransitionManager).Opacity1Transition(0.2f, manager.reflexMeterUp_clone2, 0);
                        (manager.reflexBtn_go.GetComponent(typeof(TransitionManager)) as TransitionManager).Opacity1Transition(0.2f, manager.reflexBtn_go, 0);
                        manager.StartCoroutine(manager.EnemyKillRange());
                        // The 0.2s wait matches the 0.2s fades, so the objects are destroyed only
                        // after they turn invisible.
                        return Yield(2, new WaitForSeconds(0.2f));
                    case 2:
                        UnityEngine.Object.Destroy(manager.reflexBtn_go);
                        UnityEngine.Object.Destroy(manager.reflexMeter_clone);
                        UnityEngine.Object.Destroy(manager.reflexMeterUp_clone);
                        UnityEngine.Object.Destroy(manager.reflexMeterUp_clone2);
                        YieldDefault(1);
                        return false;
                    default:
                        return false;
                }
            }
        }
    }
#endif

    /// <summary>
    /// Resumes play after a won minigame: restores counters, camera and controls, then bursts the
    /// shield around the cat.
    /// </summary>
#if false // Boo generator that nothing creates; it names members no file declares
    [Serializable]
    internal sealed class ContinueGameGenerator : GenericGenerator<WaitForSeconds>
    {
        internal GameManager manager;
        public ContinueGameGenerator(GameManager self_)
        {
            manager = self_;
        }

        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new ContinueGameEnumerator(manager);
        }
        [Serializable]
        internal sealed class ContinueGameEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            internal GameObject[] trash;
            internal GameObject heartShineclone;
            internal Array shieldPowSet;
            internal GameObject explosionInTimeToDie;
            internal GameObject explosionInTimeToDie2;
            internal GameObject explosionInTimeToDie3;
            internal int explosionIter1;
            internal GameObject[] trash2;
            internal int explosionIter2;
            internal GameManager manager;
            public ContinueGameEnumerator(GameManager self_)
            {
                manager = self_;
            }

            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 0:
                        manager.ShakeSmallNoConflict();
                        manager.guiManager.PlayCounterResume();
                        // Award countdowns stay paused in tutorial mode, matching the other
                        // tutorial checks below, which also leave game buttons and spawning off.
                        if (manager.tutorialMode_global != true)
                        {
                            (manager.gameObject.GetComponent(typeof(AwardManager)) as AwardManager).ResumeCountdown();
                            (manager.gameObject.GetComponent(typeof(AwardManager)) as AwardManager).ResumeCountdownCoin();
                        }
                        UnityEngine.Object.Destroy(manager.reflexBtn_go);
                        manager.reflexEventOn_bol = false;
                        manager.UnfreezeAllObjects();
                        manager.bulletTimePossible_bol = true;
                        manager.globalDiable_convar = false;
                        manager.cameraPosUpdate_bol = true;
                        manager.ClearCameraFunc();
                        // Replays the tap on the enemy's side so the pending attack lands on the
                        // killing-blow enemy.
                        manager.buttonClicked((manager.enemyKillingBlowGuy_obj.GetComponent(typeof(EnemyManager)) as EnemyManager).side);
                        if (manager.tutorialMode_global != true)
                            manager.EnableGameBtns();
                        // cutsceneOn_bol stays true for the 0.35s camera return and the explosion
                        // steps, and is cleared only in the last step.
                        manager.cutsceneOn_bol = true;
                        manager.CameraZoomAnimation(manager.cameraGameZoomInPos, 0.35f);
                        manager.CameraMoveToPosition(manager.cameraMainOrgPos, new Vector3(0, 0, 0), 0.35f);
                        (manager.lightObject.GetComponent(typeof(TransitionManager)) as TransitionManager).Opacity1Transition(0.2f, manager.lightObject, 0);
                        if (manager.tutorialMode_global == false)
                        {
                            heartShineclone = (GameObject)UnityEngine.Object.Instantiate(manager.heartShine_pref, manager.heartObject.transform.position, manager.heartObject.transform.rotation);
                            (heartShineclone.GetComponent(typeof(TransitionManager)) as TransitionManager).Opacity1Transition(7f, heartShineclone, 0f);
                            (manager.lightObject.GetComponent(typeof(TransitionManager)) as TransitionManager).Opacity1Transition(0.2f, manager.lightObject, 0);
                            // The shield power value is passed wrapped in a one-element
                            // UnityScript Array because SendMessage carries a single argument.
                            shieldPowSet = new Array(new object[] { 1.1f });
                            heartShineclone.SendMessage("ShieldPowerSet", shieldPowSet, SendMessageOptions.DontRequireReceiver);
                            heartShineclone.SendMessage("NoLifeLined", null, SendMessageOptions.DontRequireReceiver);
                            heartShineclone.SendMessage("StartCounting", null, SendMessageOptions.DontRequireReceiver);
                            (manager.heartObject.GetComponent(typeof(HeartControll)) as HeartControll).iHeartFlash();
                        }
                        else if (manager.tutorialMode_global == true)
                        {
                            (manager.heartObject.GetComponent(typeof(HeartControll)) as HeartControll).iHeartFlashTutorial();
                        }
                        (manager.reflexMeter_clone.GetComponent(typeof(TransitionManager)) as TransitionManager).Opacity1Transition(0.2f, manager.reflexMeter_clone, 0);
                        (manager.reflexMeter_clone.GetComponent(typeof(TransitionManager)) as TransitionManager).PauseScaleAnimations();
                        (manager.backgroundGroundRight.GetComponent(typeof(TransitionManager)) as TransitionManager).Color1Transition(0.2f, manager.backgroundGroundRight, new Color(1, 1, 1, 1));
                        (manager.backgroundGroundLeft.GetComponent(typeof(TransitionManager)) as TransitionManager).Color1Transition(0.2f, manager.backgroundGroundLeft, new Color(1, 1, 1, 1));
                        if (manager.tutorialMode_global != true)
                            manager.initSpawn(0.8f);
                        // Scans every GameObject in the scene, once per continue. Only root
                        // objects on layer 8 get the shield range check. The truthiness test skips
                        // entries already destroyed during the scan.
                        trash = (GameObject[])UnityEngine.Object.FindObjectsOfType(typeof(GameObject));
                        explosionIter1 = 0;
                        trash2 = trash;
                        explosionIter2 = trash2.Length;
                        for (; explosionIter1 < explosionIter2; explosionIter1++)
                        {
                            if (trash2[explosionIter1] && trash2[explosionIter1].transform.parent == null && trash2[explosionIter1].layer == 8)
                            {
                                shieldPowSet = new Array(new object[] { manager.shieldExplosionRange });
                                trash2[explosionIter1].SendMessage("ShieldExplosionCheck", shieldPowSet, SendMessageOptions.DontRequireReceiver);
                            }
                        }
                        manager.StartCoroutine(manager.DoPow(100));
                        // The meter objects are destroyed right away here, unlike the
                        // minigame-finished path, which fades them first. The fade set a few lines
                        // above therefore never shows.
                        UnityEngine.Object.Destroy(manager.reflexMeter_clone);
                        UnityEngine.Object.Destroy(manager.reflexMeterUp_clone);
                        UnityEngine.Object.Destroy(manager.reflexMeterUp_clone2);
                        // The tutorial callback fires once per flagged reflex; clearing the flag
                        // stops a repeat on the next continue.
                        if (manager.tutorialReflexCallback_bol == true)
                        {
                            (manager.gameObject.GetComponent(typeof(TutorialManager)) as TutorialManager).reflexCallbackFunction();
                            manager.tutorialReflexCallback_bol = false;
                        }
                        return Yield(2, new WaitForSeconds(0.01f));
                    case 2:
                        // Three shield explosion shapes spawn 0.03s apart, 0.1 in front of the cat
                        // shield in z, for a layered burst.
                        explosionInTimeToDie = (GameObject)UnityEngine.Object.Instantiate(manager.shieldExplosionShape_prefab, new Vector3(manager.catShieldObj.transform.position.x, manager.catShieldObj.transform.position.y, manager.catShieldObj.transform.position.z - 0.1f), new Quaternion(0, 0, 0, 0));
                        return Yield(3, new WaitForSeconds(0.03f));
                    case 3:
                        explosionInTimeToDie2 = (GameObject)UnityEngine.Object.Instantiate(manager.shieldExplosionShape_prefab, new Vector3(manager.catShieldObj.transform.position.x, manager.catShieldObj.transform.position.y, manager.catShieldObj.transform.position.z - 0.1f), new Quaternion(0, 0, 0, 0));
                        return Yield(4, new WaitForSeconds(0.03f));
                    case 4:
                        explosionInTimeToDie3 = (GameObject)UnityEngine.Object.Instantiate(manager.shieldExplosionShape_prefab, new Vector3(manager.catShieldObj.transform.position.x, manager.catShieldObj.transform.position.y, manager.catShieldObj.transform.position.z - 0.1f), new Quaternion(0, 0, 0, 0));
                        return Yield(5, new WaitForSeconds(0.2f));
                    case 5:
                        // Buttons and the skin skill come back only after the 0.2s burst.
                        // EnableGameBtns was already called in the first step outside tutorial
                        // mode and is called again here.
                        if (manager.tutorialMode_global != true)
                        {
                            manager.EnableGameBtns();
                            manager.EnableGameButtons();
                            if ((manager.gameObject.GetComponent(typeof(LevelProgressManager)) as LevelProgressManager).currentLevel >= manager.skinSkillLevel)
                                manager.StartCoroutine(manager.SkinSkillEnable());
                        }
                        manager.cameraMove2Right_bol = false;
                        manager.cameraMove2Center_bol = false;
                        manager.cameraMove2Left_bol = false;
                        manager.cameraMove3Right_bol = false;
                        manager.cameraMove3Left_bol = false;
                        manager.cutsceneOn_bol = false;
                        YieldDefault(1);
                        return false;
                    default:
                        return false;
                }
            }
        }
    }
#endif

    /// <summary>
    /// Runs when the player takes a killing blow. A reflex left starts another minigame. With none
    /// left it plays the full death sequence, and finally offers a continue or shows the end
    /// screen.
    /// </summary>
    [Serializable]
    internal sealed class PlayerGameOverSequenceGenerator : GenericGenerator<object>
    {
        internal GameManager manager;
        public PlayerGameOverSequenceGenerator(GameManager self_)
        {
            manager = self_;
        }

        public override IEnumerator<object> GetEnumerator()
        {
            return new PlayerGameOverSequenceEnumerator(manager);
        }

        [Serializable]
        internal sealed class PlayerGameOverSequenceEnumerator : GenericGeneratorEnumerator<object>, IEnumerator
        {
            internal int deathTab;
            internal string tempString;
            internal string tempString2;
            internal string[] eventArray;
            internal float redValue;
            internal Color redColor;
            internal float greenValue;
            internal Color greenColor;
            internal float blueValue;
            internal Color blueColor;
            internal GameManager manager;
            public PlayerGameOverSequenceEnumerator(GameManager self_)
            {
                manager = self_;
            }

            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 0:
                        // Each use consumes the highest remaining reflex: at 3 the third icon is
                        // cleared, then the count drops to 2. The icon is cleared before the
                        // decrement so the icon number matches the value being spent.
                        if (manager.reflexAmount > 0)
                        {
                            if (manager.reflexAmount == 3)
                                (manager.reflexIcon3_go.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = null;
                            if (manager.reflexAmount == 2)
                                (manager.reflexIcon2_go.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = null;
                            if (manager.reflexAmount == 1)
                                (manager.reflexIcon1_go.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = null;
                            manager.GetIsOpenOptionsBox2D(false);
                            manager.GetIsOpenHomePause(false);
                            manager.StartCoroutine(manager.EnemyKillRangeMinigameStart());
                            manager.reflexAmount--;
                            YieldDefault(1);
                            return false;
                        }
                        // gameEnded_bol makes the death sequence run at most once; a second
                        // killing blow after the end returns right away.
                        if (manager.gameEnded_bol == true)
                        {
                            YieldDefault(1);
                            return false;
                        }
                        manager.globalDiable_convar = true;
                        manager.fObjSpawnTimeOn_bol = false;
                        if ((manager.gameObject.GetComponent(typeof(LevelProgressManager)) as LevelProgressManager).currentLevel >= manager.skinSkillLevel)
                        {
                            manager.SkinSkillDisable();
                            manager.ss_BtnR_go.SendMessage("StopCount");
                            manager.ss_BtnL_go.SendMessage("StopCount");
                        }
                        manager.gameEnded_bol = true;
                        manager.ClearTrash();
                        manager.SlowEnemiesStop();
                        manager.UltraStop();
                        if (manager.voidPowerActive_bol == true)
                            manager.StartCoroutine(manager.PowerVoidEnd());
                        if (manager.beamPowerActive_bol == true)
                            manager.StartCoroutine(manager.PowerBeamEnd());
                        manager.ClearEnemyTargetSprites();
                        (manager.heartObject.GetComponent(typeof(HeartControll)) as HeartControll).AnimationQueueReset();
                        manager.bulletTimePossible_bol = false;
                        manager.GetIsOpenOptionsBox2D(false);
                        manager.GetIsOpenHomePause(false);
                        (manager.catShieldObj.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).enabled = false;
                        manager.cameraPosUpdate_bol = false;
                        (manager.gameObject.GetComponent(typeof(GameManager)) as GameManager).StopGameMusic();
                        (manager.audioSourceObj.GetComponent(typeof(AudioSourceController)) as AudioSourceController).PlayGameOver();
                        manager.guiManager.HideIncomingAlert();
                        manager.ScrollBackgroundFade(0.1f);
                        manager.awardManager.SendMessage("StopCountdown", null, SendMessageOptions.DontRequireReceiver);
                        manager.StopEnemiesCurrrentDuration = manager.killRangeSlowADura;
                        manager.StopEnemies();
                        manager.StopCat();
                        manager.heartPlatformCycler.enabled = false;
                        manager.HeadStopFloat();
                        manager.spawnDeleayCountdown = false;
                        manager.guiManager.SendMessage("changeGUIColor", new Array(new float[] { 0.1f, 0f }), SendMessageOptions.DontRequireReceiver);
                        manager.ButtonAttackDeactivate();
                        manager.ButtonSlowDeactivate();
                        // Freeze frame on death; as in the minigame, the next wait must be
                        // realtime because scaled time is stopped.
                        Time.timeScale = 0f;
                        manager.ClearCameraFunc();
                        (manager.gameObject.GetComponent(typeof(TransitionManager)) as TransitionManager).StopAnimations();
                        manager.animationCameraTransform_bol = false;
                        return Yield(2, new WaitForSecondsRealtime(0.1f));
                    case 2:
                        // Time runs at 1.2x during the zoom onto the killing enemy, then 0.3x for
                        // slow motion, then back to 1. Scaled waits in these steps stretch or
                        // shrink with it; 0.1s at 0.3x is about 0.33s of real time.
                        Time.timeScale = 1.2f;
                        manager.CameraZoomAnimation(1.05f, 0.35f);
                        manager.CameraMoveToObject(manager.enemyKillingBlowGuy_obj, manager.enemyKillingBlowGuyOffset_vector3, 0.35f);
                        // The int Range max is exclusive, so the last entry of deathBgColors is
                        // never picked. A single-entry array gives Range(0,0), which returns 0.
                        deathTab = UnityEngine.Random.Range(0, manager.deathBgColors.Length - 1);
                        (manager.deathBg.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).color = manager.deathBgColors[deathTab];
                        (manager.gameObject.GetComponent(typeof(TransitionManager)) as TransitionManager).Opacity1Transition(0.2f, manager.deathBg, 1f);
                        (manager.lightObject.GetComponent(typeof(TransitionManager)) as TransitionManager).Opacity1Transition(0f, manager.lightObject, 0.2f);
                        return Yield(3, new WaitForSeconds(0.65f));
                    case 3:
                        (manager.audioSourceObj.GetComponent(typeof(AudioSourceController)) as AudioSourceController).PlayDeathAmbient();
                        Time.timeScale = 0.3f;
                        return Yield(4, new WaitForSeconds(0.1f));
                    case 4:
                        manager.endTimeScale_bol = true;
                        return Yield(5, new WaitForSeconds(0.3f));
                    case 5:
                        manager.FreezeAllObjects();
                        manager.CameraZoomAnimation(1.6f, 0.3f);
                        return Yield(6, new WaitForSeconds(0.3f));
                    case 6:
                        manager.CameraZoomAnimation(2.2f, 12f);
                        manager.CameraMoveToPosition(manager.cameraMainOrgPos, new Vector3(0, 0, 0), 4f);
                        return Yield(7, new WaitForSeconds(0.6f));
                    case 7:
                        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/KittyExplosion", new Vector3(0, 0, 0));
                        manager.redCrystalChangingUp_bol = false;
                        manager.redCrystalChangingDown_bol = false;
                        manager.ShakeSmallNoConflict();
                        // The red crystal background takes the r, g and b of redCrystalBgColor one
                        // channel at a time, keeping the sprite's current alpha. The opacity
                        // transition then raises that alpha to 0.75.
                        redValue = manager.redCrystalBgColor.r;
                        redColor = (manager.redCrystalBg.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).color;
                        redColor.r = redValue;
                        (manager.redCrystalBg.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).color = redColor;
                        greenValue = manager.redCrystalBgColor.g;
                        greenColor = (manager.redCrystalBg.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).color;
                        greenColor.g = greenValue;
                        (manager.redCrystalBg.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).color = greenColor;
                        blueValue = manager.redCrystalBgColor.b;
                        blueColor = (manager.redCrystalBg.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).color;
                        blueColor.b = blueValue;
                        (manager.redCrystalBg.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).color = blueColor;
                        (manager.redCrystalBg.GetComponent(typeof(TransitionManager)) as TransitionManager).Opacity1Transition(0.3f, manager.redCrystalBg, 0.75f);
                        return Yield(8, new WaitForSeconds(0.3f));
                    case 8:
                        manager.UnfreezeAllObjects();
                        manager.KillEnemiesPrepocalipse();
                        (manager.redCrystalBg.GetComponent(typeof(TransitionManager)) as TransitionManager).Opacity1Transition(6f, manager.redCrystalBg, 0f);
                        return Yield(9, new WaitForSeconds(1.2f));
                    case 9:
                        manager.endTimeScale_bol = false;
                        Time.timeScale = 1f;
                        UnityEngine.Object.Destroy(manager.catHead);
                        // On challenge iteration 0 the death background fades and the game
                        // continues straight away in step 10, skipping the popup and end screen.
                        if ((manager.gameObject.GetComponent(typeof(ChallengeSystemManager)) as ChallengeSystemManager).currChallengeIteration == 0)
                        {
                            (manager.gameObject.GetComponent(typeof(TransitionManager)) as TransitionManager).Opacity1Transition(1f, manager.deathBg, 0f);
                            return Yield(10, new WaitForSeconds(1.6f));
                        }
                        // A continue is offered only once per game; once it has been used, the end
                        // screen shows and a playerDied event is logged.
                        if (!manager.gameContinueUsed_bol)
                        {
                            manager.GetIsOpenOptionsBox2D(false);
                            manager.GetIsOpenHomePause(false);
                            manager.ShowContinuePopup();
                        }
                        else
                        {
                            // The end screen runs at 1.5x time scale, so the final 1s scaled wait
                            // lasts about 0.67s of real time.
                            Time.timeScale = 1.5f;
                            manager.playerFinishedStage_bol = false;
                            (manager.gameObject.GetComponent(typeof(GUIManager)) as GUIManager).ShowEndGUI();
                            tempString = string.Empty + (manager.gameObject.GetComponent(typeof(GameManager)) as GameManager).currBiggestStageSelected;
                            tempString2 = string.Empty + (manager.gameObject.GetComponent(typeof(GameManager)) as GameManager).currentLevel;
                            // The event is sent as flat name/value pairs: stage and substage, each
                            // converted to a string.
                            eventArray = new string[] { "playerDied", "currStage", tempString, "currSubstage", tempString2 };
                            manager.gameObject.SendMessage("RegisterEvent", eventArray);
                        }
                        return Yield(11, new WaitForSeconds(1f));
                    // The options and pause menus reopen only after ContinueGame, since they were
                    // kept closed for the whole death sequence.
                    case 10:
                        manager.ContinueGame();
                        manager.GetIsOpenOptionsBox2D(true);
                        manager.GetIsOpenHomePause(true);
                        return false;
                    case 11:
                        (manager.gameObject.GetComponent(typeof(TransitionManager)) as TransitionManager).Opacity1Transition(3f, manager.deathBg, 0f);
                        YieldDefault(1);
                        return false;
                    default:
                        return false;
                }
            }
        }
    }

#if false // Boo generator only half there; nothing creates it
    [Serializable]
    internal sealed partial class gc : GenericGenerator<WaitForSeconds>
    {
        internal GameManager manager;
        public gc(GameManager self_)
        {
            manager = self_;
        }

        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new gd(manager);
        }
    }
#endif
}
