/*
 * Plays the timed intro that runs before each level starts, and the short effects that end the
 * powers or reroll the cat head. Each public method is a coroutine, started with StartCoroutine,
 * that sets shared GameManager fields and objects, waits with WaitForSeconds, then reverses or
 * destroys what it set up. StartLevelIntro disables the game buttons first, starts StartLevel
 * partway through, and enables the buttons again only at its end. WaitForSeconds counts scaled
 * time, so any time-scale change made while one of these runs changes how long its pauses last in
 * real time.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityScript.Lang;

public partial class GameManager : MonoBehaviour
{
    /// <summary>
    /// Takes about 3.5 scaled seconds in all (1.5 + 0.5 + 0.5 + 0.25 + 0.25 + 0.1 + 0.3 + 0.1).
    /// When autoMode_bol is true, the stage text panels and the letterbox bars are skipped, but the
    /// camera, sound and cat-head steps still run.
    /// </summary>
    public IEnumerator StartLevelIntro()
    {
        // Gold rush setup is applied before any button or visual change.
        if (goldRushModeOn_bol) GoldRushSet();
        // Both disable calls are made again at the chime, because taps during the intro must not
        // reach the game before the final enable calls.
        DisableGameBtns();
        DisableGameButtons();
        Destroy(tutorialInfoHolder);
        StartCoroutine(PlayInitMusic());
        ((TransitionManager)(whiteObject2.GetComponent(typeof(TransitionManager)))).Opacity1Transition(0.44f, whiteObject2, 1);
        ((TransitionManager)(backgroundGroundLeft.GetComponent(typeof(TransitionManager)))).Opacity1Transition(0.44f, backgroundGroundLeft, 0);
        ((TransitionManager)(backgroundGroundRight.GetComponent(typeof(TransitionManager)))).Opacity1Transition(0.44f, backgroundGroundRight, 0);
        // Zooms the camera out, and it stays zoomed out during the star and flash phase.
        CameraZoomAnimation(3.2f, 1.3f);
        ((AudioSourceController)(audioSourceObj.GetComponent(typeof(AudioSourceController)))).PlaySpaceWorldZoom();
        StarsTransitionsSpawnStart();
        UltraPlayPow();
        // These flags stay raised for the first 1.5 seconds of the intro, and the matching stop
        // calls follow the wait.
        ultraOn_bol = true;
        apocalipseCatShapeSpawning_bol = true;
        ((AudioSourceController)(audioSourceObj.GetComponent(typeof(AudioSourceController)))).PlaySpaceLevelStart();
        // The two waits give 1.5 scaled seconds of star effects before the scene settles.
        yield return new WaitForSeconds(1);
        yield return new WaitForSeconds(0.5f);
        // Vector3 is a value type, so the position is copied, its z alone is changed, and the copy
        // is written back. The cat head keeps its x and y.
        Vector3 catHeadPos = catHead.transform.position;
        catHeadPos.z = 0.611f;
        catHead.transform.position = catHeadPos;
        // The cat-shape spawning flag is cleared before the ground sprites fade back to full
        // white.
        apocalipseCatShapeSpawning_bol = false;
        StarsTransitionsSpawnStop();
        ((TransitionManager)(whiteObject2.GetComponent(typeof(TransitionManager)))).Opacity1Transition(0.5f, whiteObject2, 0);
        ((TransitionManager)(backgroundGroundLeft.GetComponent(typeof(TransitionManager)))).Color1Transition(0.5f, backgroundGroundLeft, new Color(1, 1, 1, 1));
        ((TransitionManager)(backgroundGroundRight.GetComponent(typeof(TransitionManager)))).Color1Transition(0.5f, backgroundGroundRight, new Color(1, 1, 1, 1));
        // The stage text is built here and placed off screen, so it can slide in later.
        if (!autoMode_bol)
        {
            string target_str = null;
            int challStage_int = ((ChallengeSystemManager)(gameObject.GetComponent(typeof(ChallengeSystemManager)))).selectdStage;
            var chRules_array = ((ChallengeSystemManager)(gameObject.GetComponent(typeof(ChallengeSystemManager)))).GetChallengeRules(challStage_int);
            // Slot 8 of the challenge rules is read as an int. It must hold a boxed integer or the
            // unbox fails.
            int challStageAward_int = RuntimeServices.UnboxInt32(chRules_array[8]);
            // The target is six times the award value. For example, an award of 2 gives "12", and
            // an award of 1 gives "6", which the next line pads to "06".
            target_str = RuntimeServices.op_Addition(string.Empty, (object)(challStageAward_int * 6));
            if (target_str.Length == 1) {target_str = RuntimeServices.op_Addition("0", target_str);}
            // The collected count is padded to two digits in the same way, so 3 becomes "03".
            string collected_str = RuntimeServices.op_Addition(string.Empty, (object)((GUIManager)(gameObject.GetComponent(typeof(GUIManager)))).GetAwardCount());
            if (collected_str.Length == 1) {collected_str = RuntimeServices.op_Addition("0", collected_str);}
            string level_str = RuntimeServices.op_Addition(string.Empty, (object)(((ChallengeSystemManager)(gameObject.GetComponent(typeof(ChallengeSystemManager)))).selectdStage + 1));
            if (level_str.Length == 1) {level_str = RuntimeServices.op_Addition("00", level_str);}
            if (level_str.Length == 2) {level_str = RuntimeServices.op_Addition("0", level_str);}
            ((TextMesh)(levelDescObj3.GetComponent(typeof(TextMesh)))).text = level_str;
            Vector3 levelDesc3Pos = levelDescObj3.transform.localPosition;
            // The stage number sits just right of levelDescObj4's rendered width plus 0.05. The
            // text is set first so the label is placed after it.
            levelDesc3Pos.x = levelDescObj4.GetComponent<Renderer>().bounds.size.x + 0.05f;
            levelDescObj3.transform.localPosition = levelDesc3Pos;
            ((TextMesh)(levelDescObj2.GetComponent(typeof(TextMesh)))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(collect_str, ": "), collected_str), "/"), target_str);
            Vector3 descCrystalPos = descCrystal.transform.localPosition;
            descCrystalPos.x = levelDescObj2.GetComponent<Renderer>().bounds.size.x + 0.11f;
            descCrystal.transform.localPosition = descCrystalPos;
            ((TextMesh)(levelInfoObj2.GetComponent(typeof(TextMesh)))).text = nextLevelDesc;
            ((TextMesh)(levelInfoObj2.GetComponent(typeof(TextMesh)))).color = nextLevelDescColor;
            Vector3 levelDesc2Pos = levelDescObj2.transform.position;
            levelDesc2Pos.x = -5.5f;
            levelDescObj2.transform.position = levelDesc2Pos;
            Vector3 levelDesc4Pos = levelDescObj4.transform.position;
            levelDesc4Pos.x = -5.5f;
            levelDescObj4.transform.position = levelDesc4Pos;
            Vector3 levelInfo2Pos = levelInfoObj2.transform.position;
            levelInfo2Pos.x = -5.5f;
            levelInfoObj2.transform.position = levelInfo2Pos;
            ((MoveManager)(cinemaBlockTop.GetComponent(typeof(MoveManager)))).Move1Transition(0.5f, new Vector3(cinemaBlockTop.transform.position.x, 6.55f, cinemaBlockTop.transform.position.z));
            ((MoveManager)(cinemaBlockBot.GetComponent(typeof(MoveManager)))).Move1Transition(0.5f, new Vector3(cinemaBlockBot.transform.position.x, -2.15f, cinemaBlockBot.transform.position.z));
        }
        CameraZoomAnimation(1, 0.5f);
        CameraMoveToPosition(new Vector3(gameObject.transform.position.x, 2, gameObject.transform.position.z), new Vector3(0, 0, 0), 0.5f);
        if (!autoMode_bol)
        {
            ((MoveManager)(levelDescObj2.GetComponent(typeof(MoveManager)))).Move1Transition(0.5f, new Vector3(-1, levelDescObj2.transform.position.y, levelDescObj2.transform.position.z));
            ((MoveManager)(levelInfoObj2.GetComponent(typeof(MoveManager)))).Move1Transition(0.5f, new Vector3(-1, levelInfoObj2.transform.position.y, levelInfoObj2.transform.position.z));
            ((MoveManager)(levelDescObj4.GetComponent(typeof(MoveManager)))).Move1Transition(0.5f, new Vector3(-1, levelDescObj4.transform.position.y, levelDescObj4.transform.position.z));
        }
        yield return new WaitForSeconds(0.5f);
        UltraStop();
        CameraMoveToPosition(new Vector3(gameObject.transform.position.x, 2.7f, gameObject.transform.position.z), new Vector3(0, 0, 0), 2.5f);
        if (!autoMode_bol)
        {
            ((MoveManager)(levelDescObj2.GetComponent(typeof(MoveManager)))).Move1Transition(2, new Vector3(-0.65f, levelDescObj2.transform.position.y, levelDescObj2.transform.position.z));
            ((MoveManager)(levelInfoObj2.GetComponent(typeof(MoveManager)))).Move1Transition(2, new Vector3(-0.65f, levelInfoObj2.transform.position.y, levelInfoObj2.transform.position.z));
            ((MoveManager)(levelDescObj4.GetComponent(typeof(MoveManager)))).Move1Transition(2, new Vector3(-0.65f, levelDescObj4.transform.position.y, levelDescObj4.transform.position.z));
        }
        ((Animator)(heartObjectRenderer.GetComponent(typeof(Animator)))).enabled = true;
        CameraZoomAnimation(0.8f, 2.5f);
        ((AudioSourceController)(audioSourceObj.GetComponent(typeof(AudioSourceController)))).PlayChime();
        DisableGameBtns();
        DisableGameButtons();
        yield return new WaitForSeconds(0.5f);
        ((AudioSourceController)(audioSourceObj.GetComponent(typeof(AudioSourceController)))).PlayTentacleAttack2();
        // StartLevel runs alongside the rest of this coroutine and does not wait for the shots
        // below.
        StartCoroutine(StartLevel());
        yield return new WaitForSeconds(0.25f);
        ((TransitionManager)(heartObjectRenderer.GetComponent(typeof(TransitionManager)))).ShakeObject(heartObjectRenderer, 0.1f, 0.006f);
        ShakeSmallNoConflict();
        // Sets the time scale to 1, whatever it was before. The waits after this line run at
        // normal speed.
        Time.timeScale = 1;
        yield return new WaitForSeconds(0.25f);
        // Fires the first of two shot pulses. Each pulse switches the cat head to shooting, shows
        // the laser mask and lights eye index 0 on both sides for 0.1 seconds, then turns them
        // back off. The pulses are 0.3 seconds apart.
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/Pow", new Vector3(0, 0, 0));
        catHeadAnimator.SetBool("idle", false);
        catHeadAnimator.SetBool("shoting", true);
        ((SpriteRenderer)(laserMask.GetComponent(typeof(SpriteRenderer)))).enabled = true;
        SpawnShotText();
        ((Animator)(catEyeR[0].GetComponent(typeof(Animator)))).SetBool("active", true);
        ((Animator)(catEyeL[0].GetComponent(typeof(Animator)))).SetBool("active", true);
        yield return new WaitForSeconds(0.1f);
        catHeadAnimator.SetBool("idle", true);
        catHeadAnimator.SetBool("shoting", false);
        ((SpriteRenderer)(laserMask.GetComponent(typeof(SpriteRenderer)))).enabled = false;
        ((Animator)(catEyeR[0].GetComponent(typeof(Animator)))).SetBool("active", false);
        ((Animator)(catEyeL[0].GetComponent(typeof(Animator)))).SetBool("active", false);
        yield return new WaitForSeconds(0.3f);
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/Pow", new Vector3(0, 0, 0));
        catHeadAnimator.SetBool("idle", false);
        catHeadAnimator.SetBool("shoting", true);
        ((SpriteRenderer)(laserMask.GetComponent(typeof(SpriteRenderer)))).enabled = true;
        SpawnShotText();
        ((Animator)(catEyeR[0].GetComponent(typeof(Animator)))).SetBool("active", true);
        ((Animator)(catEyeL[0].GetComponent(typeof(Animator)))).SetBool("active", true);
        yield return new WaitForSeconds(0.1f);
        ((Animator)(catEyeR[0].GetComponent(typeof(Animator)))).SetBool("active", false);
        ((Animator)(catEyeL[0].GetComponent(typeof(Animator)))).SetBool("active", false);
        catHeadAnimator.SetBool("idle", true);
        catHeadAnimator.SetBool("shoting", false);
        ((SpriteRenderer)(laserMask.GetComponent(typeof(SpriteRenderer)))).enabled = false;
        // Returns the camera to its gameplay zoom and original position over 0.4 seconds.
        CameraZoomAnimation(cameraGameZoomInPos, 0.4f);
        CameraMoveToPosition(cameraMainOrgPos, new Vector3(0, 0, 0), 0.4f);
        ((AudioSourceController)(audioSourceObj.GetComponent(typeof(AudioSourceController)))).PlayWooshZoomOut();
        if (!autoMode_bol)
        {
            ((MoveManager)(levelDescObj2.GetComponent(typeof(MoveManager)))).Move1Transition(0.5f, new Vector3(5, levelDescObj2.transform.position.y, levelDescObj2.transform.position.z));
            ((MoveManager)(levelInfoObj2.GetComponent(typeof(MoveManager)))).Move1Transition(0.5f, new Vector3(5, levelInfoObj2.transform.position.y, levelInfoObj2.transform.position.z));
            ((MoveManager)(levelDescObj4.GetComponent(typeof(MoveManager)))).Move1Transition(0.5f, new Vector3(5, levelDescObj4.transform.position.y, levelDescObj4.transform.position.z));
            ((MoveManager)(cinemaBlockTop.GetComponent(typeof(MoveManager)))).Move1Transition(0.5f, new Vector3(cinemaBlockTop.transform.position.x, 8.28f, cinemaBlockTop.transform.position.z));
            ((MoveManager)(cinemaBlockBot.GetComponent(typeof(MoveManager)))).Move1Transition(0.5f, new Vector3(cinemaBlockBot.transform.position.x, -4, cinemaBlockBot.transform.position.z));
        }
        // Fades the coin counter over 0.6 seconds. GetComponentsInChildren also returns the
        // counter's own transform. Sprites whose names contain "dummy" or "plus" fade to full
        // opacity, other sprites fade to 0.75, and text meshes fade to 1. An object with both a
        // sprite and a text mesh gets both fades.
        float counterCoinAlpha_flt = 0.6f;
        Component[] coinCounterSingleObjects_comp = CoinsCounter_obj.GetComponentsInChildren(typeof(Transform));
        GameObject startCoinCoutnerObj_obj = null;
        for (int i_int = 0; i_int < coinCounterSingleObjects_comp.Length; i_int++)
        {
            startCoinCoutnerObj_obj = coinCounterSingleObjects_comp[i_int].gameObject;
            if (startCoinCoutnerObj_obj.GetComponent(typeof(SpriteRenderer))) {if (!startCoinCoutnerObj_obj.name.Contains("dummy") && !startCoinCoutnerObj_obj.name.Contains("plus")) {((TransitionManager)(startCoinCoutnerObj_obj.GetComponent(typeof(TransitionManager)))).Opacity1Transition(counterCoinAlpha_flt, startCoinCoutnerObj_obj, 0.75f);} else {((TransitionManager)(startCoinCoutnerObj_obj.GetComponent(typeof(TransitionManager)))).Opacity1Transition(counterCoinAlpha_flt, startCoinCoutnerObj_obj, 1);}}
            if (startCoinCoutnerObj_obj.GetComponent(typeof(TextMesh))) {((TransitionManager)(startCoinCoutnerObj_obj.GetComponent(typeof(TransitionManager)))).TextMesh1TransitionOpacity(counterCoinAlpha_flt, startCoinCoutnerObj_obj, 1);}
        }
        // The head start menu is removed and unused assets are unloaded only once the intro no
        // longer needs them. The buttons are then enabled again.
        Destroy(HeadStartMenuHolder);
        Resources.UnloadUnusedAssets();
        EnableGameButtons();
        EnableGameBtns();
    }

    /// <summary>
    /// The dice button stays disabled from the start to the end, so a second reroll cannot begin
    /// while one is still running.
    /// </summary>
    public IEnumerator RerollCatHeadAnim()
    {
        Color randBgCol_color;
        guiManager.DiceBtnDisable();
        // Random.Range with ints leaves out its upper bound, so any index in deathBgColors can be
        // picked. The array must not be empty. The chosen color is applied with alpha 0 and then
        // faded in.
        randBgCol_color = deathBgColors[UnityEngine.Random.Range(0, deathBgColors.Length)];
        ((SpriteRenderer)(diceBg_GObj.GetComponent(typeof(SpriteRenderer)))).color = new Color(randBgCol_color.r, randBgCol_color.g, randBgCol_color.b, 0);
        ((TransitionManager)(diceBg_GObj.GetComponent(typeof(TransitionManager)))).Opacity1Transition(0.3f, diceBg_GObj, 1);
        ((TransitionManager)(diceIco_GObj.GetComponent(typeof(TransitionManager)))).Opacity1Transition(0.3f, diceIco_GObj, 1);
        // The background and cat head are swapped only while the dice overlay covers the screen.
        yield return new WaitForSeconds(0.3f);
        GetGameBackgroundRandom();
        Destroy(gameplayParticlesSmaller_go);
        Destroy(gameplayParticlesBigger_go);
        Destroy(catHead);
        // Unity's Destroy takes effect at the end of the frame. This short wait lets the old cat
        // head and particles go before the new ones are made.
        yield return new WaitForSeconds(0.01f);
        RerollCatHead();
        // New particle systems are made from the prefabs at the prefabs' own position and
        // rotation, and both are tinted with gameplayParticleColor.
        gameplayParticlesSmaller_go = Instantiate(gameplayParticlesSmaller_prefab, gameplayParticlesSmaller_prefab.transform.position, gameplayParticlesSmaller_prefab.transform.rotation);
        gameplayParticlesBigger_go = Instantiate(gameplayParticlesBigger_prefab, gameplayParticlesBigger_prefab.transform.position, gameplayParticlesBigger_prefab.transform.rotation);
        ((ParticleSystem)(gameplayParticlesSmaller_go.GetComponent(typeof(ParticleSystem)))).startColor = gameplayParticleColor;
        ((ParticleSystem)(gameplayParticlesBigger_go.GetComponent(typeof(ParticleSystem)))).startColor = gameplayParticleColor;
        yield return new WaitForSeconds(0.1f);
        ((TransitionManager)(diceBg_GObj.GetComponent(typeof(TransitionManager)))).Opacity1Transition(0.3f, diceBg_GObj, 0);
        ((TransitionManager)(diceIco_GObj.GetComponent(typeof(TransitionManager)))).Opacity1Transition(0.3f, diceIco_GObj, 0);
        guiManager.DiceBtnEnable();
    }

    /// <summary>
    /// Clears beamPowerActive_bol at once. It then fades beamBgGo out over 0.4 seconds and destroys
    /// it once the fade has had time to finish.
    /// </summary>
    public IEnumerator VoidPowerEnd()
    {
        ShakeSmallNoConflict();
        beamPowerActive_bol = false;
        ((TransitionManager)(beamBgGo.GetComponent(typeof(TransitionManager)))).Opacity1Transition(0.4f, beamBgGo, 0);
        yield return new WaitForSeconds(0.4f);
        Destroy(beamBgGo);
    }

    /// <summary>
    /// Clears voidPowerActive_bol, notifies enemies, then fades out and removes the void visuals
    /// over 0.4 seconds.
    /// </summary>
    public IEnumerator DiePowerEnd()
    {
        GameObject[] enObjs_mainHero;
        GameObject[] allObjectsArr_array;
        ((AudioSourceController)(audioSourceObj.GetComponent(typeof(AudioSourceController)))).PlayVoidClose();
        ShakeSmallNoConflict();
        voidPowerActive_bol = false;
        // Checks every active GameObject. Only root objects on layer 8 get the message.
        enObjs_mainHero = (GameObject[])UnityEngine.Object.FindObjectsOfType(typeof(GameObject));
        allObjectsArr_array = enObjs_mainHero;
        for (int i_int = 0; i_int < allObjectsArr_array.Length; i_int++)
        {
            GameObject enObj = allObjectsArr_array[i_int];
            // The first test skips objects that were destroyed after the search.
            // DontRequireReceiver lets objects without a SuccedByVoidEnd method pass without an
            // error.
            if (enObj && enObj.transform.parent == null && enObj.layer == 8) {enObj.SendMessage("SuccedByVoidEnd", StopEnemiesCurrrentDuration, SendMessageOptions.DontRequireReceiver);}
        }
        // Each void object is checked for null because it may not exist when this runs. The two
        // cat head objects are destroyed at once, while the background and the left sky are
        // animated first.
        if (voidCatHObjLeft != null) {Destroy(voidCatHObjLeft);}
        if (voidCatHObjRight != null) {Destroy(voidCatHObjRight);}
        if (voidBgGo != null) {((TransitionManager)(voidBgGo.GetComponent(typeof(TransitionManager)))).Opacity1Transition(0.4f, voidBgGo, 0);}
        // Scales the left sky down to zero in x and y over 0.4 seconds, and it is destroyed after
        // the wait.
        if (voidSkyObjLeft != null) {((TransitionManager)(voidSkyObjLeft.GetComponent(typeof(TransitionManager)))).Scale1Transition(0.4f, voidSkyObjLeft, new Vector3(0, 0, 1));}
        yield return new WaitForSeconds(0.4f);
        if (voidSkyObjLeft != null) {Destroy(voidSkyObjLeft);}
        if (voidBgGo != null) {Destroy(voidBgGo);}
    }

    public IEnumerator SlowDaBulletTime()
    {
        // timeAnimInProgress stays true for the whole slow-down and is cleared only after the
        // scale change back to 1 has been started.
        timeAnimInProgress = true;
        // The distance is reset both before and after the effect, so the brief slow-down begins
        // and ends from the same state.
        ResetBulletTimeDistance();
        // The maximum opacity is set before the color rises, and the other crystal effects change
        // it to their own values.
        redCrystalMaxOpacityCurr = redCrystalMaxOpacity;
        CrystalBgColUp(redCrystalBgColor);
        // Asks for a time scale of 0.3 over 0.1 seconds. Because WaitForSeconds counts scaled
        // time, the 0.2-second pause lasts longer in real time while the scale is low.
        ChangeTimeScale(0.3f, 0.1f);
        yield return new WaitForSeconds(0.2f);
        CrystalBgColDown();
        ChangeTimeScale(1, 0.1f);
        timeAnimInProgress = false;
        ResetBulletTimeDistance();
    }

    public IEnumerator CrystalVoidOpacity()
    {
        // Same rise and fall as the red crystal effect, with a 0.075 opacity cap and a purple
        // tone.
        redCrystalMaxOpacityCurr = 0.075f;
        CrystalBgColUp(new Color32(207, 111, 252, 1));
        yield return new WaitForSeconds(0.2f);
        CrystalBgColDown();
    }

    public IEnumerator CrystalDieOpacity()
    {
        // Same pattern again, with a 0.2 opacity cap and a dark tone.
        redCrystalMaxOpacityCurr = 0.2f;
        CrystalBgColUp(new Color32(57, 52, 76, 1));
        yield return new WaitForSeconds(0.2f);
        CrystalBgColDown();
    }
}
