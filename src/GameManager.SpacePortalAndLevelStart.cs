/*
 * Runs the space-portal bonus mode and the start of each normal level for GameManager, mostly as
 * coroutines that must be launched with StartCoroutine. SpacePortalSpawnCheck asks AwardManager to
 * spawn a portal. SpacePortalReached shuts down normal play, plays the light and camera
 * transition, then hands off to InitializeSpacePortalGameplay, which builds the space floor, tells
 * SpacePortalLevelController how many crystals to spawn and re-enables play. In that mode, sp_Jump
 * and sp_JumpEnd drive a two-jump counter, SpacePortalEnemyCollide spends reflex charges or plays
 * the death sequence, and SpacePortalEnd goes back to StartPrepocalipse. StartLevel and
 * StartLevel2 raise the level, flag boss levels and start spawning. They share flags such as
 * globalDiable_convar, spacePortalGameMode_bol and ultraOn_bol, and they change Time.timeScale,
 * which stretches or shrinks every scaled wait.
 */
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using FMODUnity;
using UnityEngine;
using UnityScript.Lang;

public partial class GameManager : MonoBehaviour
{
    /// <summary>
    /// Plays two identical shot pulses after a 1 s wait. Each pulse sets the head animator to
    /// shooting, shows the laser mask, spawns shot text and activates the first left and right eye
    /// animators, then reverts all of it 0.1 s later. The pulses are 0.3 s apart. All waits are
    /// scaled, so the whole cutscene takes about 1.5 s only at timeScale 1.
    /// </summary>
    public virtual IEnumerator DoCutscenePows()
    {
        yield return new WaitForSeconds(1);
        RuntimeManager.PlayOneShot("event:/LKPP/Pow", new Vector3(0, 0, 0));
        catHeadAnimator.SetBool("idle", false);
        catHeadAnimator.SetBool("shoting", true);
        ((Renderer)((SpriteRenderer)laserMask.GetComponent(typeof(SpriteRenderer)))).enabled = true;
        SpawnShotText();
        ((Animator)catEyeR[0].GetComponent(typeof(Animator))).SetBool("active", true);
        ((Animator)catEyeL[0].GetComponent(typeof(Animator))).SetBool("active", true);
        yield return new WaitForSeconds(0.1f);
        catHeadAnimator.SetBool("idle", true);
        catHeadAnimator.SetBool("shoting", false);
        ((Renderer)((SpriteRenderer)laserMask.GetComponent(typeof(SpriteRenderer)))).enabled = false;
        ((Animator)catEyeR[0].GetComponent(typeof(Animator))).SetBool("active", false);
        ((Animator)catEyeL[0].GetComponent(typeof(Animator))).SetBool("active", false);
        // Gap between the two pulses; the second pulse repeats the first step for step.
        yield return new WaitForSeconds(0.3f);
        RuntimeManager.PlayOneShot("event:/LKPP/Pow", new Vector3(0, 0, 0));
        catHeadAnimator.SetBool("idle", false);
        catHeadAnimator.SetBool("shoting", true);
        ((Renderer)((SpriteRenderer)laserMask.GetComponent(typeof(SpriteRenderer)))).enabled = true;
        SpawnShotText();
        ((Animator)catEyeR[0].GetComponent(typeof(Animator))).SetBool("active", true);
        ((Animator)catEyeL[0].GetComponent(typeof(Animator))).SetBool("active", true);
        yield return new WaitForSeconds(0.1f);
        catHeadAnimator.SetBool("idle", true);
        catHeadAnimator.SetBool("shoting", false);
        ((Renderer)((SpriteRenderer)laserMask.GetComponent(typeof(SpriteRenderer)))).enabled = false;
        ((Animator)catEyeR[0].GetComponent(typeof(Animator))).SetBool("active", false);
        ((Animator)catEyeL[0].GetComponent(typeof(Animator))).SetBool("active", false);
    }

    /// <summary>
    /// Spawns the portal only while spacePortalWasUsed is false and the challenge crystal total is
    /// at least 3. A total of 2 does nothing; 3 or more calls SpacePortalSpawnInit. This method
    /// does not set spacePortalWasUsed itself.
    /// </summary>
    public virtual void SpacePortalSpawnCheck()
    {
        if (!spacePortalWasUsed)
        {
            var challengeCrysCount = ((GUIManager) gameObject.GetComponent(typeof (GUIManager)))
                .GetChallengeTotalCrysCount();
            if (challengeCrysCount >= 3)
                ((AwardManager) gameObject.GetComponent(typeof (AwardManager))).SpacePortalSpawnInit();
        }
    }

    /// <summary>
    /// Entry point when the player touches the portal. It first tears down normal gameplay (powers,
    /// enemies, particles, music, buttons, awards), then runs a timed light and camera transition
    /// and finally starts InitializeSpacePortalGameplay without waiting for it.
    /// </summary>
    public virtual IEnumerator SpacePortalReached()
    {
        RuntimeManager.PlayOneShot("event:/LKPP/ShieldDown", new Vector3(0, 0, 0));
        spacePortalGameMode_bol = true;
        ((AwardManager) gameObject.GetComponent(typeof (AwardManager))).SpacePortalDisabled();
        // Raised here and lowered again only by InitializeSpacePortalGameplay after its second
        // wait, so it stays set for the whole transition.
        globalDiable_convar = true;
        ((AwardManager) gameObject.GetComponent(typeof (AwardManager))).ClearSpawning();
        Resources.UnloadUnusedAssets();
        // Uses the same LevelProgressManager level check that StartLevel2 uses to enable the skin
        // skill, so the skill is only torn down when it could have been started.
        if (((LevelProgressManager) gameObject.GetComponent(typeof (LevelProgressManager)))
            .currentLevel >= skinSkillLevel)
        {
            SkinSkillDisable();
            ss_BtnR_go.SendMessage("StopCount");
            ss_BtnL_go.SendMessage("StopCount");
        }

        // The power-end coroutines run alongside this one and are not awaited.
        if (voidPowerActive_bol) StartCoroutine((IEnumerator) PowerVoidEnd());
        if (beamPowerActive_bol) StartCoroutine((IEnumerator) PowerBeamEnd());
        ((AwardManager) gameObject.GetComponent(typeof (AwardManager))).ResetAwardsSpawnIterations();
        ShakeSmallNoConflict();
        if ((string) graphicQuality == "high" || (string) graphicQuality == "mid")
            FxBurst(fxYellowStar_prefab, 250, catHead, 250, 50, false);
        HideEnemyPortals();
        DisableGameButtons();
        ClearPrepocalipseTrash();
        ((HeartControll) heartObject.GetComponent(typeof (HeartControll))).AnimationQueueReset();
        FObjSwapZ();
        UltraStop();
        cutsceneDelay_bol = false;
        tapInfoPossible_bol = false;
        // Real-time wait, so this tiny delay does not depend on Time.timeScale, which
        // FreezeTimeReal changes next.
        yield return new WaitForSecondsRealtime(0.01f);
        StartCoroutine((IEnumerator) FreezeTimeReal(0.2f));
        // Each particle object is stopped and destroyed only if it still exists; a missing or
        // already destroyed object is skipped.
        if ((bool) gameplayParticlesSmaller_go &&
            (UnityEngine.Object) gameplayParticlesSmaller_go != (UnityEngine.Object) null)
        {
            ((ParticleSystem) gameplayParticlesSmaller_go.GetComponent(typeof (ParticleSystem))).Stop();
            UnityEngine.Object.Destroy(gameplayParticlesSmaller_go);
        }

        if ((bool) gameplayParticlesBigger_go &&
            (UnityEngine.Object) gameplayParticlesBigger_go != (UnityEngine.Object) null)
        {
            ((ParticleSystem) gameplayParticlesBigger_go.GetComponent(typeof (ParticleSystem))).Stop();
            UnityEngine.Object.Destroy(gameplayParticlesBigger_go);
        }

        bulletTimePossible_bol = false;
        ResetBulletTimeDistance();
        audioSourceObj.SendMessage("StopGameMusic");
        ((AudioSourceController) audioSourceObj.GetComponent(typeof (AudioSourceController))).PlayEndLvlSting();
        // The slow duration is assigned just before StopEnemies is called.
        StopEnemiesCurrrentDuration = ApocalipseEnemySlow;
        StopEnemies();
        KillEnemiesPrepocalipse();
        CatHeadtToCenter(LightSwapDuration, false);
        ShieldOff();
        ((Component) guiManager).SendMessage("changeGUIColor",
            (object) new Array((IEnumerable) new[] {LightSwapDuration, 0f}), SendMessageOptions.DontRequireReceiver);
        guiManager.HideIncomingAlert();
        ((Component) awardManager).SendMessage("StopCountdown", null, SendMessageOptions.DontRequireReceiver);
        ((Component) awardManager).SendMessage("clearAllAwards",
            new Array(new object[] {LightSwapDuration, new Color(1, 1, 1, 0)}), SendMessageOptions.DontRequireReceiver);
        spawnDeleayCountdown = false;
        ButtonAttackDeactivate();
        ButtonSlowDeactivate();
        if (slowTime_bol) SlowEnemiesStop();
        // The camera zoom and move run over 3.5 s while the waits below proceed.
        CameraZoomAnimation(3.2f, 3.5f);
        CameraMoveToPosition(cameraMainOrgPos, new Vector3(0, 0, 0), 3.5f);
        ((TransitionManager) whiteObject2.GetComponent(typeof (TransitionManager))).Opacity1Transition(
            LightSwapDuration, whiteObject2, 1f);
        ((TransitionManager) backgroundGroundLeft.GetComponent(typeof (TransitionManager))).Opacity1Transition(
            LightSwapDuration, backgroundGroundLeft, 0f);
        ((TransitionManager) backgroundGroundRight.GetComponent(typeof (TransitionManager))).Opacity1Transition(
            LightSwapDuration, backgroundGroundRight, 0f);
        HeartGlowChange(new Color(0, 0, 0, 0), new Color(1, 1, 1, 1), LightSwapDuration / 2, true);
        ((AudioSourceController) audioSourceObj.GetComponent(typeof (AudioSourceController))).PlaySpaceWorldZoom();
        // Two scaled waits that add up to 0.3 s, both at whatever time scale FreezeTimeReal
        // leaves.
        yield return new WaitForSeconds(0.2f);
        yield return new WaitForSeconds(0.1f);
        // Speeds up the rest of the transition. The following waits total LightSwapDuration of
        // scaled time, split one third and two thirds. For example, with LightSwapDuration 3 they
        // last 1 s and 2 s scaled, about 0.61 s and 1.21 s real. The scale stays 1.65 until
        // InitializeSpacePortalGameplay sets it back to 1.
        Time.timeScale = 1.65f;
        yield return new WaitForSeconds(LightSwapDuration / 3);
        // Only arms the star-streak timers and flag; it spawns nothing itself.
        StarsTransitionsSpawnStartPortal();
        UltraPlayPow();
        ultraOn_bol = true;
        ((AudioSourceController) audioSourceObj.GetComponent(typeof (AudioSourceController))).PlaySpaceLevelStart();
        yield return new WaitForSeconds(LightSwapDuration / 3 * 2);
        // Buttons, floating objects and shield are cleared again after the waits, so the state
        // handed to InitializeSpacePortalGameplay is the one set here.
        ButtonAttackDeactivate();
        ButtonSlowDeactivate();
        FObjClear();
        ShieldOff();
        // Hand-off point; this coroutine ends right after starting the next one.
        StartCoroutine((IEnumerator) InitializeSpacePortalGameplay());
    }

    /// <summary>
    /// Builds the space stage. It disables the knockback walls, creates the space floor, moves the
    /// head into position and hides the heart. After 2.2 s it works out the crystal count and
    /// starts the stage. After another 2.4 s it re-enables input, music, gravity and buttons, and
    /// restores normal time.
    /// </summary>
    public virtual IEnumerator InitializeSpacePortalGameplay()
    {
        knockbackWallLeft.SetActive(false);
        knockbackWallRight.SetActive(false);
        spacePortalGameMode_bol = true;
        // Created at the prefab's own position; it is destroyed by SpacePortalEnd or by the death
        // path in SpacePortalEnemyCollide.
        spaceFloor_go =
            UnityEngine.Object.Instantiate(spaceFloor_pref, spaceFloor_pref.transform.position,
                spaceFloor_pref.transform.rotation);
        CatHeadtToSPPosition(2f);
        HeadStopFloat();
        ((Animator) heartObjectRenderer.GetComponent(typeof (Animator))).SetBool("dissapear", true);
        spaceFloor_go.SendMessage("SetSpaceFlorr", catHead);
        yield return new WaitForSeconds(2.2f);
        // Counts one more than the GUI's current crystals.
        int crystalsPickedUp = (int)((GUIManager) gameObject.GetComponent(typeof(GUIManager)))
                .GetCurrentCrystalsCount() + 1;
        int requiredCrystalChallenge = ((GUIManager) gameObject.GetComponent(typeof(GUIManager)))
                .GetChallengeRequiredCrystals();
        int crystalsToSpawn=0;

        // Requirements up to 24 give a 6-crystal stage, larger ones a 12-crystal stage that also
        // raises currentLevel. For example, requirement 20 with 2 collected gives 6 - 3 = 3 to
        // spawn; requirement 30 with 2 collected gives 12 - 3 = 9. There is no clamp, so with 5
        // already collected on the small stage the value passed is 0.
        if (requiredCrystalChallenge<=24) {
            crystalsToSpawn = 6 - crystalsPickedUp;
        } else {
            crystalsToSpawn = 12 - crystalsPickedUp;
            currentLevel += 1;
        }
        
        // InitializeStage runs as its own coroutine in parallel; this method does not wait for it
        // to finish.
        StartCoroutine(((SpacePortalLevelController) gameObject.GetComponent(typeof (SpacePortalLevelController)))
            .InitializeStage(crystalsToSpawn));

        yield return new WaitForSeconds(2.4f);
        ClearCameraFunc();
        // Clears the flag raised in SpacePortalReached, letting gameplay react again.
        globalDiable_convar = false;
        UltraStop();
        ((Rigidbody2D) catHead.GetComponent(typeof (Rigidbody2D))).gravityScale = 2f;
        audioSourceObj.SendMessage("StartGameMusicSpace");
        EnableGameButtons();
        EnableGameBtns();
        ((SpacePortalLevelController) gameObject.GetComponent(typeof (SpacePortalLevelController))).enemyPrefab1 =
            enemyNinja;
        ((SpacePortalLevelController) gameObject.GetComponent(typeof (SpacePortalLevelController))).enemyPrefab2 =
            enemyRunner;
        ((SpacePortalLevelController) gameObject.GetComponent(typeof (SpacePortalLevelController))).enemyPrefab3 =
            enemySamurai;
        // Undoes the 1.65 speed-up set in SpacePortalReached.
        Time.timeScale = 1;
    }

    /// <summary>
    /// Handles an enemy hit in space mode. While reflexAmount is positive, each hit spends one
    /// charge and spawns a break effect. For example, with 2 charges the third hit kills. Otherwise
    /// it runs the full death sequence, ends on the end GUI and sends an analytics event.
    /// </summary>
    public virtual IEnumerator SpacePortalEnemyCollide()
    {
        if (reflexAmount > 0)
        {
            // The effect object is kept only in this local variable; nothing here destroys it.
            var reflexHeartBreak_go =
                UnityEngine.Object.Instantiate(reflexHeartBreak_prefab, reflexHeartBreak_prefab.transform.position,
                    reflexHeartBreak_prefab.transform.rotation);
            ((AudioSourceController) audioSourceObj.GetComponent(typeof (AudioSourceController))).PlayReflexOn();
            reflexAmount--;
        }
        else
        {
            // Death path: from here on the game is marked ended and the space stage is torn down.
            backgroundGroundLeft.SetActive(false);
            backgroundGroundRight.SetActive(false);
            ((SpacePortalLevelController) gameObject.GetComponent(typeof (SpacePortalLevelController))).PlayerDied();
            FreezeAllObjects();
            StarsTransitionsSpawnStop();
            globalDiable_convar = true;
            fObjSpawnTimeOn_bol = false;
            gameEnded_bol = true;
            ClearTrash();
            SlowEnemiesStop();
            UltraStop();
            bulletTimePossible_bol = false;
            cameraPosUpdate_bol = false;
            ((GameManager) gameObject.GetComponent(typeof (GameManager))).StopGameMusic();
            ((AudioSourceController) audioSourceObj.GetComponent(typeof (AudioSourceController))).PlayGameOver();
            ((Component) guiManager).SendMessage("changeGUIColor",
                (object) new Array((IEnumerable) new float[] {0.1f, 0}),
                SendMessageOptions.DontRequireReceiver);
            // Time stops completely, so the next wait must be real-time; a scaled wait would never
            // finish at scale 0.
            Time.timeScale = 0;
            ClearCameraFunc();
            yield return new WaitForSecondsRealtime(0.1f);
            // Later waits are scaled. At 1.2 the 0.65 s wait lasts about 0.54 s real; at 0.3
            // below, the 0.1 s wait lasts about 0.33 s real.
            Time.timeScale = 1.2f;
            CameraZoomAnimation(1.05f, 0.35f);
            CameraMoveToObject(catHead, new Vector3(0, 0, 0), 0.35f);
            ((Rigidbody2D) catHead.GetComponent(typeof (Rigidbody2D))).gravityScale = 0f;
            UnityEngine.Object.Destroy(spaceFloor_go);
            yield return new WaitForSeconds(0.65f);
            ((AudioSourceController) audioSourceObj.GetComponent(typeof (AudioSourceController))).PlayDeathAmbient();
            catHeadAnimator.SetBool("dead", true);
            ((Animator) cloudMain.GetComponent(typeof (Animator))).SetBool("end", true);
            catIsDeat_bol = true;
            Time.timeScale = 0.3f;
            yield return new WaitForSeconds(0.1f);
            // endTimeScale_bol is true only during the 0.6 s zoom-out wait and is cleared
            // afterwards.
            endTimeScale_bol = true;
            CameraZoomAnimation(2.2f, 0.3f);
            CameraMoveToPosition(cameraMainOrgPos, new Vector3(0, 0, 0), 4f);
            yield return new WaitForSeconds(0.6f);
            ((Rigidbody2D) catHead.GetComponent(typeof (Rigidbody2D))).gravityScale = 1f;
            audioSourceObj.SendMessage("StopGameMusicSpace");
            endTimeScale_bol = false;
            Time.timeScale = 1;
            yield return new WaitForSeconds(1.2f);
            // The head object is destroyed here, so any later use of catHead finds a destroyed
            // object.
            UnityEngine.Object.Destroy(catHead);
            Time.timeScale = 1.5f;
            playerFinishedStage_bol = false;
            ((GUIManager) gameObject.GetComponent(typeof (GUIManager))).ShowEndGUI();
            // A flat string array: the event name, then name/value pairs for stage and substage.
            // The numbers are turned into strings by concatenating with the empty string.
            var dataarrayAnalitics = new[]
            {
                "playerDied", "currStage",
                string.Empty + ((GameManager) gameObject.GetComponent(typeof (GameManager))).currBiggestStageSelected,
                "currSubstage",
                string.Empty + ((GameManager) gameObject.GetComponent(typeof (GameManager))).currentLevel
            };
            // Sent with default options, so Unity reports an error if no component on this object
            // has RegisterEvent.
            gameObject.SendMessage("RegisterEvent", dataarrayAnalitics);
        }
    }

    /// <summary>
    /// Allows at most two jumps until sp_JumpEnd resets the counter. The first jump uses
    /// spJump_forceUp, the second 1.5 times that truncated to int, so 300 becomes 450. A third call
    /// does nothing. The force points along this GameManager's transform.up, not the head's.
    /// </summary>
    public virtual void sp_Jump()
    {
        if (spJumpCount < 2)
        {
            var forceApplied = 0;
            if (spJumpCount == 1) forceApplied = (int) (spJump_forceUp * 1.5f);
            else forceApplied = spJump_forceUp;
            catHead.GetComponent<Rigidbody2D>()
                .AddForce((Vector2) (gameObject.transform.up * forceApplied));
            spJumpCount++;
            RuntimeManager.PlayOneShot("event:/LKPP/Pow", new Vector3(0, 0, 0));
            ultraOn_bol = true;
            // Every accepted jump also sends ActivateSpaceFloor to the floor.
            spaceFloor_go.SendMessage("ActivateSpaceFloor");
        }
    }

    /// <summary>
    /// Resets the jump counter so two jumps are allowed again, and clears the ultra state that each
    /// jump turns on.
    /// </summary>
    public virtual void sp_JumpEnd()
    {
        spJumpCount = 0;
        ultraOn_bol = false;
        UltraStop();
    }

    /// <summary>
    /// Leaves space mode. It shows the heart again by clearing the flag
    /// InitializeSpacePortalGameplay set, stops the star streaks, zeroes gravity and destroys the
    /// floor. After 0.1 s it stops the space music and continues into StartPrepocalipse.
    /// </summary>
    public virtual IEnumerator SpacePortalEnd()
    {
        ((Animator) heartObjectRenderer.GetComponent(typeof (Animator))).SetBool("dissapear", false);
        RuntimeManager.PlayOneShot("event:/LKPP/ShieldDown", new Vector3(0, 0, 0));
        ShakeSmallNoConflict();
        StarsTransitionsSpawnStop();
        spacePortalGameMode_bol = false;
        ((Rigidbody2D) catHead.GetComponent(typeof (Rigidbody2D))).gravityScale = 0f;
        UnityEngine.Object.Destroy(spaceFloor_go);
        yield return new WaitForSeconds(0.1f);
        audioSourceObj.SendMessage("StopGameMusicSpace");
        StartCoroutine((IEnumerator) StartPrepocalipse());
    }

    /// <summary>
    /// Loads both countdowns from their configured delays and raises the flag;
    /// StarsTransitionsSpawnStop lowers it again.
    /// </summary>
    public virtual void StarsTransitionsSpawnStartPortal()
    {
        starsPortalSpawnDelay_curr = starsPortalSpawnDelay;
        starsPortalSpawnDelay2_curr = starsPortalSpawnDelay2;
        starPortalTransition_bol = true;
    }

    /// <summary>
    /// Spawns one randomized star streak at x 7.2 that moves to x -7.2 at the same height. As the
    /// code uses them, transitionWidth ends up as the alpha and transitionHeight as both x and y
    /// scale. fallSpeed comes from the integer Random.Range, so it is 5 to 9. It is passed both as
    /// the move's first argument and as the DestroyAfterTime delay.
    /// </summary>
    public virtual void StarsPortalTransitionsSpawn1()
    {
        var randomYpos = Random.Range(-1f, 5.4f);
        float fallSpeed = Random.Range(5, 10);
        var transitionWidth = Random.Range(0.4f, 0.75f);
        var transitionHeight = Random.Range(sTMinOpacity, sTMaxOpacity);
        var tmpStarTransition_go = UnityEngine.Object.Instantiate(starTransition_prefab,
            new Vector3(7.2f, randomYpos, 1.174f), starTransition_prefab.transform.rotation);
        ((SpriteRenderer) tmpStarTransition_go.GetComponent(typeof (SpriteRenderer)))
            .color = starTransitionColor[Random.Range(0, starTransitionColor.Length)];
        var starColor = ((SpriteRenderer) tmpStarTransition_go.GetComponent(typeof (SpriteRenderer))).color;
        starColor.a = transitionWidth;
        ((SpriteRenderer) tmpStarTransition_go.GetComponent(typeof (SpriteRenderer))).color = starColor;
        ((TransitionManager) tmpStarTransition_go.GetComponent(typeof (TransitionManager))).Move1Transition(fallSpeed,
            tmpStarTransition_go, new Vector3(-7.2f, tmpStarTransition_go.transform.position.y,
                tmpStarTransition_go.transform.position.z));
        tmpStarTransition_go.name = "transitionStarObject";
        ((DestroyAfterTime) tmpStarTransition_go.GetComponent(typeof (DestroyAfterTime))).enabled = true;
        ((DestroyAfterTime) tmpStarTransition_go.GetComponent(typeof (DestroyAfterTime))).destroyAfter = fallSpeed;
        // transform.localScale returns a copy, so each axis is changed on a local and written
        // back.
        var localScale = tmpStarTransition_go.transform.localScale;
        localScale.x = transitionHeight;
        tmpStarTransition_go.transform.localScale = localScale;
        var localScale2 = tmpStarTransition_go.transform.localScale;
        localScale2.y = transitionHeight;
        tmpStarTransition_go.transform.localScale = localScale2;
    }

    /// <summary>
    /// Fixed version of the streak: height 1.51, fallSpeed 10, white at alpha 0.8, scale 1.
    /// </summary>
    public virtual void StarsPortalTransitionsSpawn2()
    {
        var randomYpos = 1.51f;
        float fallSpeed = 10;
        var transitionWidth = 0.8f;
        var transitionHeight = 1f;
        var tmpStarTransition_go = UnityEngine.Object.Instantiate(starTransition_prefab,
            new Vector3(7.2f, randomYpos, 1.174f), starTransition_prefab.transform.rotation);
        ((SpriteRenderer) tmpStarTransition_go.GetComponent(typeof (SpriteRenderer))).color =
            new Color(1, 1, 1, 1);
        var starColor = ((SpriteRenderer) tmpStarTransition_go.GetComponent(typeof (SpriteRenderer))).color;
        starColor.a = transitionWidth;
        ((SpriteRenderer) tmpStarTransition_go.GetComponent(typeof (SpriteRenderer))).color = starColor;
        ((TransitionManager) tmpStarTransition_go.GetComponent(typeof (TransitionManager))).Move1Transition(fallSpeed,
            tmpStarTransition_go, new Vector3(-7.2f, tmpStarTransition_go.transform.position.y,
                tmpStarTransition_go.transform.position.z));
        tmpStarTransition_go.name = "transitionStarObject";
        ((DestroyAfterTime) tmpStarTransition_go.GetComponent(typeof (DestroyAfterTime))).enabled = true;
        ((DestroyAfterTime) tmpStarTransition_go.GetComponent(typeof (DestroyAfterTime))).destroyAfter = fallSpeed;
        var localScale = tmpStarTransition_go.transform.localScale;
        localScale.x = transitionHeight;
        tmpStarTransition_go.transform.localScale = localScale;
        var localScale2 = tmpStarTransition_go.transform.localScale;
        localScale2.y = transitionHeight;
        tmpStarTransition_go.transform.localScale = localScale2;
    }

    /// <summary>
    /// Starts a normal level. It removes the tutorial icons outside auto mode, resets spawn
    /// counters and runs the portal check. It raises currentLevel and reports it to the GUI, loads
    /// enemy rules and decides whether this is a boss level. It then shows a boss popup for 4.5 s
    /// if needed before StartLevel2.
    /// </summary>
    public virtual IEnumerator StartLevel()
    {
        if (!autoMode_bol)
        {
            UnityEngine.Object.Destroy(tutorialControllsIcon);
            UnityEngine.Object.Destroy(tutorialControllsIcoBg);
            UnityEngine.Object.Destroy(tutorialControllsIconTxt_go);
        }

        SetGameBtns1();
        FObjSetValues();
        beforeGameStart = false;
        globalDiable_convar = false;
        ShowEnemyPortals();
        spawnCurrentCount = 0;
        // Runs before currentLevel is raised, so it sees the crystal totals from before this
        // level.
        SpacePortalSpawnCheck();
        currentLevel += 1;
        ((Component) guiManager).SendMessage("SetLevelInfo", new Array(new object[] {currentLevel}),
            SendMessageOptions.DontRequireReceiver);
        // The play counter starts only in gold rush mode, from playtimeStartValue.
        if (goldRushModeOn_bol) guiManager.StartPlayCounter((float) playtimeStartValue);
        awardManager.ClearSpawning();
        awardManager.StartCountdown("firstSpawn");
        spikesCountOnCurrentLevel = 0;
        // Loads the normal spawn chances; StartLevel2 overwrites them in auto mode.
        GetEnemySpawnRules();
        // Boss level only on the listed stage numbers, and only when exactly 6 challenge crystals
        // remain. This method can set bossLevel_bol but never clears it, and it reads
        // minibossLevel_bol without setting it.
        if (
            currBiggestStageSelected == 8 || currBiggestStageSelected == 17 ||
            currBiggestStageSelected == 26 ||
            currBiggestStageSelected == 35 || currBiggestStageSelected == 44 || currBiggestStageSelected == 53 ||
            currBiggestStageSelected == 63 ||
            currBiggestStageSelected == 72 || currBiggestStageSelected == 81 || currBiggestStageSelected == 90 ||
            currBiggestStageSelected == 99 ||
            currBiggestStageSelected == 108)
        {
            var remainingnum = ((GUIManager) gameObject.GetComponent(typeof (GUIManager)))
                .GetChallengeRemainingCrysCount();
            if (remainingnum == 6) bossLevel_bol = true;
        }

        BackgroundChangeColorToGame();
        // Popup variant 1 is the boss, 2 the miniboss; either adds a 4.5 s scaled wait before
        // StartLevel2, otherwise it starts at once.
        if (bossLevel_bol || minibossLevel_bol)
        {
            if (bossLevel_bol)
            {
                bossAnimPopup_go = Object.Instantiate(bossAnimPopup_pref, bossAnimPopup_pref.transform.position,
                    bossAnimPopup_pref.transform.rotation);
                bossAnimPopup_go.SendMessage("SetAndShowPopup", 1);
            }
            else
            {
                bossAnimPopup_go = Object.Instantiate(bossAnimPopup_pref, bossAnimPopup_pref.transform.position,
                    bossAnimPopup_pref.transform.rotation);
                bossAnimPopup_go.SendMessage("SetAndShowPopup", 2);
            }

            yield return new WaitForSeconds(4.5f);
            StartCoroutine((IEnumerator) StartLevel2());
        }
        else
        {
            StartCoroutine((IEnumerator) StartLevel2());
        }
    }

    /// <summary>
    /// Finishes level start. Auto mode overwrites tuning and spawn chances with fixed values;
    /// normal mode restores the GUI colour and may enable the skin skill. Both modes move the coin
    /// counter. After 0.5 s spawning begins, and boss or miniboss enemies follow 5 s later.
    /// </summary>
    public virtual IEnumerator StartLevel2()
    {
        // These fixed values replace the rules GetEnemySpawnRules loaded in StartLevel, including
        // all six spawn chances.
        if (autoMode_bol)
        {
            voidPowerDuration = 3;
            beamPowerDuration = 2.5f;
            slowSequenceTime = 2f;
            redLaserDuration = 0.5f;
            splashDmgChance = 30;
            crystalExplosionChance = 100;
            awardFlySpeed = 1.5f;
            GetEnemySkinsLevel(5, true);
            ((AwardManager) gameObject.GetComponent(typeof (AwardManager)))
                .specialCrystalSpawnChance = 100;
            ((GUIManager) gameObject.GetComponent(typeof (GUIManager))).attackCrystalSpawnDivider = 10;
            ninjaSpawnChance = 60;
            runnerSpawnChane = 60;
            samuraiSpawnChance = 85;
            ninjaSpecialSpawnChance = 30;
            runnerSpecialSpawnChane = 20;
            samuraiSpecialSpawnChance = 8;
            spawnDeleay = 0.12f;
            ((GUIManager) gameObject.GetComponent(typeof (GUIManager))).progressCap = 4;
            ((Component) guiManager).SendMessage("PlaceCrystalGUIIcons", 4,
                SendMessageOptions.DontRequireReceiver);
            ((TransitionManager) CoinsCounter_obj.GetComponent(typeof (TransitionManager))).Move1Transition(0.44f,
                CoinsCounter_obj,
                new Vector3(((ShopMenuControll) gameObject.GetComponent(typeof (ShopMenuControll))).coinsGameplayPositionX,
                    ((ShopMenuControll) gameObject.GetComponent(typeof (ShopMenuControll))).coinsGameplayPositionY +
                    0.065f + 1, CoinsCounter_obj.transform.position.z));
        }
        else
        {
            ((Component) guiManager).SendMessage("changeGUIColor",
                new Array((IEnumerable) new[] {1.5f, 1f}), SendMessageOptions.DontRequireReceiver);
            ((TransitionManager) CoinsCounter_obj.GetComponent(typeof (TransitionManager))).Move1Transition(0.44f,
                CoinsCounter_obj,
                new Vector3(((ShopMenuControll) gameObject.GetComponent(typeof (ShopMenuControll))).coinsGameplayPositionX,
                    ((ShopMenuControll) gameObject.GetComponent(typeof (ShopMenuControll))).coinsGameplayPositionY +
                    0.065f, CoinsCounter_obj.transform.position.z));
            if (((LevelProgressManager) gameObject.GetComponent(typeof (LevelProgressManager)))
                .currentLevel >= skinSkillLevel)
                StartCoroutine((IEnumerator) SkinSkillEnable());
        }

        // Level 1 gets no empty award objects.
        if (currentLevel != 1) awardManager.SpawnEmptyAwardObj(8);
        currentPlayPhase = 1;
        standardButtonsOn = true;
        ((GUIManager) gameObject.GetComponent(typeof (GUIManager))).soulTrueCount = 10 - currentLevel;
        yield return new WaitForSeconds(0.5f);
        firstSpawn = true;
        // firstSpawn is raised just before initSpawn(-1).
        initSpawn(-1);
        // A boss level spawns on both sides; a miniboss level picks one side. Random.Range(0, 10)
        // yields 0 to 9, so 6 to 9 (4 in 10) chooses left and 0 to 5 (6 in 10) chooses right.
        if (bossLevel_bol)
        {
            yield return new WaitForSeconds((float) 5);
            SpawnBossEnemy("left");
            SpawnBossEnemy("right");
            ((AudioSourceController) audioSourceObj.GetComponent(typeof (AudioSourceController))).PlayBlackKnightStart();
        }
        else if (minibossLevel_bol)
        {
            yield return new WaitForSeconds((float) 5);
            var randomNum = Random.Range(0, 10);
            if (randomNum > 5) SpawnBossEnemy("left");
            else SpawnBossEnemy("right");
            ((AudioSourceController) audioSourceObj.GetComponent(typeof (AudioSourceController))).PlayBlackKnightStart();
        }
    }

    public virtual void PlaceAutoTxt()
    {
        // Placed exactly at the prefab's own position and rotation; the reference is kept in
        // autoWaitTxt.
        autoWaitTxt = UnityEngine.Object.Instantiate(autoWaitTxt_prefab,
            new Vector3(autoWaitTxt_prefab.transform.position.x, autoWaitTxt_prefab.transform.position.y,
                autoWaitTxt_prefab.transform.position.z), autoWaitTxt_prefab.transform.rotation);
    }

    public virtual void ShowCoinCounterOnStage(float time)
    {
        // Moves the counter only if it still exists and the game has not ended; the target matches
        // the normal-mode position in StartLevel2.
        if (CoinsCounter_obj && !gameEnded_bol)
            ((TransitionManager) CoinsCounter_obj.GetComponent(typeof (TransitionManager))).Move1Transition(time,
                CoinsCounter_obj,
                new Vector3(((ShopMenuControll) gameObject.GetComponent(typeof (ShopMenuControll))).coinsGameplayPositionX,
                    ((ShopMenuControll) gameObject.GetComponent(typeof (ShopMenuControll))).coinsGameplayPositionY +
                    0.065f, CoinsCounter_obj.transform.position.z));
    }

    public virtual void GetEnemySpawnRules()
    {
        // DataManager returns an untyped object; anything that is not already a UnityScript Array
        // is coerced to one.
        object enemyRules =
            ((DataManager) gameObject.GetComponent(typeof (DataManager))).SetEndlessLevelRules(comboSequenceLevel);
        if (!(enemyRules is UnityScript.Lang.Array))
            enemyRules = RuntimeServices.Coerce(enemyRules, typeof (UnityScript.Lang.Array));
        var listOfEnemyRules = (UnityScript.Lang.Array) enemyRules;
        // Reads six numbers in a fixed order: ninja, runner and samurai chances, then their
        // special chances. The array must hold at least six entries, and UnboxSingle turns each
        // boxed number into a float.
        ninjaSpawnChance = RuntimeServices.UnboxSingle(listOfEnemyRules[0]);
        runnerSpawnChane = RuntimeServices.UnboxSingle(listOfEnemyRules[1]);
        samuraiSpawnChance = RuntimeServices.UnboxSingle(listOfEnemyRules[2]);
        ninjaSpecialSpawnChance = RuntimeServices.UnboxSingle(listOfEnemyRules[3]);
        runnerSpecialSpawnChane = RuntimeServices.UnboxSingle(listOfEnemyRules[4]);
        samuraiSpecialSpawnChance = RuntimeServices.UnboxSingle(listOfEnemyRules[5]);
    }
}
