using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

public partial class ShopMenuControll : MonoBehaviour
{
#if false // Boo generator only half there; nothing creates it
    internal sealed partial class mh : GenericGenerator<WaitForSeconds>
    {
        public mh(ShopMenuControll self_)
        {
            cat = self_;
        }

        /// <summary>
        /// Each enumeration builds a fresh IntroEnumerator, so the intro sequence restarts from its
        /// first step every time the generator is iterated.
        /// </summary>
        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new IntroEnumerator(cat);
        }

        [Serializable]
        internal sealed class IntroEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            internal int startCatIndex;

            internal GameObject startCatPrefab;

            internal Component[] staticTransforms;

            internal GameObject staticChild;

            internal Component[] movingTransforms;

            internal GameObject movingChild;

            internal Component[] coinsTransforms;

            internal GameObject coinsChild;

            internal Component[] staticFadeTransforms;

            internal GameObject staticFadeChild;

            internal float fadeDuration;

            internal GameObject catBody;

            internal Component[] animateTransforms;

            internal GameObject animateChild;

            internal Component[] masterCatTransforms;

            internal GameObject masterCatChild;

            internal Component[] coinsFadeTransforms;

            internal GameObject coinsFadeChild;

            internal UnityScript.Lang.Array skinBonus;

            internal int staticIndex;

            internal Component[] staticArray;

            internal int staticCount;

            internal int movingIndex;

            internal Component[] movingArray;

            internal int movingCount;

            internal int coinsIndex;

            internal Component[] coinsArray;

            internal int coinsCount;

            internal int staticFadeIndex;

            internal Component[] staticFadeArray;

            internal int staticFadeCount;

            internal int animateIndex;

            internal Component[] animateArray;

            internal int animateCount;

            internal int masterCatIndex;

            internal Component[] masterCatArray;

            internal int masterCatCount;

            internal int coinsFadeIndex;

            internal Component[] coinsFadeArray;

            internal int coinsFadeCount;

            internal float coinsCounterZ;

            internal Vector3 coinsCounterPosition;

            internal int coinsSpriteAlpha;

            internal Color coinsSpriteColor;

            internal int coinsTextAlpha;

            internal Color coinsTextColor;

            internal int staticSpriteAlpha;

            internal Color staticSpriteColor;

            internal int staticTextAlpha;

            internal Color staticTextColor;

            internal ShopMenuControll owner;

            public IntroEnumerator(ShopMenuControll self_)
            {
                owner = self_;
            }

            /// <summary>
            /// The intro runs as a state machine. The default branch (state 0) animates the coin
            /// counter, 2 picks the stage and colours the hub, 3 chooses between the first-launch
            /// intro and the camera zoom, 4 to 7 run the intro, and 8 follows the zoom. Returning
            /// false ends the coroutine; state 1 is the finished state.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                case 1:
                    return false;
                case 2:
                    // The stage is read before PrepareHubColors and SetMenuLevelState run, so both
                    // of them see the current challenge iteration.
                    owner.currBiggestStageSelected = ((ChallengeSystemManager) owner.gameObject.GetComponent(typeof(ChallengeSystemManager))).currChallengeIteration;
                    owner.PrepareHubColors(owner.currBiggestStageSelected);
                    owner.StartCoroutine(owner.SetMenuLevelState());
                    return Yield(3, new WaitForSeconds(0.1f));
                case 3:
                    // While the daily chest is showing, the coroutine ends here, so neither the
                    // intro nor the camera zoom runs.
                    if (owner.showingDailyChest_bol)
                    {
                        YieldDefault(1);
                        return false;
                    }
                    // The intro needs both playerCurrLevel to be 0 and beforeFirstInfo to be true.
                    // If either check fails, the GUI camera zoom runs instead.
                    if (owner.playerCurrLevel != 0)
                        return ZoomGuiCamera();
                    // This is cleared before the beforeFirstInfo check, so a level-0 player who
                    // takes the zoom path still has startMenuBtnsOn_bol set to false.
                    owner.startMenuBtnsOn_bol = false;
                    if (((LevelProgressManager) owner.gameObject.GetComponent(typeof(LevelProgressManager))).beforeFirstInfo != true)
                        return ZoomGuiCamera();
                    // The tutorial flag is written and saved before anything is destroyed, so the
                    // change is already on disk if the intro is cut short.
                    PlayerPrefs.SetInt("InterfaceTutorial1", 1);
                    PlayerPrefs.Save();
                    owner.menuHidden_bol = true;
                    owner.buttonsActive_bol = false;
                    owner.swipePossible_bol = false;
                    ((GameManager) owner.gameObject.GetComponent(typeof(GameManager))).PlaceAutoTxt();
                    ((GameManager) owner.gameObject.GetComponent(typeof(GameManager))).GetGameBackgroundRandomSpecificLevelSpecific2(UnityEngine.Random.Range(1, 4), 5);
                    // The start cat is taken from the popup's prefab list by a fixed index, which
                    // must stay within catPrefabs.Length.
                    startCatIndex = 35;
                    startCatPrefab = null;
                    // Both prefabs are read from skinBuyBigObj here because it is destroyed a few
                    // lines below.
                    startCatPrefab = ((SkinMenuPopupController) owner.skinBuyBigObj.GetComponent(typeof(SkinMenuPopupController))).catPrefabs[startCatIndex];
                    ((GameManager) owner.gameObject.GetComponent(typeof(GameManager))).baseCatHead = ((SkinMenuPopupController) owner.skinBuyBigObj.GetComponent(typeof(SkinMenuPopupController))).catPrefabs[0];
                    // The coin counter is unparented before its parent hierarchy is torn down, so
                    // it survives the destroys and can be faded in states 4 and 6.
                    owner.CoinsCounter_obj.transform.parent = null;
                    UnityEngine.Object.Destroy(owner.skinBuyBigObj);
                    UnityEngine.Object.Destroy(owner.popupCatTempObj);
                    UnityEngine.Object.Destroy(owner.bottomMenuHolder_holder);
                    UnityEngine.Object.Destroy(owner.skinPopExc_go);
                    // These objects are destroyed only when present. The ones above are destroyed
                    // without a check.
                    if (owner.lockSkinsShop != null)
                        UnityEngine.Object.Destroy(owner.lockSkinsShop);
                    if (owner.lockSkillUpgrade != null)
                        UnityEngine.Object.Destroy(owner.lockSkillUpgrade);
                    if (owner.skinsInfoFish_go != null)
                        UnityEngine.Object.Destroy(owner.skinsInfoFish_go);
                    if (owner.staminaInfo_go != null)
                        UnityEngine.Object.Destroy(owner.staminaInfo_go);
                    if (owner.shinePedestal_go != null)
                        UnityEngine.Object.Destroy(owner.shinePedestal_go);
                    if (owner.shopBtn_go != null)
                        UnityEngine.Object.Destroy(owner.shopBtn_go);
                    if (owner.skillBtn_go != null)
                        UnityEngine.Object.Destroy(owner.skillBtn_go);
                    if (owner.vendorInfoFish_go != null)
                        UnityEngine.Object.Destroy(owner.vendorInfoFish_go);
                    if (owner.chestInfo_go != null)
                        UnityEngine.Object.Destroy(owner.chestInfo_go);
                    if (owner.skillInfoFish_go != null)
                        UnityEngine.Object.Destroy(owner.skillInfoFish_go);
                    UnityEngine.Object.Destroy(owner.UpgradesTop_obj);
                    UnityEngine.Object.Destroy(owner.UpgradesBottom_obj);
                    UnityEngine.Object.Destroy(owner.Background);
                    // Every object under both holders is moved to layer 0. The loops include the
                    // holders themselves, because GetComponentsInChildren returns the root's own
                    // Transform as well.
                    owner.MenuHolderMoving.layer = 0;
                    owner.MenuHolderStatic.layer = 0;
                    staticTransforms = owner.MenuHolderStatic.GetComponentsInChildren(typeof(Transform));
                    staticIndex = 0;
                    staticArray = staticTransforms;
                    staticCount = staticArray.Length;
                    while (staticIndex < staticCount)
                    {
                        staticChild = staticArray[staticIndex].gameObject;
                        staticChild.layer = 0;
                        staticIndex++;
                    }
                    movingTransforms = owner.MenuHolderMoving.GetComponentsInChildren(typeof(Transform));
                    movingIndex = 0;
                    movingArray = movingTransforms;
                    movingCount = movingArray.Length;
                    while (movingIndex < movingCount)
                    {
                        movingChild = movingArray[movingIndex].gameObject;
                        movingChild.layer = 0;
                        movingIndex++;
                    }
                    // The short wait lets the destroys above take effect at the end of the frame
                    // before state 4 runs.
                    return Yield(4, new WaitForSeconds(0.01f));
                case 4:
                    ((GameManager) owner.gameObject.GetComponent(typeof(GameManager))).GetCatHeadSpecificBeforeStart(startCatPrefab);
                    coinsCounterZ = 3.92f;
                    coinsCounterPosition = owner.CoinsCounter_obj.transform.position;
                    // Only z is replaced, so the counter keeps its x and y on screen while moving
                    // to the fixed depth of 3.92.
                    coinsCounterPosition.z = coinsCounterZ;
                    owner.CoinsCounter_obj.transform.position = coinsCounterPosition;
                    coinsTransforms = owner.CoinsCounter_obj.GetComponentsInChildren(typeof(Transform));
                    coinsIndex = 0;
                    coinsArray = coinsTransforms;
                    coinsCount = coinsArray.Length;
                    // Every sprite and text under the coin counter starts fully transparent.
                    // Colour values are structs, so each one is read, changed and written back.
                    while (coinsIndex < coinsCount)
                    {
                        coinsChild = coinsArray[coinsIndex].gameObject;
                        if (coinsChild.GetComponent(typeof(SpriteRenderer)))
                        {
                            coinsSpriteAlpha = 0;
                            coinsSpriteColor = ((SpriteRenderer) coinsChild.GetComponent(typeof(SpriteRenderer))).color;
                            coinsSpriteColor.a = coinsSpriteAlpha;
                            ((SpriteRenderer) coinsChild.GetComponent(typeof(SpriteRenderer))).color = coinsSpriteColor;
                        }
                        if (coinsChild.GetComponent(typeof(TextMesh)))
                        {
                            coinsTextAlpha = 0;
                            coinsTextColor = ((TextMesh) coinsChild.GetComponent(typeof(TextMesh))).color;
                            coinsTextColor.a = coinsTextAlpha;
                            ((TextMesh) coinsChild.GetComponent(typeof(TextMesh))).color = coinsTextColor;
                        }
                        coinsIndex++;
                    }
                    staticFadeTransforms = owner.MenuHolderStatic.GetComponentsInChildren(typeof(Transform));
                    staticFadeIndex = 0;
                    staticFadeArray = staticFadeTransforms;
                    staticFadeCount = staticFadeArray.Length;
                    while (staticFadeIndex < staticFadeCount)
                    {
                        staticFadeChild = staticFadeArray[staticFadeIndex].gameObject;
                        // Everything under the static holder goes transparent except the sprite on
                        // "main2", which stays visible. Text meshes are hidden regardless of name.
                        if (staticFadeChild.GetComponent(typeof(SpriteRenderer)) && staticFadeChild.name != "main2")
                        {
                            staticSpriteAlpha = 0;
                            staticSpriteColor = ((SpriteRenderer) staticFadeChild.GetComponent(typeof(SpriteRenderer))).color;
                            staticSpriteColor.a = staticSpriteAlpha;
                            ((SpriteRenderer) staticFadeChild.GetComponent(typeof(SpriteRenderer))).color = staticSpriteColor;
                        }
                        if (staticFadeChild.GetComponent(typeof(TextMesh)))
                        {
                            staticTextAlpha = 0;
                            staticTextColor = ((TextMesh) staticFadeChild.GetComponent(typeof(TextMesh))).color;
                            staticTextColor.a = staticTextAlpha;
                            ((TextMesh) staticFadeChild.GetComponent(typeof(TextMesh))).color = staticTextColor;
                        }
                        staticFadeIndex++;
                    }
                    return Yield(5, new WaitForSeconds(0.01f));
                case 5:
                    ((TransitionManager) owner.BigBackgroundTop_go.GetComponent(typeof(TransitionManager))).Opacity1Transition(1f, owner.BigBackgroundTop_go, 0f);
                    ((Camera) Camera.main.GetComponent(typeof(Camera))).orthographicSize = 0.9f;
                    ((TransitionManager) Camera.main.GetComponent(typeof(TransitionManager))).CameraZoomAnimation(4f, Camera.main, owner.cameramainDynamicPos);
                    ((GameManager) owner.gameObject.GetComponent(typeof(GameManager))).autoMode_bol = true;
                    return Yield(6, new WaitForSeconds(4f));
                case 6:
                    // One duration drives every fade in this step and the wait after it: 0.44 s.
                    // The holders are destroyed only after the fades have had that long to finish.
                    fadeDuration = 0.44f;
                    // This finds the cat body by name, so the object must exist in the scene by
                    // now. GetCatHeadSpecificBeforeStart is called in state 4, two waits earlier.
                    catBody = GameObject.Find("catBody");
                    ((GameManager) owner.gameObject.GetComponent(typeof(GameManager))).FxYellowBurst(50, catBody, 250, 50, false);
                    ((TransitionManager) Camera.main.GetComponent(typeof(TransitionManager))).ShakeCamera(Camera.main, 0.2f, 0.008f);
                    owner.StopStartMusic();
                    ((AudioSourceController) owner.audioSourceObj.GetComponent(typeof(AudioSourceController))).PlaySendGuiExplo1();
                    animateTransforms = owner.toAnimateHolder_holder.GetComponentsInChildren(typeof(Transform));
                    animateIndex = 0;
                    animateArray = animateTransforms;
                    animateCount = animateArray.Length;
                    while (animateIndex < animateCount)
                    {
                        animateChild = animateArray[animateIndex].gameObject;
                        // Sprites under the animated holder and the master cat fade to opaque
                        // black, and their texts fade to zero opacity. Each of those children
                        // needs a TransitionManager, or the cast call fails.
                        if (animateChild.GetComponent(typeof(SpriteRenderer)))
                            ((TransitionManager) animateChild.GetComponent(typeof(TransitionManager))).Color1Transition(fadeDuration, animateChild, new Color(0f, 0f, 0f, 1f));
                        if (animateChild.GetComponent(typeof(TextMesh)))
                            ((TransitionManager) animateChild.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(fadeDuration, animateChild, 0f);
                        animateIndex++;
                    }
                    ((TransitionManager) owner.staticBg.GetComponent(typeof(TransitionManager))).Color1Transition(fadeDuration, owner.staticBg, new Color(0f, 0f, 0f, 1f));
                    masterCatTransforms = owner.masterCat_go.GetComponentsInChildren(typeof(Transform));
                    masterCatIndex = 0;
                    masterCatArray = masterCatTransforms;
                    masterCatCount = masterCatArray.Length;
                    while (masterCatIndex < masterCatCount)
                    {
                        masterCatChild = masterCatArray[masterCatIndex].gameObject;
                        if (masterCatChild.GetComponent(typeof(SpriteRenderer)))
                            ((TransitionManager) masterCatChild.GetComponent(typeof(TransitionManager))).Color1Transition(fadeDuration, masterCatChild, new Color(0f, 0f, 0f, 1f));
                        if (masterCatChild.GetComponent(typeof(TextMesh)))
                            ((TransitionManager) masterCatChild.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(fadeDuration, masterCatChild, 0f);
                        masterCatIndex++;
                    }
                    coinsFadeTransforms = owner.CoinsCounter_obj.GetComponentsInChildren(typeof(Transform));
                    coinsFadeIndex = 0;
                    coinsFadeArray = coinsFadeTransforms;
                    coinsFadeCount = coinsFadeArray.Length;
                    while (coinsFadeIndex < coinsFadeCount)
                    {
                        coinsFadeChild = coinsFadeArray[coinsFadeIndex].gameObject;
                        // The coin counter fades back out, after having been hidden in state 4.
                        if (coinsFadeChild.GetComponent(typeof(SpriteRenderer)))
                            ((TransitionManager) coinsFadeChild.GetComponent(typeof(TransitionManager))).Opacity1Transition(fadeDuration, coinsFadeChild, 0f);
                        if (coinsFadeChild.GetComponent(typeof(TextMesh)))
                            ((TransitionManager) coinsFadeChild.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(fadeDuration, coinsFadeChild, 0f);
                        coinsFadeIndex++;
                    }
                    ((GameManager) owner.gameObject.GetComponent(typeof(GameManager))).ShowStartUI2();
                    return Yield(7, new WaitForSeconds(fadeDuration));
                case 7:
                    // Destroying these three is safe only after the fades above, because they
                    // point at children of these objects.
                    UnityEngine.Object.Destroy(owner.BigBackgroundTop_go);
                    UnityEngine.Object.Destroy(owner.MenuHolderStatic);
                    UnityEngine.Object.Destroy(owner.MenuHolderMoving);
                    // The skin bonus is a two-slot array of zeros, so the first run starts with no
                    // bonus.
                    skinBonus = new UnityScript.Lang.Array((IEnumerable) new int[2]);
                    ((GameManager) owner.gameObject.GetComponent(typeof(GameManager))).SkinSkillSetColor(0);
                    ((GameManager) owner.gameObject.GetComponent(typeof(GameManager))).SetSkinBonus(skinBonus);
                    return false;
                case 8:
                    ((BoxCollider2D) owner.BigBackgroundTop_go.GetComponent(typeof(BoxCollider2D))).enabled = false;
                    owner.StartCoroutine(owner.CheckForFocusCutscene());
                    YieldDefault(1);
                    return false;
                default:
                    ((TransitionManager) owner.CoinsCounterBg_obj.GetComponent(typeof(TransitionManager))).Opacity1Transition(0.1f, owner.CoinsCounterBg_obj, 0.85f);
                    ((TransitionManager) owner.CoinsCounterBg_obj.GetComponent(typeof(TransitionManager))).Scale1Transition(0.1f, owner.CoinsCounterBg_obj, new Vector3(0.95f, 0.86f, 1f));
                    ((TransitionManager) owner.CoinsCounterBg_obj.GetComponent(typeof(TransitionManager))).Movelocal1Transition(0.1f, owner.CoinsCounterBg_obj, new Vector3(0.049f, -0.026f, owner.CoinsCounterBg_obj.transform.localPosition.z));
                    ((TransitionManager) owner.CoinsCounterIcon_obj.GetComponent(typeof(TransitionManager))).Scale1Transition(0.1f, owner.CoinsCounterIcon_obj, new Vector3(0.75f, 0.75f, 1f));
                    ((TransitionManager) owner.CoinsCounterIcon_obj.GetComponent(typeof(TransitionManager))).Movelocal1Transition(0.1f, owner.CoinsCounterIcon_obj, new Vector3(-0.491f, -0.027f, owner.CoinsCounterIcon_obj.transform.localPosition.z));
                    return Yield(2, new WaitForSeconds(0.1f));
                }
            }

            /// <summary>
            /// This is the non-intro path. It fades the top background over 0.5 s and zooms the GUI
            /// camera from size 1.5 over 1.2 s, then moves to state 8 after 0.4 s, before the zoom
            /// ends.
            /// </summary>
            private bool ZoomGuiCamera()
            {
                ((TransitionManager) owner.BigBackgroundTop_go.GetComponent(typeof(TransitionManager))).Opacity1Transition(0.5f, owner.BigBackgroundTop_go, 0f);
                ((Camera) owner.cameraGUIObj.GetComponent(typeof(Camera))).orthographicSize = 1.5f;
                ((TransitionManager) owner.cameraGUIObj.GetComponent(typeof(TransitionManager))).CameraZoomAnimation(1.2f, owner.cameraGUIObj, owner.cameraGuiDynamicPos);
                return Yield(8, new WaitForSeconds(0.4f));
            }
        }
    }
#endif

#if false // Boo generator only half there; nothing creates it
    [Serializable]
    internal sealed partial class mj : GenericGenerator<WaitForSeconds>
    {
        internal ShopMenuControll cda;

        public mj(ShopMenuControll self_)
        {
            cda = self_;
        }

        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new mk(cda);
        }

        [Serializable]
        internal sealed partial class mk : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            internal GameObject[] cdb;

            internal GameObject cdc;

            internal int cdd;

            internal GameObject[] cde;

            internal int cdf;

            internal ShopMenuControll cdg;

            public mk(ShopMenuControll self_)
            {
                cdg = self_;
            }
        }
    }
#endif
}
