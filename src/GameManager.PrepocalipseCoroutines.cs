/*
 * Runs the end-of-stage sequence as chained coroutines on the partial GameManager. Prepocalipse
 * halts gameplay, clears enemies, awards, particles and active powers, then zooms the camera out
 * while fading to white and starting star transitions. It then takes one of three paths. In auto
 * mode it shows a scene board, swaps the cat head and hands off to EndPrepocalipseStartTutorial.
 * On the challenge stage or level 6 it only marks the stage finished. Otherwise it starts
 * EndPrepocalipse for the next stage. PlayerPrefs flags carry restart and pause-access state
 * through the sequence, and PlanetsFadeOut and ReflexTap are separate helpers.
 */
using UnityEngine;
using System.Collections;
using System;
using UnityEngine.Analytics;
using System.Collections.Generic;
using Random = UnityEngine.Random;

public partial class GameManager : MonoBehaviour
{
    //Stage end sequence, leads to the next stage or to the tutorial.
    public IEnumerator Prepocalipse()
    {
        print("prepocaipse STARTED");

        GetIsOpenHomePause(false);
        GetIsOpenOptionsBox2D(false);

        // A stored StartAgainGame value of 1 resets level and combo sequence to 0, and the flag is
        // cleared and saved at once so the reset happens only once.
        if (PlayerPrefs.GetInt("StartAgainGame") == 1)
        {
            currentLevel = 0;
            comboSequenceLevel = 0;
            PlayerPrefs.SetInt("StartAgainGame", 0);
            PlayerPrefs.Save();
        }

        // globalDiable_convar stays true for the whole sequence; of the follow-ups shown, only the
        // tutorial path sets it back to false, after its last wait.
        globalDiable_convar = true;
        GetComponent<AwardManager>().ClearSpawning();
        Resources.UnloadUnusedAssets();

        if (autoMode_bol == true)
        {
            autoWaitTxt.SendMessage("HidePopup");
        }

        // The level here is read from LevelProgressManager, not from this class's own
        // currentLevel, and the skin-skill buttons are stopped only once it has reached
        // skinSkillLevel.
        if (GetComponent<LevelProgressManager>().currentLevel >= skinSkillLevel)
        {
            SkinSkillDisable();
            ss_BtnR_go.SendMessage("StopCount");
            ss_BtnL_go.SendMessage("StopCount");
        }

        // The power-end coroutines are started without being awaited, so they run alongside the
        // rest of the sequence.
        if (voidPowerActive_bol == true)
        {
            StartCoroutine(PowerVoidEnd());
        }
        if (beamPowerActive_bol == true)
        {
            StartCoroutine(PowerBeamEnd());
        }

        GetComponent<AwardManager>().ResetAwardsSpawnIterations();
        ShakeSmallNoConflict();

        // Any graphicQuality string other than "high" or "mid" skips the star burst.
        if (graphicQuality == "high" || graphicQuality == "mid")
        {
            FxBurst(fxYellowStar_prefab, 250, catHead, 250f, 50f, false);
        }

        HideEnemyPortals();
        DisableGameButtons();
        ClearPrepocalipseTrash();
        heartObject.GetComponent<HeartControll>().AnimationQueueReset();
        FObjSwapZ();
        UltraStop();
        cutsceneDelay_bol = false;
        tapInfoPossible_bol = false;

        // WaitForSecondsRealtime uses unscaled time, so this short pause is not stretched by the
        // current timeScale.
        yield return new WaitForSecondsRealtime(0.01f);

        StartCoroutine(FreezeTimeReal(0.2f));

        if (gameplayParticlesSmaller_go != null)
        {
            gameplayParticlesSmaller_go.GetComponent<ParticleSystem>().Stop();
            Destroy(gameplayParticlesSmaller_go);
        }
        if (gameplayParticlesBigger_go != null)
        {
            gameplayParticlesBigger_go.GetComponent<ParticleSystem>().Stop();
            Destroy(gameplayParticlesBigger_go);
        }

        bulletTimePossible_bol = false;
        // Time.timeScale is forced back to 1 unless time skip is enabled, in which case the
        // current scale is kept.
        if (!timeSkipEnabled_bol)
        {
            Time.timeScale = 1;
        }
        ResetBulletTimeDistance();

        audioSourceObj.SendMessage("StopGameMusic");
        audioSourceObj.GetComponent<AudioSourceController>().PlayEndLvlSting();

        StopEnemiesCurrrentDuration = ApocalipseEnemySlow;
        StopEnemies();
        KillEnemiesPrepocalipse();
        CatHeadtToCenter(LightSwapDuration, false);
        ShieldOff();

        // DontRequireReceiver means no error is raised if the GUI or award objects have no
        // matching handler; the arguments travel as UnityScript arrays.
        guiManager.SendMessage("changeGUIColor", new UnityScript.Lang.Array(new float[] { LightSwapDuration, 0 }), SendMessageOptions.DontRequireReceiver);
        guiManager.HideIncomingAlert();
        awardManager.SendMessage("StopCountdown", null, SendMessageOptions.DontRequireReceiver);
        awardManager.SendMessage("clearAllAwards", new UnityScript.Lang.Array(new object[] { LightSwapDuration, new Color(1, 1, 1, 0) }), SendMessageOptions.DontRequireReceiver);

        // The coins counter moves over 0.6 s to the shop's gameplay position raised by 0.765
        // (0.065 + 0.7) on y, keeping its current z.
        CoinsCounter_obj.GetComponent<TransitionManager>().Move1Transition(0.6f, CoinsCounter_obj, new Vector3(GetComponent<ShopMenuControll>().coinsGameplayPositionX, GetComponent<ShopMenuControll>().coinsGameplayPositionY + 0.065f + 0.7f, CoinsCounter_obj.transform.position.z));

        spawnDeleayCountdown = false;
        ButtonAttackDeactivate();
        ButtonSlowDeactivate();

        if (slowTime_bol == true)
        {
            SlowEnemiesStop();
        }

        CameraZoomAnimation(3.2f, 3.5f);
        CameraMoveToPosition(cameraMainOrgPos, new Vector3(0, 0, 0), 3.5f);

        whiteObject2.GetComponent<TransitionManager>().Opacity1Transition(LightSwapDuration, whiteObject2, 1);
        backgroundGroundLeft.GetComponent<TransitionManager>().Opacity1Transition(LightSwapDuration, backgroundGroundLeft, 0);
        backgroundGroundRight.GetComponent<TransitionManager>().Opacity1Transition(LightSwapDuration, backgroundGroundRight, 0);
        HeartGlowChange(new Color(0, 0, 0, 0), new Color(1, 1, 1, 1), LightSwapDuration / 2, true);
        audioSourceObj.GetComponent<AudioSourceController>().PlaySpaceWorldZoom();

        // These waits use scaled time and total 0.3 + LightSwapDuration / 3; with
        // LightSwapDuration 3 that is 1.3 s before the stars start.
        yield return new WaitForSeconds(0.2f);
        yield return new WaitForSeconds(0.1f);
        yield return new WaitForSeconds(LightSwapDuration / 3);

        StarsTransitionsSpawnStart();
        UltraPlayPow();
        ultraOn_bol = true;
        audioSourceObj.GetComponent<AudioSourceController>().PlaySpaceLevelStart();

        // The normal path waits the remaining two thirds of LightSwapDuration. Auto mode waits
        // half of that (one third) before showing the scene board.
        if (!autoMode_bol)
        {
            yield return new WaitForSeconds(LightSwapDuration / 3 * 2);
        }
        else
        {
            yield return new WaitForSeconds(LightSwapDuration / 3 * 2 / 2);

            // GetComponentsInChildren of Transform includes the clone's root. Every part with a
            // SpriteRenderer or TextMesh is expected to carry a TransitionManager as well.
            GameObject sceneBoard = Instantiate(autoSceneBoard, autoSceneBoard.transform.position, autoSceneBoard.transform.rotation);
            Component[] sceneBoardParts = sceneBoard.GetComponentsInChildren(typeof(Transform));

            foreach (Transform part in sceneBoardParts)
            {
                GameObject partGo = part.gameObject;
                if (partGo.GetComponent<SpriteRenderer>())
                {
                    partGo.GetComponent<TransitionManager>().Opacity1Transition(1, partGo, 1);
                }
                if (partGo.GetComponent<TextMesh>())
                {
                    partGo.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(1, partGo, 1);
                }
            }

            yield return new WaitForSeconds(1);

            // ultraOn_bol is false only for the 0.1 s between destroying the current cat head and
            // spawning baseCatHead.
            ultraOn_bol = false;
            Destroy(catHead);

            yield return new WaitForSeconds(0.1f);

            GetCatHeadSpecific(baseCatHead);
            ultraOn_bol = true;

            yield return new WaitForSeconds(0.6f);

            // The part list captured at instantiation is reused, so the fade-out reaches the same
            // objects that faded in.
            foreach (Transform part in sceneBoardParts)
            {
                GameObject partGo = part.gameObject;
                if (partGo.GetComponent<SpriteRenderer>())
                {
                    partGo.GetComponent<TransitionManager>().Opacity1Transition(0.8f, partGo, 0);
                }
                if (partGo.GetComponent<TextMesh>())
                {
                    partGo.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(0.8f, partGo, 0);
                }
            }

            // The 1.2 s wait outlasts the 0.8 s fade, so the board is fully transparent before it
            // is destroyed.
            yield return new WaitForSeconds(1.2f);

            Destroy(sceneBoard);
        }

        ButtonAttackDeactivate();
        ButtonSlowDeactivate();
        FObjClear();
        ShieldOff();

        // Auto mode takes priority over the stage checks. autoMode_bol is cleared after the
        // tutorial coroutine starts; that coroutine clears it too.
        if (autoMode_bol == true)
        {
            StartCoroutine(EndPrepocalipseStartTutorial());
            autoMode_bol = false;
            StopAutoClicking();
        }
        else if (currentLevel == GetComponent<ChallengeSystemManager>().challengeStage || currentLevel == 6)
        {
            CheckForSkinUnlock();
            playerFinishedStage_bol = true;
            GetIsOpenHomePause(false);
            GetIsOpenOptionsBox2D(false);
        }
        else
        {
            // The small-game flags are reset and saved before the next stage is set up.
            PlayerPrefs.SetInt("OpenSmallGame", 0);
            PlayerPrefs.SetInt("OpenSmallGameRandom", 0);
            PlayerPrefs.Save();
            StartCoroutine(EndPrepocalipse());

            // Home pause and options access, disabled at the start of the sequence, come back only
            // after 6 real seconds on this path.
            yield return new WaitForSecondsRealtime(6f);

            GetIsOpenHomePause(true);
            GetIsOpenOptionsBox2D(true);
        }

        // This check runs after every path. The flag is cleared before the 6 s real-time wait so
        // pause access is restored once; on the next-stage path this adds a second wait.
        if (PlayerPrefs.GetInt("StartAgainIsOpenPause") == 1)
        {
            PlayerPrefs.SetInt("StartAgainIsOpenPause", 0);
            PlayerPrefs.Save();

            yield return new WaitForSecondsRealtime(6f);

            GetIsOpenHomePause(true);
            GetIsOpenOptionsBox2D(true);
        }
    }

    //Stage end, leads into the tutorial after auto mode.
    IEnumerator EndPrepocalipseStartTutorial()
    {
        if (voidPowerActive_bol == true)
        {
            StartCoroutine(PowerVoidEnd());
        }
        if (beamPowerActive_bol == true)
        {
            StartCoroutine(PowerBeamEnd());
        }

        apocalipseCatShapeSpawning_bol = false;
        autoMode_bol = false;
        StopAutoClicking();
        // Random.Range with int bounds excludes the upper bound, so the background index is 1, 2
        // or 3.
        GetGameBackgroundRandomSpecificLevelSpecific2(Random.Range(1, 4), 0);
        GetEnemySkinsLevel(0, nightmareModeOn_bol);

        yield return new WaitForSeconds(0.35f);

        StarsTransitionsSpawnStop();
        whiteObject2.GetComponent<TransitionManager>().Opacity1Transition(0.5f, whiteObject2, 0);
        backgroundGroundLeft.GetComponent<TransitionManager>().Color1Transition(0.5f, backgroundGroundLeft, new Color(1, 1, 1, 1));
        backgroundGroundRight.GetComponent<TransitionManager>().Color1Transition(0.5f, backgroundGroundRight, new Color(1, 1, 1, 1));
        HeartGlowChange(new Color(1, 1, 1, 1), new Color(0, 0, 0, 0), 0.5f, false);
        HeartUltraDisabled();
        UltraStop();

        // The tutorial always starts from level 1 and combo sequence 1, regardless of the level
        // just finished.
        currentLevel = 1;
        comboSequenceLevel = 1;
        SpawnStartStop();
        audioSourceObj.GetComponent<AudioSourceController>().PlayWooshZoom();
        PlayStartMusic();
        CameraZoomAnimation(1, 0.5f);
        CameraMoveToPosition(cameraMainOrgPos, new Vector3(0, 0, 0), 0.5f);

        yield return new WaitForSeconds(1);

        CameraZoomAnimation(cameraGameZoomInPos, 1.5f);
        tutorialCurrScenario = 1;
        reflexAmount = 0;
        reflexIcon1_go.GetComponent<SpriteRenderer>().sprite = null;
        reflexIcon2_go.GetComponent<SpriteRenderer>().sprite = null;
        reflexIcon3_go.GetComponent<SpriteRenderer>().sprite = null;

        // The left GUI part moves 2 units up from wherever it is, so each run shifts it further.
        // The crystal counter and score text are instead placed relative to their stored original
        // positions, 1 and 1.5 below.
        Vector3 leftGuiPartPos = leftGuiPart_go.transform.position;
        leftGuiPartPos.y = leftGuiPart_go.transform.position.y + 2;
        leftGuiPart_go.transform.position = leftGuiPartPos;

        Vector3 crystalCountBotPos = crystalCountBot_go.transform.localPosition;
        crystalCountBotPos.y = crystalCountBot_orgpos.y - 1;
        crystalCountBot_go.transform.localPosition = crystalCountBotPos;

        Vector3 totalScoreTextPos = totalScoreText_obj.transform.localPosition;
        totalScoreTextPos.y = totalScoreText_orgpo.y - 1.5f;
        totalScoreText_obj.transform.localPosition = totalScoreTextPos;

        StartCoroutine(PrepareTutorialAfterAutomode(1));

        tutorialControllsIcon.GetComponent<TransitionManager>().Opacity1Transition(1.5f, tutorialControllsIcon, 1);
        tutorialControllsIcoBg.GetComponent<TransitionManager>().Opacity1Transition(1.5f, tutorialControllsIcoBg, 0.95f);

        GetComponent<SkillLevelManager>().CastSkillRules();
        GetComponent<ChallengeSystemManager>().SetChallengeRules();

        // Only the ninja chance is non-zero during the tutorial.
        ninjaSpawnChance = 100;
        runnerSpawnChane = 0;
        samuraiSpawnChance = 0;
        ninjaSpecialSpawnChance = 0;
        runnerSpecialSpawnChane = 0;
        samuraiSpecialSpawnChance = 0;

        // GameObject.Find finds only active objects, so btnOptions must be active here for the
        // lookup to succeed before it is hidden.
        pauseBtn_go = GameObject.Find("btnOptions");
        pauseBtn_go.SetActive(false);

        tutorialControllsIconTxt_go.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(0.35f, tutorialControllsIconTxt_go, 1);

        yield return new WaitForSeconds(1.5f);

        // Input and the tutorial icon's collider are enabled last, after the 1.5 s wait that
        // matches the icon fade, so the icon cannot be tapped while it is still fading in.
        globalDiable_convar = false;
        standardButtonsOn = true;
        tutorialControllsIcon.GetComponent<BoxCollider2D>().enabled = true;
    }

    //Stage end, leads into the next stage.
    IEnumerator EndPrepocalipse()
    {
        if (voidPowerActive_bol == true)
        {
            StartCoroutine(PowerVoidEnd());
        }
        if (beamPowerActive_bol == true)
        {
            StartCoroutine(PowerBeamEnd());
        }

        apocalipseCatShapeSpawning_bol = false;
        // InitializeStage1 and StartLevelCutscene are started without being awaited; this
        // coroutine only times the fade back from white.
        StartCoroutine(InitializeStage1(2));
        GetGameBackgroundRandom();

        yield return new WaitForSeconds(0.35f);

        StarsTransitionsSpawnStop();
        whiteObject2.GetComponent<TransitionManager>().Opacity1Transition(0.5f, whiteObject2, 0);
        backgroundGroundLeft.GetComponent<TransitionManager>().Color1Transition(0.5f, backgroundGroundLeft, new Color(1, 1, 1, 1));
        backgroundGroundRight.GetComponent<TransitionManager>().Color1Transition(0.5f, backgroundGroundRight, new Color(1, 1, 1, 1));
        HeartGlowChange(new Color(1, 1, 1, 1), new Color(0, 0, 0, 0), 0.5f, false);
        HeartUltraDisabled();
        StartCoroutine(StartLevelCutscene());
        // The special award count is set to 2 for the new stage.
        awardManager.SpecialAwardCountSet(2);
    }

    //Fades the planets out, then removes them.
    IEnumerator PlanetsFadeOut(float time)
    {
        // Only planet1's hierarchy, its root included, is faded; all three planets are destroyed
        // once the time has passed.
        Component[] planetParts = planet1.GetComponentsInChildren(typeof(Transform));

        foreach (Transform part in planetParts)
        {
            GameObject partGo = part.gameObject;
            if (partGo.GetComponent<SpriteRenderer>())
            {
                partGo.GetComponent<TransitionManager>().Opacity1Transition(time, partGo, 0);
            }
        }

        yield return new WaitForSeconds(time);

        Destroy(planet1);
        Destroy(planet2);
        Destroy(planet3);
    }

    //One tap during a reflex event.
    IEnumerator ReflexTap()
    {
        audioSourceObj.GetComponent<AudioSourceController>().PlayScoreLoopSingle();

        reflexTapCountCurr = reflexTapCountCurr + 1;
        // The bar's y scale is reflexBarJumpPerTap times the taps counted so far, so it grows with
        // each tap toward the required count.
        reflexBarJumpPerTap = 1 / reflexTapsRequired;
        float reflexBarScale = reflexBarJumpPerTap * reflexTapCountCurr;

        reflexMeterUp_clone.GetComponent<TransitionManager>().Scale1Transition(0.1f, reflexMeterUp_clone, new Vector3(1, reflexBarScale, 1));
        FxYellowBurst(5, reflexMeterUp_clone, 50, 20, false);

        // The exact equality triggers success only on the tap that reaches reflexTapsRequired.
        // reflexEventOn_bol is cleared before the 0.1 s wait that precedes ReflexEventSucc.
        if (reflexTapCountCurr == reflexTapsRequired)
        {
            reflexEventOn_bol = false;

            yield return new WaitForSeconds(0.1f);

            StartCoroutine(ReflexEventSucc());
        }
    }
}
