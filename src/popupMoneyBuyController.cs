/*
 * Runs the coin shop popup: Start hides its parts and moves them off screen, then slides them back
 * in while stars drift across the background, and ClosePopup slides everything out and destroys
 * the object. Seven purchase slots, indexed 0 to 6 in priceButtons_goa and loadersIcons_goa, show
 * a loader until a store reply writes in a price. Slots 5 and 6 are the double-coin and no-ads
 * items; they are hidden once the owned flag or PlayerPrefs key shows they are bought. Taps go
 * from Update to checkTouch, which matches the hit collider by object name and passes a product
 * string to the JsCallUnityHelperCs helper. Purchase results come back through EndBuyProcess or
 * the Pay methods, which add coins by message or play the owned-item animation.
 */
using UnityEngine;
using System;
using System.Collections;

[Serializable]
public class popupMoneyBuyController : MonoBehaviour
{

    public GameObject ownedInfoDouble;
    public GameObject ownedInfoNoAds;
    /// <summary>
    /// Number of store slots that ReceiveProductPrices and ReceiveProductTitles step through before
    /// they stop asking for more.
    /// </summary>
    private int variablesToLoadFromStore = 7;
    /// <summary>
    /// Next slot index for ReceiveProductTitles; it rises by one per reply and starts at 0.
    /// </summary>
    private int variablesToLoadFromStoreCount;
    /// <summary>
    /// Next slot index for ReceiveProductPrices; it counts separately from the titles counter, so
    /// prices and titles can arrive at different rates.
    /// </summary>
    private int variablesToLoadFromStoreCount_price;
    /// <summary>
    /// Indexed 0 to 6 by slot; checkTouch matches taps against these names, so each button needs a
    /// unique name.
    /// </summary>
    public GameObject [] priceButtons_goa;
    public GameObject [] titlesTxt_goa;
    /// <summary>
    /// Needs at least eight entries: 0 to 6 are the slot loaders and index 7 is the loader shown in
    /// place of itemRestoreBtnTxt.
    /// </summary>
    public GameObject [] loadersIcons_goa;
    public GameObject itemRestoreNameTxt;

    /// <summary>
    /// The button that asks the helper to play a video ad; its collider and opacity are switched by
    /// ShowPopup and ReceiveProductPlayAD.
    /// </summary>
    public GameObject itemRestoreBtnTxt;
    string[,] csvGrid;
    int languageNumber;
    public GameObject titletop_go;
    public GameObject txt1_go;
    public GameObject txt2_go;
    public GameObject txt3_go;
    string restoreString_lg;
    private GameObject saveManager_go;

    bool likeUsStatus = true;
    public GameObject likeUsBtn;
    /// <summary>
    /// Starts false and is set only by InternetCheckCallBack, so SetLikeUsStatus shows nothing
    /// until that callback has reported true.
    /// </summary>
    bool internetIsOn = false;

    /// <summary>
    /// Holder of the JsCallUnityHelperCs component; Start takes it from whichever shop controller
    /// is on the main camera.
    /// </summary>
    private GameObject UHPopupMoneyObj;
    /// <summary>
    /// Slot index 0 to 6 of the last price button tapped in checkTouch.
    /// </summary>
    private int productToBuyId;
    public GameObject waitBlock_go;

    public GameObject doubleCoinsIcon;
    public GameObject noAdsIcon;
    private string graphicQuality;
    private GameObject audioSourceObj;
    /// <summary>
    /// Read once at field initialisation; Update and checkTouch use it to pick touch or mouse
    /// input.
    /// </summary>
    private RuntimePlatform platform = Application.platform;


    //stars popup transitions stats
    public GameObject starTransition_prefab;
    public float starTransitionSpawnTime;
    /// <summary>
    /// Countdown to the next star spawn; it starts at 0, so the first spawn happens on the first
    /// Update after ShowPopup sets starTransition_bol.
    /// </summary>
    private float starTransitionSpawnTime_curr;
    
    
    /// <summary>
    /// Set in ShowPopup and cleared in ClosePopup; while true, Update keeps spawning stars.
    /// </summary>
    private bool starTransition_bol;


    public GameObject closeBtn;
    public GameObject closeBtnTxt;
    public GameObject guiLine;

    public GameObject glowBig;
    public GameObject bigBg;

    public GameObject[] itemsBuy_arr;
    /// <summary>
    /// SetUpPopup replaces these start values with each item's real world x, so only the five-entry
    /// length matters; itemsBuy_arr can hold at most five items.
    /// </summary>
    private float[] itemsPositions = {-0.83f, 0.085f, 1f, 1.922f, 2.846f};
    /// <summary>
    /// Overwritten in SetUpPopup with each big item's local position; the three-entry length caps
    /// itemsBig_arr at three.
    /// </summary>
    private Vector3[] itemsBigPositions = {new Vector3 (0.1f, 0.1f, 0.1f), new Vector3 (0.1f, 0.1f, 0.1f), new Vector3 (0.1f,0.1f,0.1f)};
    public float itemSlideAnimTime_float = 0.08f;
    public float itemSlideAnimTime2_float = 0.13333334f;
    public GameObject [] itemsBig_arr;

    public GameObject topHolder_go;
    /// <summary>
    /// The holder's resting local position, recorded before SetUpPopup lifts it by 4; both
    /// ShowPopup and ClosePopup move relative to it.
    /// </summary>
    Vector3 topHolder_Position;

    public Camera cameraGUIObj;

    /// <summary>
    /// Fills one slot per call, in order, from variablesToLoadFromStoreCount_price; slots 5 and 6
    /// first check VirtualGodsManager's owned flags, and an owned item shows its owned marker
    /// instead of a price. For example, on the sixth reply the counter is 5: if doubleIsOn_var is
    /// true, ownedInfoDouble appears and the price button stays hidden. The counter then advances
    /// and asks for the next price until it reaches 7.
    /// </summary>
    new public virtual void ReceiveProductPrices(string price)
    {
        bool boo = true;
        // Only the double-coin (5) and no-ads (6) slots can already be owned; every other slot
        // takes the price directly.
        if ((variablesToLoadFromStoreCount_price == 5) || (variablesToLoadFromStoreCount_price == 6))
        {
            bool ownedItemBool = false;
            GameObject ownedItemObj = null;

            if (variablesToLoadFromStoreCount_price == 5)
            {
                ownedItemBool = (((VirtualGodsManager)Camera.main.GetComponent(typeof(VirtualGodsManager))).doubleIsOn_var);
                ownedItemObj = ownedInfoDouble;
            }
            
            if (variablesToLoadFromStoreCount_price == 6)
            {
                ownedItemBool = (((VirtualGodsManager)Camera.main.GetComponent(typeof(VirtualGodsManager))).noAdsIsOn_var);
                ownedItemObj = ownedInfoNoAds;
            }

            if (ownedItemBool == boo)
            {

                ownedItemObj.SetActive(true);
                loadersIcons_goa[variablesToLoadFromStoreCount_price].SetActive(false);
            } else {

                loadersIcons_goa[variablesToLoadFromStoreCount_price].SetActive(false);
                priceButtons_goa[variablesToLoadFromStoreCount_price].SetActive(true);
                priceButtons_goa[variablesToLoadFromStoreCount_price].GetComponent<TextMesh>().text = price;


            }

            
        } else {

            loadersIcons_goa[variablesToLoadFromStoreCount_price].SetActive(false);
            priceButtons_goa[variablesToLoadFromStoreCount_price].SetActive(true);
            priceButtons_goa[variablesToLoadFromStoreCount_price].GetComponent<TextMesh>().text = price;

        }

        // Advancing before the next request keeps a reply that arrives during CallForProductPrices
        // from landing in the same slot.
        variablesToLoadFromStoreCount_price ++;
        if (variablesToLoadFromStoreCount_price < variablesToLoadFromStore) CallForProductPrices();
        

        // On the first reply the ad button's text is still inactive, so loader 7 is swapped for it
        // once; later calls find it active and skip this.
        if (itemRestoreBtnTxt.activeSelf != boo) {
            loadersIcons_goa[7].SetActive(false);
            itemRestoreBtnTxt.SetActive(true);
        }

    }

    /// <summary>
    /// A reply of "2" makes the ad button tappable at full opacity; any other value disables its
    /// collider and dims it to half alpha, the same state ShowPopup starts it in.
    /// </summary>
    new public virtual void ReceiveProductPlayAD(string tmp)
    {
        if (tmp == "2")
        {
            itemRestoreBtnTxt.GetComponent<BoxCollider2D>().enabled = true;

            float opacity = 1f;
            Color tempColor = itemRestoreBtnTxt.GetComponent<SpriteRenderer>().color;
            tempColor.a = opacity;
            itemRestoreBtnTxt.GetComponent<SpriteRenderer>().color = tempColor;
        }
        else
        {
            print("开始关闭 按钮点击了 " + tmp);

            itemRestoreBtnTxt.GetComponent<BoxCollider2D>().enabled = false;

            //按钮灰色
            float opacity = 0.5f;
            Color tempColor = itemRestoreBtnTxt.GetComponent<SpriteRenderer>().color;
            tempColor.a = opacity;
            itemRestoreBtnTxt.GetComponent<SpriteRenderer>().color = tempColor;
        }

    }

    /// <summary>
    /// Expects at least seven prices separated by '|', in slot order, e.g. "p0|p1|p2|p3|p4|p5|p6";
    /// fewer parts throw on the missing index unless that slot is skipped as owned.
    /// </summary>
    new public virtual void ReceiveProductMoneyBuy(string tmp)
    {
        string[] tmpList = tmp.Split ("|"[0]);
        for (int i = 0; i < 7; i++) {
            // && binds tighter than ||, so this reads (no-ads bought and slot 6) or (double-coin
            // bought and slot 5); a key greater than 0 counts as bought.
            if ((PlayerPrefs.GetInt("ShopNotADS") > 0) && (i == 6) || ( PlayerPrefs.GetInt("ShopDoubleCoin") > 0) && (i == 5))
            {
                loadersIcons_goa[i].SetActive(false);
                priceButtons_goa[i].SetActive(false);
            } else {
                loadersIcons_goa[i].SetActive(false);
                priceButtons_goa[i].SetActive(true);
                priceButtons_goa[i].GetComponent<TextMesh>().text = tmpList[i];
            }
        }
    }

    /// <summary>
    /// Puts all seven slots back into the loading state, then marks bought items from PlayerPrefs
    /// so they show the owned marker and neither loader nor price; loader 7 is left unchanged.
    /// </summary>
    new public virtual void ReceiveProductMoneyBuyOne()
    {
        GameObject ownedInfoObj = null;
        for (int i = 0; i < 7; i++) {
            loadersIcons_goa[i].SetActive(true);
            priceButtons_goa[i].SetActive(false);
        }
        if (PlayerPrefs.GetInt("ShopNotADS") > 0)
        {
            ownedInfoObj = ownedInfoNoAds;
            ownedInfoObj.SetActive(true);
            priceButtons_goa[6].SetActive(false);
            loadersIcons_goa[6].SetActive(false);
        }
        if (PlayerPrefs.GetInt("ShopDoubleCoin") > 0) {
            ownedInfoObj = ownedInfoDouble;
            ownedInfoObj.SetActive(true);
            loadersIcons_goa[5].SetActive(false);
            priceButtons_goa[5].SetActive(false);
        }
    }

    /// <summary>
    /// Applies the no-ads purchase in the popup: the celebration animation starts, the owned marker
    /// appears and the slot 6 price button is hidden. It does the same work as the no-ads branch of
    /// EndBuyProcess without the wait overlay.
    /// </summary>
    new public virtual void PayNotADS()
    {
        GameObject ownedInfoObj = null;
        StartCoroutine(ShowNoAdsIcon());
        ownedInfoObj = ownedInfoNoAds;
        ownedInfoObj.SetActive(true);
        priceButtons_goa[6].SetActive(false);
    }

    /// <summary>
    /// Same as PayNotADS for the double-coin item in slot 5.
    /// </summary>
    new public virtual void PayDoubleCoin()
    {
        GameObject ownedInfoObj = null;
        StartCoroutine(ShowDoubleIcon());
        ownedInfoObj = ownedInfoDouble;
        ownedInfoObj.SetActive(true);
        priceButtons_goa[5].SetActive(false);
    }

    new public virtual void CallForProductPrices()
    {
    }

    /// <summary>
    /// Writes titles into the price buttons' TextMesh one slot per call, using its own counter, and
    /// asks for the next title until seven have arrived.
    /// </summary>
    new public virtual void ReceiveProductTitles(string title)
    {

        priceButtons_goa[variablesToLoadFromStoreCount].GetComponent<TextMesh>().text = title;
        variablesToLoadFromStoreCount ++;
        if (variablesToLoadFromStoreCount < variablesToLoadFromStore) CallForProductTitles();

    }

    /// <summary>
    /// Expects arr[0] to be the language row index, arr[1] a string[,] text grid and arr[2] a Font;
    /// columns 15 to 18 of that row become the four header texts in upper case.
    /// </summary>
    new public virtual void LanguageGridReceived(UnityScript.Lang.Array arr)
    {
        csvGrid = (string[,])arr [1];
        languageNumber = (int)arr [0];
        titletop_go.GetComponent<TextMesh>().text = csvGrid[languageNumber,15].ToUpper();
        txt1_go.GetComponent<TextMesh>().text = csvGrid[languageNumber,16].ToUpper();
        txt2_go.GetComponent<TextMesh>().text = csvGrid[languageNumber,17].ToUpper();
        txt3_go.GetComponent<TextMesh>().text = csvGrid[languageNumber,18].ToUpper();
        Font thisFont = (Font)(arr[2]);
        // Only for language row 0 is every TextMesh under the popup switched to the supplied font
        // and its material; each such object also needs a Renderer, or the material line throws.
        if (languageNumber == 0)
        {
            Component[] transforms = this.gameObject.GetComponentsInChildren(typeof(Transform));
            foreach (Transform t in transforms)
            {
                GameObject thisGO = t.gameObject;
                if (thisGO.GetComponent<TextMesh>()){
                    thisGO.GetComponent<TextMesh>().font=thisFont;
                    Renderer renderer = (Renderer)thisGO.GetComponent<Renderer>();
                    renderer.sharedMaterial = thisFont.material;
                    thisGO.GetComponent<TextMesh>().fontStyle=FontStyle.Normal;
                }
            }
        }

    }

    /// <summary>
    /// Shows the like button only when the status is false and internetIsOn is already true; if
    /// this arrives before InternetCheckCallBack, the button stays hidden. Every child with a
    /// sprite or text fades to full opacity over one second.
    /// </summary>
    new public virtual void SetLikeUsStatus(bool bol)
    {
        bool boo = true;
        likeUsStatus = bol;
        print("likeUsStatus:"+likeUsStatus+" "+"internetIsOn:"+internetIsOn);
        if ((!likeUsStatus) && (internetIsOn == boo))
        {
            //show like button
            likeUsBtn.SetActive(true);
            Component[] transforms = likeUsBtn.GetComponentsInChildren(typeof(Transform));
            foreach (Transform t in transforms) {
                GameObject go_go = t.gameObject;
                if (go_go.GetComponent<SpriteRenderer>()) go_go.GetComponent<TransitionManager>().Opacity1Transition(1f, go_go, 1f);
                if (go_go.GetComponent<TextMesh>()) go_go.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(1f, go_go, 1f);
            }

        }
        
    }

    /// <summary>
    /// Reply to the InternetCheckCall message sent in Start; SetLikeUsStatus reads the stored
    /// value.
    /// </summary>
    public virtual void InternetCheckCallBack(bool bol) => internetIsOn = bol;

    new public virtual void Start()
    {

        // Renames the object before the two messages below, each of which passes this GameObject
        // so the language and internet replies can reach this component.
        gameObject.name = "popupMoneybuy";
        Camera.main.SendMessage("CallForLanguageVersion",gameObject);
        Camera.main.SendMessage("InternetCheckCall",gameObject);
        saveManager_go = GameObject.Find("SaveLoadHq");
        GameObject cameraGUIObjP = GameObject.Find("GuiCamera");
        audioSourceObj = GameObject.Find("AudioSource");
        cameraGUIObj = (Camera)cameraGUIObjP.GetComponent(typeof(Camera));
        // Both shop controller lookups below assume the main camera carries ShopMenuControll or
        // ShopControll; with neither, the second cast is null and Start throws.
        if ((GameManager)Camera.main.GetComponent(typeof(GameManager))) graphicQuality = ((GameManager)Camera.main.GetComponent(typeof(GameManager))).graphicQuality;
        if (Camera.main.GetComponent(typeof(ShopMenuControll)) != null) UHPopupMoneyObj = ((ShopMenuControll)Camera.main.GetComponent(typeof(ShopMenuControll))).unityHelperObj;
        else UHPopupMoneyObj = ((ShopControll)Camera.main.GetComponent(typeof(ShopControll))).unityHelperObj;
        // SetUpPopup has to run before any animation, because it records the resting positions
        // that ShowItems1, ShowItems2 and ClosePopup move back to or away from.
        SetUpPopup();
        CallForProductPrices();
    }

    /// <summary>
    /// pos arrives boxed as a Vector3: the mouse position directly, or a touch position whose
    /// Vector2 became a Vector3 with z 0 in Update. It is mapped through the GUI camera and tested
    /// against 2D colliders.
    /// </summary>
    public virtual void checkTouch(object pos)
    {

        Vector3 wp = new Vector3();
        Vector2 touchPos = new Vector2();
        Vector3 wp2 = new Vector3();
        Vector2 touchPos2 = new Vector2();

        if(platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer)
        {
            wp = cameraGUIObj.ScreenToWorldPoint((Vector3)pos);
            wp2 = cameraGUIObj.ScreenToWorldPoint((Vector3)pos);
            touchPos = new Vector2(wp.x, wp.y);
            touchPos2 = new Vector2(wp2.x, wp2.y);

        } else {
            wp = cameraGUIObj.ScreenToWorldPoint((Vector3)pos);
            wp2 = cameraGUIObj.ScreenToWorldPoint((Vector3)pos);
            touchPos = new Vector2 (wp.x, wp.y);
            touchPos2 = new Vector2 (wp2.x, wp2.y);
        }

        Collider2D hit = Physics2D.OverlapPoint(touchPos);
        Collider2D hit2 = Physics2D.OverlapPoint(touchPos2);
        // Matches by GameObject name with separate ifs rather than else, so two targets sharing a
        // name would both fire.
        if (hit) {
            if(hit.transform.gameObject.name == likeUsBtn.name)
            {
                Camera.main.SendMessage("Facebook");
                // The like collider is turned off at once so repeated taps do not send the message
                // again; DisableLikeBtn finishes the fade-out.
                likeUsBtn.GetComponent<BoxCollider2D>().enabled = false;
                print("initial click, disabled btn");
            }
            if (hit.transform.gameObject.name == closeBtn.name) {
                StartCoroutine(ClosePopup());
            }
            if (hit.transform.gameObject.name == priceButtons_goa[0].name) {
                productToBuyId = 0;
                UHPopupMoneyObj.GetComponent<JsCallUnityHelperCs>().GetUnityBilling ("lkpp_coins1");
            }
            if (hit.transform.gameObject.name == priceButtons_goa[1].name) {
                productToBuyId = 1;
                UHPopupMoneyObj.GetComponent<JsCallUnityHelperCs>().GetUnityBilling ("lkpp_coins2");
            }
            if (hit.transform.gameObject.name == priceButtons_goa[2].name) {
                productToBuyId = 2;
                UHPopupMoneyObj.GetComponent<JsCallUnityHelperCs>().GetUnityBilling ("lkpp_coins3");
            }
            if (hit.transform.gameObject.name == priceButtons_goa[3].name) {
                productToBuyId = 3;
                UHPopupMoneyObj.GetComponent<JsCallUnityHelperCs>().GetUnityBilling ("lkpp_coins4");
            }
            if (hit.transform.gameObject.name == priceButtons_goa[4].name) {
                productToBuyId = 4;
                UHPopupMoneyObj.GetComponent<JsCallUnityHelperCs>().GetUnityBilling ("lkpp_coins5");
            }
            if (hit.transform.gameObject.name == priceButtons_goa[5].name) {
                productToBuyId = 5;
                UHPopupMoneyObj.GetComponent<JsCallUnityHelperCs>().GetUnityBilling ("lkpp_doublecoins");
            }
            if (hit.transform.gameObject.name == priceButtons_goa[6].name) {
                productToBuyId = 6;
                UHPopupMoneyObj.GetComponent<JsCallUnityHelperCs>().GetUnityBilling ("lkpp_noads");
            }

            if(hit.transform.gameObject.name == itemRestoreBtnTxt.name)
            {

                UHPopupMoneyObj.GetComponent<JsCallUnityHelperCs>().GetUnityHelperplayVideoAD("PlayADShopCoin");

            }
        }
    }
    /// <summary>
    /// Fades in the wait overlay over 0.33 s: sprites whose names contain "Block" go to 0.75 alpha
    /// and all other sprites and texts go to 1. The object is activated first so the fades can run.
    /// </summary>
    public virtual IEnumerator StartRestoreProcess()
    {
        waitBlock_go.SetActive (true);
        Component[] transforms = waitBlock_go.GetComponentsInChildren(typeof(Transform));
        foreach (Transform t in transforms) {
            GameObject go_go = t.gameObject;
            if (go_go.GetComponent<SpriteRenderer>()) { if (!(go_go.name.Contains("Block"))) go_go.GetComponent<TransitionManager>().Opacity1Transition(0.33f, go_go, 1f); else go_go.GetComponent<TransitionManager>().Opacity1Transition(0.33f, go_go, 0.75f);}
            if (go_go.GetComponent<TextMesh>()) go_go.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(0.33f, go_go, 1f);
        }
        yield return new WaitForSeconds(0.33f);
    }

    /// <summary>
    /// Reverses StartRestoreProcess; the object is turned off only after the 0.33 s fade so the
    /// fade can be seen.
    /// </summary>
    public virtual IEnumerator EndRestoreProcess()
    {
        Component[] transforms = waitBlock_go.GetComponentsInChildren(typeof(Transform));
        foreach (Transform t in transforms) {
            GameObject go_go = t.gameObject;
            if (go_go.GetComponent<SpriteRenderer>()) go_go.GetComponent<TransitionManager>().Opacity1Transition(0.33f, go_go, 0f);
            if (go_go.GetComponent<TextMesh>()) go_go.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(0.33f, go_go, 0f);
        }
        yield return new WaitForSeconds(0.33f);
        waitBlock_go.SetActive (false);
    }

    public virtual IEnumerator StartBuyProcess()
    {
        waitBlock_go.SetActive (true);
        Component[] transforms = waitBlock_go.GetComponentsInChildren(typeof(Transform));
        foreach (Transform t in transforms) {
            GameObject go_go = t.gameObject;
            // With no braces, the else belongs to the inner name test, so this gives the same 0.75
            // and 1 split as StartRestoreProcess.
            if (go_go.GetComponent<SpriteRenderer>()) if (!(go_go.name.Contains("Block"))) go_go.GetComponent<TransitionManager>().Opacity1Transition(0.33f, go_go, 1f); else go_go.GetComponent<TransitionManager>().Opacity1Transition(0.33f, go_go, 0.75f);
            if (go_go.GetComponent<TextMesh>()) go_go.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(0.33f, go_go, 1f);
        }
        yield return new WaitForSeconds(0.33f);
    }

    /// <summary>
    /// Handles a finished purchase by id: "1" to "5" map to coin amounts, e.g. "3" gives 36000,
    /// which is sent to both CoinAdd and SaveMoneyFixAmount. "coin_doubler" and "no_ads" instead
    /// run the owned-item animation. Any other id leaves amount at 0 and still sends both messages.
    /// The wait overlay stays up for 2.5 s, then fades out over 0.33 s.
    /// </summary>
    public virtual IEnumerator EndBuyProcess(string id)
    {
        GameObject ownedInfoObj = null;
        int amount = new int();
        if (id == "1") amount = 10000;
        if (id == "2") amount = 22000;
        if (id == "3") amount = 36000;
        if (id == "4") amount = 52000;
        if (id == "5") amount = 70000;

        if (id == "coin_doubler") {
            StartCoroutine(ShowDoubleIcon());
            ownedInfoObj = ownedInfoDouble;
            ownedInfoObj.SetActive(true);
            priceButtons_goa[5].SetActive(false);
        }
        if (id == "no_ads") {
            StartCoroutine(ShowNoAdsIcon());
            ownedInfoObj = ownedInfoNoAds;
            ownedInfoObj.SetActive(true);
            priceButtons_goa[6].SetActive(false);
        }
        if (((id != "no_ads") && (id != "coin_doubler")))
        {
            Camera.main.SendMessage("CoinAdd", amount);
            Camera.main.SendMessage("SaveMoneyFixAmount", amount);

        }
        yield return new WaitForSeconds(2.5f);
        Component[] transforms = waitBlock_go.GetComponentsInChildren(typeof(Transform));
        foreach (Transform t in transforms) {
            GameObject go_go = t.gameObject;
            if (go_go.GetComponent<SpriteRenderer>()) go_go.GetComponent<TransitionManager>().Opacity1Transition(0.33f, go_go, 0f);
            if (go_go.GetComponent<TextMesh>()) go_go.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(0.33f, go_go, 0f);
        }
        yield return new WaitForSeconds(0.33f);
        waitBlock_go.SetActive (false);
    }

    /// <summary>
    /// Timeline: fade in over 1.25 s while scaling toward 5x over 2.5 s, then fade out over 1.25 s.
    /// At 2.6 s the scale, past the 2.5 s scale, is reset to zero x and y so the next showing grows
    /// from nothing, and the icon is hidden.
    /// </summary>
    public virtual IEnumerator ShowDoubleIcon()
    {
        doubleCoinsIcon.SetActive(true);
        StartCoroutine(ShowFireworks(doubleCoinsIcon));
        audioSourceObj.GetComponent<AudioSourceController>().PlayEndGuiExplosion();
        doubleCoinsIcon.GetComponent<TransitionManager>().Opacity1Transition(1.25f, doubleCoinsIcon, 1F);
        doubleCoinsIcon.GetComponent<TransitionManager>().Scale1Transition(2.5f, doubleCoinsIcon, new Vector3(5.0F, 5.0F, 1.0F));
        yield return new WaitForSeconds(1.25f);
        doubleCoinsIcon.GetComponent<TransitionManager>().Opacity1Transition(1.25f, doubleCoinsIcon, 0F);
        yield return new WaitForSeconds(1.35f);
        Vector3 doubleScale = doubleCoinsIcon.transform.localScale;
        doubleScale.x = 0;
        doubleScale.y = 0;
        doubleCoinsIcon.transform.localScale = doubleScale;
        doubleCoinsIcon.SetActive(false);
    }

    /// <summary>
    /// Same timeline as ShowDoubleIcon, without the extra explosion sound at the start.
    /// </summary>
    public virtual IEnumerator ShowNoAdsIcon()
    {
        noAdsIcon.SetActive(true);
        StartCoroutine(ShowFireworks(noAdsIcon));
        noAdsIcon.GetComponent<TransitionManager>().Opacity1Transition(1.25f, noAdsIcon, 1F);
        noAdsIcon.GetComponent<TransitionManager>().Scale1Transition(2.5f, noAdsIcon, new Vector3(5.0F, 5.0F, 1.0F));
        yield return new WaitForSeconds(1.25f);
        noAdsIcon.GetComponent<TransitionManager>().Opacity1Transition(1.25f, noAdsIcon, 0F);
        yield return new WaitForSeconds(1.35f);
        Vector3 noAdsScale = noAdsIcon.transform.localScale;
        noAdsScale.x = 0;
        noAdsScale.y = 0;
        noAdsIcon.transform.localScale = noAdsScale;
        noAdsIcon.SetActive(false);
    }

    /// <summary>
    /// Four bursts on the target, 0.4 s apart, each paired with a sound: red, yellow, blue, then a
    /// coin burst with 300 as its third argument instead of 150. The whole run lasts 1.2 s.
    /// </summary>
    public virtual IEnumerator ShowFireworks(GameObject @object)
    {
        ((GameManager)Camera.main.GetComponent(typeof(GameManager))).FxRedBurst(40, @object, 150, 50, true);
        audioSourceObj.GetComponent<AudioSourceController>().PlaySendGuiExplo1();
        yield return new WaitForSeconds(0.4f);
        ((GameManager)Camera.main.GetComponent(typeof(GameManager))).FxYellowBurst(40, @object, 150, 50, true);
        audioSourceObj.GetComponent<AudioSourceController>().PlaySendGuiExplo2();
        yield return new WaitForSeconds(0.4f);
        ((GameManager)Camera.main.GetComponent(typeof(GameManager))).FxBlueBurst(40, @object, 150, 50, true);
        audioSourceObj.GetComponent<AudioSourceController>().PlaySendGuiExplo3();
        yield return new WaitForSeconds(0.4f);
        ((GameManager)Camera.main.GetComponent(typeof(GameManager))).FxCoinBurst(40, @object, 300, 50, true);
        audioSourceObj.GetComponent<AudioSourceController>().PlayEndGuiExplosion();
    }

    /// <summary>
    /// Fades the wait overlay out and deactivates it after 0.33 s, the same steps as
    /// EndRestoreProcess.
    /// </summary>
    public virtual IEnumerator HideWait()
    {
        print("hidewall callback or function");
        Component[] transforms = waitBlock_go.GetComponentsInChildren(typeof(Transform));
        foreach (Transform t in transforms) {
            GameObject go_go = t.gameObject;
            if (go_go.GetComponent<SpriteRenderer>()) go_go.GetComponent<TransitionManager>().Opacity1Transition(0.33f, go_go, 0f);
            if (go_go.GetComponent<TextMesh>()) go_go.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(0.33f, go_go, 0f);
        }
        yield return new WaitForSeconds(0.33f);
        waitBlock_go.SetActive (false);
    }

    new public virtual void ReceiveProductGold(string id)
    {
        print("we got:"+id);
    }

    new public virtual void CallForProductTitles()
    {
    }

    /// <summary>
    /// Counts down by frame time and spawns a star each time the timer drops below zero, then
    /// reloads it from starTransitionSpawnTime; e.g. with 0.5 a star appears about every half
    /// second.
    /// </summary>
    new public virtual void Update()
    {
        bool boo = true;
        if(starTransition_bol == boo)
        {
            starTransitionSpawnTime_curr -= 1 * Time.deltaTime;
            if(starTransitionSpawnTime_curr < 0)
            {
                StarsTransitionsSpawn();
                starTransitionSpawnTime_curr = starTransitionSpawnTime;
            }
        }

        if (platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer)
        {
            // Only the first touch's Began phase counts as a tap, so holding or dragging does not
            // fire checkTouch again.
            if (Input.touchCount > 0)
            {
                Vector3 pos;
                if (Input.GetTouch(0).phase == TouchPhase.Began) { 
                    pos = Input.GetTouch (0).position;
                    checkTouch (pos);
                }

            }
        }

        else 
        {
            if (Input.GetMouseButtonDown (0)) {
                checkTouch (Input.mousePosition);
            }
        }
    }

    /// <summary>
    /// Spawns one star at x 5.2, at a random height between 2.9 and 3.7 and z -7.04, with random
    /// alpha 0.2 to 0.6 and scale 0.25 to 1, and sends it toward x -6.2 at the same height.
    /// </summary>
    new public virtual void StarsTransitionsSpawn()
    {
        float yRandom = UnityEngine.Random.Range(2.9f, 3.7f);
        // Both bounds are the integer 12, so this is always 12; the same value is given to the
        // move and to DestroyAfterTime.destroyAfter.
        float xSpeed = UnityEngine.Random.Range(12,12);
        float opacityRandom = UnityEngine.Random.Range(0.2f, 0.6f);
        float scaleRandom = UnityEngine.Random.Range(0.25f, 1f);
        GameObject thisStarTransitionObj = UnityEngine.Object.Instantiate(starTransition_prefab, new Vector3(5.2f, yRandom, -7.04f), starTransition_prefab.transform.rotation);
        Color starColor = thisStarTransitionObj.GetComponent<SpriteRenderer>().color;
        starColor.a = opacityRandom;
        thisStarTransitionObj.GetComponent<SpriteRenderer>().color = starColor;
        thisStarTransitionObj.GetComponent<TransitionManager>().Move1Transition(xSpeed, thisStarTransitionObj, new Vector3(-6.2f, thisStarTransitionObj.transform.position.y, thisStarTransitionObj.transform.position.z));
        thisStarTransitionObj.GetComponent<DestroyAfterTime>().enabled = true;
        thisStarTransitionObj.GetComponent<DestroyAfterTime>().destroyAfter = xSpeed;
        Vector3 starScale = thisStarTransitionObj.transform.localScale;
        starScale.x = scaleRandom;
        starScale.y = scaleRandom;
        thisStarTransitionObj.transform.localScale = starScale;
        // ClosePopup finds and destroys leftover stars by this name.
        thisStarTransitionObj.name = "moneybuyCoinFlyObj";

    }

    /// <summary>
    /// Builds the hidden start state that ShowPopup animates out of: background, glow and close
    /// button at zero alpha; buy items 7 units right of their recorded x; big items 7 units left;
    /// the top holder 4 units up. For example, an item at x 1.0 is moved to 8.0, and ShowItems1
    /// later moves it back to 1.0.
    /// </summary>
    new public virtual void SetUpPopup()
    {
        Color bigBgColor = bigBg.GetComponent<SpriteRenderer>().color;
        bigBgColor.a = 0;
        bigBg.GetComponent<SpriteRenderer>().color = bigBgColor;
        Color glowBigColor = glowBig.GetComponent<SpriteRenderer>().color;
        glowBigColor.a = 0;
        glowBig.GetComponent<SpriteRenderer>().color = glowBigColor;
        Color closeBtnColor = closeBtn.GetComponent<SpriteRenderer>().color;
        closeBtnColor.a = 0;
        closeBtn.GetComponent<SpriteRenderer>().color = closeBtnColor;
        int i;
        for (i = 0; i < itemsBuy_arr.Length; i++)
        {
            itemsPositions[i] = itemsBuy_arr[i].transform.position.x;
            Vector3 itemPosition = itemsBuy_arr[i].transform.position;
            itemPosition.x = itemPosition.x + 7;
            itemsBuy_arr[i].transform.position = itemPosition;
        }
        for (int j = 0; j < itemsBig_arr.Length; j++)
        {
            itemsBigPositions[j] = itemsBig_arr[j].transform.localPosition;
            Vector3 itemBigPosition = itemsBig_arr[j].transform.localPosition;
            itemBigPosition.x = itemBigPosition.x - 7;
            itemsBig_arr[j].transform.localPosition = itemBigPosition;
        }
        topHolder_Position = topHolder_go.transform.localPosition;
        Vector3 topHolderLocal = topHolder_go.transform.localPosition;
        topHolderLocal.y = topHolderLocal.y + 4;
        topHolder_go.transform.localPosition = topHolderLocal;
        // The close collider stays off until ShowPopup has faded the button in, so the popup
        // cannot be closed half built.
        closeBtn.GetComponent<BoxCollider2D>().enabled = false;
        Vector3 popupPosition = this.gameObject.transform.position;
        popupPosition.x = -1.07f;
        this.gameObject.transform.position = popupPosition;
        StartCoroutine(ShowPopup());
    }



    /// <summary>
    /// Freezes the game, greys out the ad button and fades in the frame, then starts the two item
    /// slide-ins 0.3 s later. The close button is enabled 0.2 s after that. Only then are the slots
    /// reset to loading and the video-ad and billing details requested from the helper.
    /// </summary>
    public virtual IEnumerator ShowPopup()
    {
        starTransition_bol = true;
        if (Camera.main.GetComponent(typeof(GameManager))) ((GameManager)Camera.main.GetComponent(typeof(GameManager))).FreezeAllObjects();
        // ReceiveProductPlayAD with "2" is the only shown path that turns this collider back on.
        itemRestoreBtnTxt.GetComponent<BoxCollider2D>().enabled = false;
        //按钮灰色
        float opacity = 0.5f;
        Color tempColor = itemRestoreBtnTxt.GetComponent<SpriteRenderer>().color;
        tempColor.a = opacity;
        itemRestoreBtnTxt.GetComponent<SpriteRenderer>().color = tempColor;
        bigBg.GetComponent<TransitionManager>().Opacity1Transition(0.4f, bigBg, 0.95f);
        glowBig.GetComponent<TransitionManager>().Opacity1Transition(0.4f, glowBig, 0.25f);
        topHolder_go.GetComponent<TransitionManager>().Movelocal1Transition(0.4f, topHolder_go, new Vector3(topHolder_Position.x, topHolder_Position.y, topHolder_Position.z));
        yield return new WaitForSeconds(0.3f);
        // ShowItems1 and ShowItems2 run side by side rather than one after the other.
        StartCoroutine(ShowItems1());
        StartCoroutine(ShowItems2());
        closeBtnTxt.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(0.4f, closeBtnTxt, 1f);
        closeBtn.GetComponent<TransitionManager>().Opacity1Transition(0.4f, closeBtn, 1f);
        yield return new WaitForSeconds(0.2f);
            
        closeBtn.GetComponent<BoxCollider2D>().enabled = true;

        ReceiveProductMoneyBuyOne();

        UHPopupMoneyObj.GetComponent<JsCallUnityHelperCs>().SetShowPlayVideo ("1|PlayADShopCoin");
        UHPopupMoneyObj.GetComponent<JsCallUnityHelperCs>().GetUnityBillingOrder("ShopBillingAllInformation");

    }

    /// <summary>
    /// Brings items in one at a time: each slides for itemSlideAnimTime_float, then shakes. At mid
    /// or high quality each bursts with sizes that grow by index, e.g. item 2 gets 30 and 160.
    /// Items 1 to 4 play rising sounds, and item 0 plays none.
    /// </summary>
    public virtual IEnumerator ShowItems1()
    {
        for (int i = 0; i < itemsBuy_arr.Length; i++)
        {
            itemsBuy_arr[i].GetComponent<TransitionManager>().Move1Transition(itemSlideAnimTime_float,itemsBuy_arr[i], new Vector3(itemsPositions[i], itemsBuy_arr[i].transform.position.y, itemsBuy_arr[i].transform.position.z));
            yield return new WaitForSeconds(itemSlideAnimTime_float);
            itemsBuy_arr[i].GetComponent<TransitionManager>().ShakeObject(itemsBuy_arr[i], 0.15f, 0.008f);
            if (Camera.main.GetComponent(typeof(GameManager))) if ((graphicQuality == "mid") || (graphicQuality == "high")) ((GameManager)Camera.main.GetComponent(typeof(GameManager))).FxYellowBurst(10 * (i + 1), itemsBuy_arr[i], 100 + 20 * (i + 1), 50, true);
            if (i == 1) audioSourceObj.GetComponent<AudioSourceController>().PlaySendGuiExplo1();
            if (i == 2) audioSourceObj.GetComponent<AudioSourceController>().PlaySendGuiExplo2();
            if (i == 3) audioSourceObj.GetComponent<AudioSourceController>().PlaySendGuiExplo3();
            if (i == 4) audioSourceObj.GetComponent<AudioSourceController>().PlaySendGuiExplo4();
        }
    }

    /// <summary>
    /// Brings the big items back to their recorded local positions one at a time,
    /// itemSlideAnimTime2_float apart, with a shake after each arrives.
    /// </summary>
    public virtual IEnumerator ShowItems2()
    {
        for (int i = 0; i < itemsBig_arr.Length; i++)
        {
            itemsBig_arr[i].GetComponent<TransitionManager>().Movelocal1Transition(itemSlideAnimTime2_float, itemsBig_arr[i], itemsBigPositions[i]);
            yield return new WaitForSeconds(itemSlideAnimTime2_float);
            itemsBig_arr[i].GetComponent<TransitionManager>().ShakeObjectLocal(itemsBig_arr[i], 0.15f, 0.008f);
        }
    }

    /// <summary>
    /// Turns off the close collider first so a second tap cannot start a second close. It fades the
    /// frame, removes stars, slides the buy items 7 units right of where they are now and the big
    /// items 7 units left of their recorded positions, and lifts the top holder 4 units. After 0.25
    /// s it unfreezes the game and destroys the popup. Destroying the object also stops any
    /// coroutine still running on it.
    /// </summary>
    public virtual IEnumerator ClosePopup()
    {
        starTransition_bol = false;
        closeBtn.GetComponent<BoxCollider2D>().enabled = false;
        ((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayWooshZoom();
        bigBg.GetComponent<TransitionManager>().Opacity1Transition(0.25f, bigBg, 0f);
        glowBig.GetComponent<TransitionManager>().Opacity1Transition(0.25f, glowBig, 0f);
        closeBtnTxt.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(0.25f, closeBtnTxt, 0f);
        closeBtn.GetComponent<TransitionManager>().Opacity1Transition(0.25f, closeBtn, 0f);
        GameObject[] allObjs = Component.FindObjectsOfType(typeof(GameObject)) as GameObject[];
        foreach (GameObject obj in allObjs)
        {
            if (obj)
            {
                if (obj.name.Contains("moneybuyCoinFlyObj") == true) Destroy(obj);
            }
        }
        for (int i = 0; i < itemsBuy_arr.Length; i++)
        {
            itemsBuy_arr[i].GetComponent<TransitionManager>().Move1Transition(0.25f, itemsBuy_arr[i], new Vector3(itemsBuy_arr[i].transform.position.x + 7, itemsBuy_arr[i].transform.position.y, itemsBuy_arr[i].transform.position.z));
        }
        for (int j = 0; j < itemsBig_arr.Length; j++)
        {
            itemsBig_arr[j].GetComponent<TransitionManager>().Movelocal1Transition(itemSlideAnimTime2_float, itemsBig_arr[j], new Vector3(itemsBigPositions[j].x - 7, itemsBigPositions[j].y, itemsBigPositions[j].z));
        }
        topHolder_go.GetComponent<TransitionManager>().Movelocal1Transition(0.4f, topHolder_go, new Vector3(topHolder_Position.x, topHolder_Position.y + 4, topHolder_Position.z));
        // The like button fades out only if it was shown; its collider is turned off first so it
        // cannot be tapped while it fades.
        if (likeUsBtn.activeSelf == true)
        {
            likeUsBtn.GetComponent<BoxCollider2D>().enabled = false;
            Component[] transforms = likeUsBtn.GetComponentsInChildren(typeof(Transform));
            foreach (Transform t in transforms)
            {
                GameObject go_go = t.gameObject;
                if (go_go.GetComponent<SpriteRenderer>()) go_go.GetComponent<TransitionManager>().Opacity1Transition(0.33f, go_go, 0f);
                if (go_go.GetComponent<TextMesh>()) go_go.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(0.33f, go_go, 0f);
            }
        }
        yield return new WaitForSeconds(0.25f);
        
        if (Camera.main.GetComponent(typeof(GameManager)))
        {
            ((GameManager)Camera.main.GetComponent(typeof(GameManager))).UnfreezeAllObjects();
            Camera.main.SendMessage("SetShopInfoFishes");
        }
        Destroy(this.gameObject);
    }

    /// <summary>
    /// Grants 1000 coins and records the like status through the SaveLoadHq object, then fades the
    /// like button out over one second. The button stays active, so ClosePopup fades it again.
    /// </summary>
    new public virtual void DisableLikeBtn()
    {
        saveManager_go.SendMessage("SaveCoinsPlus", 1000);
        saveManager_go.SendMessage("SetLikeFbStatus");
        likeUsBtn.GetComponent<BoxCollider2D>().enabled = false;
        Component[] transforms = likeUsBtn.GetComponentsInChildren(typeof(Transform));
        foreach (Transform t in transforms)
        {
            GameObject go_go = t.gameObject;
            if (go_go.GetComponent<SpriteRenderer>()) go_go.GetComponent<TransitionManager>().Opacity1Transition(1f, go_go, 0f);
            if (go_go.GetComponent<TextMesh>()) go_go.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(1f, go_go, 0f);
        }
    }

    public virtual void Main()
    {
    }

}
