/*
 * Tracks per-skin stamina in PlayerPrefs, refilling one point per staminaResetTime hours after a
 * point is spent. Each slot i has three keys: "Stamina"+i holds the amount, "StaminaCd"+i holds
 * "full" or the date string of the next refill, and "StaminaIR"+i is set to 1 once the amount hits
 * zero. SetStaminaRules focuses one slot and loads it into fields, then CheckStaminaInfo credits
 * refills that came due while away and drives the counter and countdown labels. While the
 * countdown runs, Update starts UpdateTimer each frame, and at 00:00 it adds a point and rechecks
 * the slot. Sleep, wake and refill notices go to the main camera through SendMessage.
 */
using UnityEngine;
using UnityScript.Lang;
using System.Collections;

[System.Serializable]
public class StaminaManager : MonoBehaviour {
	/// <summary>
	/// Number of slots that SetStaminaData and CheckStaminaFishes walk, from 0 to skinAmount-1.
	/// </summary>
	public int skinAmount = 0;
	/// <summary>
	/// Slot whose stamina the fields and labels currently show; SetStaminaRules sets it, and the
	/// spend, add and cooldown methods read it.
	/// </summary>
	public int skinFocusId = 0;
	/// <summary>
	/// Read as hours by DateTime.AddHours, so each refill period and each step of the catch-up
	/// loops is this many hours.
	/// </summary>
	public float staminaResetTime = 0.025f; //1.5 minutes

	/// <summary>
	/// StaminaMinus moves and fades this object, and fades the two text objects below with it.
	/// </summary>
	public GameObject staminaMinus_go;
	public GameObject staminaMinusTxt1_go;
	public GameObject staminaMinusTxt2_go;

	/// <summary>
	/// Amount for the focused slot, copied into "Stamina"+skinFocusId whenever it changes.
	/// </summary>
	int staminaAmount = 0;
	/// <summary>
	/// Cap for slot 0; staminaMaxSkins is the cap for every other slot, and staminaMaxSelected
	/// holds whichever cap applies to skinFocusId.
	/// </summary>
	int staminaMaxBase = 4;
	int staminaMaxSkins = 2;
	int staminaMaxSelected = 0;
	
	public GameObject staminaCounter_go;
	public GameObject staminaTimeCount_go;

	/// <summary>
	/// CheckStaminaInfo writes these: time left until the next refill, its TimeSpan text, the mm:ss
	/// cut of that text and the whole seconds.
	/// </summary>
	public System.TimeSpan dateDifference;
    public string diffToString;
    public string finalString;
    public int differenceInSeconds;
    private System.DateTime resetDate;

    /// <summary>
    /// Only GetStaminaInfoSpecific writes these, so the fields above and the focused slot's state
    /// stay untouched.
    /// </summary>
    public System.TimeSpan d2ateDifference;
    public string d2iffToString;
    public string f2inalString;
    public int d2ifferenceInSeconds;
    private System.DateTime r2esetDate;

	/// <summary>
	/// StartPlayCounter records the start time and length and turns timerOn_bol on; UpdateTimer
	/// derives the shown minutes and seconds from them.
	/// </summary>
	bool timerOn_bol = false;
	bool playCountdown = false;
	float playStartTime;
	int playRestSeconds;//how much of the current number of secinds have been calculated
	int playRoundedRestSeconds;
	int playDisplaySeconds;
	int playDisplayMinutes;
	public int playCountDownSeconds; //для установки от скольки секунд делать отсчёт
	int playtimeAddValue;

	public virtual void  Start (){
		SetStaminaData();
	}

	/// <summary>
	/// Creates missing keys for each slot with first-run values and keeps existing ones, saves
	/// once, then reports refilled slots if a GameManager is on the main camera.
	/// </summary>
	public virtual void SetStaminaData (){
		for(int i = 0; i < skinAmount; i++){
			if(PlayerPrefs.HasKey("Stamina" + i) == true){
			}else{
				if(i == 0){
					// This starting value for slot 0 is above staminaMaxBase; CheckStaminaInfo
					// clamps only the other slots to their cap, so slot 0 keeps the surplus until
					// it is spent.
					PlayerPrefs.SetInt("Stamina" + i, 15);
					print("setting initial stamina 0");
				}else{
					print("setting initial stamina 1+");
					PlayerPrefs.SetInt("Stamina" + i, staminaMaxSkins);
				}
			}
			if(PlayerPrefs.HasKey("StaminaCd" + i) == true){
			}else{
				print("setting initial stamina cd");
				PlayerPrefs.SetString("StaminaCd" + i, "full");
			}

			if(PlayerPrefs.HasKey("StaminaIR" + i) == true){
			}else{
				PlayerPrefs.SetInt("StaminaIR" + i, 0);
			}
			
			
		}
		PlayerPrefs.Save();

		if(Camera.main.GetComponent(typeof(GameManager)) != null){
			CheckStaminaFishes();
		}


	}

	/// <summary>
	/// Refills the focused slot to 4 for slot 0 or 2 otherwise, marks it full with no zero flag,
	/// then reloads it through SetStaminaRules so the counter and timer update.
	/// </summary>
	public virtual void  ReplenishStamina (){
		int idNumber = skinFocusId;
		int staminaNum = 2;
		if(skinFocusId == 0){
			staminaNum = 4;
		}else{
			staminaNum = 2;
		}
		PlayerPrefs.SetInt("Stamina" + idNumber, staminaNum);
		PlayerPrefs.SetString("StaminaCd" + idNumber, "full");
		PlayerPrefs.SetInt("StaminaIR" + idNumber, 0);
		PlayerPrefs.Save();

		CheckStaminaFishes();
		StartCoroutine (SetStaminaRules(idNumber));
	}

	/// <summary>
	/// For each slot flagged in "StaminaIR" whose computed amount is back at its cap, clears the
	/// flag and, if a GameManager is on the main camera, collects the slot index. The list is sent
	/// to the main camera as ShowStaminaFish even when empty.
	/// </summary>
	public virtual void  CheckStaminaFishes (){
		int replenishStaminaInt = 0;
		Array fishesToReplenish = new Array();
		for(int i = 0; i < skinAmount; i++){
			if(PlayerPrefs.GetInt("StaminaIR" + i) == 1){
				// Element 0 of the returned pair is the amount after crediting refills that came
				// due, and the stored value is not changed.
				Array staminaDataA = GetStaminaInfoSpecific(i);
				int aa = (int)staminaDataA[0];
				int staminaMaxNum = 4;
				if(i == 0){
					staminaMaxNum = staminaMaxBase;
				}else{
					staminaMaxNum = staminaMaxSkins;
				}
				if(aa == staminaMaxNum){
					PlayerPrefs.SetInt("StaminaIR" + i, 0);
					if(Camera.main.GetComponent(typeof(GameManager))){
						fishesToReplenish.Add(i);
					}
				}
			}

		}
		PlayerPrefs.Save();

		
		Camera.main.SendMessage("ShowStaminaFish", fishesToReplenish);

	}

	/// <summary>
	/// Stops any running countdown, switches focus, and loads the cap and the stored amount. After
	/// 0.1 seconds, CheckStaminaInfo settles refills and updates the display.
	/// </summary>
	public virtual IEnumerator SetStaminaRules ( int idNumber  ){
		StopTimer();
		skinFocusId = idNumber;
		if(skinFocusId == 0){
			staminaMaxSelected = staminaMaxBase;
		}else{
			staminaMaxSelected = staminaMaxSkins;
		}
		staminaAmount = PlayerPrefs.GetInt("Stamina" + skinFocusId);
		yield return new WaitForSeconds (0.1f);
		CheckStaminaInfo(skinFocusId);
	}

	public virtual void SetStaminaInfo (){
		staminaCounter_go.GetComponent<TextMesh>().text = staminaAmount + "/" + staminaMaxSelected;
	}

	/// <summary>
	/// Spends one point of the focused slot and plays the floating minus animation; local x is set
	/// to 3.46 and local y to -1.85 before it moves.
	/// </summary>
	public virtual IEnumerator StaminaMinus (){
		float posOnFrontZ = 3.46f;
		Vector3 positionOnFront = staminaMinus_go.transform.localPosition;
		positionOnFront.x = posOnFrontZ;
		staminaMinus_go.transform.localPosition = positionOnFront;

		float posOnBelowY = -1.85f;
		Vector3 positionOnBelow = staminaMinus_go.transform.localPosition;
		positionOnBelow.y = posOnBelowY;
		staminaMinus_go.transform.localPosition = positionOnBelow;
		// At zero the "StaminaIR" flag is set; CheckStaminaFishes clears it once the slot is back
		// at its cap.
		staminaAmount = staminaAmount - 1;
		if(staminaAmount == 0){
			PlayerPrefs.SetInt("StaminaIR" + skinFocusId, 1);
		}
		string saveString = "Stamina" + skinFocusId;
		PlayerPrefs.SetInt(saveString, staminaAmount);
		// Also saved under one shared key, which holds the amount of whichever slot was spent
		// last.
		PlayerPrefs.SetInt("staminaAmountNum", staminaAmount);


		print ("还有多少能量值：" + staminaAmount);
		PlayerPrefs.Save();
		// Detached from its parent; the move target below is built from its world position.
		staminaMinus_go.transform.parent = null;

		// The cooldown starts only when the spend leaves the slot one below its cap. With cap 4,
		// spending from 4 to 3 sets a refill date, while spending from 3 to 2 keeps the date
		// already running.
		if(staminaAmount + 1 == staminaMaxSelected){
			SetStaminaCooldown(skinFocusId);
		}
		// The object rises 0.5 units over 3.2 seconds; halfway through, it and both texts fade out
		// over the remaining 1.6 seconds.
		float animTime = 3.2f;
		staminaMinus_go.GetComponent<TransitionManager>().Move1Transition(animTime,staminaMinus_go,new Vector3(staminaMinus_go.transform.position.x, staminaMinus_go.transform.position.y + 0.5f, staminaMinus_go.transform.position.z));
		yield return new WaitForSeconds (animTime/2);
		staminaMinus_go.GetComponent<TransitionManager>().Opacity1Transition(animTime/2,staminaMinus_go,0.0f);
		staminaMinusTxt1_go.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(animTime/2, staminaMinusTxt1_go, 0.0f);
		staminaMinusTxt2_go.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(animTime/2, staminaMinusTxt2_go, 0.0f);
	}

	/// <summary>
	/// Saves now plus staminaResetTime hours as the slot's refill date; 0.025 hours puts it 90
	/// seconds ahead. The date goes through DateTime.ToString here and DateTime.Parse when read,
	/// both using the current culture.
	/// </summary>
	public virtual void  SetStaminaCooldown (int number  ){
		string saveString = "StaminaCd" + number;
		float resetFloat = staminaResetTime;
		System.DateTime dateNow = System.DateTime.Now;
        System.DateTime futureDate = dateNow.AddHours(resetFloat);
        
        PlayerPrefs.SetString(saveString, futureDate.ToString());
        PlayerPrefs.Save();
	}

	/// <summary>
	/// Adds to the focused amount and saves it under skinFocusId's key.
	/// </summary>
	public virtual void  StaminaAdd (int number, int addNumber  ){
		staminaAmount += addNumber;
		string saveString = "Stamina" + skinFocusId;
		PlayerPrefs.SetInt(saveString, staminaAmount);
		PlayerPrefs.Save();
	}

	/// <summary>
	/// Checks the focused slot against its saved refill date, then updates the counter, the
	/// countdown and the cat messages.
	/// </summary>
	public virtual void  CheckStaminaInfo (int number  ){
		// At or above the cap, slot 0 keeps any surplus, other slots are clamped, and the timer
		// shows FULL.
		if(staminaAmount >= staminaMaxSelected){
			if(skinFocusId != 0){
				staminaAmount = staminaMaxSelected;
			}
			SetStaminaInfo();
			SetTimer("none",0,0);
		}else{
			string cdString = "StaminaCd" + number;
			if(PlayerPrefs.HasKey(cdString)){
				System.DateTime timeNow = System.DateTime.Now;
                string cdTimeString = PlayerPrefs.GetString(cdString);
                resetDate = System.DateTime.Parse(cdTimeString); // convert it into a DateTime
				//стамина ещё не заряжена, время ещё не подошло
                if(timeNow.CompareTo(resetDate) == -1) {
                    dateDifference = resetDate.Subtract(timeNow);
                    diffToString = dateDifference.ToString();
                    // TimeSpan text is hh:mm:ss, plus a fraction when there is one, so the five
                    // characters from index 3 give mm:ss; "00:01:23.4560000" yields "01:23".
                    finalString = diffToString.Substring(3,5);

                   	differenceInSeconds = (int)dateDifference.TotalSeconds;
                    SetTimer(finalString, differenceInSeconds, 1);
                    SetStaminaInfo();
                    //рыба спит?
                    if(staminaAmount == 0){
                    	if(Camera.main.GetComponent(typeof(GameManager))){
							Camera.main.SendMessage("CatSleepy");
						}
                    }
                    if(staminaAmount != 0){
	                	if(Camera.main.GetComponent(typeof(GameManager))){
							Camera.main.SendMessage("CatAwake");
						}
	                }
                } else{
                    // The refill date has passed, so one point is credited at once; the loop below
                    // credits one more point for each later period that has also passed.
                    StaminaAdd(skinFocusId, 1); 
                    if(staminaAmount != 0){
	                	if(Camera.main.GetComponent(typeof(GameManager))){
							Camera.main.SendMessage("CatAwake");
						}
	                }

                    if(staminaAmount != staminaMaxSelected){
	                    int differenceStamina = staminaMaxSelected - staminaAmount;
	                      for (int n = 0; n < differenceStamina; n++){
	                      	// Period n+1 ends (n+1)*staminaResetTime hours after the saved date.
	                      	// Take cap 4, amount 1, 0.025-hour periods, and now 120 s past the
	                      	// saved date: the first credit makes 2; n=0 checks date+90 s, which
	                      	// has passed, so the amount becomes 3; n=1 checks date+180 s, which is
	                      	// ahead, so that date is saved as the new refill date and a 60-second
	                      	// countdown starts.
	                      	float stAddTime = staminaResetTime + (staminaResetTime * n);
		                    System.DateTime dateTimeWithAddition = resetDate.AddHours(stAddTime);
		                    if(timeNow.CompareTo(dateTimeWithAddition) == -1) {
		                        dateDifference = dateTimeWithAddition.Subtract(timeNow);
		                        diffToString = dateDifference.ToString();
		                        finalString = diffToString.Substring(3,5);
		                       	differenceInSeconds = (int)dateDifference.TotalSeconds;
		                        System.DateTime relaxStartDate = dateTimeWithAddition;
					            PlayerPrefs.SetString(cdString, relaxStartDate.ToString());
					            PlayerPrefs.Save();

					           

		                        SetTimer (finalString, differenceInSeconds, 1);
		                        SetStaminaInfo();
		                        if(staminaAmount != 0){
				                	if(Camera.main.GetComponent(typeof(GameManager))){
										Camera.main.SendMessage("CatAwake");
									}
				                }
		                        break;
		                    }else{
		                    	StaminaAdd(skinFocusId, 1); 
		                    	// Reaching the cap shows FULL; the loop ends here too, because
		                    	// differenceStamina was fixed before the loop began.
		                    	if(staminaAmount == staminaMaxSelected){
		                    		SetTimer ("none", 0, 0);
		                    		SetStaminaInfo();
		                    	}
		                    	if(staminaAmount != 0){
				                	if(Camera.main.GetComponent(typeof(GameManager))){
										Camera.main.SendMessage("CatAwake");
									}
				                }
		                    }
		                }
                    }else{
                    	// The single credit reached the cap exactly, so the slot is marked full.
                    	PlayerPrefs.SetString(cdString, "full"); 
                    	PlayerPrefs.Save();
						SetTimer ("none", 0, 0);
	                    SetStaminaInfo();
	                    if(staminaAmount != 0){
		                	if(Camera.main.GetComponent(typeof(GameManager))){
								Camera.main.SendMessage("CatAwake");
							}
		                }

                    }
                }
			}else{
				// With no saved refill date, the slot is set to its cap and marked full.
				if(!PlayerPrefs.HasKey(cdString)){
					PlayerPrefs.SetString(cdString, "full"); 
					PlayerPrefs.Save();

					staminaAmount = staminaMaxSelected;
					SetStaminaInfo();
					SetTimer("none",0,0);
					 if(staminaAmount != 0){
	                	if(Camera.main.GetComponent(typeof(GameManager))){
							Camera.main.SendMessage("CatAwake");
						}
	                }
				}else{
					PlayerPrefs.SetString(cdString, "full");
					PlayerPrefs.Save(); 
					staminaAmount = staminaMaxSelected;
					SetStaminaInfo();
					SetTimer("none",0,0);
					 if(staminaAmount != 0){
	                	if(Camera.main.GetComponent(typeof(GameManager))){
							Camera.main.SendMessage("CatAwake");
						}
	                }
				}
			}
		}
		
	}

	//здесь вызываем, что бы потом стамина не обнулялась при запуске
	public virtual Array GetStaminaInfoSpecific ( int number  ){
		// Computes a slot's amount after refills that came due and returns {amount, cap}. The
		// locals below shadow staminaAmount and staminaMaxSelected, so the focused fields are not
		// changed.
		bool yes = true;
		Array resultArray = null;
		string cdString = "StaminaCd" + number;
		string staminaName = "Stamina" + number;
		string cdTimeString = PlayerPrefs.GetString(cdString);
		int staminaAmount = PlayerPrefs.GetInt(staminaName);
		int staminaMaxSelected = 0;
		if(number == 0){
			staminaMaxSelected = staminaMaxBase;
		}else{
			staminaMaxSelected = staminaMaxSkins;
		}
		
		if(PlayerPrefs.HasKey(cdString) != yes || PlayerPrefs.GetString(cdString) != string.Empty || PlayerPrefs.GetString(cdString) != " "){
			print("skinFocusId:" + number);
			print("staminaCheckAmount:" + staminaAmount);
			// On the full marker or at the cap, slots other than 0 report their cap; slot 0
			// reports its stored value, which can be above the cap.
			if(staminaAmount >= staminaMaxSelected || cdTimeString == "full"){
				if(cdTimeString == "full" && number != 0){
					staminaAmount = staminaMaxSelected;
				}
				resultArray = new int[]{staminaAmount, staminaMaxSelected};
				print("staminaCheckAmount2:" + staminaAmount);
				return resultArray;
			}else{
				System.DateTime timeNow = System.DateTime.Now;
                r2esetDate = System.DateTime.Parse(cdTimeString); // convert it into a DateTime
				//стамина ещё не заряжена, время ещё не подошло
                if(timeNow.CompareTo(r2esetDate) == -1) {
                    d2ateDifference = r2esetDate.Subtract(timeNow);
                    d2iffToString = d2ateDifference.ToString();
                    f2inalString = d2iffToString.Substring(3,5);
                    d2ifferenceInSeconds = (int)d2ateDifference.TotalSeconds;
                    resultArray = new int[]{staminaAmount, staminaMaxSelected};
                    return resultArray;
                }else{
					 // Same catch-up as CheckStaminaInfo: one point per elapsed period, returning
					 // as soon as the next period lies ahead or the cap is reached, but nothing is
					 // saved.
					 staminaAmount++;
                    if(staminaAmount != staminaMaxSelected){
	                    int differenceStamina = staminaMaxSelected - staminaAmount;
	                      for (int n = 0; n < differenceStamina; n++){
	                      	float stAddTime = staminaResetTime + (staminaResetTime * n);
		                    System.DateTime dateTimeWithAddition = r2esetDate.AddHours(stAddTime);
		                    if(timeNow.CompareTo(dateTimeWithAddition) == -1) {
		                        d2ateDifference = dateTimeWithAddition.Subtract(timeNow);
		                        d2iffToString = d2ateDifference.ToString();
		                        f2inalString = d2iffToString.Substring(3,5);
		                       	d2ifferenceInSeconds = (int)d2ateDifference.TotalSeconds;
		                        System.DateTime relaxStartDate = dateTimeWithAddition;
		                        resultArray = new int[]{staminaAmount, staminaMaxSelected};
                    			return resultArray;
		                    }else{
		                    	staminaAmount++;
		                    	if(staminaAmount == staminaMaxSelected){
		                    		resultArray = new int[]{staminaAmount, staminaMaxSelected};
                    				return resultArray;
		                    	}
		                    }
		                }
                    }else{
						resultArray = new int[]{staminaAmount, staminaMaxSelected};
                    	return resultArray;
                    }
                }
			}
		}else{
			// Resets the slot to full in storage; the returned amount is the value read before the
			// reset.
			PlayerPrefs.SetString(cdString, "full");
			PlayerPrefs.SetInt(staminaName, staminaMaxSelected); 
			PlayerPrefs.Save();
			resultArray = new int[]{staminaAmount, staminaMaxSelected};
			return resultArray;
		}
		return null;
	}

	/// <summary>
	/// Succeeds while at least one point remains; the answer goes to ShopMenuControll on the same
	/// GameObject.
	/// </summary>
	public virtual void  CheckStamina (){
		if(staminaAmount - 1 >= 0){
			StaminaSucc();
		}else{
			StaminaFail();
		}
	}

	public virtual void  StaminaSucc (){
		ShopMenuControll smc = this.gameObject.GetComponent(typeof(ShopMenuControll)) as ShopMenuControll;
		smc.StaminaCheckResponsePositive();
	}

	public virtual void  StaminaFail (){
		ShopMenuControll smc = this.gameObject.GetComponent(typeof(ShopMenuControll)) as ShopMenuControll;
		smc.StaminaCheckResponseNegative();
	}

	/// <summary>
	/// While the countdown is on, a new UpdateTimer starts every frame. It rewrites the label, and
	/// it acts only once on reaching 00:00, because that step turns the timer off before its first
	/// yield.
	/// </summary>
	public virtual void  Update (){
		bool yes = true;
		if ( timerOn_bol == yes ){
			if(staminaTimeCount_go != null){
				StartCoroutine(UpdateTimer());
			}
			
		}
	}

	/// <summary>
	/// controllFuncNum 0 shows FULL and leaves the countdown state alone; any other value shows
	/// playString and counts down from timeToCount seconds.
	/// </summary>
	public virtual void  SetTimer ( string  playString , int timeToCount, int controllFuncNum  ){
		if(controllFuncNum == 0){
			staminaTimeCount_go.GetComponent<TextMesh>().text = "FULL";
		}else{
			staminaTimeCount_go.GetComponent<TextMesh>().text = playString;
			StartPlayCounter(timeToCount);
		}
		
	}

	/// <summary>
	/// Sets the label to a single space and halts countdown updates.
	/// </summary>
	public virtual void  StopTimer (){
		timerOn_bol = false;
		staminaTimeCount_go.GetComponent<TextMesh>().text = " ";
	}

	public virtual void  StartPlayCounter ( float  countTime  ){
		
		playStartTime = Time.time;
		// The cast drops fractional seconds.
		playCountDownSeconds = (int) countTime;
		timerOn_bol = true;
		
	}

	public virtual IEnumerator  UpdateTimer (){
		float playTime = Time.time - playStartTime; //how many seconds have passed since we started the countdown
		// Whole seconds left: a 90-second countdown after 15.3 seconds gives 74, shown as "01:14".
		playRestSeconds = (int) (playCountDownSeconds - playTime);//how much of the current number of secinds have been calculated
		playRoundedRestSeconds = Mathf.CeilToInt(playRestSeconds );
		playDisplaySeconds = playRoundedRestSeconds % 60;
		playDisplayMinutes = playRoundedRestSeconds / 60;//How many times does 60 go into the current number of seconds
		string playTextString = string.Format("{0:00}:{1:00}", playDisplayMinutes, playDisplaySeconds); //Format our time string
		staminaTimeCount_go.GetComponent<TextMesh>().text = playTextString; //Update the GUI
		//if time is 0, finish the countdown
		if(playTextString == "00:00"){
			timerOn_bol = false;
			print("TimerEnd, adding stamina");
			if(staminaAmount + 1 <= staminaMaxSelected){
				StaminaAdd(skinFocusId, 1);
				yield return new WaitForSeconds (1);
				if(staminaAmount >= staminaMaxSelected){
				}else{
					SetStaminaCooldown(skinFocusId);
				}
				
				CheckStaminaInfo(skinFocusId);
			}
			
		}
	}
}
