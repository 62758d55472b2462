/*
 * Runs the player's death as a coroutine. A positive reflexAmount absorbs the hit by spending one
 * and stopping early. Otherwise the coroutine halts spawning, music and camera updates, then plays
 * timed steps that change Time.timeScale, and finishes by showing the end GUI and sending a
 * playerDied event.
 */
using System.Collections;
using UnityEngine;

public partial class GameManager : MonoBehaviour
{
    public IEnumerator PlayerDie()
    {
        // Each call with reflexAmount above zero spends one and returns, so the death sequence
        // runs only once it is zero or below.
        if (reflexAmount > 0)
        {
            Instantiate(reflexHeartBreak_prefab, reflexHeartBreak_prefab.transform.position, reflexHeartBreak_prefab.transform.rotation);
            audioSourceObj.GetComponent<AudioSourceController>().PlayReflexOn();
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
        // With timeScale at zero, scaled waits would never finish, so the next wait uses real
        // time.
        Time.timeScale = 0;
        ClearCameraFunc();
        yield return new WaitForSecondsRealtime(0.1f);

        Time.timeScale = 1.2f;
        CameraZoomAnimation(1.05f, 0.35f);
        CameraMoveToObject(catHead, Vector3.zero, 0.35f);
        catHead.GetComponent<Rigidbody2D>().gravityScale = 0;
        Destroy(spaceFloor_go);
        // WaitForSeconds is scaled, so at timeScale 1.2 this 0.65s wait takes about 0.54 real
        // seconds.
        yield return new WaitForSeconds(0.65f);

        audioSourceObj.GetComponent<AudioSourceController>().PlayDeathAmbient();
        catHeadAnimator.SetBool("dead", true);
        cloudMain.GetComponent<Animator>().SetBool("end", true);
        catIsDeat_bol = true;
        Time.timeScale = 0.3f;
        // At timeScale 0.3 this 0.1s wait takes about 0.33 real seconds.
        yield return new WaitForSeconds(0.1f);

        endTimeScale_bol = true;
        CameraZoomAnimation(2.2f, 0.3f);
        CameraMoveToPosition(cameraMainOrgPos, Vector3.zero, 4);
        yield return new WaitForSeconds(0.6f);

        // Gravity was set to zero at the zoom-in, and this turns it back on for catHead before
        // catHead is destroyed.
        catHead.GetComponent<Rigidbody2D>().gravityScale = 1;
        audioSourceObj.SendMessage("StopGameMusicSpace");
        endTimeScale_bol = false;
        Time.timeScale = 1;
        yield return new WaitForSeconds(1.2f);

        Destroy(catHead);
        Time.timeScale = 1.5f;
        playerFinishedStage_bol = false;
        GetComponent<GUIManager>().ShowEndGUI();
        // Concatenation turns both values into strings, and the payload lists each name followed
        // by its value.
        string currStage = "" + GetComponent<GameManager>().currBiggestStageSelected;
        string currSubstage = "" + GetComponent<GameManager>().currentLevel;
        string[] eventData = new string[] { "playerDied", "currStage", currStage, "currSubstage", currSubstage };
        gameObject.SendMessage("RegisterEvent", eventData);
    }

}
