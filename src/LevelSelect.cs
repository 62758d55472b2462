/*
 * Runs a world and level select screen with six worlds. Update turns the first touch or a left
 * click into a point in guiCamera space, and checkTouch acts on the exact name of the 2D collider
 * at that point. The boolean flags btnNaviActive, zoomBtn_bol and zoomOutBtn_bol decide which
 * navigation buttons respond. A tap clears them, and the swap or zoom coroutine sets them again
 * once its animation ends. Fades, moves, tints and camera zooms are delegated to TransitionManager
 * components, often on objects found by name substring. Starting a level stores TutorialMode and
 * LevelMode in PlayerPrefs and then loads "level6".
 */
using System;

using System.Collections;

using UnityEngine;

using UnityEngine.SceneManagement;

[Serializable]
public class LevelSelect : MonoBehaviour
{
    /// <summary>
    /// Index of the shown world, kept in 0..5 by SwapWorld's wrap-around. It indexes every colour
    /// array and spritesSymbol, so each of those needs at least six entries.
    /// </summary>
    private int currWorld;

    private RuntimePlatform platform;

    /// <summary>
    /// Resting position of worldHolder, captured in Start. SwapWorld places the holder 10 units
    /// left of it per world index.
    /// </summary>
    private Vector3 worldHolderPos;

    public GameObject audioSourceObj;

    public GameObject laserHeadObj;

    private GameObject laserMask;

    public GameObject worldHolder;

    /// <summary>
    /// Length of a full swap or zoom. Most fades use half of it, so two halves line up with one
    /// worldHolder move.
    /// </summary>
    public float worldAnimationTime;

    public GameObject backgroundObject;

    public GameObject btnPlay;

    public GameObject btnRight;

    public GameObject btnLeft;

    public GameObject barIco;

    public GameObject shineTopGO;

    public GameObject shineBottomGO;

    public GameObject lvlexitBtn;

    public Color[] colBackground;

    public Color[] colShines;

    public Color[] colStarsBig;

    public Color[] colMarkers;

    public Color[] colMarkers2;

    public Color[] colPopupBg;

    public Color[] colFadeinBg;

    public Color[] colSymbol;

    public Sprite[] spritesSymbol;

    /// <summary>
    /// Gates the left and right world buttons; cleared while any swap or zoom runs.
    /// </summary>
    private bool btnNaviActive;

    /// <summary>
    /// Gates the play (zoom-in) button.
    /// </summary>
    private bool zoomBtn_bol;

    /// <summary>
    /// Gates the level exit (zoom-out) button. It starts false and is set only when ZoomWorld
    /// finishes, so exit is ignored until the zoom-in is complete.
    /// </summary>
    private bool zoomOutBtn_bol;

    public GameObject fadeInBg;

    public GameObject fadeInCircle;

    public GameObject symbolObj;

    public Camera guiCamera;

    public Camera paralaxaCamera;

    public GameObject infoPlane;

    /// <summary>
    /// Gates opening the level popup; only StartLevel clears it, and nothing sets it back in this
    /// scene.
    /// </summary>
    private bool popupBtnActive_bol;

    public GameObject popupObj;

    public Camera paralaxaCamera2;

    public GameObject tutorialBg;

    public GameObject tutorialNo;

    public GameObject tutorialYes;

    public GameObject tutorialQuestion;

    public GameObject tutorialClose;

    /// <summary>
    /// The eighteen enemy references from nin1 to runner6 are faded together by FadeEnemies, so
    /// every one must be assigned and carry an EnemyManager.
    /// </summary>
    public GameObject nin1;

    public GameObject nin2;

    public GameObject nin3;

    public GameObject nin4;

    public GameObject nin5;

    public GameObject nin6;

    public GameObject samurai1;

    public GameObject samurai2;

    public GameObject samurai3;

    public GameObject samurai4;

    public GameObject samurai5;

    public GameObject samurai6;

    public GameObject runner1;

    public GameObject runner2;

    public GameObject runner3;

    public GameObject runner4;

    public GameObject runner5;

    public GameObject runner6;

    /// <summary>
    /// Sets the starting state: navigation, zoom-in and popup enabled, zoom-out left at its default
    /// false. The platform is read once here and reused by Update.
    /// </summary>
    public LevelSelect()
    {
        platform = Application.platform;
        btnNaviActive = true;
        zoomBtn_bol = true;
        popupBtnActive_bol = true;
    }

    public void Start()
    {
        // Must be captured before any SwapWorld runs, since every swap target is computed from
        // this position.
        worldHolderPos = worldHolder.transform.position;
        Camera.main.GetComponent<TransitionManager>().CameraZoomAnimation(1f, Camera.main, 1.6f);
        guiCamera.GetComponent<TransitionManager>().CameraZoomAnimation(1f, guiCamera, 1.6f);
        laserMask = GameObject.Find("laserMask");
        // Replaces any inspector value with the scene object named "AudioSource", which checkTouch
        // and LoadLevelAnim query for their AudioSourceController.
        audioSourceObj = GameObject.Find("AudioSource");
    }

    public void Update()
    {
        // Mobile builds act on the first touch only in its Began phase; other platforms act on a
        // left mouse press. Either way at most one tap is handled per frame.
        if (platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer)
        {
            if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began)
            {
                // The touch position is a Vector2 widened to Vector3, so the cast inside
                // checkTouch succeeds.
                Vector3 touchPosition = Input.GetTouch(0).position;
                checkTouch(touchPosition);
            }
        }
        else if (Input.GetMouseButtonDown(0))
            checkTouch(Input.mousePosition);
    }

    /// <summary>
    /// Switches the laser head animator to shooting and shows the laser mask for 0.1 s, then
    /// restores idle and hides the mask.
    /// </summary>
    public IEnumerator DoPow()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/Pow", new Vector3(0f, 0f, 0f));
        Animator laserAnimator = laserHeadObj.GetComponent<Animator>();
        SpriteRenderer maskRenderer = laserMask.GetComponent<SpriteRenderer>();
        laserAnimator.SetBool("idle", false);
        laserAnimator.SetBool("shoting", true);
        maskRenderer.enabled = true;
        yield return new WaitForSeconds(0.1f);
        laserAnimator.SetBool("idle", true);
        laserAnimator.SetBool("shoting", false);
        maskRenderer.enabled = false;
    }

    /// <summary>
    /// Zooms into the current world over half of worldAnimationTime. Overview items fade out, level
    /// buttons fade in, the exit button appears and the nav buttons disappear. checkTouch has
    /// already cleared the nav and zoom flags, so this only enables zoom-out, and only after the
    /// wait.
    /// </summary>
    public IEnumerator ZoomWorld()
    {
        float halfTime = worldAnimationTime / 2;
        Camera.main.GetComponent<TransitionManager>().CameraZoomAnimation(halfTime, Camera.main, 0.1f);
        paralaxaCamera.GetComponent<TransitionManager>().CameraZoomAnimation(halfTime, paralaxaCamera, 1.6f);
        Transition(btnPlay).Opacity1Transition(halfTime, btnPlay, 0f);
        Transition(btnLeft).Opacity1Transition(halfTime, btnLeft, 0f);
        Transition(btnRight).Opacity1Transition(halfTime, btnRight, 0f);
        Transition(lvlexitBtn).Opacity1Transition(halfTime, lvlexitBtn, 1f);
        // Scans every active object. The name tests are separate ifs, so one object can match
        // several groups.
        foreach (GameObject go in FindObjectsOfType<GameObject>())
        {
            if (!go)
                continue;
            string objName = go.name;
            if (objName.Contains("obe-") || objName.Contains("obeliskshine") || objName.Contains("star_empty") || objName.Contains("shine_edge") ||
                objName.Contains("start_space") || objName.Contains("spacemarker") || objName.Contains("enemyicon"))
                Transition(go).Opacity1Transition(halfTime, go, 0f);
            // Sets alpha immediately rather than animating it. Every object whose name contains
            // "obe-" must carry a SpriteSpawner.
            if (objName.Contains("obe-"))
                go.GetComponent<SpriteSpawner>().spriteShapesColor.a = 0;
            if (objName.Contains("bigInfoTxt"))
                Transition(go).TextMesh1TransitionOpacity(halfTime, go, 0f);
            if (objName.Contains("btnLvl") || objName == "star_side_lvl")
                Transition(go).Opacity1Transition(halfTime, go, 1f);
            if (objName.Contains("shine_2"))
                Transition(go).Opacity1Transition(halfTime, go, 0.5f);
            if (objName.Contains("star_lvl"))
                Transition(go).Opacity1Transition(halfTime, go, 0.5f);
        }

        FadeEnemies(new Color(1f, 1f, 1f, 1f), new Color(1f, 1f, 1f, 0f), halfTime);
        yield return new WaitForSeconds(halfTime);
        zoomOutBtn_bol = true;
        zoomBtn_bol = false;
        btnNaviActive = false;
    }

    /// <summary>
    /// Reverses ZoomWorld over the same half time, then restores navigation and zoom-in and
    /// re-enables the play collider disabled in checkTouch.
    /// </summary>
    public IEnumerator ZoomWorlOut()
    {
        float halfTime = worldAnimationTime / 2;
        Camera.main.GetComponent<TransitionManager>().CameraZoomAnimation(halfTime, Camera.main, 1.6f);
        paralaxaCamera.GetComponent<TransitionManager>().CameraZoomAnimation(halfTime, paralaxaCamera, 8f);
        Transition(btnPlay).Opacity1Transition(halfTime, btnPlay, 1f);
        Transition(btnLeft).Opacity1Transition(halfTime, btnLeft, 1f);
        Transition(btnRight).Opacity1Transition(halfTime, btnRight, 1f);
        Transition(lvlexitBtn).Opacity1Transition(halfTime, lvlexitBtn, 0f);
        foreach (GameObject go in FindObjectsOfType<GameObject>())
        {
            if (!go)
                continue;
            string objName = go.name;
            if (objName.Contains("obe-") || objName.Contains("obeliskshine") || objName.Contains("star_empty") || objName.Contains("start_space") ||
                objName.Contains("spacemarker") || objName.Contains("shine_edge") || objName.Contains("enemyicon"))
                Transition(go).Opacity1Transition(halfTime, go, 1f);
            if (objName.Contains("obe-"))
                go.GetComponent<SpriteSpawner>().spriteShapesColor.a = 0.5f;
            // shine_edge objects also match the group above, so two opacity transitions toward 1
            // and 0.5 start on them in the same frame.
            if (objName.Contains("shine_edge"))
                Transition(go).Opacity1Transition(halfTime, go, 0.5f);
            if (objName.Contains("bigInfoTxt"))
                Transition(go).TextMesh1TransitionOpacity(halfTime, go, 1f);
            if (objName.Contains("btnLvl") || objName.Contains("star_lvl") || objName.Contains("shine_2") || objName == "star_side_lvl")
                Transition(go).Opacity1Transition(halfTime, go, 0f);
        }

        FadeEnemies(new Color(1f, 1f, 1f, 0f), new Color(1f, 1f, 1f, 1f), halfTime);
        yield return new WaitForSeconds(halfTime);
        zoomOutBtn_bol = false;
        zoomBtn_bol = true;
        btnNaviActive = true;
        btnPlay.GetComponent<BoxCollider2D>().enabled = true;
    }

    /// <summary>
    /// Moves to the next or previous world and wraps at both ends. Example: going right from world
    /// 2 gives world 3, the bar icon moves +0.48 and worldHolder moves to worldHolderPos.x - 30.
    /// Right from world 5 wraps to 0 and puts the icon at x -1.18. Left from world 0 wraps to 5 and
    /// moves the icon +2.4 (five steps of 0.48), reaching 1.22 if it sat at -1.18.
    /// </summary>
    public IEnumerator SwapWorld(string direction)
    {
        float icopos = 0f;
        if (direction == "right")
        {
            if (currWorld + 1 < 6)
            {
                currWorld++;
                icopos = barIco.transform.position.x + 0.48f;
                SwapColorNormal();
            }
            else
            {
                currWorld = 0;
                icopos = -1.18f;
                // Wrapping runs a stepped colour sequence through the worlds in between instead of
                // a single tint.
                StartCoroutine(PlayAllColorsToStart());
            }
        }

        if (direction == "left")
        {
            if (currWorld - 1 >= 0)
            {
                currWorld--;
                icopos = barIco.transform.position.x - 0.48f;
                SwapColorNormal();
            }
            else
            {
                currWorld = 5;
                icopos = barIco.transform.position.x + 2.4f;
                StartCoroutine(PlayAllColorsToEnd());
            }
        }

        // The buttons fade out for half the time and back in for the other half, matching the
        // full-length move.
        float halfTime = worldAnimationTime / 2;
        Transition(worldHolder).Move1Transition(worldAnimationTime, worldHolder,
            new Vector3(worldHolderPos.x - currWorld * 10, worldHolderPos.y, worldHolderPos.z));
        Transition(barIco).Move1Transition(worldAnimationTime, barIco,
            new Vector3(icopos, barIco.transform.position.y, barIco.transform.position.z));
        Transition(btnPlay).Opacity1Transition(halfTime, btnPlay, 0f);
        Transition(btnLeft).Opacity1Transition(halfTime, btnLeft, 0f);
        Transition(btnRight).Opacity1Transition(halfTime, btnRight, 0f);
        yield return new WaitForSeconds(halfTime);
        Transition(btnPlay).Opacity1Transition(halfTime, btnPlay, 1f);
        Transition(btnLeft).Opacity1Transition(halfTime, btnLeft, 1f);
        Transition(btnRight).Opacity1Transition(halfTime, btnRight, 1f);
        yield return new WaitForSeconds(halfTime);
        // Zoom-out stays off because a swap only happens from the overview.
        btnNaviActive = true;
        zoomOutBtn_bol = false;
        zoomBtn_bol = true;
    }

    /// <summary>
    /// pos arrives boxed and is unboxed as Vector3, so any other boxed type throws
    /// InvalidCastException. The hit is found by converting through guiCamera and taking the one
    /// collider OverlapPoint returns. Names are compared exactly, so at most one branch runs per
    /// tap.
    /// </summary>
    public void checkTouch(object pos)
    {
        Vector3 guiWorldPoint = guiCamera.ScreenToWorldPoint((Vector3)pos);
        Collider2D hit = Physics2D.OverlapPoint(new Vector2(guiWorldPoint.x, guiWorldPoint.y));
        if (!hit)
            return;

        string hitName = hit.transform.gameObject.name;
        AudioSourceController audio = audioSourceObj.GetComponent<AudioSourceController>();

        if (hitName == "CatHeadAC")
            StartCoroutine(DoPow());
        if (hitName == "spaceBtn")
        {
            audio.PlayClick();
            Destroy(infoPlane);
        }

        if (hitName == "back_btn2")
        {
            SceneManager.LoadScene("main-menu2");
            audio.PlayClick();
        }

        // The flags are cleared before the coroutine starts, so taps on either arrow or on play
        // during the swap are ignored.
        if (hitName == "shop-btn-right" && btnNaviActive)
        {
            btnNaviActive = false;
            zoomBtn_bol = false;
            StartCoroutine(SwapWorld("right"));
            audio.PlayClick();
            audio.PlaySpaceWorldswap();
        }

        if (hitName == "shop-btn-left" && btnNaviActive)
        {
            btnNaviActive = false;
            zoomBtn_bol = false;
            StartCoroutine(SwapWorld("left"));
            audio.PlayClick();
            audio.PlaySpaceWorldswap();
        }

        if (hitName == "menu-play" && zoomBtn_bol)
        {
            btnNaviActive = false;
            zoomBtn_bol = false;
            StartCoroutine(ZoomWorld());
            // The play collider stays off until ZoomWorlOut turns it back on.
            btnPlay.GetComponent<BoxCollider2D>().enabled = false;
            audio.PlayClick();
            audio.PlaySpaceWorldZoom();
        }

        if (hitName == "btn-lvl-exit" && zoomOutBtn_bol)
        {
            zoomOutBtn_bol = false;
            zoomBtn_bol = false;
            StartCoroutine(ZoomWorlOut());
            audio.PlayClickBack();
        }

        // Not gated by the zoom flags, only by popupBtnActive_bol.
        if (hitName == "btnLvl" && popupBtnActive_bol)
        {
            ShowPopup();
            audio.PlayClick();
            audio.PlaySpaceLevelInfo();
        }

        if (hitName == "closeSelect")
        {
            HidePopup();
            audio.PlayClickBack();
        }

        if (hitName == "popupbtn")
        {
            audio.PlayClick();
            ShowTutorialQuestion();
        }

        if (hitName == "closeTutorial")
        {
            audio.PlayClick();
            HideTutorialQuestion();
        }

        // The no button starts the level with TutorialMode 0, and the yes button with 1.
        if (hitName == "nobtn")
            StartLevel(0, audio);

        if (hitName == "yesbtn")
            StartLevel(1, audio);
    }

    /// <summary>
    /// Clears all three gates, saves the tutorial choice and starts the exit animation.
    /// StartCoroutine runs LoadLevelAnim up to its first yield at once, so HideTutorialQuestion
    /// disables the yes and no colliders before a second tap can repeat this.
    /// </summary>
    private void StartLevel(int tutorialMode, AudioSourceController audio)
    {
        btnNaviActive = false;
        zoomBtn_bol = false;
        popupBtnActive_bol = false;
        PlayerPrefs.SetInt("TutorialMode", tutorialMode);
        PlayerPrefs.Save();
        StartCoroutine(LoadLevelAnim());
        audio.PlayClick();
        audio.PlaySpaceLevelStart();
    }

    /// <summary>
    /// Slides the popup to y 1.9 over 0.4 s while its background fades to 0.95 and its content to
    /// full opacity.
    /// </summary>
    public void ShowPopup()
    {
        Transition(popupObj).Move1Transition(0.4f, popupObj, new Vector3(popupObj.transform.position.x, 1.9f, popupObj.transform.position.z));
        SetPopupOpacity(0.95f, 1f);
    }

    public void HidePopup()
    {
        // Slides the popup back up to y 6.85 and fades all of its parts to 0 over the same 0.4 s.
        Transition(popupObj).Move1Transition(0.4f, popupObj, new Vector3(popupObj.transform.position.x, 6.85f, popupObj.transform.position.z));
        SetPopupOpacity(0f, 0f);
    }

    /// <summary>
    /// Finds popup parts by name substring in all active objects. The background and content get
    /// separate targets, and text uses the TextMesh transition.
    /// </summary>
    private void SetPopupOpacity(float backgroundOpacity, float contentOpacity)
    {
        foreach (GameObject go in FindObjectsOfType<GameObject>())
        {
            if (!go)
                continue;
            string objName = go.name;
            if (objName.Contains("popupbg"))
                Transition(go).Opacity1Transition(0.4f, go, backgroundOpacity);
            if (objName.Contains("popupbtn") || objName.Contains("popuplvlicon") || objName.Contains("specstar"))
                Transition(go).Opacity1Transition(0.4f, go, contentOpacity);
            if (objName.Contains("popuptxt"))
                Transition(go).TextMesh1TransitionOpacity(0.4f, go, contentOpacity);
        }
    }

    /// <summary>
    /// Waits 0.4 s for the popup and tutorial to hide, then zooms all three cameras to 0.1 over
    /// worldAnimationTime while the white circle fades in. After that it shows the loading image
    /// for 1 s, stores LevelMode 0, stops the start music and loads "level6". The total is 0.4 +
    /// worldAnimationTime + 1 seconds.
    /// </summary>
    public IEnumerator LoadLevelAnim()
    {
        HidePopup();
        HideTutorialQuestion();
        yield return new WaitForSeconds(0.4f);
        paralaxaCamera.GetComponent<TransitionManager>().CameraZoomAnimation(worldAnimationTime, paralaxaCamera, 0.1f);
        paralaxaCamera2.GetComponent<TransitionManager>().CameraZoomAnimation(worldAnimationTime, paralaxaCamera2, 0.1f);
        guiCamera.GetComponent<TransitionManager>().CameraZoomAnimation(worldAnimationTime, guiCamera, 0.1f);
        Transition(lvlexitBtn).Opacity1Transition(worldAnimationTime, lvlexitBtn, 0f);
        foreach (GameObject go in FindObjectsOfType<GameObject>())
        {
            if (!go)
                continue;
            string objName = go.name;
            if (objName.Contains("whitecircle"))
                Transition(go).Opacity1Transition(worldAnimationTime, go, 1f);
            if (objName.Contains("fadeit"))
                Transition(go).Opacity1Transition(worldAnimationTime * 2, go, 1f);
            if (objName.Contains("btnLvl") || objName.Contains("star_lvl") || objName.Contains("shine_2") || objName == "star_side_lvl")
                Transition(go).Opacity1Transition(worldAnimationTime, go, 0f);
        }

        yield return new WaitForSeconds(worldAnimationTime);
        foreach (GameObject go in FindObjectsOfType<GameObject>())
        {
            if (go && go.name.Contains("loading-img"))
                Transition(go).Opacity1Transition(1f, go, 1f);
        }

        yield return new WaitForSeconds(1f);
        PlayerPrefs.SetInt("LevelMode", 0);
        PlayerPrefs.Save();
        audioSourceObj.GetComponent<AudioSourceController>().StopStartMusic();
        SceneManager.LoadScene("level6");
    }

    /// <summary>
    /// Colliders are enabled at once, so the buttons respond while they are still fading in over
    /// 0.5 s.
    /// </summary>
    public void ShowTutorialQuestion()
    {
        Transition(tutorialBg).Opacity1Transition(0.5f, tutorialBg, 0.95f);
        Transition(tutorialNo).Opacity1Transition(0.5f, tutorialNo, 1f);
        Transition(tutorialYes).Opacity1Transition(0.5f, tutorialYes, 1f);
        Transition(tutorialQuestion).Opacity1Transition(0.5f, tutorialQuestion, 1f);
        Transition(tutorialClose).Opacity1Transition(0.5f, tutorialClose, 1f);
        SetTutorialCollidersEnabled(true);
    }

    public void HideTutorialQuestion()
    {
        // Colliders go off first, so the fading buttons can no longer be hit. The question
        // object's collider is never toggled.
        SetTutorialCollidersEnabled(false);
        Transition(tutorialBg).Opacity1Transition(0.4f, tutorialBg, 0f);
        Transition(tutorialNo).Opacity1Transition(0.4f, tutorialNo, 0f);
        Transition(tutorialYes).Opacity1Transition(0.4f, tutorialYes, 0f);
        Transition(tutorialQuestion).Opacity1Transition(0.4f, tutorialQuestion, 0f);
        Transition(tutorialClose).Opacity1Transition(0.4f, tutorialClose, 0f);
    }

    private void SetTutorialCollidersEnabled(bool enabled)
    {
        tutorialBg.GetComponent<BoxCollider2D>().enabled = enabled;
        tutorialClose.GetComponent<BoxCollider2D>().enabled = enabled;
        tutorialNo.GetComponent<BoxCollider2D>().enabled = enabled;
        tutorialYes.GetComponent<BoxCollider2D>().enabled = enabled;
    }

    /// <summary>
    /// Tints for currWorld over the full worldAnimationTime, including the popup colours, the fade
    /// layers and the symbol.
    /// </summary>
    public void SwapColorNormal()
    {
        TintWorld(FindObjectsOfType<GameObject>(), currWorld, worldAnimationTime, true);
        TintFadeAndSymbol(currWorld);
    }

    /// <summary>
    /// Used when wrapping from world 5 to 0. It tints through worlds 4, 3, 2 and 1 and then 0, each
    /// step taking worldAnimationTime/5; with a time of 1 s that is 0.2 s per step, totalling the
    /// length of the move. Popup colours, fades and the symbol change only at the final world. The
    /// object list is captured once at the start.
    /// </summary>
    public IEnumerator PlayAllColorsToStart()
    {
        GameObject[] objects = FindObjectsOfType<GameObject>();
        float stepTime = worldAnimationTime / 5;
        for (int world = 4; world > 0; world--)
        {
            TintWorld(objects, world, stepTime, false);
            yield return new WaitForSeconds(stepTime);
        }

        TintWorld(objects, 0, stepTime, true);
        TintFadeAndSymbol(0);
    }

    /// <summary>
    /// Mirror of PlayAllColorsToStart for wrapping from 0 to 5, stepping through worlds 1 to 4 and
    /// ending on 5.
    /// </summary>
    public IEnumerator PlayAllColorsToEnd()
    {
        GameObject[] objects = FindObjectsOfType<GameObject>();
        float stepTime = worldAnimationTime / 5;
        for (int world = 1; world < 5; world++)
        {
            TintWorld(objects, world, stepTime, false);
            yield return new WaitForSeconds(stepTime);
        }

        TintWorld(objects, 5, stepTime, true);
        TintFadeAndSymbol(5);
    }

    /// <summary>
    /// start_bg, spacemarker, shine_2 and star_side_lvl match by exact name, while popup parts
    /// match by substring. Popup tints always use worldAnimationTime rather than duration. shine_2
    /// and star_side_lvl receive their colour with alpha 0.
    /// </summary>
    private void TintWorld(GameObject[] objects, int world, float duration, bool tintPopup)
    {
        foreach (GameObject go in objects)
        {
            if (!go)
                continue;
            string objName = go.name;
            if (objName == "start_bg")
                Transition(go).Color1Transition(duration, go, colStarsBig[world]);
            if (tintPopup && objName.Contains("popupbg"))
                Transition(go).Color1Transition(worldAnimationTime, go, colPopupBg[world]);
            if (tintPopup && objName.Contains("popuptxt"))
                Transition(go).TextMesh1TransitionColor(worldAnimationTime, go, colStarsBig[world]);
            if (objName == "spacemarker")
                Transition(go).Color1Transition(duration, go, colMarkers2[world]);
            if (objName == "shine_2")
                Transition(go).Color1Transition(duration, go, Transparent(colShines[world]));
            if (objName == "star_side_lvl")
                Transition(go).Color1Transition(duration, go, Transparent(colStarsBig[world]));
        }

        Transition(shineTopGO).Color1Transition(duration, shineTopGO, colShines[world]);
        Transition(shineBottomGO).Color1Transition(duration, shineBottomGO, colShines[world]);
        Transition(backgroundObject).Color1Transition(duration, backgroundObject, colBackground[world]);
    }

    private void TintFadeAndSymbol(int world)
    {
        // Both fade layers take the world colour at alpha 0, so they change hue without becoming
        // visible here.
        Transition(fadeInBg).Color1Transition(worldAnimationTime, fadeInBg, Transparent(colFadeinBg[world]));
        Transition(fadeInCircle).Color1Transition(worldAnimationTime, fadeInCircle, Transparent(colFadeinBg[world]));
        SpriteRenderer symbolRenderer = symbolObj.GetComponent<SpriteRenderer>();
        // The symbol changes immediately, with no transition, and at alpha 0.
        symbolRenderer.color = Transparent(colSymbol[world]);
        symbolRenderer.sprite = spritesSymbol[world];
    }

    /// <summary>
    /// Starts the same colour change on all eighteen enemies. A missing reference or EnemyManager
    /// throws and leaves the remaining enemies unchanged.
    /// </summary>
    private void FadeEnemies(Color from, Color to, float duration)
    {
        GameObject[] enemies =
        {
            nin1, nin2, nin3, nin4, nin5, nin6,
            samurai1, samurai2, samurai3, samurai4, samurai5, samurai6,
            runner1, runner2, runner3, runner4, runner5, runner6
        };
        foreach (GameObject enemy in enemies)
            enemy.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(from, to, duration);
    }

    /// <summary>
    /// Keeps the RGB values and sets alpha to 0.
    /// </summary>
    private static Color Transparent(Color color)
    {
        return new Color(color.r, color.g, color.b, 0f);
    }

    /// <summary>
    /// Looks up the component on every call without caching. A target lacking TransitionManager
    /// returns null, and the chained transition call then throws.
    /// </summary>
    private static TransitionManager Transition(GameObject go)
    {
        return go.GetComponent<TransitionManager>();
    }
}
