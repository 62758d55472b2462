/*
 * Sets up a stage and raises its difficulty as play goes on, as part of the GameManager class.
 * InitializeStage1 resets the visuals and picks boss or normal music. On a normal level it loads
 * the spike thresholds from DataManager, then calls GameDifficultyUp, SetLevelCap and
 * GameDifficultySetCombos; on the end level it stages the outro instead. During play,
 * GameDifficultyCrystalPlusOne counts crystals and calls GameDifficultyUp whenever the count
 * matches a threshold, which speeds enemies, shortens the spawn delay and may swap the background.
 * StartLevelCutscene plays the intro camera and text sequence and then starts StartLevel.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class GameManager : MonoBehaviour
{
    /// <summary>
    /// Turns off both enemy portal objects; ShowEnemyPortals reverses this, and StartLevelCutscene
    /// calls it in its middle phase.
    /// </summary>
    public virtual void HideEnemyPortals()
    {
        enemyPortalL_obj.SetActive(false);
        enemyPortalR_obj.SetActive(false);
    }

    public virtual void ShowEnemyPortals()
    {
        enemyPortalL_obj.SetActive(true);
        enemyPortalR_obj.SetActive(true);

    }

    /// <summary>
    /// Coroutine that prepares a stage, so it must be started with StartCoroutine. Mode 1 adds a
    /// full reset: heart glow, eye animator reset and frozen at speed 0, light colour, eye made
    /// transparent, eye particles destroyed, and after 0.8 seconds the white overlay hidden and a
    /// camera zoom-in. Other modes skip all of these steps.
    /// </summary>
    public virtual IEnumerator InitializeStage1(int mode)
    {
        print("初始化游戏");

        SetGameBtns1();

        SpawnStartStop();

        tapInfoPossible_bol = true;

        if (mode == 1)
        {
            HeartGlowChange(new Color(0, 0, 0, 0), new Color(1, 1, 1, 0), 0, false);

            ApocalipseEyeObj.GetComponent<Animator>().SetTrigger("reset");
            ApocalipseEyeObj.GetComponent<Animator>().speed = 0;

            lightObject.GetComponent<SpriteRenderer>().color = LightLightColor;
            ApocalipseEyeObj.GetComponent<SpriteRenderer>().color = new Color(0, 0, 0, 0);
        }



        // Both additions pile up on every call, so each initialised stage adds hyperLevelAddCount
        // and superPowerLevelAdd again on top of the values carried over from earlier stages.
        hyperESpwanCount = hyperESpwanCount + hyperLevelAddCount;

        gameObject.GetComponent<GUIManager>().attackCrystalSpawnDivider = gameObject.GetComponent<GUIManager>().attackCrystalSpawnDivider + superPowerLevelAdd;

        enemySpawnCount = 0;


        catHeadAnimatorObj.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);

        cloudMain.GetComponent<SpriteRenderer>().color = cloudMainColor;


        catBody.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);

        //Boss Level
        if (currBiggestStageSelected == 8 || currBiggestStageSelected == 17 || currBiggestStageSelected == 26 || currBiggestStageSelected == 35 || currBiggestStageSelected == 44 || currBiggestStageSelected == 53 || currBiggestStageSelected == 63 || currBiggestStageSelected == 72 || currBiggestStageSelected == 81 || currBiggestStageSelected == 90 || currBiggestStageSelected == 99 || currBiggestStageSelected == 108 || (currBiggestStageSelected > 108 && currBiggestStageSelected % 9 == 0))
        {

            // Boss stages are the listed numbers up to 108, then every multiple of 9 above 108
            // (for example 117 or 126). The flag is set only when GetChallengeRemainingCrysCount
            // returns exactly 6, and this method only ever sets it to true.
            int remainingnum = this.gameObject.GetComponent<GUIManager>().GetChallengeRemainingCrysCount();
            if (remainingnum == 6)
            {
                bossLevel_bol = true;
            }
        }
        else if (currBiggestStageSelected == 12 || currBiggestStageSelected == 21 || currBiggestStageSelected == 30 || currBiggestStageSelected == 40 || currBiggestStageSelected == 48 || currBiggestStageSelected == 57 || currBiggestStageSelected == 67 || currBiggestStageSelected == 76 || currBiggestStageSelected == 85 || currBiggestStageSelected == 94 || currBiggestStageSelected == 103 || (currBiggestStageSelected > 103 && currBiggestStageSelected % 5 == 0))
        {

            // Miniboss stages follow the same pattern with their own list, then every multiple of
            // 5 above 103. Because this else-if is checked second, a stage matching both rules,
            // such as 135, is treated only as a boss stage.
            int remainingnum = this.gameObject.GetComponent<GUIManager>().GetChallengeRemainingCrysCount();
            if (remainingnum == 6)
            {
                minibossLevel_bol = true;
            }
        }

        if (bossLevel_bol == true || minibossLevel_bol == true)
        {

            // Boss music plays if either flag is true, including a flag that was already true
            // before this call.
            audioSourceObj.SendMessage("StartGameMusicBoss");
        }
        else
        {
            StartGameMusic();
        }




        if (cosmicModeOn_bol == true)
        {

            // The integer Random.Range excludes its maximum, so the index is 0 to 4. It selects
            // the enemy skins, with nightmareModeOn_bol passed through, before a random background
            // is loaded.
            backgroundControllNum = Random.Range(0, 5);
            GetEnemySkinsLevel(backgroundControllNum, nightmareModeOn_bol);

            GetGameBackgroundRandom();
        }



        // When currentLevel equals endLevel the outro runs instead: the camera jumps to
        // outroCameraStartZoom and the outro background is placed, without loading any difficulty
        // data.
        if (currentLevel != endLevel)
        {
            if (mode == 1)
            {
                heartPlatformCycler.enabled = true;

                // If the heart has fallen below the platform cycler, it is lifted to 0.3 units
                // above it with x and z kept; a heart already above stays where it is.
                if (heartObject.transform.position.y < heartPlatformCycler.transform.position.y)
                {

                    heartObject.transform.position = new Vector3(heartObject.transform.position.x, heartPlatformCycler.transform.position.y + 0.3f, heartObject.transform.position.z);

                }

            }

            ScrollBackgroundStart();
            HeadStartFloat();

            // The thresholds must be loaded before any crystals are counted, because
            // GameDifficultyCrystalPlusOne compares each new crystal count against this array.
            spikesGameDifficulty_arr = (UnityScript.Lang.Array)gameObject.GetComponent<DataManager>().SetDifficultySpikes((int)currentLevel);

            // GameDifficultyUp adds enemiesSpeedLevelDecay again, so each normal-level
            // initialisation raises levelMultiplier by two steps; for example 1.0 with a step of
            // 0.1 becomes 1.2.
            levelMultiplier = levelMultiplier + enemiesSpeedLevelDecay;
            GameDifficultyUp();

            //设置当前关卡及最大允许数量
            SetLevelCap();

            //设置当前关卡的词缀
            GameDifficultySetCombos();

        }
        else {

            Camera.main.orthographicSize = outroCameraStartZoom;

            heartPlatformCycler.enabled = true;

            if (heartObject.transform.position.y < heartPlatformCycler.transform.position.y)
            {

                heartObject.transform.position = new Vector3(heartObject.transform.position.x, heartPlatformCycler.transform.position.y + 0.3f, heartObject.transform.position.z);

            }

            HeadStartFloat();

            OutroPlaceBackground();
        }

        // Bullet time is reset and re-enabled on both paths, normal level and outro.
        ResetBulletTimeDistance();

        bulletTimePossible_bol = true;

        if (mode == 1)
        {

            Destroy(eyeParticleRenderer_go);

            Destroy(eyeParticleBigRenderer_go);

        }


        // New particle instances are created on every call and kept in the _go fields.
        // CrystalBackgroundSwap destroys and rebuilds them through these same fields, so the
        // fields must always hold the live instances.
        gameplayParticlesSmaller_go = (GameObject)Instantiate(gameplayParticlesSmaller_prefab, gameplayParticlesSmaller_prefab.transform.position, gameplayParticlesSmaller_prefab.transform.rotation);
        gameplayParticlesBigger_go = (GameObject)Instantiate(gameplayParticlesBigger_prefab, gameplayParticlesBigger_prefab.transform.position, gameplayParticlesBigger_prefab.transform.rotation);


        gameplayParticlesSmaller_go.GetComponent<ParticleSystem>().startColor = gameplayParticleColor;
        gameplayParticlesBigger_go.GetComponent<ParticleSystem>().startColor = gameplayParticleColor;


        // Waits before the mode-1 fade, in which the white overlay is hidden and both ground
        // sprites fade to opacity 1 over whiteHideDuration.
        yield return new WaitForSeconds(0.8f);


        if (mode == 1)
        {

            HideWhiteObject();


            backgroundGroundLeft.GetComponent<TransitionManager>().Opacity1Transition(whiteHideDuration, backgroundGroundLeft, 1);
            backgroundGroundRight.GetComponent<TransitionManager>().Opacity1Transition(whiteHideDuration, backgroundGroundRight, 1);

        }

        if (mode == 1)
        {

            CameraZoomAnimation(cameraGameZoomInPos, 2);

        }

    }

    /// <summary>
    /// Called once per GameDifficultyUp, so comboSequenceLevel counts the difficulty steps taken.
    /// </summary>
    public virtual void ComboSequenceLevelUp()
    {

        comboSequenceLevel++;
    }

    /// <summary>
    /// Stores the combo points that comboManager returns for the current level; InitializeStage1
    /// calls this after SetLevelCap.
    /// </summary>
    public virtual void GameDifficultySetCombos()
    {

        spawnComboArrayPoints = comboManager.setComboPoints(1000);
    }

    /// <summary>
    /// Applies one difficulty step, both from InitializeStage1 and from each matched crystal
    /// threshold. Example: spawnDeleay 0.3 minus a spawnDelayMinusLevel of 0.25 gives 0.05, which
    /// is raised to the floor of 0.1. awardFlySpeed likewise never drops below 1.5. Spawn rules are
    /// reloaded only when auto mode is off.
    /// </summary>
    public virtual void GameDifficultyUp()
    {

        //猫前方怪物幽灵的链接频率减少
        spawnDelayMinusLevelCounter++;

        // 怪物的速度提升
        levelMultiplier = levelMultiplier + enemiesSpeedLevelDecay;

        // 怪物波次发射的速度提升
        spawnDeleay = spawnDeleay - spawnDelayMinusLevel;

        if (spawnDeleay < 0.1f)
            spawnDeleay = 0.1f;


        // 怪物小宝物飘走的速度提升
        awardFlySpeed = awardFlySpeed - awardFlySpeedMinusLevel;
        if (awardFlySpeed < 1.5f)
            awardFlySpeed = 1.5f;

        //怪物速度连击提升
        ComboSequenceLevelUp();

        if (!autoMode_bol)
            GetEnemySpawnRules();

    }

    /// <summary>
    /// Counts one more crystal on this level and compares the new count, through the Boo runtime
    /// equality, with every threshold entry. Each matching entry triggers a full GameDifficultyUp,
    /// a small shake, a background swap in cosmic mode outside space-portal mode, and a star burst
    /// at the cat head on high quality. Duplicate entries trigger once each. Example: thresholds
    /// [3, 7] raise difficulty at crystals 3 and 7. With a null array only the count changes.
    /// </summary>
    public virtual void GameDifficultyCrystalPlusOne()
    {

        spikesCountOnCurrentLevel++;

        if (spikesGameDifficulty_arr != null)
        {
            if (spikesGameDifficulty_arr != null)
            {

                for (int i = 0; i < spikesGameDifficulty_arr.length; i++)
                {
                    if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(spikesGameDifficulty_arr[i], spikesCountOnCurrentLevel))
                    {

                        spikesCountnLevel_gamedifficulty++;

                        GameDifficultyUp();

                        if (cosmicModeOn_bol == true && spacePortalGameMode_bol == false)
                            CrystalBackgroundSwap();

                        ShakeSmallNoConflict();


                        if (graphicQuality == "high" && spacePortalGameMode_bol == false)
                        {

                            FxBurst(fxYellowStar_prefab, 200, catHead, 300, 150, false);

                        }

                    }
                }

            }

        }

    }


    /// <summary>
    /// dataArray[0] is passed on to the targets unchanged, and dataArray[1] must be the enemy
    /// GameObject. A small 6-particle burst always plays. Random.Range(1, 100) yields 1 to 99, so a
    /// splashDmgChance of 25 fires on 25 of 99 rolls, and 99 or more always fires.
    /// </summary>
    public virtual void SplashDmgRoll(UnityScript.Lang.Array dataArray)
    {
        int randomNum = Random.Range(1, 100);

        FxSplashBurst(6, (GameObject)dataArray[1], 150, 40, false);

        if (randomNum <= splashDmgChance)
        {

            FxSplashBurst(50, (GameObject)dataArray[1], 150, 40, false);

            // Scans every GameObject in the scene and messages only root objects on layer 8 with
            // [splashDmgRange, dataArray[0]]. No distance filter is applied here; each receiver
            // gets the range. DontRequireReceiver lets objects without SplashDmgCheck ignore the
            // message.
            GameObject[] target_arr = (GameObject[])FindObjectsOfType(typeof(GameObject));
            foreach (GameObject targetsT in target_arr)
            {
                if (targetsT != null && targetsT.transform.parent == null && targetsT.layer == 8)
                {

                    UnityScript.Lang.Array dataArray2 = new UnityScript.Lang.Array(splashDmgRange, dataArray[0]);

                    targetsT.SendMessage("SplashDmgCheck", dataArray2, SendMessageOptions.DontRequireReceiver);

                }

            }

            GameObject theEnemyObject = (GameObject)dataArray[1];

            // Places the explosion at the enemy's x and y with a fixed z of -0.86, the same depth
            // that CrystalBgSwapExplosion uses.
            GameObject splashDmgExplosion_tgo = (GameObject)Instantiate(splashDmgExplosionPrefab, new Vector3(theEnemyObject.transform.position.x, theEnemyObject.transform.position.y, -0.86F), new Quaternion(0, 0, 0, 0));

            ShakeSmallerNoConflict();

            audioSourceObj.GetComponent<AudioSourceController>().SplashExplosion();

        }

    }

    //每到记录节点星星和天空颜色交换
    public virtual void CrystalBackgroundSwap()
    {
        // Keeps whiteObject2's colour but makes it fully transparent. Both ground sprites are
        // hidden before and again after the background for currentBackgroundNumber loads, so they
        // stay hidden while the particles are rebuilt and appear only at the end.
        whiteObject2.GetComponent<SpriteRenderer>().color = new Color(whiteObject2.GetComponent<SpriteRenderer>().color.r, whiteObject2.GetComponent<SpriteRenderer>().color.g, whiteObject2.GetComponent<SpriteRenderer>().color.b, 0);

        backgroundGroundLeft.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        backgroundGroundRight.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);

        GetGameBackgroundRandomSpecificLevel(currentBackgroundNumber);

        backgroundGroundLeft.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        backgroundGroundRight.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);


        // Destroys the particle objects from InitializeStage1 or an earlier swap and recreates
        // them with gameplayParticleColor as their start colour.
        Destroy(gameplayParticlesSmaller_go);
        Destroy(gameplayParticlesBigger_go);

        gameplayParticlesSmaller_go = (GameObject)Instantiate(gameplayParticlesSmaller_prefab, gameplayParticlesSmaller_prefab.transform.position, gameplayParticlesSmaller_prefab.transform.rotation);
        gameplayParticlesBigger_go = (GameObject)Instantiate(gameplayParticlesBigger_prefab, gameplayParticlesBigger_prefab.transform.position, gameplayParticlesBigger_prefab.transform.rotation);


        gameplayParticlesSmaller_go.GetComponent<ParticleSystem>().startColor = gameplayParticleColor;
        gameplayParticlesBigger_go.GetComponent<ParticleSystem>().startColor = gameplayParticleColor;


        backgroundGroundLeft.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        backgroundGroundRight.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);

    }

    //背景块爆炸
    public virtual IEnumerator CrystalBgSwapExplosion()
    {

        //Delay00.
        KillEnemiesCrystalExplosion();

        //Delay 01.
        audioSourceObj.GetComponent<AudioSourceController>().CarpetExplosion();
        // After enemies are killed, four explosions sweep left to right along y 2.19, at x -2.42,
        // -0.954, 1.204 and 2.645, 0.05 seconds apart. Being a coroutine, this must be started
        // with StartCoroutine.
        GameObject splashDmgExplosion_tgo1 = (GameObject)Instantiate(splashDmgExplosionPrefab, new Vector3(-2.42F, 2.19F, -0.86F), new Quaternion(0, 0, 0, 0));
        FxSplashBurst(50, splashDmgExplosion_tgo1, 150, 40, false);

        yield return new WaitForSeconds(0.05f);

        //Delay 02.
        GameObject splashDmgExplosion_tgo2 = (GameObject)Instantiate(splashDmgExplosionPrefab, new Vector3(-0.954F, 2.19F, -0.86F), new Quaternion(0, 0, 0, 0));
        FxSplashBurst(50, splashDmgExplosion_tgo2, 150, 40, false);


        yield return new WaitForSeconds(0.05f);

        //Delay 03.
        GameObject splashDmgExplosion_tgo3 = (GameObject)Instantiate(splashDmgExplosionPrefab, new Vector3(1.204F, 2.19F, -0.86F), new Quaternion(0, 0, 0, 0));
        FxSplashBurst(50, splashDmgExplosion_tgo3, 150, 40, false);

        yield return new WaitForSeconds(0.05f);

        //Delay 04.     
        GameObject splashDmgExplosion_tgo4 = (GameObject)Instantiate(splashDmgExplosionPrefab, new Vector3(2.645F, 2.19F, -0.86F), new Quaternion(0, 0, 0, 0));
        FxSplashBurst(50, splashDmgExplosion_tgo4, 150, 40, false);

    }

    //天空的图片变换
    public virtual void BackgroundImageSwap()
    {
        // Clamps the index: with 5 sprites, levels 0 to 4 use their own sprite, while level 7 uses
        // index 4. In the first branch the cloud materials are indexed by the same level, so that
        // array needs an entry for every level that has a sprite.
        if (currentLevel <= backgroundSpritesArray.Length - 1)
        {

            backgroundObj.GetComponent<SpriteRenderer>().sprite = (Sprite)backgroundSpritesArray[(int)currentLevel];

            scrollingBgObj.GetComponent<MeshRenderer>().material = backgroundCloudMaterialsArray[(int)currentLevel];

        }
        else {

            backgroundObj.GetComponent<SpriteRenderer>().sprite = (Sprite)backgroundSpritesArray[backgroundSpritesArray.Length - 1];

            scrollingBgObj.GetComponent<MeshRenderer>().material = backgroundCloudMaterialsArray[backgroundCloudMaterialsArray.Length - 1];

        }


    }

    public virtual void SetLevelCap()
    {

        // Reads this level's cap from DataManager.levelCapArray, which needs an entry for
        // currentLevel, and sends it to the GUIManager to place the crystal icons.
        ninjaCapOnThisLevel = (int)gameObject.GetComponent<DataManager>().levelCapArray[(int)currentLevel];

        print("ninjaCapOnThisLevel 多少 :" + ninjaCapOnThisLevel);

        //资源树的GUIManager 进行更新
        guiManager.SendMessage("PlaceCrystalGUIIcons", ninjaCapOnThisLevel, SendMessageOptions.DontRequireReceiver);

    }

    /// <summary>
    /// arr[0] is the language index and arr[1] the text grid. collect_str becomes the upper-cased
    /// entry at [languageNumber, 59] and prefixes the crystal label in the cutscene.
    /// </summary>
    public virtual void LanguageGridReceived(UnityScript.Lang.Array arr)
    {

        csvGrid = (string[,])arr[1];
        languageNumber = (int)arr[0];

        collect_str = csvGrid[languageNumber, 59].ToUpper();

    }

    /// <summary>
    /// Coroutine that plays the level intro in three timed phases of 0.5, 2 and 0.5 seconds and
    /// ends by starting StartLevel. The label text takes the selected stage and its rules from
    /// ChallengeSystemManager and the award count from GUIManager.
    /// </summary>
    public virtual IEnumerator StartLevelCutscene()
    {

        audioSourceObj.GetComponent<AudioSourceController>().PlayWooshZoom();

        string numberstring = null;

        int numberint = gameObject.GetComponent<ChallengeSystemManager>().selectdStage;

        UnityScript.Lang.Array rulesArray = gameObject.GetComponent<ChallengeSystemManager>().GetChallengeRules(numberint);

        // The target is six times rulesArray[8]: a value of 1 gives "6", which is padded to "06".
        // With an award count of 3 and collect_str "COLLECT", the label reads "COLLECT: 03/06".
        int stagesint = (int)rulesArray[8];

        numberstring = ""+(stagesint * 6);

        if (numberstring.Length == 1)
            numberstring = "0" + numberstring;

        string numberstring2 = "" + gameObject.GetComponent<GUIManager>().GetAwardCount();

        if (numberstring2.Length == 1)
            numberstring2 = "0" + numberstring2;

        // The stage number is shown 1-based and padded to three digits: selectdStage 4 gives
        // "005", 11 gives "012", and 120 gives "121".
        string numberstring3 = "" + (gameObject.GetComponent<ChallengeSystemManager>().selectdStage + 1);

        if (numberstring3.Length == 1)
            numberstring3 = "00" + numberstring3;

        if (numberstring3.Length == 2)
            numberstring3 = "0" + numberstring3;

        levelDescObj3.GetComponent<TextMesh>().text = numberstring3;
        // The text is set before measuring, because the renderer bounds follow the text.
        // levelDescObj3 sits 0.05 past levelDescObj4's width, and descCrystal sits 0.11 past
        // levelDescObj2's width.
        levelDescObj3.transform.localPosition = new Vector3(levelDescObj4.GetComponent<Renderer>().bounds.size.x + 0.05F, levelDescObj3.transform.localPosition.y, levelDescObj3.transform.localPosition.z);

        levelDescObj2.GetComponent<TextMesh>().text = "" + collect_str + ": " + numberstring2 + "/" + numberstring;
        levelInfoObj2.GetComponent<TextMesh>().text = nextLevelDesc;
        levelInfoObj2.GetComponent<TextMesh>().color = nextLevelDescColor;

        descCrystal.transform.localPosition = new Vector3(levelDescObj2.GetComponent<Renderer>().bounds.size.x + 0.11F, descCrystal.transform.localPosition.y, descCrystal.transform.localPosition.z);

        // Phase one: the three texts start off screen at x -5.5 and slide to -1 over 0.5 seconds,
        // while the cinema bars close in and the camera zooms to 1.
        levelDescObj2.transform.position = new Vector3(-5.5F, levelDescObj2.transform.position.y, levelDescObj2.transform.position.z);
        levelDescObj4.transform.position = new Vector3(-5.5F, levelDescObj4.transform.position.y, levelDescObj4.transform.position.z);
        levelInfoObj2.transform.position = new Vector3(-5.5F, levelInfoObj2.transform.position.y, levelInfoObj2.transform.position.z);

        cinemaBlockTop.GetComponent<MoveManager>().Move1Transition(0.5F, new Vector3(cinemaBlockTop.transform.position.x, 6.55F, cinemaBlockTop.transform.position.z));

        cinemaBlockBot.GetComponent<MoveManager>().Move1Transition(0.5F, new Vector3(cinemaBlockBot.transform.position.x, -2.15F, cinemaBlockBot.transform.position.z));

        CameraZoomAnimation(1F, 0.5F);

        CameraMoveToPosition(new Vector3(this.gameObject.transform.position.x, 2.33F, this.gameObject.transform.position.z), new Vector3(0, 0, 0), .5F);

        levelDescObj2.GetComponent<MoveManager>().Move1Transition(.5F, new Vector3(-1F, levelDescObj2.transform.position.y, levelDescObj2.transform.position.z));
        levelInfoObj2.GetComponent<MoveManager>().Move1Transition(.5F, new Vector3(-1F, levelInfoObj2.transform.position.y, levelInfoObj2.transform.position.z));
        levelDescObj4.GetComponent<MoveManager>().Move1Transition(.5F, new Vector3(-1F, levelDescObj4.transform.position.y, levelDescObj4.transform.position.z));

        yield return new WaitForSeconds(.5F);


        // Phase two: ultra and the shooting pose are cleared so the cat is idle, the enemy portals
        // appear and the cutscene pows start. The camera then zooms slowly to 0.9 while the texts
        // drift to -0.65 over 2 seconds.
        ultraOn_bol = false;
        UltraStop();


        catHeadAnimator.SetBool("shoting", false);
        catHeadAnimator.SetBool("idle", true);
        laserMask.GetComponent<SpriteRenderer>().enabled = false;

        catEyeR[0].GetComponent<Animator>().SetBool("active", false);

        catEyeL[0].GetComponent<Animator>().SetBool("active", false);

        ShowEnemyPortals();
        StartCoroutine(DoCutscenePows());
        CameraZoomAnimation(0.9F, 2);

        CameraMoveToPosition(new Vector3(this.gameObject.transform.position.x, 2.58F, this.gameObject.transform.position.z), new Vector3(0, 0, 0), 2);
        levelDescObj2.GetComponent<MoveManager>().Move1Transition(2F, new Vector3(-0.65F, levelDescObj2.transform.position.y, levelDescObj2.transform.position.z));
        levelInfoObj2.GetComponent<MoveManager>().Move1Transition(2F, new Vector3(-0.65F, levelInfoObj2.transform.position.y, levelInfoObj2.transform.position.z));
        levelDescObj4.GetComponent<MoveManager>().Move1Transition(2F, new Vector3(-0.65F, levelDescObj4.transform.position.y, levelDescObj4.transform.position.z));

        yield return new WaitForSeconds(2F);


        // Phase three: the bars, camera and zoom return to their game values, and the texts leave
        // at x 5.
        cinemaBlockTop.GetComponent<MoveManager>().Move1Transition(0.5F, new Vector3(cinemaBlockTop.transform.position.x, 8.28F, cinemaBlockTop.transform.position.z));

        cinemaBlockBot.GetComponent<MoveManager>().Move1Transition(0.5F, new Vector3(cinemaBlockBot.transform.position.x, -4F, cinemaBlockBot.transform.position.z));

        CameraZoomAnimation(cameraGameZoomInPos, 0.5F);

        CameraMoveToPosition(cameraMainOrgPos, new Vector3(0, 0, 0), .5F);

        levelDescObj2.GetComponent<MoveManager>().Move1Transition(.5F, new Vector3(5F, levelDescObj2.transform.position.y, levelDescObj2.transform.position.z));
        levelInfoObj2.GetComponent<MoveManager>().Move1Transition(.5F, new Vector3(5F, levelInfoObj2.transform.position.y, levelInfoObj2.transform.position.z));
        levelDescObj4.GetComponent<MoveManager>().Move1Transition(.5F, new Vector3(5F, levelDescObj4.transform.position.y, levelDescObj4.transform.position.z));

        audioSourceObj.GetComponent<AudioSourceController>().PlayWooshZoomOut();

        yield return new WaitForSeconds(.5F);



        // The camera move flags and cutsceneOn_bol are cleared only after the last wait, and
        // StartLevel starts only then, so gameplay resumes after every transition has had its full
        // time.
        cameraMove2Right_bol = false;
        cameraMove2Center_bol = false;
        cameraMove2Left_bol = false;

        cameraMove3Right_bol = false;
        cameraMove3Left_bol = false;

        cutsceneOn_bol = false;

        StartCoroutine(StartLevel());

    }


    /// <summary>
    /// precentNum is a percentage: Random.Range(0, 100) gives 0 to 99, so 30 plays the Pow sound on
    /// 30 of 100 calls, 0 never plays it and 100 always does. The shooting pose, laser mask, shot
    /// text and glowing eyes then show for 0.1 seconds before resetting to idle.
    /// </summary>
    public virtual IEnumerator DoPow(int precentNum)
    {

        int random = Random.Range(0, 100);

        if (random < precentNum)
            FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/Pow", new Vector3(0, 0, 0));

        //动画状态更新
        catHeadAnimator.SetBool("idle", false);
        //传入shoting状态
        catHeadAnimator.SetBool("shoting", true);
        laserMask.GetComponent<SpriteRenderer>().enabled = true;
        //显式"pow"
        SpawnShotText();

        //眼部发光
        catEyeR[0].GetComponent<Animator>().SetBool("active", true);

        catEyeL[0].GetComponent<Animator>().SetBool("active", true);


        yield return new WaitForSeconds(.1f);

        catHeadAnimator.SetBool("idle", true);
        catHeadAnimator.SetBool("shoting", false);
        laserMask.GetComponent<SpriteRenderer>().enabled = false;

        catEyeR[0].GetComponent<Animator>().SetBool("active", false);

        catEyeL[0].GetComponent<Animator>().SetBool("active", false);


    }

}
