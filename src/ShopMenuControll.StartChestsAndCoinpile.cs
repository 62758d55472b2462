/*
 * Sets up the shop menu when it opens and runs two timed rewards, a big chest and a coin pile.
 * Start caches scene objects, restores the top background's alpha, records the starting transforms
 * of eight button icons and evaluates the coin pile cooldown. When the language grid arrives,
 * LanguageGridReceived fills the rarity labels and then evaluates the chest cooldown. Each
 * cooldown is kept in PlayerPrefs as a local unlock-time string plus a 0/1 flag, and the check
 * methods compare that time with the current clock. While a coin pile countdown is running, Update
 * calls UpdateCdTimer every frame, and at zero it re-runs CheckForCoinpile. Update also handles
 * taps and spawns star streaks.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;

public partial class ShopMenuControll : MonoBehaviour
{
    public virtual void Start()
    {
        SetObjectOnEdges();
        // GameObject.Find matches active objects by exact name, and the three references found
        // here back every later audio, save and helper call in this class.
        this.audioSourceObj = GameObject.Find("AudioSource");
        this.saveManager_go = GameObject.Find("SaveLoadHq");
        this.unityHelperObj = GameObject.Find("UnityHelper");
        (unityHelperObj.GetComponent(typeof(JsCallUnityHelperCs)) as JsCallUnityHelperCs).SetShowPlayVideo("1|PlayADCoin");
        // SendMessage uses RequireReceiver by default, so an error is logged if the save object
        // has no GetCoinsNumCall method.
        saveManager_go.SendMessage("GetCoinsNumCall");
        // WaitForSeconds in the chest coroutines, Time.time in the coin pile countdown and
        // Time.deltaTime in Update all scale with timeScale, so setting it to 1 makes them follow
        // real time.
        Time.timeScale = 1;
        this.PlayStartMusic();
        // Color is a struct, so it is copied, its alpha is changed and it is assigned back; the
        // result is a fully opaque top background.
        Color backgroundColor = (BigBackgroundTop_go.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).color;
        backgroundColor.a = 1;
        (BigBackgroundTop_go.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).color = backgroundColor;
        // Update compares this string with "mid" and "high" to decide whether star streaks spawn.
        this.graphicQuality = (this.gameObject.GetComponent(typeof(GameManager)) as GameManager).graphicQuality;
        // Stores the original local scale and position of icons 0 to 7. All four arrays must hold
        // at least eight entries, or an IndexOutOfRangeException is thrown.
        this.fancyButtonsOrgScale_arr[0] = fancyButtonsIcons_arr[0].transform.localScale;
        this.fancyButtonsOrgPos_arr[0] = fancyButtonsIcons_arr[0].transform.localPosition;
        this.fancyButtonsOrgScale_arr[1] = fancyButtonsIcons_arr[1].transform.localScale;
        this.fancyButtonsOrgPos_arr[1] = fancyButtonsIcons_arr[1].transform.localPosition;
        this.fancyButtonsOrgScale_arr[2] = fancyButtonsIcons_arr[2].transform.localScale;
        this.fancyButtonsOrgPos_arr[2] = fancyButtonsIcons_arr[2].transform.localPosition;
        this.fancyButtonsOrgScale_arr[3] = fancyButtonsIcons_arr[3].transform.localScale;
        this.fancyButtonsOrgPos_arr[3] = fancyButtonsIcons_arr[3].transform.localPosition;
        this.fancyButtonsOrgScale_arr[4] = fancyButtonsIcons_arr[4].transform.localScale;
        this.fancyButtonsOrgPos_arr[4] = fancyButtonsIcons_arr[4].transform.localPosition;
        this.fancyButtonsOrgScale_arr[5] = fancyButtonsIcons_arr[5].transform.localScale;
        this.fancyButtonsOrgPos_arr[5] = fancyButtonsIcons_arr[5].transform.localPosition;
        this.fancyButtonsOrgScale_arr[6] = fancyButtonsIcons_arr[6].transform.localScale;
        this.fancyButtonsOrgPos_arr[6] = fancyButtonsIcons_arr[6].transform.localPosition;
        this.fancyButtonsOrgScale_arr[7] = fancyButtonsIcons_arr[7].transform.localScale;
        this.fancyButtonsOrgPos_arr[7] = fancyButtonsIcons_arr[7].transform.localPosition;
        // Runs after the references above are set, and either shows the coin pile countdown or
        // marks the pile ready.
        this.CheckForCoinpile();
        // Passing false deactivates the debug object and disables its collider, so it cannot be
        // clicked.
        this.CheckIsOpenDebugPlayAD(false);
        (unityHelperObj.GetComponent(typeof(JsCallUnityHelperCs)) as JsCallUnityHelperCs).SetUnity_IsOpenDebugPlay();
    }

    public virtual void CheckIsOpenDebugPlayAD(bool isOpenDebugAD)
    {
        // Active state and collider are always switched together.
        if (isOpenDebugAD)
        {
            this.DebugPlayAD.SetActive(true);
            (DebugPlayAD.GetComponent(typeof(BoxCollider2D)) as BoxCollider2D).enabled = true;
        }
        else
        {
            this.DebugPlayAD.SetActive(false);
            (DebugPlayAD.GetComponent(typeof(BoxCollider2D)) as BoxCollider2D).enabled = false;
        }
    }

    public virtual void UnmuteSoundAdd()
    {
        // GetInt returns 0 for a missing key, so a channel is unmuted when its key is absent or 0.
        // Any other value leaves that channel as it is.
        if (PlayerPrefs.GetInt("MuteSound") == 0)
            this.UnMuteSoundGlobal();
        if (PlayerPrefs.GetInt("MuteMusic") == 0)
            this.UnMuteMusicGlobal();
    }

    public virtual void MuteSoundGlobal()
    {
        // Sends 1 as the mute argument, and the unmute methods below send 0.
        audioSourceObj.SendMessage("MuteFx", 1);
    }

    public virtual void MuteMusicGlobal()
    {
        audioSourceObj.SendMessage("MuteMusic", 1);
    }

    public virtual void UnMuteSoundGlobal()
    {
        // The (object) cast is needed because a literal 0 converts implicitly to any enum. Without
        // it, the call would bind to SendMessage(string, SendMessageOptions) and send no value.
        audioSourceObj.SendMessage("MuteFx", (object)0);
    }

    public virtual void UnMuteMusicGlobal()
    {
        audioSourceObj.SendMessage("MuteMusic", (object)0);
    }

    public virtual void LanguageGridReceived(UnityScript.Lang.Array arr)
    {
        // arr[1] is used directly when it is already a string[,]; otherwise it is coerced through
        // the Boo runtime.
        this.csvGrid = ((arr[1] is string[,]) ? ((string[,])arr[1]) : ((string[,])Boo.Lang.Runtime.RuntimeServices.Coerce(arr[1], typeof(string[,]))));
        // arr[0] is the row used for every lookup below. A row outside the grid throws an
        // IndexOutOfRangeException.
        this.languageNumber = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(arr[0]);
        // Columns 10 to 14 of the chosen row supply the five rarity labels, uppercased.
        this.basicRarity_str = this.csvGrid[this.languageNumber, 10].ToUpper();
        this.commonRarity_str = this.csvGrid[this.languageNumber, 11].ToUpper();
        this.rareRarity_str = this.csvGrid[this.languageNumber, 12].ToUpper();
        this.epicRarity_str = this.csvGrid[this.languageNumber, 13].ToUpper();
        this.legendaryRarity_str = this.csvGrid[this.languageNumber, 14].ToUpper();
        // The key is missing (0) or holds any value other than 1 in every case except exactly 1,
        // so skill info is refreshed unless the key is exactly 1.
        if (PlayerPrefs.GetInt("BeforeTutorial1") != 1)
        {
            StartCoroutine(this.UpdateSkillInfo(0, false));
        }

        // The chest check runs only after the grid has arrived.
        this.CheckForBigChest();
    }

    /// <summary>
    /// Checks three cases in priority order: an active chest cooldown, then a pending crystal chest
    /// popup, then a ratedShowPanel count of 6 or more. If none of them holds, nothing is shown.
    /// </summary>
    public virtual void CheckForBigChest()
    {
        // All three conditions are needed: both keys must exist, and the flag must be exactly 1.
        if (PlayerPrefs.HasKey("chestOpenDate") && PlayerPrefs.HasKey("chestDuringCooldown") && PlayerPrefs.GetInt("chestDuringCooldown") == 1)
        {
            DateTime currentTime = DateTime.Now;
            string dateString = (string)PlayerPrefs.GetString("chestOpenDate");
            // Parsed with the current culture, which matches the plain ToString used in
            // SetChestCooldown.
            this.openDate = DateTime.Parse(dateString);
            // A negative result means now is earlier than the unlock time, so the chest is still
            // cooling down.
            if (currentTime.CompareTo(this.openDate) < 0)
            {
                TimeSpan ts = this.openDate.Subtract(currentTime);
                // For a non-negative span under one day, TimeSpan.ToString starts with "hh:mm:ss".
                // For example, "02:49:48.1234567" is cut to "02:49:48" by the substring below.
                string timeString = ts.ToString();
                string timeStringFix = timeString.Substring(0, 8);
                StartCoroutine(this.ShowChestTimeToOpen(timeStringFix));
            }
            else
            {
                // The cooldown has expired, so the flag and the crystal count are cleared and
                // saved before "READY!" is shown.
                PlayerPrefs.SetInt("chestDuringCooldown", 0);
                PlayerPrefs.SetInt("crystalsInChest", 0);
                PlayerPrefs.Save();
                StartCoroutine(this.ShowChestReady());
            }
        }
        else if (PlayerPrefs.HasKey("showCrystalChest") && PlayerPrefs.GetInt("showCrystalChest") == 1)
        {
            // The popup spawns at the prefab's own position. ShowPopup uses DontRequireReceiver,
            // so a prefab without that method raises no error.
            GameObject chestPop_go = (GameObject)Instantiate(this.chestrewardPopup_prefab, new Vector3(this.chestrewardPopup_prefab.transform.position.x, this.chestrewardPopup_prefab.transform.position.y, this.chestrewardPopup_prefab.transform.position.z), new Quaternion(0, 0, 0, 0));
            chestPop_go.SendMessage("ShowPopup", null, SendMessageOptions.DontRequireReceiver);
            this.showingDailyChest_bol = true;
        }
        else if (PlayerPrefs.GetInt("ratedShowPanel") >= 6)
        {
            this.ShowMenuAfterChest();
        }
    }

    public virtual void SetChestCooldown()
    {
        // 2.83 hours is 10188 seconds, which is 2:49:48. The unlock time is stored as local time
        // text, and CheckForBigChest parses it back.
        float countTime = 2.83f;
        DateTime currentTime = DateTime.Now;
        DateTime wantedTime = currentTime.AddHours((double)countTime);
        PlayerPrefs.SetString("chestOpenDate", wantedTime.ToString());
        PlayerPrefs.SetInt("chestDuringCooldown", 1);
        PlayerPrefs.Save();
    }

    public virtual IEnumerator ShowChestReady()
    {
        // Each step waits in scaled time, and the whole sequence takes about 3.44 seconds before
        // the info object is destroyed.
        yield return new WaitForSeconds(0.44f);
        // The object spawns 2 units below the prefab's y, so the transition below slides it up to
        // the prefab's height.
        this.chestInfo_go = (GameObject)Instantiate(this.chestInfo_prefab, new Vector3(this.chestInfo_prefab.transform.position.x, this.chestInfo_prefab.transform.position.y - 2, this.chestInfo_prefab.transform.position.z), new Quaternion(0, 0, 0, 0));
        // Finds the first active object named chestTimerCD. If none exists, the GetComponent call
        // on the next line throws.
        GameObject chestTimeTxt = GameObject.Find("chestTimerCD");
        chestTimeTxt.GetComponent<TextMesh>().text = "READY!";
        (chestTimeTxt.GetComponent(typeof(ColorSwapperTxtmesh)) as ColorSwapperTxtmesh).enabled = true;
        (this.chestInfo_go.GetComponent(typeof(TransitionManager)) as TransitionManager).Move1Transition(0.44f, this.chestInfo_go, new Vector3(this.chestInfo_go.transform.position.x, this.chestInfo_prefab.transform.position.y, this.chestInfo_prefab.transform.position.z));
        // The info stays visible for 2 seconds, then slides back down 2 units and is destroyed 1
        // second later.
        yield return new WaitForSeconds(2);
        (this.chestInfo_go.GetComponent(typeof(TransitionManager)) as TransitionManager).Move1Transition(0.44f, this.chestInfo_go, new Vector3(this.chestInfo_go.transform.position.x, this.chestInfo_prefab.transform.position.y - 2, this.chestInfo_prefab.transform.position.z));
        yield return new WaitForSeconds(1);
        Destroy(this.chestInfo_go);
        yield break;
    }

    public virtual IEnumerator ShowChestTimeToOpen(string timerTime)
    {
        // Follows the same slide-in and slide-out sequence as ShowChestReady, but shows the
        // remaining time and holds for 2.35 seconds.
        yield return new WaitForSeconds(0.44f);
        this.chestInfo_go = (GameObject)Instantiate(this.chestInfo_prefab, new Vector3(this.chestInfo_prefab.transform.position.x, this.chestInfo_prefab.transform.position.y - 2, this.chestInfo_prefab.transform.position.z), new Quaternion(0, 0, 0, 0));
        GameObject chestTimeTxt = GameObject.Find("chestTimerCD");
        chestTimeTxt.GetComponent<TextMesh>().text = timerTime;
        // A Unity object converts to false once it has been destroyed, so each later step is
        // skipped if the info object is gone when the wait ends.
        if ((bool)this.chestInfo_go && this.chestInfo_go != null)
            (this.chestInfo_go.GetComponent(typeof(TransitionManager)) as TransitionManager).Move1Transition(0.44f, this.chestInfo_go, new Vector3(this.chestInfo_go.transform.position.x, this.chestInfo_prefab.transform.position.y, this.chestInfo_prefab.transform.position.z));
        yield return new WaitForSeconds(2.35f);
        if ((bool)this.chestInfo_go && this.chestInfo_go != null)
            (this.chestInfo_go.GetComponent(typeof(TransitionManager)) as TransitionManager).Move1Transition(0.44f, this.chestInfo_go, new Vector3(this.chestInfo_go.transform.position.x, this.chestInfo_prefab.transform.position.y - 2, this.chestInfo_prefab.transform.position.z));
        yield return new WaitForSeconds(1);
        if ((bool)this.chestInfo_go && this.chestInfo_go != null)
            Destroy(this.chestInfo_go);
        yield break;
    }

    /// <summary>
    /// Greys out the chest: clicks are disabled, alpha is set to 0.5, and the glow and ready bar
    /// are hidden. The timer bar is left unchanged.
    /// </summary>
    public virtual void RewardChestPrepare()
    {
        (rewardChestObj_go.GetComponent(typeof(BoxCollider2D)) as BoxCollider2D).enabled = false;
        Color chestColor = (rewardChestObj_go.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).color;
        chestColor.a = 0.5f;
        (rewardChestObj_go.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).color = chestColor;
        this.rewardChestGlow_go.SetActive(false);
        this.rewardchectRdyBar_go.SetActive(false);
    }

    /// <summary>
    /// Makes the chest clickable at full alpha with its glow and ready bar shown, and hides the
    /// timer bar.
    /// </summary>
    public virtual void RewardChectIsReady()
    {
        (rewardChestObj_go.GetComponent(typeof(BoxCollider2D)) as BoxCollider2D).enabled = true;
        Color chestColor = (rewardChestObj_go.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).color;
        chestColor.a = 1;
        (rewardChestObj_go.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).color = chestColor;
        this.rewardChestGlow_go.SetActive(true);
        this.rewardchectRdyBar_go.SetActive(true);
        this.rewardchectTimerBar_go.SetActive(false);
    }

    /// <summary>
    /// Hides all three indicators and disables clicks, but leaves the sprite's alpha unchanged.
    /// </summary>
    public virtual void RewardChestClicked()
    {
        this.rewardChestGlow_go.SetActive(false);
        this.rewardchectRdyBar_go.SetActive(false);
        this.rewardchectTimerBar_go.SetActive(false);
        (rewardChestObj_go.GetComponent(typeof(BoxCollider2D)) as BoxCollider2D).enabled = false;
    }

    public virtual void CallForChestCallback()
    {
        // The implicit bool is false for both null and destroyed objects, so the ready state is
        // applied only while the chest still exists.
        if (this.rewardChestObj_go && this.rewardChestObj_go != null)
            this.RewardChectIsReady();
    }

    /// <summary>
    /// Grants the coin pile reward. Clicks are disabled and the chest is dimmed, a money popup
    /// shows a random amount, the amount is saved, and a new cooldown starts.
    /// </summary>
    public virtual void RewardChestGiveReward()
    {
        (rewardChestObj_go.GetComponent(typeof(BoxCollider2D)) as BoxCollider2D).enabled = false;
        Color chestColor = (rewardChestObj_go.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).color;
        chestColor.a = 0.5f;
        (rewardChestObj_go.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).color = chestColor;
        this.rewardChestGlow_go.SetActive(false);
        GameObject moneyaddTemp = (GameObject)Instantiate(this.moneyaddPopup_prefab, new Vector3(this.moneyaddPopup_prefab.transform.position.x, this.moneyaddPopup_prefab.transform.position.y, this.moneyaddPopup_prefab.transform.position.z), new Quaternion(0, 0, 0, 0));
        moneyaddTemp.SendMessage("DisableShowEndGUI", null, SendMessageOptions.DontRequireReceiver);
        // The integer overload of Random.Range excludes its maximum, so the amount is between 500
        // and 899.
        int amount_int = UnityEngine.Random.Range(500, 900);
        // Both elements carry the same amount, and the popup receives them through SetAmount.
        UnityScript.Lang.Array arrayTemp = (UnityScript.Lang.Array)(System.Array)new int[] { amount_int, amount_int };
        moneyaddTemp.SendMessage("SetAmount", arrayTemp, SendMessageOptions.DontRequireReceiver);
        moneyaddTemp.SendMessage("ShowPopup", null, SendMessageOptions.DontRequireReceiver);
        this.SaveMoneyFixAmount(amount_int);
        // Writes a 2.83-hour cooldown and re-checks it at once, so the timer bar replaces the
        // chest's ready state right away.
        this.SetCoinpileCooldown();
    }

    public virtual void CoinpileAdRequest()
    {
    }

    /// <summary>
    /// Hides the ready bar and glow, shows the timer bar with the starting text, and starts the
    /// per-frame countdown from timeToCount seconds.
    /// </summary>
    public virtual void SetCoinpileTimer(string timerText, int timeToCount)
    {
        this.rewardchectRdyBar_go.SetActive(false);
        this.rewardChestGlow_go.SetActive(false);
        this.rewardchectTimerBar_go.SetActive(true);
        this.rewardchectTimerTxt_go.GetComponent<TextMesh>().text = timerText;
        this.StartCdPlayCounter((float)timeToCount);
    }

    public virtual void StartCdPlayCounter(float countTime)
    {
        // Time.time is scaled game time since startup, and UpdateCdTimer measures elapsed time
        // from this point.
        this.playStartTime = Time.time;
        this.playCountDownSeconds = (int)(countTime);
        // While this flag is set, Update calls UpdateCdTimer every frame.
        this.timerOn_bol = true;
    }

    public virtual void UpdateCdTimer()
    {
        // For example, with a countdown of 10188 and 0.4 seconds elapsed, the remaining value is
        // 10187.6, which truncates to 10187. That gives seconds 47, minutes 169, hours 2 and
        // minutes-within-hour 49, so the text is "02:49:47".
        float currentCount = Time.time - this.playStartTime;
        // The cast truncates toward zero, so the display reaches "00:00:00" as soon as less than
        // one second remains.
        this.playRestSeconds = (int)(this.playCountDownSeconds - currentCount);
        this.playRoundedRestSeconds = Mathf.CeilToInt((float)this.playRestSeconds);
        this.playDisplaySeconds = (int)(this.playRoundedRestSeconds % 60);
        this.playDisplayMinutes = (int)(this.playRoundedRestSeconds / 60);
        this.playDisplayHours = (int)(this.playDisplayMinutes / 60);
        // Minutes are reduced modulo 60 only for display, because hours are derived from the full
        // minute count.
        int playDisplayMinutes2 = (int)(this.playDisplayMinutes % 60);
        string playTimerStr = String.Format("{0:00}:{1:00}:{2:00}", this.playDisplayHours, playDisplayMinutes2, this.playDisplaySeconds);
        this.rewardchectTimerTxt_go.GetComponent<TextMesh>().text = playTimerStr;
        // The zero test compares the formatted text. On zero, the countdown stops, the timer bar
        // is hidden, and CheckForCoinpile either clears the saved cooldown or starts a new
        // countdown from the time still stored.
        if (playTimerStr == "00:00:00")
        {
            this.timerOn_bol = false;
            this.rewardchectTimerBar_go.SetActive(false);
            this.CheckForCoinpile();
        }
    }

    public virtual void SetCoinpileRdy()
    {
        this.rewardchectTimerBar_go.SetActive(false);
        this.CoinpileAdRequest();
    }

    /// <summary>
    /// Works like CheckForBigChest for the coin pile. A missing key or a flag other than 1 counts
    /// as ready.
    /// </summary>
    public virtual void CheckForCoinpile()
    {
        if (PlayerPrefs.HasKey("coinpileOpenDate") && PlayerPrefs.HasKey("coinpileDuringCooldown") && PlayerPrefs.GetInt("coinpileDuringCooldown") == 1)
        {
            DateTime currentTime = DateTime.Now;
            string dateString = (string)PlayerPrefs.GetString("coinpileOpenDate");
            this.openDateCp = DateTime.Parse(dateString);
            if (currentTime.CompareTo(this.openDateCp) < 0)
            {
                TimeSpan ts = this.openDateCp.Subtract(currentTime);
                string timeString = ts.ToString();
                // Keeps "hh:mm:ss" from the span, which holds for spans under a day such as the
                // 2.83-hour cooldown.
                string timeStringFix = timeString.Substring(0, 8);
                // Whole seconds are used because StartCdPlayCounter stores the count as an int
                // anyway.
                int timeToCount = (int)(ts.TotalSeconds);
                this.SetCoinpileTimer(timeStringFix, timeToCount);
            }
            else
            {
                // The cooldown has passed, so the flag is cleared and saved, and the pile is
                // treated as ready.
                PlayerPrefs.SetInt("coinpileDuringCooldown", 0);
                PlayerPrefs.Save();
                this.SetCoinpileRdy();
            }
        }
        else
            this.SetCoinpileRdy();
    }

    public virtual void SetCoinpileCooldown()
    {
        // 2.83 hours is 10188 seconds, so a fresh cooldown first displays about "02:49:48".
        float countTime = 2.83f;
        DateTime currentTime = DateTime.Now;
        DateTime wantedTime = currentTime.AddHours((double)countTime);
        PlayerPrefs.SetString("coinpileOpenDate", wantedTime.ToString());
        PlayerPrefs.SetInt("coinpileDuringCooldown", 1);
        PlayerPrefs.Save();
        // The immediate re-check parses the time just saved and starts the on-screen countdown.
        this.CheckForCoinpile();
    }

    public virtual void PlayStartMusic()
    {
        this.audioSourceObj.SendMessage("PlayVendorMusic");
    }

    public virtual void StopStartMusic()
    {
        audioSourceObj.SendMessage("StopVendorMusic");
    }

    /// <summary>
    /// Runs three independent blocks each frame: the coin pile countdown, tap input, and star
    /// streak spawning.
    /// </summary>
    public virtual void Update()
    {
        // The countdown advances only while the flag is set and the timer text object exists.
        if (this.timerOn_bol && this.rewardchectTimerTxt_go != null)
        {
            this.UpdateCdTimer();
        }

        // Input is handled only while the start menu buttons are on and the menu is not hidden.
        if (this.startMenuBtnsOn_bol && !this.menuHidden_bol)
        {
            if (this.platform == RuntimePlatform.Android || this.platform == RuntimePlatform.IPhonePlayer)
            {
                if (Input.touchCount > 0)
                {
                    // Only the first touch is checked, and only in its Began phase, so each tap
                    // starts one checkTouch coroutine and holding a finger does not repeat it.
                    if (Input.GetTouch((int)0).phase == TouchPhase.Began)
                    {
                        // The touch position is a Vector2; casting it gives z = 0, the same shape
                        // as Input.mousePosition.
                        Vector3 touchPosition = (Vector3)Input.GetTouch(0).position;
                        StartCoroutine(this.checkTouch(touchPosition));
                    }
                }
            }
            else if (Input.GetMouseButtonDown(0))
            {
                StartCoroutine(this.checkTouch(Input.mousePosition));
            }
        }

        if (this.starTransition_bol)
        {
            // Streaks spawn only on "mid" or "high" quality. On other settings the flag stays set
            // but nothing spawns.
            if (this.graphicQuality == "mid" || this.graphicQuality == "high")
            {
                // The countdown is reduced by frame time. After a spawn it is reset to the full
                // interval, so at most one streak spawns per frame and any overshoot below zero is
                // dropped.
                this.starTransitionSpawnTime_curr -= 1 * Time.deltaTime;
                if (this.starTransitionSpawnTime_curr < 0)
                {
                    this.StarsTransitionsSpawn();
                    this.starTransitionSpawnTime_curr = this.starTransitionSpawnTime;
                }
            }
        }
    }

    public virtual void Swipe(string direction)
    {
    }

    public virtual void StarsTransitionsSpawnStop()
    {
        this.starTransition_bol = false;
    }

    public virtual void StarsTransitionsSpawnStart()
    {
        // The countdown is reset before the flag is enabled, so the first streak waits a full
        // interval.
        this.starTransitionSpawnTime_curr = this.starTransitionSpawnTime;
        this.starTransition_bol = true;
    }

    public virtual void StarsTransitionsSpawn()
    {
        // The streak starts at a random height between -1 and 5.4.
        float randomY = UnityEngine.Random.Range(-1f, 5.4f);
        float randomMove = UnityEngine.Random.Range(1.2f, 4);
        float randomScale = UnityEngine.Random.Range(0.1f, 0.3f);
        float randomColor = UnityEngine.Random.Range(0.25f, 1);
        // Each streak spawns at x = 6.2 and is sent toward x = -6.2 at the same height. The same
        // randomMove value is passed as the first Move1Transition argument and as destroyAfter.
        GameObject transition = (GameObject)Instantiate(this.starTransition_prefab, new Vector3(6.2f, randomY, this.starTransition_prefab.transform.position.z), this.starTransition_prefab.transform.rotation);
        Color transitionColor = (transition.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).color;
        // The value held in randomScale, from 0.1 to 0.3, sets the sprite's alpha.
        transitionColor.a = randomScale;
        (transition.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).color = transitionColor;
        (transition.GetComponent(typeof(TransitionManager)) as TransitionManager).Move1Transition(randomMove, transition, new Vector3(-6.2f, transition.transform.position.y, transition.transform.position.z));
        (transition.GetComponent(typeof(DestroyAfterTime)) as DestroyAfterTime).enabled = true;
        (transition.GetComponent(typeof(DestroyAfterTime)) as DestroyAfterTime).destroyAfter = randomMove;
        // The value held in randomColor, from 0.25 to 1, is written to both x and y scale in two
        // steps, so the streak is scaled evenly on those axes.
        Vector3 transitionScale = transition.transform.localScale;
        transitionScale.x = randomColor;
        transition.transform.localScale = transitionScale;
        transitionScale = transition.transform.localScale;
        transitionScale.y = randomColor;
        transition.transform.localScale = transitionScale;
    }

    /// <summary>
    /// Saves each object's current position in its _Position field, then shifts the object by
    /// showAnimX and/or showAnimY. The saved fields keep the positions from before the shift. A
    /// second call would overwrite them with the shifted positions and move the objects again.
    /// </summary>
    public virtual void SetObjectsPositions()
    { 
        // UpgradesTop
        this.UpgradesTop_Position = this.UpgradesTop_obj.transform.position;
        // For example, an x of 2 with showAnimX = 10 becomes -8. This object moves left and up.
        var posx = this.UpgradesTop_obj.transform.position.x - this.showAnimX;
        Vector3 newPosition = this.UpgradesTop_obj.transform.position;
        newPosition.x = (float)(posx);
        this.UpgradesTop_obj.transform.position = newPosition;
        var posy = this.UpgradesTop_obj.transform.position.y + this.showAnimY;
        newPosition = this.UpgradesTop_obj.transform.position;
        newPosition.y = (float)(posy);
        this.UpgradesTop_obj.transform.position = newPosition;

        // UpgradesBottom
        this.UpgradesBottom_Position = this.UpgradesBottom_obj.transform.position;
        // The bottom upgrades panel moves left and down.
        posx = this.UpgradesBottom_obj.transform.position.x - this.showAnimX;
        newPosition = this.UpgradesBottom_obj.transform.position;
        newPosition.x = (float)(posx);
        this.UpgradesBottom_obj.transform.position = newPosition;
        posy = this.UpgradesBottom_obj.transform.position.y - this.showAnimY;
        newPosition = this.UpgradesBottom_obj.transform.position;
        newPosition.y = (float)(posy);
        this.UpgradesBottom_obj.transform.position = newPosition;

        // CoinsCounter
        this.CoinsCounter_Position = this.CoinsCounter_obj.transform.position;
        // The coin counter moves right and up.
        posx = this.CoinsCounter_obj.transform.position.x + this.showAnimX;
        newPosition = this.CoinsCounter_obj.transform.position;
        newPosition.x = (float)(posx);
        this.CoinsCounter_obj.transform.position = newPosition;
        posy = this.CoinsCounter_obj.transform.position.y + this.showAnimY;
        newPosition = this.CoinsCounter_obj.transform.position;
        newPosition.y = (float)(posy);
        this.CoinsCounter_obj.transform.position = newPosition;

        // FreeMoney_obj
        this.FreeMoney_Position = this.FreeMoney_obj.transform.position;
        // Adding 0 leaves y unchanged, so this object only moves right.
        posx = this.FreeMoney_obj.transform.position.x + this.showAnimX;
        newPosition = this.FreeMoney_obj.transform.position;
        newPosition.x = (float)(posx);
        this.FreeMoney_obj.transform.position = newPosition;
        posy = this.FreeMoney_obj.transform.position.y + 0;
        newPosition = this.FreeMoney_obj.transform.position;
        newPosition.y = (float)(posy);
        this.FreeMoney_obj.transform.position = newPosition;

        // VendorSkins_obj
        this.VendorSkins_Position = this.VendorSkins_obj.transform.position;
        // The skins object only moves right, because its y offset is also 0.
        posx = this.VendorSkins_obj.transform.position.x + this.showAnimX;
        newPosition = this.VendorSkins_obj.transform.position;
        newPosition.x = (float)(posx);
        this.VendorSkins_obj.transform.position = newPosition;
        posy = this.VendorSkins_obj.transform.position.y + 0;
        newPosition = this.VendorSkins_obj.transform.position;
        newPosition.y = (float)(posy);
        this.VendorSkins_obj.transform.position = newPosition;

        // HomeBtn_obj
        this.HomeBtn_Position = this.HomeBtn_obj.transform.position;
        // The home, high score, skins book and fight buttons all move right and down by the same
        // offsets.
        posx = this.HomeBtn_obj.transform.position.x + this.showAnimX;
        newPosition = this.HomeBtn_obj.transform.position;
        newPosition.x = (float)(posx);
        this.HomeBtn_obj.transform.position = newPosition;
        posy = this.HomeBtn_obj.transform.position.y - this.showAnimY;
        newPosition = this.HomeBtn_obj.transform.position;
        newPosition.y = (float)(posy);
        this.HomeBtn_obj.transform.position = newPosition;

        // HighScoreBtn_obj
        this.HighScoreBtn_Position = this.HighScoreBtn_obj.transform.position;
        posx = this.HighScoreBtn_obj.transform.position.x + this.showAnimX;
        newPosition = this.HighScoreBtn_obj.transform.position;
        newPosition.x = (float)(posx);
        this.HighScoreBtn_obj.transform.position = newPosition;
        posy = this.HighScoreBtn_obj.transform.position.y - this.showAnimY;
        newPosition = this.HighScoreBtn_obj.transform.position;
        newPosition.y = (float)(posy);
        this.HighScoreBtn_obj.transform.position = newPosition;

        // SkinsBookBtn_obj
        this.SkinsBookBtn_Position = this.SkinsBookBtn_obj.transform.position;
        posx = this.SkinsBookBtn_obj.transform.position.x + this.showAnimX;
        newPosition = this.SkinsBookBtn_obj.transform.position;
        newPosition.x = (float)(posx);
        this.SkinsBookBtn_obj.transform.position = newPosition;
        posy = this.SkinsBookBtn_obj.transform.position.y - this.showAnimY;
        newPosition = this.SkinsBookBtn_obj.transform.position;
        newPosition.y = (float)(posy);
        this.SkinsBookBtn_obj.transform.position = newPosition;

        //FightBtn_obj
        this.FightBtn_Position = this.FightBtn_obj.transform.position;
        posx = this.FightBtn_obj.transform.position.x + this.showAnimX;
        newPosition = this.FightBtn_obj.transform.position;
        newPosition.x = (float)(posx);
        this.FightBtn_obj.transform.position = newPosition;
        posy = this.FightBtn_obj.transform.position.y - this.showAnimY;
        newPosition = this.FightBtn_obj.transform.position;
        newPosition.y = (float)(posy);
        this.FightBtn_obj.transform.position = newPosition;
    }
}
