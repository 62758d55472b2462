using System.Collections;
using UnityEngine;

public partial class GameManager : MonoBehaviour
{
    /// <summary>
    /// Death sequence coroutine. A spare reflex heart absorbs the hit and ends it early; otherwise
    /// the game stops, the death animation plays under changing time scales, and the end screen
    /// follows.
    /// </summary>
    public IEnumerator PlayerDie()
    {
        if (reflexAmount > 0)
        {
            Instantiate(reflexHeartBreak_prefab, reflexHeartBreak_prefab.transform.position, reflexHeartBreak_prefab.transform.rotation);
            audioSourceObj.GetComponent<AudioSourceController>().PlayReflexOn();
            // One reflex is spent per absorbed death, so the check above only passes while
            // reflexAmount stays positive.
            reflexAmount = reflexAmount - 1;
            yield break;
        }

        backgroundGroundLeft.SetActive(false);
        backgroundGroundRight.SetActive(false);
        GetComponent<SpacePortalLevelController>().PlayerDied();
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
        GetComponent<GameManager>().StopGameMusic();
        audioSourceObj.GetComponent<AudioSourceController>().PlayGameOver();
        guiManager.SendMessage("changeGUIColor", new UnityScript.Lang.Array(new float[] { 0.1f, 0 }), SendMessageOptions.DontRequireReceiver);
        // Time is frozen here, so the pause below must be real time; a scaled WaitForSeconds would
        // never finish at a time scale of 0.
        Time.timeScale = 0;
        ClearCameraFunc();
        yield return new WaitForSecondsRealtime(0.1f);

        // From here on the waits are scaled, so each wall-clock pause is the wait divided by the
        // current time scale, e.g. 0.65 s at 1.2 lasts about 0.54 s.
        Time.timeScale = 1.2f;
        CameraZoomAnimation(1.05f, 0.35f);
        CameraMoveToObject(catHead, Vector3.zero, 0.35f);
        // Gravity is held at zero while the camera closes in, then restored below so the head
        // falls once the death animation has run.
        catHead.GetComponent<Rigidbody2D>().gravityScale = 0;
        Destroy(spaceFloor_go);
        yield return new WaitForSeconds(0.65f);

        audioSourceObj.GetComponent<AudioSourceController>().PlayDeathAmbient();
        catHeadAnimator.SetBool("dead", true);
        cloudMain.GetComponent<Animator>().SetBool("end", true);
        catIsDeat_bol = true;
        // At a time scale of 0.3 the 0.1 s wait lasts about 0.33 s of real time.
        Time.timeScale = 0.3f;
        yield return new WaitForSeconds(0.1f);

        endTimeScale_bol = true;
        CameraZoomAnimation(2.2f, 0.3f);
        CameraMoveToPosition(cameraMainOrgPos, Vector3.zero, 4);
        yield return new WaitForSeconds(0.6f);

        catHead.GetComponent<Rigidbody2D>().gravityScale = 1;
        audioSourceObj.SendMessage("StopGameMusicSpace");
        endTimeScale_bol = false;
        // Time scale returns to 1 before the 1.2 s wait, so this pause runs at normal speed.
        Time.timeScale = 1;
        yield return new WaitForSeconds(1.2f);

        // catHead is destroyed here, so nothing after this point may read it.
        Destroy(catHead);
        Time.timeScale = 1.5f;
        playerFinishedStage_bol = false;
        GetComponent<GUIManager>().ShowEndGUI();
        // Stage and substage are sent as strings inside a flat key/value array: name, then each
        // key followed by its value.
        string currStage = "" + GetComponent<GameManager>().currBiggestStageSelected;
        string currSubstage = "" + GetComponent<GameManager>().currentLevel;
        string[] eventData = new string[] { "playerDied", "currStage", currStage, "currSubstage", currSubstage };
        gameObject.SendMessage("RegisterEvent", eventData);
    }

    /// <summary>
    /// Ends space portal mode and hands control to the apocalypse phase once the space music has
    /// been stopped.
    /// </summary>
    public IEnumerator SpacePortalEnd()
    {
        heartObjectRenderer.GetComponent<Animator>().SetBool("dissapear", false);
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/ShieldDown", Vector3.zero);
        ShakeSmallNoConflict();
        StarsTransitionsSpawnStop();
        spacePortalGameMode_bol = false;
        catHead.GetComponent<Rigidbody2D>().gravityScale = 0;
        Destroy(spaceFloor_go);
        yield return new WaitForSeconds(0.1f);

        audioSourceObj.SendMessage("StopGameMusicSpace");
        StartCoroutine(StartPrepocalipse());
    }

    /// <summary>
    /// Sets up a new level. Boss and miniboss levels first show a popup for 4.5 s before
    /// StartLevel2 starts spawning.
    /// </summary>
    public IEnumerator StartLevel()
    {
        if (!autoMode_bol)
        {
            Destroy(tutorialControllsIcon);
            Destroy(tutorialControllsIcoBg);
            Destroy(tutorialControllsIconTxt_go);
        }
        SetGameBtns1();
        FObjSetValues();
        beforeGameStart = false;
        globalDiable_convar = false;
        ShowEnemyPortals();
        spawnCurrentCount = 0;
        SpacePortalSpawnCheck();
        // The level counter is raised before it is sent to the GUI, so the display shows the level
        // that is starting.
        currentLevel = currentLevel + 1;
        guiManager.SendMessage("SetLevelInfo", new UnityScript.Lang.Array(new object[] { currentLevel }), SendMessageOptions.DontRequireReceiver);
        if (goldRushModeOn_bol)
        {
            guiManager.StartPlayCounter((float)playtimeStartValue);
        }
        awardManager.ClearSpawning();
        awardManager.StartCountdown("firstSpawn");
        spikesCountOnCurrentLevel = 0;
        GetEnemySpawnRules();

        // On these stages a boss level starts only when exactly 6 challenge crystals remain;
        // otherwise bossLevel_bol keeps whatever value it already had.
        if (currBiggestStageSelected == 8 || currBiggestStageSelected == 17 || currBiggestStageSelected == 26 || currBiggestStageSelected == 35 || currBiggestStageSelected == 44 || currBiggestStageSelected == 53 || currBiggestStageSelected == 63 || currBiggestStageSelected == 72 || currBiggestStageSelected == 81 || currBiggestStageSelected == 90 || currBiggestStageSelected == 99 || currBiggestStageSelected == 108)
        {
            int remainingCrystals = GetComponent<GUIManager>().GetChallengeRemainingCrysCount();
            if (remainingCrystals == 6)
            {
                bossLevel_bol = true;
            }
        }

        BackgroundChangeColorToGame();

        if (bossLevel_bol || minibossLevel_bol)
        {
            bossAnimPopup_go = Instantiate(bossAnimPopup_pref, bossAnimPopup_pref.transform.position, bossAnimPopup_pref.transform.rotation);
            // Popup variant 1 is for a boss, 2 for a miniboss.
            bossAnimPopup_go.SendMessage("SetAndShowPopup", bossLevel_bol ? 1 : 2);
            yield return new WaitForSeconds(4.5f);
        }
        StartCoroutine(StartLevel2());
    }

    public IEnumerator StartLevel2()
    {
        ShopMenuControll shopMenu = GetComponent<ShopMenuControll>();
        // Auto mode overrides skills, spawn chances and the crystal cap with fixed values instead
        // of the player's upgrades.
        if (autoMode_bol)
        {
            voidPowerDuration = 3;
            beamPowerDuration = 2.5f;
            slowSequenceTime = 2;
            redLaserDuration = 0.5f;
            splashDmgChance = 30;
            crystalExplosionChance = 100;
            awardFlySpeed = 1.5f;
            GetEnemySkinsLevel(5, true);
            GetComponent<AwardManager>().specialCrystalSpawnChance = 100;
            GetComponent<GUIManager>().attackCrystalSpawnDivider = 10;
            ninjaSpawnChance = 60;
            runnerSpawnChane = 60;
            samuraiSpawnChance = 85;
            ninjaSpecialSpawnChance = 30;
            runnerSpecialSpawnChane = 20;
            samuraiSpecialSpawnChance = 8;
            spawnDeleay = 0.12f;
            GetComponent<GUIManager>().progressCap = 4;
            guiManager.SendMessage("PlaceCrystalGUIIcons", 4, SendMessageOptions.DontRequireReceiver);
            // The extra +1 on Y places the coin counter one unit higher than in normal play.
            CoinsCounter_obj.GetComponent<TransitionManager>().Move1Transition(0.44f, CoinsCounter_obj, new Vector3(shopMenu.coinsGameplayPositionX, shopMenu.coinsGameplayPositionY + 0.065f + 1, CoinsCounter_obj.transform.position.z));
        }
        else
        {
            guiManager.SendMessage("changeGUIColor", new UnityScript.Lang.Array(new float[] { 1.5f, 1 }), SendMessageOptions.DontRequireReceiver);
            CoinsCounter_obj.GetComponent<TransitionManager>().Move1Transition(0.44f, CoinsCounter_obj, new Vector3(shopMenu.coinsGameplayPositionX, shopMenu.coinsGameplayPositionY + 0.065f, CoinsCounter_obj.transform.position.z));
            if (GetComponent<LevelProgressManager>().currentLevel >= skinSkillLevel)
            {
                StartCoroutine(SkinSkillEnable());
            }
        }

        // The first level gets no empty award objects.
        if (currentLevel != 1)
        {
            awardManager.SpawnEmptyAwardObj(8);
        }
        currentPlayPhase = 1;
        standardButtonsOn = true;
        // At level 10 or above this value becomes zero or negative.
        GetComponent<GUIManager>().soulTrueCount = 10 - currentLevel;
        yield return new WaitForSeconds(0.5f);

        firstSpawn = true;
        // firstSpawn must be set before initSpawn runs.
        initSpawn(-1);
        if (bossLevel_bol)
        {
            yield return new WaitForSeconds(5);
            SpawnBossEnemy("left");
            SpawnBossEnemy("right");
            audioSourceObj.GetComponent<AudioSourceController>().PlayBlackKnightStart();
        }
        else if (minibossLevel_bol)
        {
            yield return new WaitForSeconds(5);
            // Range(0, 10) returns 0–9, so left is chosen for 6–9 (40%) and right for 0–5 (60%).
            int side = UnityEngine.Random.Range(0, 10);
            if (side > 5)
            {
                SpawnBossEnemy("left");
            }
            else
            {
                SpawnBossEnemy("right");
            }
            audioSourceObj.GetComponent<AudioSourceController>().PlayBlackKnightStart();
        }
    }

    /// <summary>
    /// Moves play into phase 2. It stops gameplay input, awards and effects, fades the scene out
    /// over LightSwapDuration, then starts stage 2.
    /// </summary>
    public IEnumerator StartPrepocalipse()
    {
        globalDiable_convar = true;
        GetComponent<AwardManager>().ClearSpawning();
        SpawnStartStart(catHead, startSpawnDelayFast, startAnim_prefab);
        heartObject.GetComponent<HeartControll>().AnimationQueueReset();
        FObjSwapZ();
        StartCoroutine(SpawnEndShapes());
        UltraStop();
        apocalipseCatShapeSpawning_bol = true;
        cutsceneDelay_bol = false;
        tapInfoPossible_bol = false;
        gameplayParticlesSmaller_go.GetComponent<ParticleSystem>().Stop();
        gameplayParticlesBigger_go.GetComponent<ParticleSystem>().Stop();
        eyeParticleRenderer_go = Instantiate(eyeParticleRenderer_prefab, eyeParticleRenderer_prefab.transform.position, eyeParticleRenderer_prefab.transform.rotation);
        eyeParticleRenderer_go.GetComponent<ParticleSystem>().startColor = eyeParticleRenderer_Color;
        eyeParticleBigRenderer_go = Instantiate(eyeParticleBigRenderer_prefab, eyeParticleBigRenderer_prefab.transform.position, eyeParticleBigRenderer_prefab.transform.rotation);
        eyeParticleBigRenderer_go.GetComponent<ParticleSystem>().startColor = eyeParticleBigRenderer_Color;
        bulletTimePossible_bol = false;
        // When time skip is on, the current time scale is kept.
        if (!timeSkipEnabled_bol)
        {
            Time.timeScale = 1;
        }
        ResetBulletTimeDistance();
        audioSourceObj.GetComponent<AudioSourceController>().PlayEndLvlSting();
        audioSourceObj.GetComponent<AudioSourceController>().PlayEyeLevelStart();
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/Transient", Vector3.zero);
        currentPlayPhase = 2;
        // The slow duration must be assigned before StopEnemies reads it.
        StopEnemiesCurrrentDuration = ApocalipseEnemySlow;
        StopEnemies();
        EnemiesChangeColor();
        CameraZoomAnimation(1f, 3.5f);
        CameraMoveToPosition(cameraMainOrgPos, Vector3.zero, 3.5f);
        lightDown();
        CatHeadtToCenter(LightSwapDuration, false);
        ShieldOff();
        guiManager.SendMessage("changeGUIColor", new UnityScript.Lang.Array(new float[] { LightSwapDuration, 0 }), SendMessageOptions.DontRequireReceiver);
        guiManager.HideIncomingAlert();
        awardManager.SendMessage("StopCountdown", null, SendMessageOptions.DontRequireReceiver);
        awardManager.SendMessage("clearAllAwards", new UnityScript.Lang.Array(new object[] { LightSwapDuration, new Color(1, 1, 1, 0) }), SendMessageOptions.DontRequireReceiver);
        heartPlatformCycler.enabled = false;
        HeadStopFloat();
        spawnDeleayCountdown = false;
        ButtonAttackDeactivate();
        ButtonSlowDeactivate();
        if (slowTime_bol)
        {
            SlowEnemiesStop();
        }
        backgroundGroundLeft.GetComponent<TransitionManager>().Opacity1Transition(LightSwapDuration, backgroundGroundLeft, 0);
        backgroundGroundRight.GetComponent<TransitionManager>().Opacity1Transition(LightSwapDuration, backgroundGroundRight, 0);
        yield return new WaitForSeconds(LightSwapDuration);

        // The buttons and shield are switched off again after the wait, since they may have been
        // re-enabled during the fade.
        ButtonAttackDeactivate();
        ButtonSlowDeactivate();
        InitializeStage2();
        apocalipseCatShapeSpawning_bol = false;
        FObjClear();
        ShieldOff();
        // The gameplay particles were stopped earlier; destroying them 6 s later lets the
        // remaining particles fade out first.
        yield return new WaitForSeconds(6);

        Destroy(gameplayParticlesSmaller_go);
        Destroy(gameplayParticlesBigger_go);
    }
}
