/*
 * Runs a timed "continue" popup. SetUpPopup looks up scene objects and starts ShowPopup, which
 * grows the background, slides the buttons into place and then starts a countdown. While
 * countOn_bol is set, Update starts counterUpdate every frame, and each time its timer runs out
 * CountTick shows the next number. When the count reaches zero, ClosePopup(true) hides the popup
 * and shows the end screen. Clicks and touches go through checkTouch, which hit-tests the GUI
 * camera's world point: the pay button spends 400 coins to continue, and the ad button requests a
 * video. The flags buttonsEnabled_bol and countOn_bol decide which of these paths can run.
 */
using UnityEngine;
using System;
using System.Collections;
using UnityScript.Lang;
using Boo.Lang.Runtime;

[System.Serializable]
public class continuePopupController : MonoBehaviour
{
    public GameObject continueTxt;
    public GameObject continueTxt2;
    public GameObject freeTxt;
    public GameObject payBtn;
    public GameObject addBtn;
    public GameObject topElementsHolder;
    public GameObject bigBg;
    private GameObject FuseHQ_go;

    private bool continueAddPreloaded_bol = false;

    public GameObject countTxt1;
    public GameObject countTxt2;
    public float showAnimTime = 0.2f;
    public float hideAnimTime = 0.15f;
    public int countIteration = 10;
    private bool bgEnabled_bol = false;
    private float countTime = 1;
    private float countTimeCurr = 1;
    private bool countOn_bol = false;
    private string graphicQuality;
    public Camera cameraGUIObj;
    public GameObject coinsCounterObj;
    public GameObject coinsCounterObjTxt;
    private bool buttonsEnabled_bol = false;
    private GameObject gameUnityHelperObj;
    private GameObject audioSourceObj;
    /// <summary>
    /// Read once when the component is created; Update and checkTouch use it to choose between
    /// touch and mouse input.
    /// </summary>
    private RuntimePlatform platform = Application.platform;
    /// <summary>
    /// Filled by LanguageGridReceived and indexed as [languageNumber, column]; only columns 73 and
    /// 74 are read here.
    /// </summary>
    private string[,] csvGrid;
    private int languageNumber;

    public void Start()
    {
        // The quality string is read once here, and CountTick checks it to decide whether to spawn
        // particle bursts.
        graphicQuality = Camera.main.GetComponent<GameManager>().graphicQuality;
        gameUnityHelperObj = Camera.main.GetComponent<ShopMenuControll>().unityHelperObj;

        gameUnityHelperObj.GetComponent<JsCallUnityHelperCs>().SetShowPlayVideo("1|PlayADContinue");
        // Passes this GameObject along with the request; LanguageGridReceived expects an array
        // holding the language index, the grid and a font.
        Camera.main.SendMessage("CallForLanguageVersion", gameObject);
    }

    public void Update()
    {
        // A new counterUpdate coroutine starts each frame, and it runs to its first yield straight
        // away, so the timer loses one frame's deltaTime per frame.
        if (countOn_bol == true)
            StartCoroutine(counterUpdate());

        // Touch input is used in the editor, or on Android once a GUI camera is set; on Android
        // without a camera, input falls through to the mouse branch.
        if (platform == RuntimePlatform.WindowsEditor || (platform == RuntimePlatform.Android && cameraGUIObj != null))
        {
            if (Input.touchCount > 0)
            {
                Vector3 wp;
                // Only the first touch in its Began phase counts, so holding a finger down does
                // not fire repeated clicks.
                if (Input.GetTouch(0).phase == TouchPhase.Began)
                {
                    wp = Input.GetTouch(0).position;
                    checkTouch(wp);
                }
            }
        }
        else
        {
            if (Input.GetMouseButtonDown(0))
            {
                checkTouch(Input.mousePosition);
            }
        }
    }

    public void LanguageGridReceived(UnityScript.Lang.Array arr)
    {
        // Expected layout: [0] a boxed int language index, [1] a string[,] grid, [2] a Font; a
        // different type in any slot makes the cast throw.
        csvGrid = (string[,])arr[1];

        languageNumber = RuntimeServices.UnboxInt32(arr[0]);

        continueTxt.GetComponent<TextMesh>().text = csvGrid[languageNumber, 74].ToUpper();
        continueTxt2.GetComponent<TextMesh>().text = csvGrid[languageNumber, 74].ToUpper();
        freeTxt.GetComponent<TextMesh>().text = csvGrid[languageNumber, 73].ToUpper();

        Font gameFont = (Font)arr[2];

        // Only language 0 swaps the font on every active TextMesh child. The renderer's material
        // is set as well because a TextMesh draws its glyphs from the font's material texture.
        if (languageNumber == 0)
        {
            foreach (Transform t in gameObject.GetComponentsInChildren<Transform>())
            {
                GameObject go = t.gameObject;

                if (go.GetComponent<TextMesh>())
                {
                    go.GetComponent<TextMesh>().font = gameFont;
                    Renderer r = go.GetComponent<Renderer>();
                    r.sharedMaterial = gameFont.material;
                    go.GetComponent<TextMesh>().fontStyle = FontStyle.Normal;
                }
            }
        }
    }

    public void SetUpPopup()
    {
        // Collapses the background to zero height so that the Scale1Transition in ShowPopup grows
        // it from nothing.
        bigBg.transform.localScale = new Vector3(bigBg.transform.localScale.x, 0, bigBg.transform.localScale.z);

        GameObject cameraObj = GameObject.Find("GuiCamera");
        audioSourceObj = GameObject.Find("AudioSource");

        // If no object is named "GuiCamera", cameraObj is null and this line throws.
        cameraGUIObj = cameraObj.GetComponent<Camera>();
        coinsCounterObj = GameObject.Find("s-ui-coincounter");
        coinsCounterObjTxt = GameObject.Find("SCORE");

        FuseHQ_go = GameObject.Find("FuseControllHQ");
        if (FuseHQ_go)
        {
            if (FuseHQ_go != null)
            {
            }
        }

        StartCoroutine(ShowPopup());
    }

    /// <summary>
    /// The value "2" makes the ad button fully opaque and clickable. Any other value sets its alpha
    /// to 0.5 and disables its collider, so OverlapPoint in checkTouch can no longer hit it.
    /// </summary>
    public void CallForAdCallback(string tmp)
    {
        if (tmp == "2")
        {
            addBtn.GetComponent<BoxCollider2D>().enabled = true;
            var tmpColor = addBtn.GetComponent<SpriteRenderer>().color;
            tmpColor.a = 1;
            addBtn.GetComponent<SpriteRenderer>().color = tmpColor;
        }
        else
        {
            addBtn.GetComponent<BoxCollider2D>().enabled = false;
            var tmpColor = addBtn.GetComponent<SpriteRenderer>().color;
            tmpColor.a = 0.5f;
            addBtn.GetComponent<SpriteRenderer>().color = tmpColor;
        }
    }

    public IEnumerator ShowPopup()
    {
        float z = -11.56f;
        var tmp = coinsCounterObj.transform.position;
        tmp.z = z;
        coinsCounterObj.transform.position = tmp;

        bigBg.GetComponent<TransitionManager>().Scale1Transition(showAnimTime, bigBg, new Vector3(2, 1.2f, 1));
        // Waits until the background has finished scaling before the other elements slide in.
        yield return new WaitForSeconds(showAnimTime);

        topElementsHolder.GetComponent<TransitionManager>().Movelocal1Transition(showAnimTime, topElementsHolder, new Vector3(topElementsHolder.transform.localPosition.x, 0.70f, topElementsHolder.transform.localPosition.z));
        addBtn.GetComponent<TransitionManager>().Movelocal1Transition(showAnimTime, addBtn, new Vector3(addBtn.transform.localPosition.x, -0.68f, addBtn.transform.localPosition.z));
        payBtn.GetComponent<TransitionManager>().Movelocal1Transition(showAnimTime, payBtn, new Vector3(payBtn.transform.localPosition.x, -0.68f, payBtn.transform.localPosition.z));

        // The countdown, and with it button input, only starts after the slide-in has begun.
        StartCountdown();
    }

    public void StartCountdown()
    {
        // Overrides the inspector value. The ticks show 6, 5, 4, 3, 2 and 1 about one second
        // apart, and the following tick finds 0 and closes the popup.
        countIteration = 6;

        bgEnabled_bol = true;

        // The first number appears at once; countOn_bol then lets Update time each following tick.
        StartCoroutine(CountTick());
        countOn_bol = true;

        buttonsEnabled_bol = true;
    }

    public IEnumerator CountTick()
    {
        // At zero the countdown is stopped before closing, so counterUpdate cannot start another
        // tick while the popup animates out.
        if (countIteration == 0)
        {
            bgEnabled_bol = false;
            countOn_bol = false;
            countTxt1.GetComponent<TextMesh>().text = countIteration + "";
            countTxt2.GetComponent<TextMesh>().text = countIteration + "";
            StartCoroutine(ClosePopup(true));
        }
        else
        {
            countTxt1.GetComponent<TextMesh>().text = countIteration + "";
            countTxt2.GetComponent<TextMesh>().text = countIteration + "";

            // The text is shrunk almost to nothing and then grown over one second to 0.08 for a
            // pop-in effect; the short wait lets the tiny size render first.
            countTxt1.GetComponent<TextMesh>().characterSize = 0.001f;
            countTxt2.GetComponent<TextMesh>().characterSize = 0.001f;

            yield return new WaitForSeconds(0.001f);

            countTxt1.GetComponent<TransitionManager>().textCharacterSizeTransition(1, countTxt1, 0.08f);
            countTxt2.GetComponent<TransitionManager>().textCharacterSizeTransition(1, countTxt2, 0.08f);

            if (graphicQuality == "mid" || graphicQuality == "high")
            {
                // The integer Range excludes its upper bound, so this yields 1 to 4 and each value
                // picks one burst colour.
                int randomBurstNum = UnityEngine.Random.Range(1, 5);
                if (randomBurstNum == 1)
                    Camera.main.GetComponent<GameManager>().FxYellowBurst(50, countTxt1, 500, 50, true);
                if (randomBurstNum == 2)
                    Camera.main.GetComponent<GameManager>().FxRedBurst(50, countTxt1, 500, 50, true);
                if (randomBurstNum == 3)
                    Camera.main.GetComponent<GameManager>().FxPinkBurst(50, countTxt1, 500, 50, true);
                if (randomBurstNum == 4)
                    Camera.main.GetComponent<GameManager>().FxBlueBurst(50, countTxt1, 500, 50, true);
            }

            audioSourceObj.GetComponent<AudioSourceController>().PlayTimeoutTickl();

            // The decrement comes after the number is shown, so the next tick displays one less.
            countIteration--;

            // Restarts the timer so that the next tick fires countTime (1) second later.
            countTimeCurr = countTime;

            countOn_bol = true;
        }
    }

    /// <summary>
    /// Lowers the shared timer by the frame time. Once it drops below zero, the timer is reset
    /// before the short wait, so coroutines started on later frames see a positive value and do not
    /// start a second tick. At 60 fps the timer runs out after about 61 frames.
    /// </summary>
    public IEnumerator counterUpdate()
    {
        countTimeCurr -= 1 * Time.deltaTime;
        // The empty statement means a non-negative timer does nothing this frame.
        if (countTimeCurr >= 0) ;
        else
        {
            countTimeCurr = countTime;
            yield return new WaitForSeconds(0.01f);
            StartCoroutine(CountTick());
        }
    }

    /// <summary>
    /// Slides the top elements, both buttons and both counters off screen, waits, collapses the
    /// background and waits again. Only when showEndGui is true does it set the time scale to 1.5,
    /// clear playerFinishedStage_bol and show the end screen. The popup object is destroyed at the
    /// end, which also stops any coroutines it is still running.
    /// </summary>
    public IEnumerator ClosePopup(bool showEndGui)
    {
        bgEnabled_bol = false;

        topElementsHolder.GetComponent<TransitionManager>().Movelocal1Transition(hideAnimTime, topElementsHolder, new Vector3(topElementsHolder.transform.localPosition.x, 3.30f, topElementsHolder.transform.localPosition.z));
        addBtn.GetComponent<TransitionManager>().Movelocal1Transition(hideAnimTime, addBtn, new Vector3(addBtn.transform.localPosition.x, -3.30f, addBtn.transform.localPosition.z));
        payBtn.GetComponent<TransitionManager>().Movelocal1Transition(hideAnimTime, payBtn, new Vector3(payBtn.transform.localPosition.x, -3.30f, payBtn.transform.localPosition.z));
        countTxt1.GetComponent<TransitionManager>().Movelocal1Transition(hideAnimTime, countTxt1, new Vector3(countTxt1.transform.localPosition.x, -3.30f, countTxt1.transform.localPosition.z));
        countTxt2.GetComponent<TransitionManager>().Movelocal1Transition(hideAnimTime, countTxt2, new Vector3(countTxt2.transform.localPosition.x, -3.30f, countTxt2.transform.localPosition.z));

        yield return new WaitForSeconds(hideAnimTime);

        bigBg.GetComponent<TransitionManager>().Scale1Transition(hideAnimTime, bigBg, new Vector3(2, 0, 1));
        yield return new WaitForSeconds(hideAnimTime);

        if (showEndGui == true)
        {
            Time.timeScale = 1.5f;
            Camera.main.GetComponent<GameManager>().playerFinishedStage_bol = false;
            Camera.main.GetComponent<GUIManager>().ShowEndGUI();
        }

        Destroy(gameObject);
    }

    public IEnumerator moneyContinueClick()
    {
        // The coin balance is parsed from the counter's displayed text, and 400 coins are needed.
        if (400 <= UnityBuiltins.parseInt(coinsCounterObjTxt.GetComponent<TextMesh>().text))
        {
            // On success the coins are taken off through MoneyBoostPopup and a SaveMoneyFixAmount
            // message is sent; the countdown then stops and the game continues without the end
            // screen.
            Camera.main.GetComponent<MoneyBoostPopup>().MoneyMinus(UnityBuiltins.parseInt(400));

            audioSourceObj.GetComponent<AudioSourceController>().PlayCoinsMany();

            Camera.main.SendMessage("SaveMoneyFixAmount", -400);

            Camera.main.GetComponent<GameManager>().FxCoinBurst(30, payBtn, 300, 50, true);

            countOn_bol = false;

            buttonsEnabled_bol = false;
            bgEnabled_bol = false;

            StartCoroutine(ClosePopup(false));
            Camera.main.GetComponent<GameManager>().ContinueGame();
            Camera.main.GetComponent<AchievmentsManager>().ContinuePlus();
        }
        else
        {
            // Without enough coins, the buttons are locked for 0.6 s while the pay button shakes,
            // which stops repeated taps from stacking up.
            buttonsEnabled_bol = false;
            bgEnabled_bol = true;

            payBtn.GetComponent<TransitionManager>().ShakeObject(payBtn, 0.1f, 0.006f);

            audioSourceObj.GetComponent<AudioSourceController>().PlayClickSpecial();

            yield return new WaitForSeconds(0.6f);
            buttonsEnabled_bol = true;
        }
    }

    /// <summary>
    /// Ends the popup the same way as a paid continue, but without spending coins.
    /// </summary>
    public void addPlayVideoContinue()
    {
        Camera.main.GetComponent<GameManager>().FxCoinBurst(30, payBtn, 300, 50, true);

        countOn_bol = false;

        buttonsEnabled_bol = false;
        bgEnabled_bol = false;

        StartCoroutine(ClosePopup(false));
        Camera.main.GetComponent<GameManager>().GetIsOpenOptionsBox2D(true);
        Camera.main.GetComponent<GameManager>().ContinueGame();
        Camera.main.GetComponent<AchievmentsManager>().ContinuePlus();
    }

    public void addContinueClick()
    {
        if (FuseHQ_go)
        {
            if (FuseHQ_go != null)
            {
            }
        }
    }

    /// <summary>
    /// Entry point for closing the popup from outside; it never shows the end screen.
    /// </summary>
    public void ClosePopupRemote()
    {
        StartCoroutine(ClosePopup(false));
    }

    /// <summary>
    /// pos arrives boxed and is unboxed as Vector3, which matches both callers in Update. Both
    /// platform branches do the same work, and the start and release points come from the same
    /// position, so only hitStart decides the outcome.
    /// </summary>
    public void checkTouch(object pos)
    {
        Vector2 touchPosWorld2D;
        Vector3 touchPosWorld;
        Vector2 touchPosRelase2D;
        Vector3 touchPosRelase;
        Vector2 startPos2D;
        Vector2 releasePos2D;


        if (platform == RuntimePlatform.WindowsEditor || platform == RuntimePlatform.Android)
        {
            touchPosWorld = cameraGUIObj.ScreenToWorldPoint((Vector3)pos);
            touchPosRelase = cameraGUIObj.ScreenToWorldPoint((Vector3)pos);

            touchPosWorld2D = new Vector2(touchPosWorld.x, touchPosWorld.y);
            touchPosRelase2D = new Vector2(touchPosRelase.x, touchPosRelase.y);

        }
        else
        {
            touchPosWorld = cameraGUIObj.ScreenToWorldPoint((Vector3)pos);
            touchPosRelase = cameraGUIObj.ScreenToWorldPoint((Vector3)pos);

            touchPosWorld2D = new Vector2(touchPosWorld.x, touchPosWorld.y);
            touchPosRelase2D = new Vector2(touchPosRelase.x, touchPosRelase.y);

        }

        // Buttons are matched by GameObject name, so any collider sharing a button's name at this
        // point also triggers that button.
        Collider2D hitStart = Physics2D.OverlapPoint(touchPosWorld2D);
        Collider2D hitRelase = Physics2D.OverlapPoint(touchPosRelase2D);

        if (hitStart)
        {
            if (hitStart.transform.gameObject.name == payBtn.name && buttonsEnabled_bol == true)
            {
                bgEnabled_bol = false;

                StartCoroutine(moneyContinueClick());
                Camera.main.GetComponent<GameManager>().GetIsOpenOptionsBox2D(true);
            }
            // The countdown is stopped and the buttons locked before the video is requested, so
            // the popup cannot time out while the ad is playing.
            if (hitStart.transform.gameObject.name == addBtn.name && buttonsEnabled_bol == true)
            {
                bgEnabled_bol = false;
                buttonsEnabled_bol = false;
                countOn_bol = false;

                Camera.main.GetComponent<GameManager>().GetIsOpenHomePause(false);

                audioSourceObj.GetComponent<AudioSourceController>().PlayCoinsMany();

                gameUnityHelperObj.GetComponent<JsCallUnityHelperCs>().GetUnityHelperplayVideoAD("PlayADContinue");

            }
            if (hitStart.transform.gameObject.name == bigBg.name && bgEnabled_bol == true)
            {
            }
        }
    }
}
