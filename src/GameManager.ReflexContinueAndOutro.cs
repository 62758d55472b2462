public partial class GameManager : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Coroutine that sets up the reflex minigame around enemyKillingBlowGuy_obj. It halts play and
    /// pauses the counters, dims the scene, and moves the camera in. It then spawns the button and
    /// meters beside the enemy and, after the fade-ins, hands over to StartReflexMinigame.
    /// ReflexFail and ReflexEventSucc undo this state.
    /// </summary>
    public virtual System.Collections.IEnumerator EnemyKillRangeMinigameStart()
    {
        // The skin skill is only stopped when the current level has reached skinSkillLevel.
        // ReflexEventSucc re-enables it under the same level test, so the two checks need to stay
        // in step.
        if (((LevelProgressManager)gameObject.GetComponent(typeof(LevelProgressManager))).currentLevel >= skinSkillLevel)
        {
            SkinSkillDeactivate();
            ss_BtnR_go.SendMessage("StopCount");
            ss_BtnL_go.SendMessage("StopCount");
        }

        // globalDiable_convar stays true for the whole minigame. ReflexEventSucc,
        // StartAgainCurLevel and ContinueGame set it back to false.
        globalDiable_convar = true;
        guiManager.PlayCounterStop();
        ((AwardManager)gameObject.GetComponent(typeof(AwardManager))).PauseCountdown();
        ((AwardManager)gameObject.GetComponent(typeof(AwardManager))).PauseCountdownCoin();
        // Resets the tap count so each minigame starts counting from zero.
        reflexTapCountCurr = 0;
        float xpos_offset = 0;
        float xpos_cameraOffset = 0;
        float xpos_meterOffset = 0;
        float xpos_offset_up = 0;

        // Only the exact string "left" selects the left layout; any other side value, null
        // included, uses the right-hand offsets. For example, an enemy at x = 2 on the left puts
        // the button at 1.4, the meter at 0.9 and the meter-up pair at 1.1.
        if (((EnemyManager)enemyKillingBlowGuy_obj.GetComponent(typeof(EnemyManager))).side == "left")
        {
            xpos_offset = -0.6f;
            xpos_offset_up = -0.9f;
            xpos_meterOffset = -1.1f;
            // The camera's sideways offset takes the same sign as the side, so the final camera
            // move in this coroutine shifts toward the enemy's side by reflexCameraMovement.x.
            xpos_cameraOffset = -reflexCameraMovement.x;
        }
        else
        {
            xpos_offset = 0.6f;
            xpos_offset_up = 0.9f;
            xpos_meterOffset = 1.1f;
            xpos_cameraOffset = reflexCameraMovement.x;
        }

        ButtonAttackDeactivate();
        ButtonSlowDeactivate();
        DisableGameBtns();
        FreezeAllObjects();
        SlowEnemiesStop();
        UltraStop();

        // The power-up end routines are started as separate coroutines and not awaited, so they
        // run alongside the rest of this setup.
        if (voidPowerActive_bol)
            StartCoroutine(PowerVoidEnd());

        if (beamPowerActive_bol)
            StartCoroutine(PowerBeamEnd());

        // Bullet time and camera position updates are blocked here. ReflexEventSucc turns both
        // back on.
        bulletTimePossible_bol = false;
        cameraPosUpdate_bol = false;
        guiManager.HideIncomingAlert();
        StopCat();
        ((TransitionManager)backgroundGroundLeft.GetComponent(typeof(TransitionManager))).Color1Transition(reflexAnimTime, backgroundGroundLeft, reflexBackgroundsColor);
        ((TransitionManager)backgroundGroundRight.GetComponent(typeof(TransitionManager))).Color1Transition(reflexAnimTime, backgroundGroundRight, reflexBackgroundsColor);
        ((UnityEngine.Behaviour)(TransitionManager)lightObject.GetComponent(typeof(TransitionManager))).enabled = true;
        ((TransitionManager)lightObject.GetComponent(typeof(TransitionManager))).Opacity1Transition(reflexAnimTime, lightObject, 0.85f);
        ((TransitionManager)gameObject.GetComponent(typeof(TransitionManager))).StopAnimations();
        animationCameraTransform_bol = false;
        ClearCameraFunc();
        // Game time is frozen for 0.1 seconds of real time. The wait must be
        // WaitForSecondsRealtime, because a scaled WaitForSeconds would never finish while
        // timeScale is 0. Afterwards timeScale is set to 1, not to whatever value it had before.
        UnityEngine.Time.timeScale = 0;
        ((TransitionManager)gameObject.GetComponent(typeof(TransitionManager))).StopAnimations();
        animationCameraTransform_bol = false;
        ClearCameraFunc();
        // Animations and camera functions are stopped and cleared a second time just before the
        // frozen pause.
        yield return new UnityEngine.WaitForSecondsRealtime(0.1f);
        UnityEngine.Time.timeScale = 1;
        CameraZoomAnimation(reflexminigameZoomInCam_fl, reflexAnimTime);
        CameraMoveToObject(enemyKillingBlowGuy_obj, enemyKillingBlowGuyOffset_vector3, reflexAnimTime);
        ((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayReflexOn();
        // The heart-break instance is kept only in a local, so nothing in this file destroys it
        // later.
        UnityEngine.GameObject reflexHeartBreak_go = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(reflexHeartBreak_prefab, reflexHeartBreak_prefab.transform.position, reflexHeartBreak_prefab.transform.rotation);
        // Waits 0.2 seconds less than reflexAnimTime in scaled time, so the button and meters
        // start fading in before the camera zoom and move finish.
        yield return new UnityEngine.WaitForSeconds(reflexAnimTime - 0.2f);
        // All the reflex widgets are placed relative to the enemy's current position. The button
        // is raised 0.31 and the meters lowered 0.2, and the button and first two meters share z =
        // -6.4.
        reflexBtn_go = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(reflexBtn_pref, new UnityEngine.Vector3(enemyKillingBlowGuy_obj.transform.position.x + xpos_offset, enemyKillingBlowGuy_obj.transform.position.y + 0.31f, -6.4f), reflexBtn_pref.transform.rotation);
        reflexMeter_clone = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(reflexMeter_go, new UnityEngine.Vector3(enemyKillingBlowGuy_obj.transform.position.x + xpos_meterOffset, enemyKillingBlowGuy_obj.transform.position.y - 0.2f, -6.4f), reflexMeter_go.transform.rotation);
        reflexMeterUp_clone = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(reflexMeterUp_prefab, new UnityEngine.Vector3(enemyKillingBlowGuy_obj.transform.position.x + xpos_offset_up, enemyKillingBlowGuy_obj.transform.position.y - 0.2f, -6.4f), reflexMeter_go.transform.rotation);
        // A second meter-up copy sits at the same x and y but z = -6.2. It later fades to 0.35
        // opacity instead of 1.
        reflexMeterUp_clone2 = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(reflexMeterUp_prefab, new UnityEngine.Vector3(enemyKillingBlowGuy_obj.transform.position.x + xpos_offset_up, enemyKillingBlowGuy_obj.transform.position.y - 0.2f, -6.2f), reflexMeter_go.transform.rotation);
        // localScale is a Vector3 struct, so it is copied, edited and written back to force the
        // second copy's y scale to 1.
        UnityEngine.Vector3 meterUpScale = reflexMeterUp_clone2.transform.localScale;
        meterUpScale.y = 1;
        reflexMeterUp_clone2.transform.localScale = meterUpScale;
        ((TransitionManager)reflexBtn_go.GetComponent(typeof(TransitionManager))).Opacity1Transition(reflexAnimTime, reflexBtn_go, 1);
        ((TransitionManager)reflexMeter_clone.GetComponent(typeof(TransitionManager))).Opacity1Transition(reflexAnimTime, reflexMeter_clone, 0.8f);
        ((TransitionManager)reflexMeterUp_clone.GetComponent(typeof(TransitionManager))).Opacity1Transition(reflexAnimTime, reflexMeterUp_clone, 1);
        ((TransitionManager)reflexMeterUp_clone2.GetComponent(typeof(TransitionManager))).Opacity1Transition(reflexAnimTime, reflexMeterUp_clone2, 0.35f);
        // Waits for the fade-ins to complete before the countdown begins.
        yield return new UnityEngine.WaitForSeconds(reflexAnimTime);
        // StartReflexMinigame runs before the camera move because it shortens reflexDuration. The
        // move and zoom below then last exactly as long as the new countdown.
        StartReflexMinigame();
        // The camera target is the enemy position plus enemyKillingBlowGuyOffset_vector3, shifted
        // sideways by the side offset and lowered by 0.5. It keeps the main camera's current z.
        CameraMoveToPosition(new UnityEngine.Vector3(enemyKillingBlowGuy_obj.transform.position.x + enemyKillingBlowGuyOffset_vector3.x + xpos_cameraOffset, enemyKillingBlowGuy_obj.transform.position.y + enemyKillingBlowGuyOffset_vector3.y - 0.5f, ((UnityEngine.Component)UnityEngine.Camera.main).transform.position.z), new UnityEngine.Vector3(0, 0, 0), reflexDuration);
        CameraZoomAnimation(reflexminigameZoomInCam_fl2, reflexDuration);
    }

    /// <summary>
    /// Starts the timed part of the reflex event. The button fades out and the main meter's y scale
    /// shrinks to 0 over the countdown, while all the widgets shake. reflexDurationCurr then holds
    /// the time left, which ReflexEventUpdate counts down.
    /// </summary>
    public virtual void StartReflexMinigame()
    {
        // Each minigame is shorter than the last by reflexDecay, and no lower bound is applied
        // here. The shake, fade and shrink below run on the same reduced time as the countdown.
        reflexDuration -= reflexDecay;
        ((TransitionManager)reflexBtn_go.GetComponent(typeof(TransitionManager))).ShakeObject(reflexBtn_go, 0.08f, 0.002f);
        ((TransitionManager)reflexBtn_go.GetComponent(typeof(TransitionManager))).Opacity1Transition(reflexDuration, reflexBtn_go, 0);
        ((TransitionManager)reflexMeter_clone.GetComponent(typeof(TransitionManager))).Scale1Transition(reflexDuration, reflexMeter_clone, new UnityEngine.Vector3(1, 0, 1));
        ((TransitionManager)reflexMeter_clone.GetComponent(typeof(TransitionManager))).ShakeObject(reflexMeter_clone, 0.06f, 0.002f);
        ((TransitionManager)reflexMeterUp_clone2.GetComponent(typeof(TransitionManager))).ShakeObject(reflexMeterUp_clone2, 0.06f, 0.002f);
        ((TransitionManager)reflexMeterUp_clone.GetComponent(typeof(TransitionManager))).ShakeObject(reflexMeterUp_clone, 0.06f, 0.002f);
        // The enemy's reflex animation gets two arguments: the duration and a target scale of 2.5
        // × 2.5 × 1. SendMessageOptions value 1 is DontRequireReceiver, so an enemy without a
        // handler is ignored.
        UnityScript.Lang.Array animationArgs = (UnityScript.Lang.Array)(System.Array)new object[] { reflexDuration, new UnityEngine.Vector3(2.5f, 2.5f, 1.0f) };
        enemyKillingBlowGuy_obj.SendMessage("TargetObjectRefleAnimation", (object)animationArgs, (UnityEngine.SendMessageOptions)1);
        // For example, with reflexDuration 2.0 and reflexDecay 0.1, the first minigame lasts 1.9
        // seconds and the next one 1.8 seconds.
        reflexDurationCurr = reflexDuration;
        reflexEventOn_bol = true;
    }

    /// <summary>
    /// Counts the reflex timer down by scaled frame time and starts ReflexFail once the time runs
    /// out. For example, with 0.05 seconds left at 0.016 seconds per frame, the fourth frame brings
    /// it to -0.014 and the event fails.
    /// </summary>
    public virtual void ReflexEventUpdate()
    {
        reflexDurationCurr -= 1 * UnityEngine.Time.deltaTime;

        // The negated test treats NaN the same as a negative value, so a NaN timer also fails the
        // event. Exactly 0 does not fail yet.
        if (!(reflexDurationCurr >= 0))
        {
            // The event flag is cleared before the coroutine starts, so that ReflexFail is started
            // only once.
            reflexEventOn_bol = false;
            StartCoroutine(ReflexFail());
        }
    }

    /// <summary>
    /// Failure path of the reflex event. It marks the reflex as spent, plays the enemy's kill
    /// animation, restores the light and backgrounds and fades the widgets over 0.2 seconds. It
    /// then starts EnemyKillRange and removes the widgets.
    /// </summary>
    public virtual System.Collections.IEnumerator ReflexFail()
    {
        reflexEventOn_bol = false;
        // reflexAmount uses -1 for a failed reflex. ReflexClear sets it to 0, and a continue sets
        // it to 1.
        reflexAmount = -1;
        enemyKillingBlowGuy_obj.SendMessage("KillAnimationPlay", (object)null, (UnityEngine.SendMessageOptions)1);
        ((TransitionManager)lightObject.GetComponent(typeof(TransitionManager))).Opacity1Transition(0.01f, lightObject, 0);
        ((TransitionManager)backgroundGroundRight.GetComponent(typeof(TransitionManager))).Color1Transition(0.2f, backgroundGroundRight, new UnityEngine.Color(1.0f, 1.0f, 1.0f, 1.0f));
        ((TransitionManager)backgroundGroundLeft.GetComponent(typeof(TransitionManager))).Color1Transition(0.2f, backgroundGroundLeft, new UnityEngine.Color(1.0f, 1.0f, 1.0f, 1.0f));
        ((TransitionManager)reflexMeter_clone.GetComponent(typeof(TransitionManager))).Opacity1Transition(0.2f, reflexMeter_clone, 0);
        ((TransitionManager)reflexMeterUp_clone.GetComponent(typeof(TransitionManager))).Opacity1Transition(0.2f, reflexMeterUp_clone, 0);
        ((TransitionManager)reflexMeterUp_clone2.GetComponent(typeof(TransitionManager))).Opacity1Transition(0.2f, reflexMeterUp_clone2, 0);
        ((TransitionManager)reflexBtn_go.GetComponent(typeof(TransitionManager))).Opacity1Transition(0.2f, reflexBtn_go, 0);
        StartCoroutine(EnemyKillRange());
        // The 0.2-second wait matches the fade length, so the widgets disappear fully before they
        // are destroyed.
        yield return new UnityEngine.WaitForSeconds(0.2f);
        UnityEngine.Object.Destroy((UnityEngine.Object)reflexBtn_go);
        UnityEngine.Object.Destroy((UnityEngine.Object)reflexMeter_clone);
        UnityEngine.Object.Destroy((UnityEngine.Object)reflexMeterUp_clone);
        UnityEngine.Object.Destroy((UnityEngine.Object)reflexMeterUp_clone2);
    }

    /// <summary>
    /// Success path of the reflex event. It resumes counters and gameplay, fires the enemy's side
    /// as a button press, and sends a shield explosion check to root objects on layer 8. It spawns
    /// three staggered explosion shapes, re-enables controls and clears the camera-move and
    /// cutscene flags. Award countdowns, spawning and button re-enabling are skipped in tutorial
    /// mode.
    /// </summary>
    public virtual System.Collections.IEnumerator ReflexEventSucc()
    {
        ShakeSmallNoConflict();
        guiManager.PlayCounterResume();

        if (!tutorialMode_global)
        {
            ((AwardManager)gameObject.GetComponent(typeof(AwardManager))).ResumeCountdown();
            ((AwardManager)gameObject.GetComponent(typeof(AwardManager))).ResumeCountdownCoin();
        }

        // Only the button is destroyed at once. The meter clones are given a fade and then
        // destroyed further down, before the first yield.
        UnityEngine.Object.Destroy((UnityEngine.Object)reflexBtn_go);
        reflexEventOn_bol = false;
        UnfreezeAllObjects();
        bulletTimePossible_bol = true;
        globalDiable_convar = false;
        cameraPosUpdate_bol = true;
        ClearCameraFunc();
        // Feeds the killing enemy's side into buttonClicked, acting as a press on that side.
        buttonClicked(((EnemyManager)enemyKillingBlowGuy_obj.GetComponent(typeof(EnemyManager))).side);

        if (!tutorialMode_global)
            EnableGameBtns();

        // cutsceneOn_bol stays true until the end of this coroutine, about 0.27 seconds of scaled
        // time later.
        cutsceneOn_bol = true;
        CameraZoomAnimation(cameraGameZoomInPos, 0.35f);
        CameraMoveToPosition(cameraMainOrgPos, new UnityEngine.Vector3(0, 0, 0), 0.35f);
        ((TransitionManager)lightObject.GetComponent(typeof(TransitionManager))).Opacity1Transition(0.2f, lightObject, 0);
        ((TransitionManager)reflexMeter_clone.GetComponent(typeof(TransitionManager))).Opacity1Transition(0.2f, reflexMeter_clone, 0);
        ((TransitionManager)reflexMeter_clone.GetComponent(typeof(TransitionManager))).PauseScaleAnimations();
        ((TransitionManager)backgroundGroundRight.GetComponent(typeof(TransitionManager))).Color1Transition(0.2f, backgroundGroundRight, new UnityEngine.Color(1.0f, 1.0f, 1.0f, 1.0f));
        ((TransitionManager)backgroundGroundLeft.GetComponent(typeof(TransitionManager))).Color1Transition(0.2f, backgroundGroundLeft, new UnityEngine.Color(1.0f, 1.0f, 1.0f, 1.0f));

        if (!tutorialMode_global)
            initSpawn(0.8f);

        // FindObjectsOfType returns active GameObjects only. The loop skips destroyed entries,
        // child objects and anything not on layer 8. Each remaining object gets
        // ShieldExplosionCheck with shieldExplosionRange, and objects without that handler are
        // ignored because value 1 is DontRequireReceiver.
        UnityEngine.GameObject[] goArray = (UnityEngine.GameObject[])UnityEngine.Object.FindObjectsOfType(typeof(UnityEngine.GameObject));
        int index = 0;
        UnityEngine.GameObject[] objects = goArray;

        for (int count = ((System.Array)objects).Length; index < count; index++)
            if ((bool)(UnityEngine.Object)objects[index] && (UnityEngine.Object)objects[index].transform.parent == (UnityEngine.Object)null && objects[index].layer == 8)
            {
                UnityScript.Lang.Array tmparray = (UnityScript.Lang.Array)(System.Array)new float[] { shieldExplosionRange };
                objects[index].SendMessage("ShieldExplosionCheck", (object)tmparray, (UnityEngine.SendMessageOptions)1);
            }

        StartCoroutine(DoPow(100));
        UnityEngine.Object.Destroy((UnityEngine.Object)reflexMeter_clone);
        UnityEngine.Object.Destroy((UnityEngine.Object)reflexMeterUp_clone);
        UnityEngine.Object.Destroy((UnityEngine.Object)reflexMeterUp_clone2);

        // The tutorial callback fires once per arming: the flag is cleared right after the call.
        if (tutorialReflexCallback_bol)
        {
            ((TutorialManager)gameObject.GetComponent(typeof(TutorialManager))).reflexCallbackFunction();
            tutorialReflexCallback_bol = false;
        }

        yield return new UnityEngine.WaitForSeconds(0.01f);
        // Three explosion shapes are spawned at the cat shield, 0.1 nearer on z, spaced by
        // 0.03-second waits. The locals holding them are not used afterwards.
        UnityEngine.GameObject shieldExplosionShape_go1 = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(shieldExplosionShape_prefab, new UnityEngine.Vector3(catShieldObj.transform.position.x, catShieldObj.transform.position.y, catShieldObj.transform.position.z - 0.1f), new UnityEngine.Quaternion(0, 0, 0, 0));
        yield return new UnityEngine.WaitForSeconds(0.03f);
        UnityEngine.GameObject shieldExplosionShape_go2 = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(shieldExplosionShape_prefab, new UnityEngine.Vector3(catShieldObj.transform.position.x, catShieldObj.transform.position.y, catShieldObj.transform.position.z - 0.1f), new UnityEngine.Quaternion(0, 0, 0, 0));
        yield return new UnityEngine.WaitForSeconds(0.03f);
        UnityEngine.GameObject shieldExplosionShape_go3 = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(shieldExplosionShape_prefab, new UnityEngine.Vector3(catShieldObj.transform.position.x, catShieldObj.transform.position.y, catShieldObj.transform.position.z - 0.1f), new UnityEngine.Quaternion(0, 0, 0, 0));
        yield return new UnityEngine.WaitForSeconds(0.2f);

        // The game buttons are enabled a second time here, after the effects, along with
        // EnableGameButtons. SkinSkillEnable uses the same level test as the disable at the start
        // of the minigame.
        if (!tutorialMode_global)
        {
            EnableGameBtns();
            EnableGameButtons();

            if (((LevelProgressManager)gameObject.GetComponent(typeof(LevelProgressManager))).currentLevel >= skinSkillLevel)
                StartCoroutine(SkinSkillEnable());
        }

        // Clears every camera-move flag so no leftover camera motion resumes once the cutscene
        // flag drops.
        cameraMove2Right_bol = false;
        cameraMove2Center_bol = false;
        cameraMove2Left_bol = false;
        cameraMove3Right_bol = false;
        cameraMove3Left_bol = false;
        cutsceneOn_bol = false;
    }

    /// <summary>
    /// Sets reflexAmount to 0, the state between the failed value -1 and the single charge 1
    /// granted on continue.
    /// </summary>
    public virtual void ReflexClear()
    {
        reflexAmount = 0;
    }

    /// <summary>
    /// Restarts the current level through StartLevel and then runs the same resume sequence as
    /// ContinueGame. It does not register an analytics event or fetch the selected cat head first.
    /// </summary>
    public virtual void StartAgainCurLevel()
    {
        StartCoroutine(StartLevel());
        globalDiable_convar = false;
        ResetBulletTimeDistance();
        bulletTimePossible_bol = true;
        cutsceneOn_bol = false;
        gameTapVisible_bol = false;
        tapInfoPossible_bol = true;
        CameraZoomAnimation(1.0f, 0.5f);
        CameraMoveToPosition(cameraMainOrgPos, new UnityEngine.Vector3(0, 0, 0), 0.5f);

        // One reflex charge is restored only when a challenge iteration is active and the level is
        // above 0. The first icon then shows the sprite, and icons 2 and 3 are blanked.
        if (((ChallengeSystemManager)gameObject.GetComponent(typeof(ChallengeSystemManager))).currChallengeIteration != 0 && ((LevelProgressManager)gameObject.GetComponent(typeof(LevelProgressManager))).currentLevel > 0)
        {
            reflexAmount = 1;
            ((UnityEngine.SpriteRenderer)reflexIcon1_go.GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = reflexIconSprite;
            ((UnityEngine.SpriteRenderer)reflexIcon3_go.GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = (UnityEngine.Sprite)null;
            ((UnityEngine.SpriteRenderer)reflexIcon2_go.GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = (UnityEngine.Sprite)null;
        }

        // gameContinueUsed_Tow counts continues. For example, the first continue makes it 1 and
        // leaves the flag alone; the second makes it 2 and sets gameContinueUsed_bol. Nothing in
        // this file resets the counter.
        gameContinueUsed_Tow++;

        if (gameContinueUsed_Tow >= 2)
            gameContinueUsed_bol = true;

        gameEnded_bol = false;
        FxYellowBurst(120, catHead, 200, 80, true);
        StartGameMusic();
        StartCoroutine(ContinueGame2());
    }

    /// <summary>
    /// Resumes play after a death. It registers a continueGame event with the stage and substage,
    /// restores input and camera state, grants a reflex charge and counts the continue. It then
    /// starts ContinueGame2 for the revive sequence.
    /// </summary>
    public virtual void ContinueGame()
    {
        // Concatenating with an empty string through the Boo runtime turns the numeric fields into
        // their text form for the event arguments.
        string stageText = Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, (object)currBiggestStageSelected);
        string substageText = Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, (object)currentLevel);
        string[] eventArgs = new string[] { "continueGame", "currStage", stageText, "currSubstage", substageText };
        gameObject.SendMessage("RegisterEvent", (object)eventArgs);
        // Only the achievements special-power bonus depends on an active challenge iteration here.
        if (((ChallengeSystemManager)gameObject.GetComponent(typeof(ChallengeSystemManager))).currChallengeIteration != 0)
            ((AchievmentsManager)gameObject.GetComponent(typeof(AchievmentsManager))).SpecialpowerPlus();
        globalDiable_convar = false;
        ResetBulletTimeDistance();
        bulletTimePossible_bol = true;
        cutsceneOn_bol = false;
        gameTapVisible_bol = false;
        tapInfoPossible_bol = true;
        CameraZoomAnimation(1.0f, 0.5f);
        CameraMoveToPosition(cameraMainOrgPos, new UnityEngine.Vector3(0, 0, 0), 0.5f);
        if (((ChallengeSystemManager)gameObject.GetComponent(typeof(ChallengeSystemManager))).currChallengeIteration != 0 && ((LevelProgressManager)gameObject.GetComponent(typeof(LevelProgressManager))).currentLevel > 0)
        {
            reflexAmount = 1;
            ((UnityEngine.SpriteRenderer)reflexIcon1_go.GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = reflexIconSprite;
            ((UnityEngine.SpriteRenderer)reflexIcon3_go.GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = (UnityEngine.Sprite)null;
            ((UnityEngine.SpriteRenderer)reflexIcon2_go.GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = (UnityEngine.Sprite)null;
        }

        gameContinueUsed_Tow++;

        if (gameContinueUsed_Tow >= 2)
            gameContinueUsed_bol = true;

        gameEnded_bol = false;
        // GetCatHeadSpecific is called before FxYellowBurst, which is passed catHead.
        GetCatHeadSpecific(currentSelectedCatGo);
        FxYellowBurst(120, catHead, 200, 80, true);
        StartGameMusic();
        StartCoroutine(ContinueGame2());
    }

    /// <summary>
    /// Revive sequence in scaled time, about 1.75 seconds in total. It clears award spawning and
    /// plays two laser shots 0.4 seconds apart, each lasting 0.1 seconds. It then returns the
    /// camera, plays the heart's continue animation with sounds and a shake, and restarts spawning,
    /// the countdown and the buttons.
    /// </summary>
    public virtual System.Collections.IEnumerator ContinueGame2()
    {
        // Pending award spawns are cleared first, before the half-second wait.
        awardManager.ClearSpawning();
        yield return new UnityEngine.WaitForSeconds(0.5f);
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/Pow", new UnityEngine.Vector3(0, 0, 0));
        // Each shot sets idle false and shoting true, shows the laser mask and activates both
        // eyes. The next step reverses all four so the head returns to idle.
        catHeadAnimator.SetBool("idle", false);
        catHeadAnimator.SetBool("shoting", true);
        ((UnityEngine.Renderer)(UnityEngine.SpriteRenderer)laserMask.GetComponent(typeof(UnityEngine.SpriteRenderer))).enabled = true;
        SpawnShotText();
        ((UnityEngine.Animator)catEyeR[0].GetComponent(typeof(UnityEngine.Animator))).SetBool("active", true);
        ((UnityEngine.Animator)catEyeL[0].GetComponent(typeof(UnityEngine.Animator))).SetBool("active", true);
        yield return new UnityEngine.WaitForSeconds(0.1f);
        catHeadAnimator.SetBool("idle", true);
        catHeadAnimator.SetBool("shoting", false);
        ((UnityEngine.Renderer)(UnityEngine.SpriteRenderer)laserMask.GetComponent(typeof(UnityEngine.SpriteRenderer))).enabled = false;
        ((UnityEngine.Animator)catEyeR[0].GetComponent(typeof(UnityEngine.Animator))).SetBool("active", false);
        ((UnityEngine.Animator)catEyeL[0].GetComponent(typeof(UnityEngine.Animator))).SetBool("active", false);
        yield return new UnityEngine.WaitForSeconds(0.3f);
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/Pow", new UnityEngine.Vector3(0, 0, 0));
        catHeadAnimator.SetBool("idle", false);
        catHeadAnimator.SetBool("shoting", true);
        ((UnityEngine.Renderer)(UnityEngine.SpriteRenderer)laserMask.GetComponent(typeof(UnityEngine.SpriteRenderer))).enabled = true;
        SpawnShotText();
        ((UnityEngine.Animator)catEyeR[0].GetComponent(typeof(UnityEngine.Animator))).SetBool("active", true);
        ((UnityEngine.Animator)catEyeL[0].GetComponent(typeof(UnityEngine.Animator))).SetBool("active", true);
        yield return new UnityEngine.WaitForSeconds(0.1f);
        ((UnityEngine.Animator)catEyeR[0].GetComponent(typeof(UnityEngine.Animator))).SetBool("active", false);
        ((UnityEngine.Animator)catEyeL[0].GetComponent(typeof(UnityEngine.Animator))).SetBool("active", false);
        catHeadAnimator.SetBool("idle", true);
        catHeadAnimator.SetBool("shoting", false);
        ((UnityEngine.Renderer)(UnityEngine.SpriteRenderer)laserMask.GetComponent(typeof(UnityEngine.SpriteRenderer))).enabled = false;
        CameraZoomAnimation(cameraGameZoomInPos, 0.5f);
        CameraMoveToPosition(cameraMainOrgPos, new UnityEngine.Vector3(0, 0, 0), 0.5f);
        ((UnityEngine.Behaviour)(UnityEngine.Animator)heartObjectRenderer.GetComponent(typeof(UnityEngine.Animator))).enabled = true;
        ((UnityEngine.Animator)heartObjectRenderer.GetComponent(typeof(UnityEngine.Animator))).SetBool("continue", true);
        ((UnityEngine.Animator)heartObjectRenderer.GetComponent(typeof(UnityEngine.Animator))).SetBool("deathIsOnTentacle", false);
        ((UnityEngine.Animator)heartObjectRenderer.GetComponent(typeof(UnityEngine.Animator))).SetBool("deathIsOn", false);
        ((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayChime();
        yield return new UnityEngine.WaitForSeconds(0.5f);
        ((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayTentacleAttack2();
        yield return new UnityEngine.WaitForSeconds(0.25f);
        ((TransitionManager)heartObjectRenderer.GetComponent(typeof(TransitionManager))).ShakeObject(heartObjectRenderer, 0.1f, 0.006f);
        ShakeSmallNoConflict();
        // The spawn counter is reset and firstSpawn is set before initSpawn(-1) and the firstSpawn
        // countdown, so spawning starts over from its first wave.
        spawnCurrentCount = 0;
        ((UnityEngine.Component)guiManager).SendMessage("changeGUIColor", (object)new UnityScript.Lang.Array((System.Collections.IEnumerable)(new float[] { 1.5f, 1 })), (UnityEngine.SendMessageOptions)1);
        firstSpawn = true;
        initSpawn(-1);
        awardManager.StartCountdown("firstSpawn");
        EnableGameBtns();
        EnableGameButtons();
        ((UnityEngine.Animator)heartObjectRenderer.GetComponent(typeof(UnityEngine.Animator))).SetBool("continue", false);
    }

    /// <summary>
    /// Sends LifespanOver to every active root GameObject whose name contains "award crystal"
    /// (case-sensitive). SendMessage without options requires a receiver, so a matching object
    /// without that method logs an error.
    /// </summary>
    public virtual void ClearTrash()
    {
        UnityEngine.GameObject[] allObjects = (UnityEngine.GameObject[])UnityEngine.Object.FindObjectsOfType(typeof(UnityEngine.GameObject));
        int index = 0;
        UnityEngine.GameObject[] objects = allObjects;

        for (int count = ((System.Array)objects).Length; index < count; index++)
            if ((bool)(UnityEngine.Object)objects[index] && (UnityEngine.Object)objects[index].transform.parent == (UnityEngine.Object)null && ((UnityEngine.Object)objects[index]).name.Contains("award crystal"))
                objects[index].SendMessage("LifespanOver");
    }

    /// <summary>
    /// Registers a playerDied event with the current stage and substage. It then instantiates the
    /// continue popup at the prefab's own position and keeps it in continuePopup, which the ad
    /// callbacks below use.
    /// </summary>
    public virtual void ShowContinuePopup()
    {
        string stageText = Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, (object)((GameManager)gameObject.GetComponent(typeof(GameManager))).currBiggestStageSelected);
        string substageText = Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, (object)((GameManager)gameObject.GetComponent(typeof(GameManager))).currentLevel);
        string[] eventArgs = new string[] { "playerDied", "currStage", stageText, "currSubstage", substageText };
        gameObject.SendMessage("RegisterEvent", (object)eventArgs);
        continuePopup = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(continuePopup_prefab, continuePopup_prefab.transform.position, continuePopup_prefab.transform.rotation);
        continuePopup.SendMessage("SetUpPopup", (object)null, (UnityEngine.SendMessageOptions)1);
    }

    /// <summary>
    /// Unity's overloaded equality also treats a destroyed popup as null, so callbacks that arrive
    /// after the popup is gone are dropped.
    /// </summary>
    public virtual void ShowCallForAdCallback(string tmp)
    {
        if ((UnityEngine.Object)continuePopup == (UnityEngine.Object)null)
            return;

        ((continuePopupController)continuePopup.GetComponent(typeof(continuePopupController))).CallForAdCallback(tmp);
    }

    /// <summary>
    /// Dispatches an ad-completed callback by exact string match, and unknown strings do nothing.
    /// Random.Range with int arguments excludes the maximum, so coinAmount is 200 to 449. It is
    /// drawn on every call, even when unused. The end-game reward instead draws 200 to 499.
    /// </summary>
    public virtual void Unity_PlayAdCallBack(string strParam)
    {
        int coinAmount = UnityEngine.Random.Range(200, 450);

        if (strParam == "PlayADCoin")
            StartCoroutine(((MoneyBoostPopup)gameObject.GetComponent(typeof(MoneyBoostPopup))).CoinAdd(coinAmount));
        else if (strParam == "PlayADContinue")
            ((continuePopupController)continuePopup.GetComponent(typeof(continuePopupController))).addPlayVideoContinue();
        else if (strParam == "PlayADDoubleCoin")
            ((EndGUIControll)gameObject.GetComponent(typeof(EndGUIControll))).DoubleCoinsClick();
        else if (strParam == "PlayADEndGameCoin")
            StartCoroutine(((MoneyBoostPopup)gameObject.GetComponent(typeof(MoneyBoostPopup))).CoinAdd(UnityEngine.Random.Range(200, 500)));
        else if (strParam == "PlayADShopCoin")
            StartCoroutine(((MoneyBoostPopup)gameObject.GetComponent(typeof(MoneyBoostPopup))).CoinAdd(coinAmount));
        else if (strParam == "PlayADRandomCat")
            ((ShopMenuControll)gameObject.GetComponent(typeof(ShopMenuControll))).GetPlayADShowRandomCatMenu();
        else if (strParam == "PlayADNostamina")
            ((ShopMenuControll)gameObject.GetComponent(typeof(ShopMenuControll))).GetPlayADNostaminaMenu();
    }

    /// <summary>
    /// Only stores the rate and end value and raises timeScaleUp_bol. This method does not change
    /// Time.timeScale itself.
    /// </summary>
    public virtual void TimeScaleUp(float rate, float timeendvalue)
    {
        timeScaleUpRate = rate;
        timeScaleEndValue = timeendvalue;
        timeScaleUp_bol = true;
    }

    /// <summary>
    /// Records the start time and the blackout sprite's current color as the fade origin. It copies
    /// blackoutScreen_Duration into blackoutScreen_DurationFix and raises the blackout flag.
    /// </summary>
    public virtual void BlackoutScreen()
    {
        blackoutScreen_StartTime = UnityEngine.Time.time;
        blackoutScreen_startCol = ((UnityEngine.SpriteRenderer)blackoutScreenObj.GetComponent(typeof(UnityEngine.SpriteRenderer))).color;
        blackoutScreen_DurationFix = blackoutScreen_Duration;
        blacoutScreen_bol = true;
    }

    /// <summary>
    /// Clears three PlayerPrefs keys to 0 and saves them before loading scene level6. LoadScene
    /// finishes on the next frame, so SetExitGamePlayerPrefas below still runs in the current
    /// scene.
    /// </summary>
    public virtual void EndGame()
    {
        StopEndMusic();
        GetIsOpenHomePause(false);
        UnityEngine.PlayerPrefs.SetInt("OpenSmallGame", 0);
        UnityEngine.PlayerPrefs.SetInt("OpenSmallGameRandom", 0);
        UnityEngine.PlayerPrefs.SetInt("StartAnginCoins", 0);
        UnityEngine.PlayerPrefs.Save();
        UnityEngine.SceneManagement.SceneManager.LoadScene("level6");
        ((GameManager)gameObject.GetComponent(typeof(GameManager))).SetExitGamePlayerPrefas(1);
    }

    /// <summary>
    /// Switches the cat head and main cloud animators to their dead and end states and marks the
    /// cat as dead.
    /// </summary>
    public virtual void HeadDeadAnim()
    {
        catHeadAnimator.SetBool("dead", true);
        ((UnityEngine.Animator)cloudMain.GetComponent(typeof(UnityEngine.Animator))).SetBool("end", true);
        catIsDeat_bol = true;
    }

    /// <summary>
    /// Sets up the outro line animation on the left line-renderer array. Lines go from transparent
    /// white to outroLineCol2 over outroLinesSequenceTime, using outroLineRange2, and start at
    /// position 0 from the current time. outroLineRender_bol is set last, after all the parameters.
    /// </summary>
    public virtual void outroRenderLines()
    {
        outroLinesSequenceTimeCurrent = outroLinesSequenceTime;
        outroLineRangeCurrent = outroLineRange2;
        outroLineStartTime = UnityEngine.Time.time;
        catHeadLineRenderersObjActiveArr = catHeadLineRenderersObjL;
        outroLinesColorTo = outroLineCol2;
        outroLinesColorFrom = new UnityEngine.Color(1.0f, 1.0f, 1.0f, 0.0f);
        outroLinesStartPosition = 0;
        outroLineRender_bol = true;
    }

    /// <summary>
    /// The outro background is placed at outroBgHolder's position and rotation. The instance is not
    /// stored.
    /// </summary>
    public virtual void OutroPlaceBackground()
    {
        UnityEngine.GameObject outroBackground = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(outroBgPrefab, outroBgHolder.transform.position, outroBgHolder.transform.rotation);
    }

    /// <summary>
    /// Starts the outro camera zoom from 0.02 to cameraGameZoomInPos over outroCameraZoomDuration.
    /// Both duration fields get the same value, and the start time is taken from Time.time.
    /// </summary>
    public virtual void OutroPlay()
    {
        outroCameraZoomStartTime = UnityEngine.Time.time;
        cameraZoomDuration = outroCameraZoomDuration;
        cameraZoomDurationFix = outroCameraZoomDuration;
        cameraZoomStartPos = 0.02f;
        cameraZoomEndPos = cameraGameZoomInPos;
        outroCameraZoom_bol = true;
    }
}
