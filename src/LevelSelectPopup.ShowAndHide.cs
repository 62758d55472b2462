/*
 * Animates a three-slot stage picker. ShowPopup slides the top and bottom holders and the three
 * item groups into place while fading their sprites and text in. ItemClick moves the highlight to
 * a tapped slot and sends that slot's stage to ChallengeManager, the camera's GameManager and the
 * hub colours. HidePopup or HidePopupEnd then slide and fade everything back out. The coroutines
 * share animTime, activeItemNum and sendBgNumInt, so the sendBgNumInt value set by the last
 * ItemClick is what the hide paths send to the camera and save. Each animation is handed to a
 * TransitionManager on the object it moves, and camera-side effects go through SendMessage on
 * Camera.main.
 */
using UnityEngine;
using System.Collections;



public partial class LevelSelectPopup : MonoBehaviour    {


    /// <summary>
    /// Handles a tap on slot id 1, 2 or 3, which stand for stage indices currBiggestStageSelected,
    /// currBiggestStageSelected-1 and currBiggestStageSelected-2. It must be started as a
    /// coroutine, because it clears buttonsActive_bol for animTime/2 while the highlight
    /// cross-fades.
    /// </summary>
    public IEnumerator ItemClick(int id)
	{

		// Stage index of the tapped slot; an id other than 1, 2 or 3 leaves it at 0.
		int controllNum = 0;


		if(id==1)
		{

		controllNum =  currBiggestStageSelected ;
               // The skin-unlock flag follows this slot's unlock icon. It is written before the
               // repeat-tap check below, so tapping the slot that is already active still updates
               // it.
               if(i1_unlockCatIco.activeSelf == true)((GameManager)Camera.main.GetComponent(typeof(GameManager))).unlockingSkinInProgress_bol = true; else ((GameManager)Camera.main.GetComponent(typeof(GameManager))).unlockingSkinInProgress_bol = false;
		 
		}
		
		if(id==2)
		{

		controllNum = currBiggestStageSelected-1;
               if(i2_unlockCatIco.activeSelf == true)((GameManager)Camera.main.GetComponent(typeof(GameManager))).unlockingSkinInProgress_bol = true; else ((GameManager)Camera.main.GetComponent(typeof(GameManager))).unlockingSkinInProgress_bol = false;
		 
		}	
		
		
		if(id==3)
		{
              
		controllNum =  currBiggestStageSelected-2;    
               if(i3_unlockCatIco.activeSelf == true)((GameManager)Camera.main.GetComponent(typeof(GameManager))).unlockingSkinInProgress_bol = true; else ((GameManager)Camera.main.GetComponent(typeof(GameManager))).unlockingSkinInProgress_bol = false;
		 
		}	


		string numberstring;

		// Tapping the slot that is already active stops here: no sound, no animation and no wait.
		if(activeItemNum != controllNum)
		{
		    ((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayClick();
		// Cleared here and set back only after the animTime/2 wait at the end of this block.
		buttonsActive_bol = false;

		if(id==1)
		{

               // Only the tapped slot is brought to full opacity with its glow at half; the other
               // two are passed to their HideItem calls.
               ShowItem1();
		HideItem2();
		HideItem3();


		     // The label shows the 1-based stage number, zero-padded to three digits. Index 7
		     // gives 8 and then "008"; index 41 gives "042"; three or more digits pass through
		     // unchanged.
		     numberstring = string.Empty+(currBiggestStageSelected+1);
		    // After this pad the length is 3, so the two-digit check below cannot pad the string a
		    // second time.
		    if(numberstring.Length == 1)numberstring = "00"+numberstring;
		    if(numberstring.Length == 2)numberstring = "0"+numberstring; 	

		    (((TextMesh)selectedStageTxt.GetComponent(typeof(TextMesh)))).text = string.Empty+numberstring;
			activeItemNum = currBiggestStageSelected;

			// The completed-stage alert fades in only when this stage index is below
			// currBiggestCompleatedStage. For example, index 3 with 5 completed shows it, while
			// index 5 hides it.
			if(currBiggestStageSelected < currBiggestCompleatedStage)((TransitionManager)selectedStageCompleatedAlertTxt.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(animTime,selectedStageCompleatedAlertTxt, 1 );				   
			else 					    ((TransitionManager)selectedStageCompleatedAlertTxt.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(animTime,selectedStageCompleatedAlertTxt, 0 );				   
			
		    ChallengeManager.ChangeStage(currBiggestStageSelected);   
		    // sendBgNumInt keeps the 1-based stage number (index + 1) for the hide coroutines,
		    // while PrepareHubColors receives the 0-based index, hence the -1.
		    sendBgNumInt = currBiggestStageSelected+1;
	         Camera.main.SendMessage("PrepareHubColors",sendBgNumInt-1); 
		 
		}
		
		if(id==2)
		{
		ShowItem2();
		HideItem1();
		HideItem3();
		 
              // Slot 2 is one stage lower. With currBiggestStageSelected at 7 it shows "007", sets
              // activeItemNum, the ChallengeManager stage and the hub colours to index 6, and sets
              // sendBgNumInt to 7.
              numberstring = string.Empty+(currBiggestStageSelected);
		    if(numberstring.Length == 1)numberstring = "00"+numberstring;
		    if(numberstring.Length == 2)numberstring = "0"+numberstring;   

		    (((TextMesh)selectedStageTxt.GetComponent(typeof(TextMesh)))).text = string.Empty+numberstring;
	         	  activeItemNum = currBiggestStageSelected-1;

			if(currBiggestStageSelected-1 < currBiggestCompleatedStage)((TransitionManager)selectedStageCompleatedAlertTxt.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(animTime,selectedStageCompleatedAlertTxt, 1 );				   
			else 											 ((TransitionManager)selectedStageCompleatedAlertTxt.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(animTime,selectedStageCompleatedAlertTxt, 0 );				   
			
		    ChallengeManager.ChangeStage(currBiggestStageSelected-1);   
		    sendBgNumInt = currBiggestStageSelected;
		    Camera.main.SendMessage("PrepareHubColors",sendBgNumInt-1);
		}		
		
		
		if(id == 3)
		{
		ShowItem3();
		HideItem1();
		HideItem2();
              // Slot 3 is two stages lower. With currBiggestStageSelected at 7 it shows "006",
              // index 5 drives the alert test, activeItemNum, ChallengeManager and
              // PrepareHubColors, and sendBgNumInt becomes 6.
              numberstring = string.Empty+(currBiggestStageSelected-1);
		    if(numberstring.Length == 1)numberstring = "00"+numberstring;
		    if(numberstring.Length == 2)numberstring = "0"+numberstring;  		    

		    (((TextMesh)selectedStageTxt.GetComponent(typeof(TextMesh)))).text = string.Empty+numberstring;
	
		    	if(currBiggestStageSelected-2 < currBiggestCompleatedStage)((TransitionManager)selectedStageCompleatedAlertTxt.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(animTime,selectedStageCompleatedAlertTxt, 1 );				   
			else 												((TransitionManager)selectedStageCompleatedAlertTxt.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(animTime,selectedStageCompleatedAlertTxt, 0 );
				  
            		activeItemNum = currBiggestStageSelected-2;    		    
		    ChallengeManager.ChangeStage(currBiggestStageSelected-2);   
		    sendBgNumInt = currBiggestStageSelected-1;
		    Camera.main.SendMessage("PrepareHubColors",sendBgNumInt-1); 
		 
		}
		
		// Waits only half of animTime, so the buttons come back while the full-length fades are
		// still running.
		yield return new WaitForSeconds(animTime/2);				   
		buttonsActive_bol = true;

	}


	}




    /// <summary>
    /// Entry coroutine that runs in two phases. The background and glow start fading at once, and
    /// after animTime/2 the holders and items fade and slide in. moveblockerEnabled_bol is cleared
    /// only after a further full animTime, so the whole run lasts 1.5 × animTime.
    /// </summary>
    public IEnumerator ShowPopup()
    {


    // Pushes TopHolder 5 units up and BotHolder 5 units down from their current positions, so the
    // later moves to topY1 and botY1 slide them in from further out.
    float topY = TopHolder.transform.localPosition.y + 5;
    Vector3 LocScale = TopHolder.transform.localPosition;
    LocScale.y = topY;
    TopHolder.transform.localPosition = LocScale;
    float botY = BotHolder.transform.localPosition.y - 5;
    Vector3 LocScale1 = BotHolder.transform.localPosition;
    LocScale1.y = botY;
    BotHolder.transform.localPosition = LocScale1;

    
        ((TransitionManager)bgObj.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime,bgObj, 0.97f );
        ((TransitionManager)bigGlow_go.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime,bigGlow_go, 0.55f );


        // The sword sound and every holder and item animation below start at this halfway point of
        // the background fade.
        yield return new WaitForSeconds(animTime/2);  
      ((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlaySwordKling();




       

        // GetComponentsInChildren includes TopHolder itself, so the holder's own sprite or text,
        // if it has one, is faded as well.
        Component[] transformsTop = TopHolder.GetComponentsInChildren(typeof(Transform));
        foreach(Transform t in transformsTop)
        {
            GameObject go_go2 = t.gameObject;


            
                // Skips any object named like selectedStageCompleatedAlertTxt, because ItemClick
                // sets that alert's opacity from the completed-stage test. Sprites without a
                // TransitionManager are also skipped.
                if(go_go2.GetComponent( typeof(SpriteRenderer)) && go_go2.name != selectedStageCompleatedAlertTxt.name)
                {
                    if(go_go2.GetComponent( typeof(TransitionManager)) != null)
                    {
                        // Objects whose names contain "blink" get a new random target alpha
                        // between 0.2 and 0.9 on each show, rather than the full opacity the other
                        // sprites get.
                        if(go_go2.name.Contains("blink") == false)
                        {
                            ((TransitionManager)go_go2.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime,go_go2,1);
                        }
                        else
                        {

                            ((TransitionManager)go_go2.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime,go_go2,Random.Range(0.2f,0.9f));
                        }
                    }
                }


            if(go_go2.GetComponent( typeof(TextMesh)))
            {
                ((TransitionManager)go_go2.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(animTime,go_go2, 1 );

            }
        }
        


       // Resting Y of the holders depends on aspect mode: ±1.28 by default, ±1.47 for
       // aspectRatioMode 2 and ±1.75 for mode 3. Any other mode keeps ±1.28.
       float topY1 = 1.28f;
       float botY1 = -1.28f;

       if(((GameManager)Camera.main.GetComponent(typeof(GameManager))).aspectRatioMode == 2)
       {
           topY1 = 1.47f;
           botY1 = -1.47f;
       }
       if(((GameManager)Camera.main.GetComponent(typeof(GameManager))).aspectRatioMode == 3)
       {
           topY1 = 1.75f;
           botY1 = -1.75f;
       }


         ((TransitionManager)TopHolder.GetComponent(typeof(TransitionManager))).Movelocal1Transition(animTime,TopHolder,new Vector3(TopHolder.transform.localPosition.x, topY1, TopHolder.transform.localPosition.z));
          Component[] transformsBot = BotHolder.GetComponentsInChildren(typeof(Transform));
        foreach(Transform t in transformsBot)
        {
            GameObject go_go2 = t.gameObject;

                  // BotHolder sprites are faded to full opacity without the name filters used for
                  // TopHolder.
                  if(go_go2.GetComponent( typeof(SpriteRenderer)))
                        {
                            ((TransitionManager)go_go2.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime,go_go2,1);
                       

                    }



            // Text under BotHolder fades in unless its name contains the alert text's name, which
            // leaves the completed-stage alert to ItemClick.
            if(go_go2.GetComponent(typeof (TextMesh)) && !go_go2.name.Contains(selectedStageCompleatedAlertTxt.name))
            {
                ((TransitionManager)go_go2.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(animTime,go_go2, 1 );
            }

        }
          ((TransitionManager)BotHolder.GetComponent(typeof(TransitionManager))).Movelocal1Transition(animTime,BotHolder, new Vector3(BotHolder.transform.localPosition.x,botY1, BotHolder.transform.localPosition.z));
       
      




      // item1 comes in as the selected slot, with its glow and select sprites at half opacity.
      // Items 2 and 3 skip those sprites entirely, leaving them at whatever opacity they already
      // have.
      Component[] transforms1 = item1.GetComponentsInChildren(typeof(Transform));
        foreach(Transform t in transforms1)
        {
            GameObject go_goI1 = t.gameObject;

            if(go_goI1.GetComponent( typeof(SpriteRenderer)))
            {
                if(go_goI1.name.Contains("glow") == false && go_goI1.name.Contains("select") == false)
                {
                   ((TransitionManager)go_goI1.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime,go_goI1,1);
                }
                else
                {
                   ((TransitionManager)go_goI1.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime,go_goI1,0.5f);                 
                }

            }

            if(go_goI1.GetComponent(typeof (TextMesh)))
            {
                ((TransitionManager)go_goI1.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(animTime,go_goI1, 1 );
            }

        }




        // Each item jumps right by itemMoxeX and then slides back to its stored local X and Z,
        // keeping its current Y. For example, stored x 0 with itemMoxeX 2 jumps to 2 and eases
        // back to 0.
        float IM1_X = item1.transform.localPosition.x+(itemMoxeX);
        Vector3 item1Pos = item1.transform.localPosition;
        item1Pos.x = IM1_X;
        item1.transform.localPosition = item1Pos;
        ((TransitionManager)item1.GetComponent(typeof(TransitionManager))).Movelocal1Transition(animTime,item1, new Vector3(item1LocalPos.x,     item1.transform.localPosition.y ,     item1LocalPos.z));

        // Same fade as item1, except that item2 is shown unselected.
        Component[] transforms2 = item2.GetComponentsInChildren(typeof(Transform));
        foreach(Transform t in transforms2)
        {
            GameObject go_goI2 = t.gameObject;

            if(go_goI2.GetComponent( typeof(SpriteRenderer)) && go_goI2.name.Contains("glow") == false && go_goI2.name.Contains("select") == false)
            {
               ((TransitionManager)go_goI2.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime,go_goI2,1);
            }

            if(go_goI2.GetComponent(typeof (TextMesh)))
            {
                ((TransitionManager)go_goI2.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(animTime,go_goI2, 1 );
            }

        }



        float IM2_X = item2.transform.localPosition.x+itemMoxeX;
        Vector3 item2Pos = item2.transform.localPosition;
        item2Pos.x = IM2_X;
        item2.transform.localPosition = item2Pos;
        ((TransitionManager)item2.GetComponent(typeof(TransitionManager))).Movelocal1Transition(animTime,item2, new Vector3(item2LocalPos.x,     item2.transform.localPosition.y ,     item2LocalPos.z));

        Component[] transforms3 = item3.GetComponentsInChildren(typeof(Transform));
        foreach(Transform t in transforms3)
        {
            GameObject go_goI3 = t.gameObject;

            if(go_goI3.GetComponent( typeof(SpriteRenderer)) && go_goI3.name.Contains("glow") == false && go_goI3.name.Contains("select") == false)
            {
                ((TransitionManager)go_goI3.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime,go_goI3,1);
            }

            if(go_goI3.GetComponent(typeof (TextMesh)))
            {
                ((TransitionManager)go_goI3.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(animTime,go_goI3, 1 );
            }

        }


        float IM3_X = item3.transform.localPosition.x+itemMoxeX;
        Vector3 item3Pos = item3.transform.localPosition;
        item3Pos.x = IM3_X;
        item3.transform.localPosition = item3Pos;

        ((TransitionManager)item3.GetComponent(typeof(TransitionManager))).Movelocal1Transition(animTime,item3, new Vector3(item3LocalPos.x,     item3.transform.localPosition.y ,     item3LocalPos.z));
        // Waits a full animTime so that every move and fade started after the first half-wait has
        // finished.
        yield return new WaitForSeconds(animTime);          

        // Cleared only after the entry animation, so whatever this flag guards stays blocked until
        // the animation ends.
        moveblockerEnabled_bol = false;
    }





    
    
    /// <summary>
    /// Exit coroutine that, unlike HidePopupEnd, saves nothing and does not change the game
    /// background. It moves the holders 2.5 units apart from where they are now and slides each
    /// item one unit left of its stored X while fading it out. It then fades the background and
    /// glow and destroys the popup.
    /// </summary>
    public IEnumerator HidePopup(){
	    // Re-sends the hub colours for sendBgNumInt-1, the index set by the last ItemClick.
	    Camera.main.SendMessage("PrepareHubColors",sendBgNumInt-1); 
        ((TransitionManager)TopHolder.GetComponent(typeof(TransitionManager))).Movelocal1Transition(animTime,TopHolder,new Vector3(TopHolder.transform.localPosition.x, TopHolder.transform.localPosition.y+2.5f, TopHolder.transform.localPosition.z));
        ((TransitionManager)BotHolder.GetComponent(typeof(TransitionManager))).Movelocal1Transition(animTime,BotHolder, new Vector3(BotHolder.transform.localPosition.x, BotHolder.transform.localPosition.y-2.5f, BotHolder.transform.localPosition.z));


	((TransitionManager)item3.GetComponent(typeof(TransitionManager))).Movelocal1Transition(animTime,item3, new Vector3(item3LocalPos.x-1,     item3.transform.localPosition.y ,     item3LocalPos.z));

        // Every sprite fades to 0 here, including glow and select sprites, and text meshes fade
        // out alongside them.
        Component[] transforms3 = item3.GetComponentsInChildren(typeof(Transform));
        foreach(Transform t in transforms3)
        {
            GameObject go_goI3 = t.gameObject;

            if(go_goI3.GetComponent( typeof(SpriteRenderer)))
            {
                ((TransitionManager)go_goI3.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime,go_goI3,0);
            }
            if(go_goI3.GetComponent(typeof (TextMesh)))
            {
                ((TransitionManager)go_goI3.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(animTime,go_goI3, 0 );
            }
        }	
	
	
		((TransitionManager)item2.GetComponent(typeof(TransitionManager))).Movelocal1Transition(animTime,item2, new Vector3(item2LocalPos.x-1,     item2.transform.localPosition.y ,     item2LocalPos.z));

        Component[] transforms2 = item2.GetComponentsInChildren(typeof(Transform));
        foreach(Transform t in transforms2)
        {
            GameObject go_goI2 = t.gameObject;

            if(go_goI2.GetComponent( typeof(SpriteRenderer)) )
            {
                ((TransitionManager)go_goI2.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime,go_goI2,0);
            }
            if(go_goI2.GetComponent(typeof (TextMesh)))
            {
                ((TransitionManager)go_goI2.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(animTime,go_goI2, 0 );
            }
        }
	
	

        ((TransitionManager)item1.GetComponent(typeof(TransitionManager))).Movelocal1Transition(animTime,item1, new Vector3(item1LocalPos.x-1,     item1.transform.localPosition.y ,     item1LocalPos.z));

        Component[] transforms1 = item1.GetComponentsInChildren(typeof(Transform));
        foreach(Transform t in transforms1)
        {
            GameObject go_goI1 = t.gameObject;

            if(go_goI1.GetComponent( typeof(SpriteRenderer)))
            {
                ((TransitionManager)go_goI1.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime,go_goI1,0);
            }
            if(go_goI1.GetComponent(typeof (TextMesh)))
            {
                ((TransitionManager)go_goI1.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(animTime,go_goI1, 0 );
            }
        }				
	
		
        // The background and glow start fading only once the items are halfway through their own
        // fade.
        yield return new WaitForSeconds(animTime/2);    
	((TransitionManager)bgObj.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime,bgObj, 0 );
	((TransitionManager)bigGlow_go.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime,bigGlow_go, 0 );
        
         yield return new WaitForSeconds(animTime/2);     
 
        // Destroy takes effect at the end of the frame, so the UnlockSwipe message below is still
        // sent from this coroutine.
        Destroy(this.gameObject);


	      Camera.main.SendMessage("UnlockSwipe");
    }




 /// <summary>
 /// Exit path that commits the chosen stage. It sets the game background, stores sendBgNumInt under
 /// "CurrentLevel", runs the same slide-out as HidePopup at double speed and then sends
 /// EndSkillShop. It leaves bgObj and the popup object in place, and HidePopupEndShopCallback is
 /// the member that fades bgObj and destroys the object.
 /// </summary>
 public IEnumerator HidePopupEnd(){
 
 // Halves the animTime field itself, so every later animation on this popup, including
 // ShowItem1–3, also runs at half length. A second call would halve it again.
 animTime = animTime/2;
 
 		 Camera.main.SendMessage("SetGameBg",sendBgNumInt);
	       Camera.main.SendMessage("PrepareHubColors",sendBgNumInt-1); 
	     
		// The saved level is the 1-based stage number; for example, slot 2 with
		// currBiggestStageSelected at 7 saves 7. PlayerPrefs.Save writes it out immediately rather
		// than waiting for the application to quit.
		PlayerPrefs.SetInt("CurrentLevel",sendBgNumInt);
		PlayerPrefs.Save();

        ((TransitionManager)TopHolder.GetComponent(typeof(TransitionManager))).Movelocal1Transition(animTime,TopHolder,new Vector3(TopHolder.transform.localPosition.x, TopHolder.transform.localPosition.y+2.5f, TopHolder.transform.localPosition.z));
        ((TransitionManager)BotHolder.GetComponent(typeof(TransitionManager))).Movelocal1Transition(animTime,BotHolder, new Vector3(BotHolder.transform.localPosition.x, BotHolder.transform.localPosition.y-2.5f, BotHolder.transform.localPosition.z));

	((TransitionManager)item3.GetComponent(typeof(TransitionManager))).Movelocal1Transition(animTime,item3, new Vector3(item3LocalPos.x-1,     item3.transform.localPosition.y ,     item3LocalPos.z));

        Component[] transforms3 = item3.GetComponentsInChildren(typeof(Transform));
        foreach(Transform t in transforms3)
        {
            GameObject go_goI3 = t.gameObject;

            if(go_goI3.GetComponent( typeof(SpriteRenderer)))
            {
                ((TransitionManager)go_goI3.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime,go_goI3,0);
            }
            if(go_goI3.GetComponent(typeof (TextMesh)))
            {
                ((TransitionManager)go_goI3.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(animTime,go_goI3, 0 );
            }
        }	
	
	
		((TransitionManager)item2.GetComponent(typeof(TransitionManager))).Movelocal1Transition(animTime,item2, new Vector3(item2LocalPos.x-1,     item2.transform.localPosition.y ,     item2LocalPos.z));

        Component[] transforms2 = item2.GetComponentsInChildren(typeof(Transform));
        foreach(Transform t in transforms2)
        {
            GameObject go_goI2 = t.gameObject;

            if(go_goI2.GetComponent( typeof(SpriteRenderer)) )
            {
                ((TransitionManager)go_goI2.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime,go_goI2,0);
            }
            if(go_goI2.GetComponent(typeof (TextMesh)))
            {
                ((TransitionManager)go_goI2.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(animTime,go_goI2, 0 );
            }
        }
	
	

        ((TransitionManager)item1.GetComponent(typeof(TransitionManager))).Movelocal1Transition(animTime,item1, new Vector3(item1LocalPos.x-1,     item1.transform.localPosition.y ,     item1LocalPos.z));

        Component[] transforms1 = item1.GetComponentsInChildren(typeof(Transform));
        foreach(Transform t in transforms1)
        {
            GameObject go_goI1 = t.gameObject;

            if(go_goI1.GetComponent( typeof(SpriteRenderer)))
            {
                ((TransitionManager)go_goI1.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime,go_goI1,0);
            }
            if(go_goI1.GetComponent(typeof (TextMesh)))
            {
                ((TransitionManager)go_goI1.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(animTime,go_goI1, 0 );
            }
        }				
	
		
        // Because animTime is already halved, this wait is a quarter of the original time, so
        // EndSkillShop is sent while the fades are still running.
        yield return new WaitForSeconds(animTime/2);    
        Camera.main.SendMessage("EndSkillShop");              
     }




     
       /// <summary>
       /// Final teardown that fades bgObj out over a fixed 0.3 seconds, independent of animTime,
       /// then destroys the popup once that fade has had its full time.
       /// </summary>
       public IEnumerator HidePopupEndShopCallback(){
  
	((TransitionManager)bgObj.GetComponent(typeof(TransitionManager))).Opacity1Transition(0.3f,bgObj, 0 );

 
        yield return new WaitForSeconds(0.3f );            
	Destroy(this.gameObject);              
}



	
	
    /// <summary>
    /// Gives item1 the selected look over animTime: ordinary sprites go to full opacity, glow and
    /// select sprites to half, and text to full. ItemClick pairs each ShowItem call with hiding the
    /// other two slots.
    /// </summary>
    public void ShowItem1()
    {
        Component[] transforms2 = item1.GetComponentsInChildren(typeof(Transform));
        foreach(Transform t in transforms2)
        {
            GameObject go_goI2 = t.gameObject;

            if(go_goI2.GetComponent( typeof(SpriteRenderer)))
            {

                // The name tests are case-sensitive substring matches, so a name such as "myglow"
                // counts as glow but "Glow" does not.
                if( go_goI2.name.Contains("glow") == false && go_goI2.name.Contains("select") == false )
                {
                    ((TransitionManager)go_goI2.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime,go_goI2,1);
                }
                else
                {
                   ((TransitionManager)go_goI2.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime,go_goI2,0.5f);  
                }
            }
            if(go_goI2.GetComponent(typeof (TextMesh)))
            {
                ((TransitionManager)go_goI2.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(animTime,go_goI2, 1 );
            }
        }
    }



    /// <summary>
    /// Gives item2 the same selected look as ShowItem1 gives item1.
    /// </summary>
    public void ShowItem2()
    {
        Component[] transforms2 = item2.GetComponentsInChildren(typeof(Transform));
        foreach(Transform t in transforms2)
        {
            GameObject go_goI2 = t.gameObject;

            if(go_goI2.GetComponent( typeof(SpriteRenderer)))
            {
                if( go_goI2.name.Contains("glow") == false && go_goI2.name.Contains("select") == false )
                {
                ((TransitionManager)go_goI2.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime,go_goI2,1);
                }
                else
                {
                   ((TransitionManager)go_goI2.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime,go_goI2,0.5f);   
                }
            }
            if(go_goI2.GetComponent(typeof (TextMesh)))
            {
                ((TransitionManager)go_goI2.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(animTime,go_goI2, 1 );
            }
        }		
    }




    /// <summary>
    /// Gives item3 the same selected look as ShowItem1 gives item1.
    /// </summary>
    public void ShowItem3()
    {
        Component[] transforms2 = item3.GetComponentsInChildren(typeof(Transform));
        foreach(Transform t in transforms2)
        {
            GameObject go_goI2 = t.gameObject;

            if(go_goI2.GetComponent( typeof(SpriteRenderer)))
            {
                if( go_goI2.name.Contains("glow") == false && go_goI2.name.Contains("select") == false )
                {
                    ((TransitionManager)go_goI2.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime,go_goI2,1);
                }
                else
                {
                   ((TransitionManager)go_goI2.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime,go_goI2,0.5f);  
                }
            }
            if(go_goI2.GetComponent(typeof (TextMesh)))
            {
                ((TransitionManager)go_goI2.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(animTime,go_goI2, 1 );
            }
        }	
    }

}
