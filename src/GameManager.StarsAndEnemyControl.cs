/*
 * GameManager methods that start visual effects: travelling stars, a fading planet, light and
 * white-overlay fades, cat-head moves and the reflex tap meter. They also broadcast commands to
 * enemies and freeze or unfreeze the scene. Most effect starters only record a start time, a start
 * value and a duration, then raise a flag; nothing in this file advances those effects frame by
 * frame. Enemy commands search every GameObject in the scene, keep root objects on layer 8, and
 * use SendMessage with DontRequireReceiver so objects without the handler are skipped.
 * FreezeAllObjects and UnfreezeAllObjects are meant to be called as a pair, because the slow-time
 * state is stashed and restored between them.
 */
using UnityEngine;
using System.Collections;

public partial class GameManager : MonoBehaviour {

    virtual public void StarsTransitionsSpawnStop() {
        starTransition_bol = false;
    }

    virtual public void StarsTransitionsSpawnStart() {
        // Resets the spawn countdown to the full interval before enabling spawning, so the first
        // star waits a whole interval rather than a leftover one.
        starTransitionSpawnTime_curr = starTransitionSpawnTime;
        starTransition_bol = true;
    }

    virtual public void PlanetsAnimation() {
        // Spawns at the prefab position shifted right by planetPlacement; the move at the end of
        // this method then slides it left by planetMove.
        planet1 = ((GameObject)Instantiate(planetPrefab, new Vector3(planetPrefab.transform.position.x + planetPlacement, planetPrefab.transform.position.y, planetPrefab.transform.position.z), planetPrefab.transform.rotation));
        Color descColor = nextLevelDescColor;
        SpriteRenderer planetRenderer = (SpriteRenderer)planet1.GetComponent(typeof(SpriteRenderer));
        Color planetColor = planetRenderer.color;
        // Only the RGB channels come from nextLevelDescColor; the prefab's alpha is kept.
        planetColor.r = descColor.r;
        planetColor.g = descColor.g;
        planetColor.b = descColor.b;
        planetRenderer.color = planetColor;
        Vector3 planetLocalScale = planet1.transform.localScale;
        planetLocalScale.x = planetScale;
        planetLocalScale.y = planetScale;
        planet1.transform.localScale = planetLocalScale;
        // GetComponentsInChildren also returns the root's own Transform, so the planet itself is
        // faded along with its children.
        Component[] children = planet1.GetComponentsInChildren(typeof(Transform));
        for (int i = 0; i < children.Length; i++)
        {
            GameObject child = ((Transform)children[i]).gameObject;
            // Only sprite-bearing objects are faded, and each of them must also carry a
            // TransitionManager or the cast call fails.
            if ((bool)((SpriteRenderer)child.GetComponent(typeof(SpriteRenderer))))
            {
                ((TransitionManager)child.GetComponent(typeof(TransitionManager))).Opacity1Transition(planetOpacityTime, child, planetOpacity);
            }
        }
        ((TransitionManager)planet1.GetComponent(typeof(TransitionManager))).Move1Transition(this.planetMoveTime, planet1, new Vector3(planet1.transform.position.x - this.planetMove, planet1.transform.position.y, planet1.transform.position.z));
    }

    /// <summary>
    /// Runs as a coroutine and must be started with StartCoroutine. It fades every sprite under
    /// planet1 to alpha 0 over time, waits the same time, then destroys all three planet fields.
    /// </summary>
    virtual public IEnumerator PlanetsAnimationEnd(float time) {
        Component[] children = planet1.GetComponentsInChildren(typeof(Transform));
        int index = 0;
        int count = children.Length;
        GameObject child;
        while (index < count) {
            child = ((Transform)children[index]).gameObject;
            if ((bool)((SpriteRenderer)child.GetComponent(typeof(SpriteRenderer)))) {
                ((TransitionManager)child.GetComponent(typeof(TransitionManager))).Opacity1Transition(time, child, 0);
            }
            index++;
        }
        yield return new WaitForSeconds(time);
        GameObject.Destroy(planet1);
        GameObject.Destroy(planet2);
        GameObject.Destroy(planet3);
    }
    
    virtual public void StarsTransitionsSpawn() {
        // Random.Range with float bounds includes both ends. For example, moveTime 0.4 sends the
        // star from x 6.2 to -6.2 in 0.4 seconds.
        float spawnY = Random.Range(-1f, 5.4f);
        float moveTime = Random.Range(0.1f, 1f);
        float alpha = Random.Range(0.5f, 1.2f);
        float scale = Random.Range(0.5f, 2f);
        GameObject star = ((GameObject)Instantiate(starTransition_prefab, new Vector3(6.2f, spawnY, starTransition_prefab.transform.position.z), starTransition_prefab.transform.rotation));
        SpriteRenderer starRenderer = (SpriteRenderer)star.GetComponent(typeof(SpriteRenderer));
        // The int overload of Random.Range excludes its upper bound, so every colour index is
        // valid; starTransitionColor must not be empty.
        starRenderer.color = starTransitionColor[Random.Range(0, starTransitionColor.Length)];
        Color starColor = starRenderer.color;
        starColor.a = alpha;
        starRenderer.color = starColor;
        ((TransitionManager)star.GetComponent(typeof(TransitionManager))).Move1Transition(moveTime, star, new Vector3(-6.2f, star.transform.position.y, star.transform.position.z));
        star.name = "transitionStarObject";
        ((DestroyAfterTime)star.GetComponent(typeof(DestroyAfterTime))).enabled = true;
        ((DestroyAfterTime)star.GetComponent(typeof(DestroyAfterTime))).destroyAfter = moveTime;
        Vector3 starScale = star.transform.localScale;
        starScale.x = scale;
        starScale.y = scale;
        star.transform.localScale = starScale;
    }

    virtual public void InitializeStage2Game(int level) {
        // The int level is widened to float for StartLevel2.
        stage2Manager.StartLevel2((float)level);
    }

    virtual public void StopEnemies() {
        GameObject[] allObjects = (GameObject[])GameObject.FindObjectsOfType(typeof(GameObject));
        // Unlike the other enemy broadcasts, this one has no liveness check on obj; child objects
        // are excluded by the parent test.
        foreach (GameObject obj in allObjects) if (obj.transform.parent == null && obj.layer == 8)
                obj.SendMessage("StopMovement", StopEnemiesCurrrentDuration, SendMessageOptions.DontRequireReceiver);
    }

    virtual public void CatHeadtToCenter(float moveduration, bool tutorialreturn) {
        // The start time, the start point and two copies of the duration are captured here, since
        // the movement is interpolated from these values. A false tutorialreturn leaves an already
        // set tutorial-return flag untouched.
        catHeadtToCenterStartTime = Time.time;
        catHeadtToCenterDuration = moveduration;
        catHeadtToCenterDurationFix = moveduration;
        catKnockStartPoint = catHead.transform.position;
        catHeadtToCenter_bol = true;
        if (tutorialreturn) {
			catHeadtToCenterTutorialReturn_bol = true;
        } 
    }

    virtual public void CatHeadtToSPPosition(float moveduration) {
        catHeadtToCenterStartTime = Time.time;
        catHeadtToCenterDuration = moveduration;
        catHeadtToCenterDurationFix = moveduration;
        // Same setup as CatHeadtToCenter, but it raises the SP-position flag and has no tutorial
        // option.
        catKnockStartPoint = catHead.transform.position;
        catHeadtToSPPos_bol = true;
    }

    virtual public void lightDownChangeDuration(float time) {
        // Must be set before lightDown, which reads LightSwapDuration both for the background fade
        // and for the lerp copy.
        LightSwapDuration = time;
        lightDown();
    }
    
    virtual public void lightDown() {
        LightCurrentDirection = LightDarkColor;
        // The current sprite colour is the lerp start, so a swap started mid-fade continues from
        // where the light is now.
        LightStartingColor = ((SpriteRenderer)lightObject.GetComponent(typeof(SpriteRenderer))).color;
        LightSwapStartTime = Time.time;
        // Standard buttons are disabled for the duration of the darkening.
        standardButtonsOn = false;
        ScrollBackgroundFade(LightSwapDuration);
        LightSwapDurationLerFix = LightSwapDuration;
        LightSwapping = true;
    }

    virtual public void EnemiesChangeColor() {
        GameObject[] allObjects = (GameObject[])GameObject.FindObjectsOfType(typeof(GameObject));
        // Each enemy receives StopEnemiesCurrrentDuration as the argument to ChangeColorOverTime.
        foreach (GameObject obj in allObjects) if ((bool)obj && obj.transform.parent == null && obj.layer == 8) {
                obj.SendMessage("ChangeColorOverTime", StopEnemiesCurrrentDuration, SendMessageOptions.DontRequireReceiver);
            }
    }

    virtual public void HideWhiteObject() {
        whiteCurrAlpha = ((SpriteRenderer)whiteObject.GetComponent(typeof(SpriteRenderer))).color;
        // Target alpha is 0.
        whiteNextAlpha = new Color(255,255,255,0);
        whiteStartTime = Time.time;
        whiteHideDurationCurrent = whiteHideDuration;
        whiteHideDurationCurrentFix = whiteHideDuration;
        whiteAlphaSequenceOn = true;
    }

    /// <summary>
    /// Shares whiteCurrAlpha, whiteNextAlpha, whiteStartTime and the duration fields with
    /// HideWhiteObject, so starting one overwrites the other's start values; only the flag raised
    /// differs.
    /// </summary>
    virtual public void AnimateWhiteOnDeath() {
        whiteCurrAlpha = ((SpriteRenderer)whiteObject.GetComponent(typeof(SpriteRenderer))).color;
        whiteNextAlpha = whiteKillUpColor;
        whiteStartTime = Time.time;
        whiteHideDurationCurrent = whiteKillDuration;
        whiteHideDurationCurrentFix = whiteKillDuration;
        whiteAlphaSequenceOnKill = true;
    }

    virtual public void HeartGlowChange(Color startColor, Color endColor, float duration, bool showObj) {
    }
    
    virtual public void ShowEvilEye() {
        showEyeStartTime = Time.time;
        // Both the eye and the cat head colours are recorded as starting points of the same timed
        // sequence.
        showEyeEyeStartColor = ((SpriteRenderer)ApocalipseEyeObj.GetComponent(typeof(SpriteRenderer))).color;
        showEyeCatStartColor = ((SpriteRenderer)catHeadAnimatorObj.GetComponent(typeof(SpriteRenderer))).color;
        showEyeDurationFix = showEyeDuration;
        showingEvilEye = true;
    }
    
    virtual public void KillEnemies() {
        GameObject[] allObjects = (GameObject[])GameObject.FindObjectsOfType(typeof(GameObject));
        foreach (GameObject obj in allObjects) if ((bool)obj && obj.transform.parent == null && obj.layer == 8)
                obj.SendMessage("Kill", StopEnemiesCurrrentDuration, SendMessageOptions.DontRequireReceiver);
    }

    virtual public void KillEnemiesPrepocalipse() {
        GameObject[] allObjects = (GameObject[])GameObject.FindObjectsOfType(typeof(GameObject));
        foreach (GameObject obj in allObjects) if ((bool)obj && obj.transform.parent == null && obj.layer == 8)
                obj.SendMessage("KillPrepocalipse", StopEnemiesCurrrentDuration, SendMessageOptions.DontRequireReceiver);
    }

    virtual public void KillEnemiesCrystalExplosion() {
        GameObject[] allObjects = (GameObject[])GameObject.FindObjectsOfType(typeof(GameObject));
        // Enemies tagged Untagged or EnemyDeadCrystal are skipped, so an enemy already killed by a
        // crystal is not killed again.
        foreach (GameObject obj in allObjects) if ((bool)obj && obj.transform.parent == null && obj.layer == 8 && obj.tag != "Untagged" && obj.tag != "EnemyDeadCrystal")
                obj.SendMessage("KillCrystalExplosion", StopEnemiesCurrrentDuration, SendMessageOptions.DontRequireReceiver);
    }

    virtual public void KillEnemiesCrystal() {
        GameObject[] allObjects = (GameObject[])GameObject.FindObjectsOfType(typeof(GameObject));
        foreach (GameObject obj in allObjects) if ((bool)obj && obj.transform.parent == null && obj.layer == 8 && obj.tag != "Untagged" && obj.tag != "EnemyDeadCrystal")
                obj.SendMessage("KillCrystal", StopEnemiesCurrrentDuration, SendMessageOptions.DontRequireReceiver);
    }

    virtual public void SlowEnemies() {
        GameObject[] allObjects = (GameObject[])GameObject.FindObjectsOfType(typeof(GameObject));
        UnityScript.Lang.Array slowArgs;
        foreach (GameObject obj in allObjects) if ((bool)obj && obj.transform.parent == null && obj.layer == 8) {
                // A fresh two-element array, slow amount then colour, is built for each receiver.
                slowArgs = new UnityScript.Lang.Array(new object[] {slowTimeEnemiesAmout, slowTimeEnemiesColor});
                obj.SendMessage("SlowTimeCrystal", slowArgs, SendMessageOptions.DontRequireReceiver);
            }
    }
    
    virtual public void SlowEnemiesEnd() {
        GameObject[] allObjects = (GameObject[])GameObject.FindObjectsOfType(typeof(GameObject));
        UnityScript.Lang.Array slowArgs;
        foreach (GameObject obj in allObjects) if ((bool)obj && obj.transform.parent == null && obj.layer == 8) {
                // Sends the same amount and colour as SlowEnemies so receivers can undo exactly
                // what was applied.
                slowArgs = new UnityScript.Lang.Array(new object[] {slowTimeEnemiesAmout, slowTimeEnemiesColor});
                obj.SendMessage("SlowTimeCrystalEnd", slowArgs, SendMessageOptions.DontRequireReceiver);
            }
    }

    virtual public void TutorialStopTime() {
        FreezeAllObjects();
        // In play phase 2 the platform cycler and the cat head's velocity are left as they are; in
        // any other phase the cycler stops and the cat head is halted.
        if (currentPlayPhase != 2.0) {
            ((MonoBehaviour)heartPlatformCycler).enabled = false;
            catHead.GetComponent<Rigidbody2D>().velocity = new Vector3(0f, 0f, 0f);
        }
    }

    virtual public void TutorialStartTime() {
        UnfreezeAllObjects();
        // Mirrors TutorialStopTime: the cycler is re-enabled only outside phase 2. The cat head's
        // velocity is not restored.
        if (currentPlayPhase != 2.0) ((MonoBehaviour)heartPlatformCycler).enabled = true;
    }
    

	virtual public void HideAllSpriteColor() {
        GameObject[] allObjects = (GameObject[])GameObject.FindObjectsOfType(typeof(GameObject));
        // BroadcastMessage on each root reaches every descendant, and no layer filter applies, so
        // every object with a HideSpriteColor handler is affected.
        foreach (GameObject obj in allObjects) if ((bool)obj && obj.transform.parent == null)
                obj.gameObject.BroadcastMessage("HideSpriteColor", null, SendMessageOptions.DontRequireReceiver);
    }

    virtual public void HideColorHeart() {
        ((HeartControll)heartObject.GetComponent(typeof(HeartControll))).HideColorHeart();
    }
    
    virtual public void HideColorCat() {
        ((SpriteRenderer)catHeadAnimatorObj.GetComponent(typeof(SpriteRenderer))).color = new Color(0,0,0,0);
    }
    
    virtual public void FreezeAllObjects() {
        timefreeze = true;
        // Slow time is suspended while frozen, and timewasslowed remembers it for
        // UnfreezeAllObjects.
        if (slowTime_bol) {
            slowTime_bol = false;
            timewasslowed = true;
        }
        GameObject[] allObjects = (GameObject[])GameObject.FindObjectsOfType(typeof(GameObject));
        foreach (GameObject obj in allObjects) if ((bool)obj && obj.transform.parent == null)
                obj.gameObject.BroadcastMessage("FreezeInTimeAndSpace", null, SendMessageOptions.DontRequireReceiver);
    }

    virtual public void UnfreezeAllObjects() {
        timefreeze = false;
        // Slow time comes back only if it was stashed by a freeze and has not been turned on again
        // in the meantime.
        if (slowTime_bol == false && timewasslowed) {
            slowTime_bol = true;
            timewasslowed = false;
        }
        GameObject[] allObjects = (GameObject[])GameObject.FindObjectsOfType(typeof(GameObject));
        foreach (GameObject obj in allObjects) if ((bool)obj && obj.transform.parent == null)
                obj.gameObject.BroadcastMessage("UnfreezeInTimeAndSpace", null, SendMessageOptions.DontRequireReceiver);
    }

    virtual public void PlayerDeathAnimation() {
    }

    virtual public void setEnemyKillingBlowGuy(GameObject obj, Vector3 vec3) {
        // A null obj falls back to the cat head as the killing-blow object.
        if (obj == (GameObject)null) enemyKillingBlowGuy_obj = catHead;
        else enemyKillingBlowGuy_obj = obj;
        enemyKillingBlowGuyOffset_vector3 = vec3;
    }

    virtual public void ClearEnemyTargetSprites() {
    }
    
    virtual public void ClearPrepocalipseTrash() {
        GameObject[] allObjects = (GameObject[])GameObject.FindObjectsOfType(typeof(GameObject));
        foreach (GameObject obj in allObjects) {
            // Matching is by substring of the object name. Destroy takes effect at the end of the
            // frame, so the name check below still runs safely on an object just destroyed.
            if (obj.name.Contains("shield_") || obj.name.Contains("daggericon")) Destroy(obj);
            // This call uses the default SendMessage option, which needs a receiver, so any object
            // whose name contains this text must have a LifespanOver method.
            if (obj.name.Contains("award crystal")) obj.SendMessage("LifespanOver");
        }
    }

    virtual public IEnumerator ReflexBtnClick() {
        ((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayScoreLoopSingle();
        // The per-tap jump is recomputed on each tap as 1 divided by the taps required. With 4
        // required, the third tap scales the meter to 0.75 in y.
        reflexTapCountCurr = reflexTapCountCurr + (float)1;
        reflexBarJumpPerTap = (float)1/reflexTapsRequired;
        float currYPosAnim = reflexBarJumpPerTap*reflexTapCountCurr;
        ((TransitionManager)reflexMeterUp_clone.GetComponent(typeof(TransitionManager))).Scale1Transition(0.1f, reflexMeterUp_clone, new Vector3(1, currYPosAnim, 1));
        FxYellowBurst(5, reflexMeterUp_clone, 50, 20, false);
        // Exact float equality, so the event ends only when the count reaches reflexTapsRequired
        // exactly. Clearing reflexEventOn_bol before the 0.1 second wait lets the meter animation
        // finish before ReflexEventSucc starts.
        if (reflexTapCountCurr == reflexTapsRequired) {
            reflexEventOn_bol = false;
            yield return new WaitForSeconds(0.1f);
            StartCoroutine(ReflexEventSucc());
        } else {
            yield break;
        }
    }
}
