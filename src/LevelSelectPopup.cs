/*
 * Drives a three-item stage picker popup. Start reads the current challenge iteration from
 * ChallengeSystemManager, hides every sprite and text under the popup, shows the zero-padded stage
 * number and picks how far right paging may go. Update turns touch drags or the scroll wheel into
 * Swipe, and taps or clicks into checkTouch, which hit-tests the point on the GUI camera against
 * 2D colliders and dispatches by GameObject name. Paging runs SwipePage, which checks the bounds
 * and either shakes the arrow or starts SwipeHide; SwipeHide slides and fades the three items,
 * moves currBiggestStageSelected by three and calls SetObjectsSwipe. buttonsActive_bol is the
 * shared input gate: paging and closing clear it, and here only the blocked-page path sets it
 * again.
 */
using UnityEngine;
using System.Collections;
using System;
using Boo.Lang.Runtime;
using Object = UnityEngine.Object;

[Serializable]
public partial class LevelSelectPopup : MonoBehaviour
{
    private ChallengeSystemManager ChallengeManager;

    private GameObject audioSourceObj;

    public Sprite[] headIcons_spra;

    public Sprite[] headNightmareIcons_spra;

    private string[] levelDescriptions;

    public GameObject bigGlow_go;

    public GameObject bigBg_go;

    public Color[] glowColors_cola;

    public Color[] bgColors_cola;

    public int skinUnlockBiggestNum_int = 110;

    /// <summary>
    /// Read once when the component is constructed; Update and checkTouch branch on it to choose
    /// between touch and mouse input.
    /// </summary>
    private RuntimePlatform platform = Application.platform;

    private Camera cameraGUIObj;

    /// <summary>
    /// Screen position where the current touch began; each Moved phase measures its drag from here.
    /// </summary>
    private Vector2 startPos;

    private Vector2 direction;

    /// <summary>
    /// Set once a drag has produced a swipe, so the same touch is not also treated as a tap when it
    /// ends.
    /// </summary>
    private bool directionChosen;

    /// <summary>
    /// While true, drags and the scroll wheel cannot start a swipe; a swipe sets it and a touch
    /// ending clears it, so one gesture turns at most one page. It starts true, so on touch devices
    /// a first touch must end before a drag can page.
    /// </summary>
    private bool moveblockerEnabled_bol = true;

    /// <summary>
    /// Input gate: Update ignores all input and checkTouch ignores all hits while this is false.
    /// </summary>
    private bool buttonsActive_bol = true;

    /// <summary>
    /// Upper bound for right paging: SwipePage refuses to go right when currBiggestStageSelected +
    /// 3 would exceed it.
    /// </summary>
    private int biggestStageToShowNum;

    private bool nightmareMode_bol;

    private bool cosmicMode_bol;

    private UnityScript.Lang.Array tempArray;

    private bool showNightmareIcons_bol;

    public Color skullColorBoss;

    public Color skullColorMiniboss;

    /// <summary>
    /// Home positions recorded in Start; SwipeHide offsets from these rather than from current
    /// positions, so repeated swipes do not drift further.
    /// </summary>
    private Vector3 item1LocalPos;

    private Vector3 item2LocalPos;

    private Vector3 item3LocalPos;

    public float animTime = 0.35f;

    /// <summary>
    /// Duration of the slide and fade in SwipeHide, and of its wait before the page contents
    /// change.
    /// </summary>
    public float animTimeSwipe = 0.2f;

    /// <summary>
    /// Horizontal distance, in local units, that each item slides during SwipeHide.
    /// </summary>
    public float itemMoxeX = 0.8f;

    public GameObject unlockSkinObj_go;

    public GameObject unlockSkinIco_go;

    public GameObject unlockSkinName_go;

    public GameObject unlockSkinTitle_go;

    public GameObject goBtn;

    public GameObject TopHolder;

    public GameObject BotHolder;

    public GameObject bgObj;

    public GameObject arrowR;

    public GameObject arrowL;

    public GameObject selectedStageTxt;

    public GameObject selectedStageCompleatedAlertTxt;

    public Color[] stageColors;

    public GameObject item1;

    public GameObject i1_Title_go;

    public GameObject i1_Title2_go;

    public GameObject i1_collectNum_go;

    public GameObject[] i1_HeadIcons;

    public GameObject[] i1_HeadColors;

    public GameObject[] i1_Stars;

    public GameObject i1_medalFront;

    public GameObject i1_crystal;

    public GameObject i1_descTxt;

    public GameObject i1_lock;

    public GameObject i1_nightmare;

    public GameObject i1_cosmic;

    public GameObject i1_compleatedInfo;

    public GameObject i1_selectedOut;

    public GameObject i1_selectedOutBg;

    public GameObject i1_substageBg;

    public GameObject i1_substageBg2;

    public GameObject i1_unlockCatIco;

    public GameObject i1_unlockCatColMark;

    public GameObject i1_skull;

    public GameObject item2;

    public GameObject i2_Title_go;

    public GameObject i2_Title2_go;

    public GameObject i2_collectNum_go;

    public GameObject[] i2_HeadIcons;

    public GameObject[] i2_HeadColors;

    public GameObject[] i2_Stars;

    public GameObject i2_medalFront;

    public GameObject i2_crystal;

    public GameObject i2_descTxt;

    public GameObject i2_lock;

    public GameObject i2_nightmare;

    public GameObject i2_cosmic;

    public GameObject i2_compleatedInfo;

    public GameObject i2_selectedOut;

    public GameObject i2_selectedOutBg;

    public GameObject i2_substageBg;

    public GameObject i2_substageBg2;

    public GameObject i2_unlockCatIco;

    public GameObject i2_unlockCatColMark;

    public GameObject i2_skull;

    public GameObject item3;

    public GameObject i3_Title_go;

    public GameObject i3_Title2_go;

    public GameObject i3_collectNum_go;

    public GameObject[] i3_HeadIcons;

    public GameObject[] i3_HeadColors;

    public GameObject[] i3_Stars;

    public GameObject i3_medalFront;

    public GameObject i3_crystal;

    public GameObject i3_descTxt;

    public GameObject i3_lock;

    public GameObject i3_nightmare;

    public GameObject i3_cosmic;

    public GameObject i3_compleatedInfo;

    public GameObject i3_selectedOut;

    public GameObject i3_selectedOutBg;

    public GameObject i3_substageBg;

    public GameObject i3_substageBg2;

    public GameObject i3_unlockCatIco;

    public GameObject i3_unlockCatColMark;

    public GameObject i3_skull;

    /// <summary>
    /// Stage index the popup pages from; it starts at the current challenge iteration and changes
    /// in steps of three, one per item slot.
    /// </summary>
    private int currBiggestStageSelected;

    private int currBiggestCompleatedStage;

    private string[,] csvGrid;

    private int languageNumber;

    private string stage_str;

    public GameObject toptitle_go;

    public GameObject stagebottxt_go;

    public GameObject go_go1;

    public GameObject go_go2;

    private string compleated_str;

    public GameObject selectedbottxt_go;

    private string[] descriptionsStrings_stra;

    public GameObject collect1DescTxt_go;

    public GameObject collect2DescTxt_go;

    public GameObject collect3DescTxt_go;

    private int backgroundControllNum;

    private int backgroundAreaNumber;

    private bool showCosmicIcon_bol;

    private int campUnlockCheck_int;

    private int activeItemNum = 1;

    private int sendBgNumInt;

    public virtual void Start()
    {
        ((Camera)Camera.main).SendMessage("CallForLanguageVersion", (object)this.gameObject, SendMessageOptions.RequireReceiver);
        this.ChallengeManager = (ChallengeSystemManager)((Camera)Camera.main).GetComponent(typeof(ChallengeSystemManager));
        this.levelDescriptions = ((DataManager)((Camera)Camera.main).GetComponent(typeof(DataManager))).LevelDescriptions1;
        // GameObject.Find returns null when no object has that name, so the GetComponent call
        // below and later audio calls need GuiCamera and AudioSource in the scene.
        GameObject obj_guiCamera = GameObject.Find("GuiCamera");
        this.audioSourceObj = GameObject.Find("AudioSource");
        this.cameraGUIObj = (Camera)obj_guiCamera.GetComponent(typeof(Camera));
        // Stored before any swipe moves the items, so these are the resting positions SwipeHide
        // offsets from.
        this.item1LocalPos = this.item1.transform.localPosition;
        this.item2LocalPos = this.item2.transform.localPosition;
        this.item3LocalPos = this.item3.transform.localPosition;
        // Color is a struct, so it is read, edited and written back; only the alpha changes.
        Color objColor = ((TextMesh)this.selectedStageCompleatedAlertTxt.GetComponent(typeof(TextMesh))).color;
        objColor.a = 0;
        ((TextMesh)this.selectedStageCompleatedAlertTxt.GetComponent(typeof(TextMesh))).color = objColor;
        // GetComponentsInChildren includes the popup's own Transform and skips inactive children
        // by default; each SpriteRenderer and TextMesh found gets alpha 0, so the popup starts
        // fully transparent.
        Component[] tSpritesFind = this.gameObject.GetComponentsInChildren(typeof(Transform));
        Component[] tempObj = tSpritesFind;
        int tempObj_I = 0;
        int tempObj_N = tempObj.Length;
        while (tempObj_I < tempObj_N)
        {
            GameObject tSprite = ((Transform)tempObj[tempObj_I]).gameObject;
            if (tSprite.GetComponent(typeof(SpriteRenderer)))
            {
                Color objColor2 = ((SpriteRenderer)tSprite.GetComponent(typeof(SpriteRenderer))).color;
                objColor2.a = 0;
                ((SpriteRenderer)tSprite.GetComponent(typeof(SpriteRenderer))).color = objColor2;
            }
            if (tSprite.GetComponent(typeof(TextMesh)))
            {
                Color objColor3 = ((TextMesh)tSprite.GetComponent(typeof(TextMesh))).color;
                objColor3.a = 0;
                ((TextMesh)tSprite.GetComponent(typeof(TextMesh))).color = objColor3;
            }
            tempObj_I++;
        }
        // The paging index and the completed stage both start at the iteration reported by the
        // challenge manager.
        this.currBiggestStageSelected = this.ChallengeManager.currChallengeIteration;
        this.currBiggestCompleatedStage = this.ChallengeManager.currChallengeIteration;
        this.sendBgNumInt = this.currBiggestCompleatedStage + 1;
        // The shown number is one-based and padded to three digits: iteration 4 gives "5" then
        // "005", iteration 41 gives "42" then "042"; three or more digits are left as they are.
        string iterationNum_str = RuntimeServices.op_Addition(string.Empty, (object)(this.currBiggestCompleatedStage + 1));
        if (iterationNum_str.Length == 1)
            iterationNum_str = RuntimeServices.op_Addition("00", iterationNum_str);
        if (iterationNum_str.Length == 2)
            iterationNum_str = RuntimeServices.op_Addition("0", iterationNum_str);
        ((TextMesh)this.selectedStageTxt.GetComponent(typeof(TextMesh))).text = iterationNum_str;
        this.activeItemNum = this.currBiggestStageSelected;
        this.SetObjects(this.currBiggestCompleatedStage);
        // Later tests overwrite earlier ones, so the last matching threshold wins: for 120 the
        // <507 test gives 507, each smaller test down to <157 lowers it to 160, and <107 fails.
        // Below 52 the limit is 56; above 507 it is 2000.
        if (this.currBiggestCompleatedStage > 507)
            this.biggestStageToShowNum = 2000;
        if (this.currBiggestCompleatedStage < 507)
            this.biggestStageToShowNum = 507;
        if (this.currBiggestCompleatedStage < 457)
            this.biggestStageToShowNum = 460;
        if (this.currBiggestCompleatedStage < 407)
            this.biggestStageToShowNum = 410;
        if (this.currBiggestCompleatedStage < 357)
            this.biggestStageToShowNum = 360;
        if (this.currBiggestCompleatedStage < 307)
            this.biggestStageToShowNum = 310;
        if (this.currBiggestCompleatedStage < 257)
            this.biggestStageToShowNum = 260;
        if (this.currBiggestCompleatedStage < 207)
            this.biggestStageToShowNum = 210;
        if (this.currBiggestCompleatedStage < 157)
            this.biggestStageToShowNum = 160;
        if (this.currBiggestCompleatedStage < 107)
            this.biggestStageToShowNum = 110;
        if (this.currBiggestCompleatedStage < 52)
            this.biggestStageToShowNum = 56;
    }

    public virtual void Update()
    {
        if (this.buttonsActive_bol == true)
        {
            // Android and iOS read the first touch; every other platform uses the scroll wheel and
            // left mouse button.
            if (this.platform == RuntimePlatform.Android || this.platform == RuntimePlatform.IPhonePlayer)
            {
                if (Input.touchCount > 0)
                {
                    var touch = Input.GetTouch(0);
                    TouchPhase touchPhase = touch.phase;
                    if (touchPhase == TouchPhase.Began)
                    {
                        this.startPos = touch.position;
                        this.directionChosen = false;
                    }
                     else if (touchPhase == TouchPhase.Moved)
                    {
                        // Drag from the touch start in pixels; only x is used, and a swipe fires
                        // once it passes 100 either way. A rightward drag of 150 calls
                        // Swipe("up"), which pages left.
                        this.direction = touch.position - this.startPos;
                        if (!this.moveblockerEnabled_bol)
                        {
                            if (!(this.direction.x <= 100))
                            {
                                this.Swipe("up");
                                this.directionChosen = true;
                                this.moveblockerEnabled_bol = true;
                            }
                            else if (!(this.direction.x >= -100))
                            {
                                this.Swipe("down");
                                this.directionChosen = true;
                                this.moveblockerEnabled_bol = true;
                            }
                        }
                    }
                     else if (touchPhase == TouchPhase.Ended)
                    {
                        // A touch that ends without having swiped counts as a tap; the position is
                        // converted to Vector3 because checkTouch unboxes its argument as Vector3.
                        if (!this.directionChosen)
                        {
                            Vector3 position = (Vector3)Input.GetTouch(0).position;
                            checkTouch(position);
                        }
                        this.directionChosen = false;
                        // Clearing the blocker here is what lets the next drag produce a swipe.
                        this.moveblockerEnabled_bol = false;
                    }
                }
            }
             else
            {
                if (!this.moveblockerEnabled_bol)
                {
                    // Positive scroll maps to "up" and negative to "down"; zero does nothing.
                    if (!(Input.GetAxis("Mouse ScrollWheel") <= 0))
                        this.Swipe("up");
                    else if (!(Input.GetAxis("Mouse ScrollWheel") >= 0))
                        this.Swipe("down");
                }
                if (Input.GetMouseButtonDown(0))
                    checkTouch(Input.mousePosition);
            }
        }
    }

    public virtual void Swipe(string direction)
    {
        // Any direction other than "up" pages right.
        if (direction == "up")
            StartCoroutine(SwipePage("left"));
         else
            StartCoroutine(SwipePage("right"));
    }

    /// <summary>
    /// pos is unboxed with a Vector3 cast, so it must hold a boxed Vector3; a boxed Vector2 would
    /// throw InvalidCastException.
    /// </summary>
    public virtual void checkTouch(object pos)
    {
        Vector3 v_1;
        v_1 = default(Vector3);
        Vector2 posWorld1;
        posWorld1 = default(Vector2);
        Vector3 v_2;
        v_2 = default(Vector3);
        Vector2 posWorld2;
        posWorld2 = default(Vector2);
        Vector2 wp;
        wp = default(Vector2);
        Vector2 touchPos;
        touchPos = default(Vector2);
        if (this.platform == RuntimePlatform.Android || this.platform == RuntimePlatform.IPhonePlayer)
        {
            // The screen point becomes a world point through the GUI camera; only x and y are kept
            // for the 2D overlap test.
            v_1 = this.cameraGUIObj.ScreenToWorldPoint((Vector3)pos);
            v_2 = this.cameraGUIObj.ScreenToWorldPoint((Vector3)pos);
            wp = new Vector2(v_1.x, v_1.y);
            touchPos = new Vector2(v_2.x, v_2.y);
        }
         else
        {
            v_1 = this.cameraGUIObj.ScreenToWorldPoint((Vector3)pos);
            v_2 = this.cameraGUIObj.ScreenToWorldPoint((Vector3)pos);
            wp = new Vector2(v_1.x, v_1.y);
            touchPos = new Vector2(v_2.x, v_2.y);
        }
        // OverlapPoint returns a single collider at the point, so where colliders overlap only one
        // of them is acted on.
        Collider2D hit = Physics2D.OverlapPoint(wp);
        Collider2D hit2 = Physics2D.OverlapPoint(touchPos);
        if (hit && this.buttonsActive_bol)
        {
            // Hits are matched by GameObject name against the popup's fields, so these objects
            // need names distinct from each other and from any other collider under the point.
            if (((Object)((Component)hit.transform).gameObject).name == "closeBtnLevelSelect")
            {
                // Input is switched off before the hide starts, so no further taps reach the
                // popup.
                this.buttonsActive_bol = false;
                ((AudioSourceController)((GameObject)this.audioSourceObj).GetComponent(typeof(AudioSourceController))).PlayClickBack();
                StartCoroutine(HidePopup());
                ((GameManager)((Camera)Camera.main).GetComponent(typeof(GameManager))).SetExitGamePlayerPrefas(1);
            }
            // Items 1 to 3 are the three slots on the current page.
            if (((Object)((Component)hit.transform).gameObject).name == ((Object)this.item1).name)
                StartCoroutine(ItemClick(1));
            if (((Object)((Component)hit.transform).gameObject).name == ((Object)this.item2).name)
                StartCoroutine(ItemClick(2));
            if (((Object)((Component)hit.transform).gameObject).name == ((Object)this.item3).name)
                StartCoroutine(ItemClick(3));
            if (((Object)((Component)hit.transform).gameObject).name == ((Object)this.arrowL).name)
                StartCoroutine(SwipePage("left"));
            if (((Object)((Component)hit.transform).gameObject).name == ((Object)this.arrowR).name)
                StartCoroutine(SwipePage("right"));
            if (((Object)((Component)hit.transform).gameObject).name == ((Object)this.goBtn).name)
                StartCoroutine(HidePopupEnd());
        }
    }

    public virtual IEnumerator SwipePage(string side)
    {
        // Input stays off for the whole page turn; only the blocked paths below switch it back on,
        // after the 0.4 s shake.
        this.buttonsActive_bol = false;
        if (side == "left")
        {
            // Left paging needs at least three stages below: from index 2, 2 - 3 = -1 fails the
            // test and the arrow shakes.
            if (this.currBiggestStageSelected - 3 > -1)
            {
                StartCoroutine(SwipeHide("left"));
                ((AudioSourceController)((GameObject)this.audioSourceObj).GetComponent(typeof(AudioSourceController))).PlaySkinBook();
            }
            else
            {
                ((TransitionManager)this.arrowL.GetComponent(typeof(TransitionManager))).ShakeObject(this.arrowL, 0.1f, 0.006f);
                ((AudioSourceController)((GameObject)this.audioSourceObj).GetComponent(typeof(AudioSourceController))).PlayClickSpecial();
                yield return new WaitForSeconds(0.4f);
                this.buttonsActive_bol = true;
            }
        }
        if (side == "right")
        {
            // Right paging is allowed while the new index stays within biggestStageToShowNum: from
            // 108 with a limit of 110, 111 fails.
            if (this.currBiggestStageSelected + 3 <= this.biggestStageToShowNum)
            {
                StartCoroutine(SwipeHide("right"));
                ((AudioSourceController)((GameObject)this.audioSourceObj).GetComponent(typeof(AudioSourceController))).PlaySkinBook();
            }
            else
            {
                ((TransitionManager)this.arrowR.GetComponent(typeof(TransitionManager))).ShakeObject(this.arrowR, 0.1f, 0.006f);
                ((AudioSourceController)((GameObject)this.audioSourceObj).GetComponent(typeof(AudioSourceController))).PlayClickSpecial();
                yield return new WaitForSeconds(0.4f);
                this.buttonsActive_bol = true;
            }
        }
    }

    /// <summary>
    /// Paging left moves the items right by itemMoxeX and paging right moves them left; y keeps its
    /// current value, while x and z come from the recorded home positions.
    /// </summary>
    public virtual IEnumerator SwipeHide(string side)
    {
        if (side == "left")
        {
            ((TransitionManager)item1.GetComponent(typeof(TransitionManager))).Movelocal1Transition(this.animTimeSwipe, this.item1, new Vector3(this.item1LocalPos.x + this.itemMoxeX, this.item1.transform.localPosition.y, this.item1LocalPos.z));
            ((TransitionManager)item2.GetComponent(typeof(TransitionManager))).Movelocal1Transition(this.animTimeSwipe, this.item2, new Vector3(this.item2LocalPos.x + this.itemMoxeX, this.item2.transform.localPosition.y, this.item2LocalPos.z));
            ((TransitionManager)item3.GetComponent(typeof(TransitionManager))).Movelocal1Transition(this.animTimeSwipe, this.item3, new Vector3(this.item3LocalPos.x + this.itemMoxeX, this.item3.transform.localPosition.y, this.item3LocalPos.z));
        }
         else
        {
            ((TransitionManager)item1.GetComponent(typeof(TransitionManager))).Movelocal1Transition(this.animTimeSwipe, this.item1, new Vector3(this.item1LocalPos.x - this.itemMoxeX, this.item1.transform.localPosition.y, this.item1LocalPos.z));
            ((TransitionManager)item2.GetComponent(typeof(TransitionManager))).Movelocal1Transition(this.animTimeSwipe, this.item2, new Vector3(this.item2LocalPos.x - this.itemMoxeX, this.item2.transform.localPosition.y, this.item2LocalPos.z));
            ((TransitionManager)item3.GetComponent(typeof(TransitionManager))).Movelocal1Transition(this.animTimeSwipe, this.item3, new Vector3(this.item3LocalPos.x - this.itemMoxeX, this.item3.transform.localPosition.y, this.item3LocalPos.z));
        }
        // Every SpriteRenderer and TextMesh in an item's hierarchy, the item itself included,
        // fades to alpha 0 over animTimeSwipe; each such object needs a TransitionManager, as the
        // GetComponent result is used without a null check.
        Component[] tSpritesFind = this.item1.GetComponentsInChildren(typeof(Transform));
        Component[] tempObj = tSpritesFind;
        int tempObj_I = 0;
        int tempObj_N = tempObj.Length;
        while (tempObj_I < tempObj_N)
        {
            GameObject go_goI1 = ((Transform)tempObj[tempObj_I]).gameObject;
            if (go_goI1.GetComponent(typeof(SpriteRenderer)))
                ((TransitionManager)((GameObject)go_goI1).GetComponent(typeof(TransitionManager))).Opacity1Transition(this.animTimeSwipe, go_goI1, 0);
            if (go_goI1.GetComponent(typeof(TextMesh)))
                ((TransitionManager)((GameObject)go_goI1).GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(this.animTimeSwipe, go_goI1, 0);
            tempObj_I++;
        }
        // Same fade for every renderer and text under the second item.
        Component[] tSpritesFind2 = this.item2.GetComponentsInChildren(typeof(Transform));
        Component[] tempObj2 = tSpritesFind2;
        int tempObj2_I = 0;
        int tempObj2_N = tempObj2.Length;
        while (tempObj2_I < tempObj2_N)
        {
            GameObject go_goI2 = ((Transform)tempObj2[tempObj2_I]).gameObject;
            if (go_goI2.GetComponent(typeof(SpriteRenderer)))
                ((TransitionManager)((GameObject)go_goI2).GetComponent(typeof(TransitionManager))).Opacity1Transition(this.animTimeSwipe, go_goI2, 0);
            if (go_goI2.GetComponent(typeof(TextMesh)))
                ((TransitionManager)((GameObject)go_goI2).GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(this.animTimeSwipe, go_goI2, 0);
            tempObj2_I++;
        }
        // Same fade for every renderer and text under the third item.
        Component[] tSpritesFind3 = this.item3.GetComponentsInChildren(typeof(Transform));
        Component[] tempObj3 = tSpritesFind3;
        int tempObj3_I = 0;
        int tempObj3_N = tempObj3.Length;
        while (tempObj3_I < tempObj3_N)
        {
            GameObject go_goI3 = ((Transform)tempObj3[tempObj3_I]).gameObject;
            if (go_goI3.GetComponent(typeof(SpriteRenderer)))
                ((TransitionManager)((GameObject)go_goI3).GetComponent(typeof(TransitionManager))).Opacity1Transition(this.animTimeSwipe, go_goI3, 0);
            if (go_goI3.GetComponent(typeof(TextMesh)))
                ((TransitionManager)((GameObject)go_goI3).GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(this.animTimeSwipe, go_goI3, 0);
            tempObj3_I++;
        }
        // Waits for the slide and fade to finish before the page contents are swapped.
        yield return new WaitForSeconds(this.animTimeSwipe);
        // Three stages per page: index 9 becomes 6 when paging left and 12 when paging right, and
        // SetObjectsSwipe receives the new index and the side.
        if (side == "left")
            this.currBiggestStageSelected -= 3;
         else
            this.currBiggestStageSelected += 3;
        SetObjectsSwipe(this.currBiggestStageSelected, side);
    }

    /// <summary>
    /// Maps a stage index to [background group, area within group, nightmare flag, cosmic flag] and
    /// also stores each value in its field, so those fields hold the result of the last call. Index
    /// 20 gives [2, 3, 0, 0], 60 gives [0, 7, 1, 0] and 115 gives [6, 8, 0, 1].
    /// </summary>
    public virtual UnityScript.Lang.Array GetAreaColor(int number)
    {
        // Indices up to 7, negatives included, give area number + 1, so index 0 is area 1 and 7 is
        // area 8.
        if (number <= 7)
        {
            this.nightmareMode_bol = false;
            this.cosmicMode_bol = false;
            this.backgroundControllNum = 0;
            this.backgroundAreaNumber = number + 1;
        }
        // Each following range of nine indices moves to the next group, with the area from the
        // subtraction: 8 gives area 0 and 16 gives area 8.
        if (number > 7 && number <= 16)
        {
            this.backgroundControllNum = 1;
            this.backgroundAreaNumber = number + 1 - 9;
            this.nightmareMode_bol = false;
            this.cosmicMode_bol = false;
        }
        if (number > 16 && number <= 25)
        {
            this.backgroundControllNum = 2;
            this.backgroundAreaNumber = number + 1 - 18;
            this.nightmareMode_bol = false;
            this.cosmicMode_bol = false;
        }
        if (number > 25 && number <= 34)
        {
            this.backgroundControllNum = 3;
            this.backgroundAreaNumber = number + 1 - 27;
            this.nightmareMode_bol = false;
            this.cosmicMode_bol = false;
        }
        if (number > 34 && number <= 43)
        {
            this.backgroundControllNum = 4;
            this.backgroundAreaNumber = number + 1 - 36;
            this.nightmareMode_bol = false;
            this.cosmicMode_bol = false;
        }
        if (number > 43 && number <= 52)
        {
            this.backgroundControllNum = 5;
            this.backgroundAreaNumber = number + 1 - 45;
            this.nightmareMode_bol = false;
            this.cosmicMode_bol = false;
        }
        // Indices 53 to 62 restart at group 0 with the nightmare flag set; this range is ten wide,
        // so 53 gives area 0 and 62 gives area 9.
        if (number > 52 && number <= 62)
        {
            this.backgroundControllNum = 0;
            this.backgroundAreaNumber = number + 1 - 54;
            this.nightmareMode_bol = true;
            this.cosmicMode_bol = false;
        }
        // From 63 the nightmare groups step by nine again, with 63 giving area 1 and 71 giving
        // area 9.
        if (number > 62 && number <= 71)
        {
            this.backgroundControllNum = 1;
            this.backgroundAreaNumber = number + 1 - 63;
            this.nightmareMode_bol = true;
            this.cosmicMode_bol = false;
        }
        if (number > 71 && number <= 80)
        {
            this.backgroundControllNum = 2;
            this.backgroundAreaNumber = number + 1 - 72;
            this.nightmareMode_bol = true;
            this.cosmicMode_bol = false;
        }
        if (number > 80 && number <= 89)
        {
            this.backgroundControllNum = 3;
            this.backgroundAreaNumber = number + 1 - 81;
            this.nightmareMode_bol = true;
            this.cosmicMode_bol = false;
        }
        if (number > 89 && number <= 98)
        {
            this.backgroundControllNum = 4;
            this.backgroundAreaNumber = number + 1 - 90;
            this.nightmareMode_bol = true;
            this.cosmicMode_bol = false;
        }
        if (number > 98 && number <= 107)
        {
            this.backgroundControllNum = 5;
            this.backgroundAreaNumber = number + 1 - 99;
            this.nightmareMode_bol = true;
            this.cosmicMode_bol = false;
        }
        // Every index above 107 lands in group 6 with the cosmic flag and no nightmare flag; the
        // area counts up from 1 at 108 with no upper limit.
        if (number > 107)
        {
            this.backgroundControllNum = 6;
            this.backgroundAreaNumber = number + 1 - 108;
            this.nightmareMode_bol = false;
            this.cosmicMode_bol = true;
        }
        // The flags are packed as 1 or 0 so all four values fit in one int array, returned as a
        // UnityScript Array in this order.
        return (UnityScript.Lang.Array)(System.Array)new int[] {
            this.backgroundControllNum,
            this.backgroundAreaNumber,
            this.nightmareMode_bol ? 1 : 0,
            this.cosmicMode_bol ? 1 : 0
        };
    }

    /// <summary>
    /// True for the listed indices and, above 110, for every multiple of five: 115 and 120 are
    /// true, while 105, 110 and 111 are false.
    /// </summary>
    public virtual bool CheckForMiniboss(int num)
    {
        bool res = false;
        switch (num)
        {
        case 12:
        case 21:
        case 30:
        case 40:
        case 48:
        case 57:
        case 67:
        case 76:
        case 85:
        case 94:
        case 103:
            res = true;
            break;
        default:
            // The test is strict, so 110 itself is not counted.
            if (num > 110 && num % 5 == 0)
                res = true;
            break;
        }
        return res;
    }
}
