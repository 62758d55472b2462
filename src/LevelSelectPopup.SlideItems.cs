/*
 * Drives the level-select popup's animations as three coroutines that share fields with the rest
 * of the partial class, chiefly animTime, the stored item positions, activeItemNum and
 * sendBgNumInt. SlideSideItems brings the popup in: it fades up the backdrop and glow, fades in
 * the top and bottom holders and the three stage items, and slides them from offset positions to
 * their targets, then clears moveblockerEnabled_bol. SlideTopItems switches the highlight among
 * three adjacent stages, from currBiggestStageSelected down to two below it. Each switch updates
 * the stage label, the completed-stage alert, ChallengeManager and the hub colours.
 * HideTopSideItems plays the exit, resends the hub colours for the last chosen stage, destroys the
 * popup and sends UnlockSwipe to the main camera.
 */
using UnityEngine;
using System.Collections;

public partial class LevelSelectPopup : MonoBehaviour {
	
	/// <summary>
	/// Maps itemNum 1, 2 or 3 to stage index currBiggestStageSelected, minus 1 or minus 2, e.g.
	/// with currBiggestStageSelected 10, item 2 means stage 9. Any other itemNum leaves
	/// itemStageNum at 0 and the skin flag unchanged.
	/// </summary>
	public  IEnumerator SlideTopItems (int itemNum)
	{
		int itemStageNum;
		string textNum;
		itemStageNum = 0;
		if (itemNum == 1)
		{
			// The GameManager skin-unlock flag copies whether the chosen item's unlock icon is
			// active, and it is set before the activeItemNum check, so it updates even when the
			// item is already selected.
			itemStageNum = currBiggestStageSelected;
			if (i1_unlockCatIco.activeSelf == true)
			{
				((GameManager)Camera.main.GetComponent(typeof(GameManager))).unlockingSkinInProgress_bol = true;
			}
			else
			{
				((GameManager)Camera.main.GetComponent(typeof(GameManager))).unlockingSkinInProgress_bol = false;
			}
		}
		if (itemNum == 2)
		{
			itemStageNum = currBiggestStageSelected - 1;
			if (i2_unlockCatIco.activeSelf == true)
			{
				((GameManager)Camera.main.GetComponent(typeof(GameManager))).unlockingSkinInProgress_bol = true;
			}
			else
			{
				((GameManager)Camera.main.GetComponent(typeof(GameManager))).unlockingSkinInProgress_bol = false;
			}
		}
		if (itemNum == 3)
		{
			itemStageNum = currBiggestStageSelected - 2;
			if (i3_unlockCatIco.activeSelf == true)
			{
				((GameManager)Camera.main.GetComponent(typeof(GameManager))).unlockingSkinInProgress_bol = true;
			}
			else
			{
				((GameManager)Camera.main.GetComponent(typeof(GameManager))).unlockingSkinInProgress_bol = false;
			}
		}
		textNum = "";
		// activeItemNum holds a stage index, so it is compared with itemStageNum rather than
		// itemNum. Tapping the stage that is already active skips the sound, label, alert and
		// stage change entirely.
		if (activeItemNum != itemStageNum)
		{
			((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayClick();
			// Buttons stay disabled until the wait at the end of this coroutine has passed.
			buttonsActive_bol = false;
			//item 1 case
			if (itemNum == 1)
			{
				ShowItem1();
				HideItem2();
				HideItem3();
				// The label shows the stage index plus one, padded to three digits: index 4 gives
				// "5" then "005", index 41 gives "042". A three-digit value passes both checks
				// unchanged, and longer values are not cut.
				textNum = "" + (currBiggestStageSelected + 1);
				if (textNum.Length == 1) textNum = "00" + textNum;
				if (textNum.Length == 2) textNum = "0" + textNum;
				((TextMesh)selectedStageTxt.GetComponent(typeof(TextMesh))).text = "" + textNum;
				activeItemNum = currBiggestStageSelected;
				// The alert fades in only for stages below currBiggestCompleatedStage, e.g. with 7
				// completed, index 6 shows it and index 7 hides it.
				if (currBiggestStageSelected < currBiggestCompleatedStage)
				{
					((TransitionManager)selectedStageCompleatedAlertTxt.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(animTime,selectedStageCompleatedAlertTxt,(float)1);
				}
				else
				{
					((TransitionManager)selectedStageCompleatedAlertTxt.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(animTime,selectedStageCompleatedAlertTxt,(float)0);
				}
				ChallengeManager.ChangeStage(currBiggestStageSelected);
				// sendBgNumInt keeps the one-based stage number, and PrepareHubColors receives it
				// minus one, the same index passed to ChangeStage. HideTopSideItems resends this
				// value when the popup closes.
				sendBgNumInt = currBiggestStageSelected + 1;
				Camera.main.SendMessage("PrepareHubColors",sendBgNumInt - 1);
			}
			//item 2 case
			if (itemNum == 2)
			{
				ShowItem2();
				HideItem1();
				HideItem3();
				// Stage index currBiggestStageSelected - 1 plus one, so the raw
				// currBiggestStageSelected value is what gets displayed.
				textNum = "" + currBiggestStageSelected;
				if (textNum.Length == 1) textNum = "00" + textNum;
				if (textNum.Length == 2) textNum = "0" + textNum;
				((TextMesh)selectedStageTxt.GetComponent(typeof(TextMesh))).text = "" + textNum;
				activeItemNum = currBiggestStageSelected - 1;
				if (currBiggestStageSelected - 1 < currBiggestCompleatedStage)
				{
					((TransitionManager)selectedStageCompleatedAlertTxt.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(animTime,selectedStageCompleatedAlertTxt,(float)1);
				}
				else
				{
					((TransitionManager)selectedStageCompleatedAlertTxt.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(animTime,selectedStageCompleatedAlertTxt,(float)0);
				}
				ChallengeManager.ChangeStage(currBiggestStageSelected - 1);
				sendBgNumInt = currBiggestStageSelected;
				Camera.main.SendMessage("PrepareHubColors",sendBgNumInt - 1);
			}
			//item 3 case
			if (itemNum == 3)
			{
				ShowItem3();
				HideItem1();
				HideItem2();
				// Stage index currBiggestStageSelected - 2 plus one, e.g. with
				// currBiggestStageSelected 10 the label reads "009".
				textNum = "" + (currBiggestStageSelected - 1);
				if (textNum.Length == 1) textNum = "00" + textNum;
				if (textNum.Length == 2) textNum = "0" + textNum;
				((TextMesh)selectedStageTxt.GetComponent(typeof(TextMesh))).text = "" + textNum;
				if (currBiggestStageSelected - 2 < currBiggestCompleatedStage)
				{
					((TransitionManager)selectedStageCompleatedAlertTxt.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(animTime,selectedStageCompleatedAlertTxt,(float)1);
				}
				else
				{
					((TransitionManager)selectedStageCompleatedAlertTxt.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(animTime,selectedStageCompleatedAlertTxt,(float)0);
				}
				// Here activeItemNum is set after the alert fade rather than before it, and
				// nothing in between reads it, so the result is the same as in the other two
				// cases.
				activeItemNum = currBiggestStageSelected - 2;
				ChallengeManager.ChangeStage(currBiggestStageSelected - 2);
				sendBgNumInt = currBiggestStageSelected - 1;
				Camera.main.SendMessage("PrepareHubColors",sendBgNumInt - 1);
			}
			// Buttons come back after animTime/2, while the animTime-long alert fade is still
			// running.
			yield return new WaitForSeconds(animTime/2);
			buttonsActive_bol = true;
		}
	}
	
	/// <summary>
	/// Plays the popup's entrance in two stages separated by animTime/2, then clears
	/// moveblockerEnabled_bol after a further animTime.
	/// </summary>
	public  IEnumerator SlideSideItems ()
	{
		float topMoveToYFloat;
		Vector3 topMoveToYVect3;
		float botMoveToYFloat;
		Vector3 botMoveToYVect3;
		float moveItemToXFloat;
		Vector3 moveItemToXVect3;
		float moveItemToXFloat2;
		Vector3 moveItemToXVect3_2;
		float moveItemToXFloat3;
		Vector3 moveItemToXVect3_3;
		// Both holders jump 5 units apart at once, the top up and the bottom down, so the later
		// Movelocal1Transition calls animate them in from there to fixed y targets.
		topMoveToYFloat = TopHolder.transform.localPosition.y + 5f;
		topMoveToYVect3 = (Vector3)TopHolder.transform.localPosition;
		topMoveToYVect3.y = topMoveToYFloat;
		TopHolder.transform.localPosition = topMoveToYVect3;
		botMoveToYFloat = BotHolder.transform.localPosition.y - 5f;
		botMoveToYVect3 = (Vector3)BotHolder.transform.localPosition;
		botMoveToYVect3.y = botMoveToYFloat;
		BotHolder.transform.localPosition = botMoveToYVect3;
		((TransitionManager)bgObj.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime,bgObj,0.97f);
		((TransitionManager)bigGlow_go.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime,bigGlow_go,0.55f);
		// Everything after this wait, including the sound and the holder and item transitions,
		// starts half an animation time after the backdrop fade.
		yield return new WaitForSeconds(animTime/2);
		((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlaySwordKling();
		Component[] componentsInChildrenArray;
		int n;
		Component[] componentArray;
		int n2;
		GameObject item;
		float currScreenAspectRatioX;
		float currScreenAspectRatioY;
		// GetComponentsInChildren with Transform returns TopHolder itself plus its active
		// descendants, so the loop visits the holder too.
		componentsInChildrenArray = TopHolder.GetComponentsInChildren(typeof(Transform));
		n = 0;
		componentArray = componentsInChildrenArray;
		n2 = componentArray.Length;
		while (n < n2)
		{
			item = ((Component)componentArray[n]).gameObject;
			// A sprite is faded here only if it also has a TransitionManager and is not the alert
			// by name, which leaves the alert's opacity to SlideTopItems. Sprites whose name
			// contains "blink" get a random target between 0.2 and 0.9 instead of 1.
			if (((SpriteRenderer)item.GetComponent(typeof(SpriteRenderer))) && ((item.name != ((Object)selectedStageCompleatedAlertTxt).name)) && ((TransitionManager)item.GetComponent(typeof(TransitionManager))) != null)
			{
				if (!(item.name.Contains("blink")))
				{
					((TransitionManager)item.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime,item,(float)1);
				}
				else
				{
					((TransitionManager)item.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime,item,Random.Range(((float)0.2f),((float)0.9f)));
				}
			}
			// Text meshes other than the alert, matched by exact name, fade fully in.
			if (((TextMesh)item.GetComponent(typeof(TextMesh))) && (item.name != ((Object)selectedStageCompleatedAlertTxt).name))
			{
				((TransitionManager)item.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(animTime,item,(float)1);
			}
			n++;
		}
		//move top Holder
		// default aspect ratio - 4:3
		currScreenAspectRatioX = 1.28f;
		// default aspect ratio - 4:3
		currScreenAspectRatioY = -1.28f;
		// aspectRatioMode 2 and 3 widen the holders' target y to ±1.47 and ±1.75, and any other
		// mode keeps ±1.28. The top holder goes to the positive value and the bottom holder to the
		// negative one.
		if (((GameManager)Camera.main.GetComponent(typeof(GameManager))).aspectRatioMode == 2)
		{
			currScreenAspectRatioX = 1.47f;
			currScreenAspectRatioY = -1.47f;
		}
		else if (((GameManager)Camera.main.GetComponent(typeof(GameManager))).aspectRatioMode == 3)
		{
			currScreenAspectRatioX = 1.75f;
			currScreenAspectRatioY = -1.75f;
		}
		((TransitionManager)TopHolder.GetComponent(typeof(TransitionManager))).Movelocal1Transition(animTime,TopHolder,new Vector3(TopHolder.transform.localPosition.x, currScreenAspectRatioX, TopHolder.transform.localPosition.z));
		// In the bottom holder every sprite fades to 1, and text is skipped when its name contains
		// the alert's name, a looser test than the equality used for the top holder.
		componentsInChildrenArray = BotHolder.GetComponentsInChildren(typeof(Transform));
		n = 0;
		componentArray = componentsInChildrenArray;
		n2 = componentArray.Length;
		while (n < n2)
		{
			item = ((Component)componentArray[n]).gameObject;
			if ((SpriteRenderer)item.GetComponent(typeof(SpriteRenderer)))
			{
				((TransitionManager)item.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime,item,(float)1);
			}
			if ((TextMesh)item.GetComponent(typeof(TextMesh)) && !(item.name.Contains(((Object)selectedStageCompleatedAlertTxt).name)))
			{
				((TransitionManager)item.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(animTime,item,(float)1);
			}
			n++;
		}
		((TransitionManager)BotHolder.GetComponent(typeof(TransitionManager))).Movelocal1Transition(animTime,BotHolder,new Vector3(BotHolder.transform.localPosition.x, currScreenAspectRatioY, BotHolder.transform.localPosition.z));
		//item 1
		componentsInChildrenArray = item1.GetComponentsInChildren(typeof(Transform));
		n = 0;
		componentArray = componentsInChildrenArray;
		n2 = componentArray.Length;
		while (n < n2)
		{
			item = ((Component)componentArray[n]).gameObject;
			if ((SpriteRenderer)item.GetComponent(typeof(SpriteRenderer)))
			{
				// In item 1, sprites whose names contain "glow" or "select" fade to half opacity.
				// Items 2 and 3 skip such sprites below, so only item 1's highlight parts appear
				// here.
				if ((!((item.name.Contains("glow") || item.name.Contains("select")))))
				{
					((TransitionManager)item.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime,item,(float)1);
				}
				else
				{
					((TransitionManager)item.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime,item,(float)0.5f);
				}
			}
			if ((TextMesh)item.GetComponent(typeof(TextMesh)))
			{
				((TransitionManager)item.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(animTime,item,(float)1);
			}
			n++;
		}
		// Each item is first shifted by itemMoxeX along x, then animated to its stored local x and
		// z while keeping its current y. For example, with itemMoxeX 2 and the item at its stored
		// x of 0, it starts at 2 and slides back to 0.
		moveItemToXFloat = item1.transform.localPosition.x + itemMoxeX;
		moveItemToXVect3 = item1.transform.localPosition;
		moveItemToXVect3.x = moveItemToXFloat;
		item1.transform.localPosition = moveItemToXVect3;
		((TransitionManager)item1.GetComponent(typeof(TransitionManager))).Movelocal1Transition(animTime,item1,new Vector3(item1LocalPos.x,item1.transform.localPosition.y,item1LocalPos.z));
		//item2
		componentsInChildrenArray = item2.GetComponentsInChildren(typeof(Transform));
		n = 0;
		componentArray = componentsInChildrenArray;
		n2 = componentArray.Length;
		while (n < n2)
		{
			item = ((Component)componentArray[n]).gameObject;
			if (((SpriteRenderer)item.GetComponent(typeof(SpriteRenderer))) && (!((item.name.Contains("glow") || item.name.Contains("select")))))
			{
				((TransitionManager)item.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime,item,(float)1);
			}
			if ((TextMesh)item.GetComponent(typeof(TextMesh)))
			{
				((TransitionManager)item.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(animTime,item,(float)1);
			}
			n++;
		}
		// Same offset-then-slide as item 1, using item2LocalPos as the destination.
		moveItemToXFloat2 = item2.transform.localPosition.x + itemMoxeX;
		moveItemToXVect3_2 = item2.transform.localPosition;
		moveItemToXVect3_2.x = moveItemToXFloat2;
		item2.transform.localPosition = moveItemToXVect3_2;
		((TransitionManager)item2.GetComponent(typeof(TransitionManager))).Movelocal1Transition(animTime,item2,new Vector3(item2LocalPos.x,item2.transform.localPosition.y,item2LocalPos.z));
		//item3
		componentsInChildrenArray = item3.GetComponentsInChildren(typeof(Transform));
		n = 0;
		componentArray = componentsInChildrenArray;
		n2 = componentArray.Length;
		while (n < n2)
		{
			item = ((Component)componentArray[n]).gameObject;
			if (((SpriteRenderer)item.GetComponent(typeof(SpriteRenderer))) && (!((item.name.Contains("glow") || item.name.Contains("select")))))
			{
				((TransitionManager)item.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime,item,(float)1);
			}
			if ((TextMesh)item.GetComponent(typeof(TextMesh)))
			{
				((TransitionManager)item.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(animTime,item,(float)1);
			}
			n++;
		}
		// Same offset-then-slide, using item3LocalPos as the destination.
		moveItemToXFloat3 = item3.transform.localPosition.x + itemMoxeX;
		moveItemToXVect3_3 = item3.transform.localPosition;
		moveItemToXVect3_3.x = moveItemToXFloat3;
		item3.transform.localPosition = moveItemToXVect3_3;
		((TransitionManager)item3.GetComponent(typeof(TransitionManager))).Movelocal1Transition(animTime,item3,new Vector3(item3LocalPos.x,item3.transform.localPosition.y,item3LocalPos.z));
		// moveblockerEnabled_bol is cleared only after a full animTime following the last
		// transitions started above.
		yield return new WaitForSeconds(animTime);
		moveblockerEnabled_bol = false;
	}
	
	/// <summary>
	/// Reverses the entrance: the holders move 2.5 units further apart, the items slide to 1 unit
	/// left of their stored x and their contents fade to 0, then the backdrop and glow fade, the
	/// popup is destroyed and swiping is unlocked.
	/// </summary>
	public  IEnumerator HideTopSideItems ()
	{
		Component[] componentsInChildrenArray;
		int n;
		Component[] componentArray;
		int n2;
		GameObject item;
		Component[] componentsInChildrenArray2;
		int n3;
		Component[] componentArray2;
		int n4;
		GameObject childItem2;
		Component[] componentsInChildrenArray3;
		int n5;
		Component[] componentArray3;
		int n6;
		GameObject childItem3;
		// Resends the stage index saved in sendBgNumInt by SlideTopItems, so the hub colours match
		// the stage chosen when the popup closes.
		Camera.main.SendMessage("PrepareHubColors",sendBgNumInt - 1);
		((TransitionManager)TopHolder.GetComponent(typeof(TransitionManager))).Movelocal1Transition(animTime,TopHolder,new Vector3(TopHolder.transform.localPosition.x, TopHolder.transform.localPosition.y + 2.5f, TopHolder.transform.localPosition.z));
		((TransitionManager)BotHolder.GetComponent(typeof(TransitionManager))).Movelocal1Transition(animTime,BotHolder,new Vector3(BotHolder.transform.localPosition.x, BotHolder.transform.localPosition.y - 2.5f, BotHolder.transform.localPosition.z));
		((TransitionManager)item3.GetComponent(typeof(TransitionManager))).Movelocal1Transition(animTime,item3,new Vector3(item3LocalPos.x - 1,item3.transform.localPosition.y,item3LocalPos.z));
		((TransitionManager)item2.GetComponent(typeof(TransitionManager))).Movelocal1Transition(animTime,item2,new Vector3(item2LocalPos.x - 1,item2.transform.localPosition.y,item2LocalPos.z));
		((TransitionManager)item1.GetComponent(typeof(TransitionManager))).Movelocal1Transition(animTime,item1,new Vector3(item1LocalPos.x - 1,item1.transform.localPosition.y,item1LocalPos.z));
		// Only the three items' descendants fade out. The holders' contents just move away.
		componentsInChildrenArray = item3.GetComponentsInChildren(typeof(Transform));
		n = 0;
		componentArray = componentsInChildrenArray;
		n2 = componentArray.Length;
		while (n < n2)
		{
			item = ((Component)componentArray[n]).gameObject;
			if ((SpriteRenderer)item.GetComponent(typeof(SpriteRenderer)))
			{
				((TransitionManager)item.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime,item,(float)0);
			}
			if ((TextMesh)item.GetComponent(typeof(TextMesh)))
			{
				((TransitionManager)item.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(animTime,item,(float)0);
			}
			n++;
		}
		//item2
		componentsInChildrenArray2 = item2.GetComponentsInChildren(typeof(Transform));
		n3 = 0;
		componentArray2 = componentsInChildrenArray2;
		n4 = componentArray2.Length;
		while (n3 < n4)
		{
			childItem2 = ((Component)componentArray2[n3]).gameObject;
			if ((SpriteRenderer)childItem2.GetComponent(typeof(SpriteRenderer)))
			{
				((TransitionManager)childItem2.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime,childItem2,(float)0);
			}
			if ((TextMesh)childItem2.GetComponent(typeof(TextMesh)))
			{
				((TransitionManager)childItem2.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(animTime,childItem2,(float)0);
			}
			n3++;
		}
		//item1
		componentsInChildrenArray3 = item1.GetComponentsInChildren(typeof(Transform));
		n5 = 0;
		componentArray3 = componentsInChildrenArray3;
		n6 = componentArray3.Length;
		while (n5 < n6)
		{
			childItem3 = ((Component)componentArray3[n5]).gameObject;
			if ((SpriteRenderer)childItem3.GetComponent(typeof(SpriteRenderer)))
			{
				((TransitionManager)childItem3.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime,childItem3,(float)0);
			}
			if ((TextMesh)childItem3.GetComponent(typeof(TextMesh)))
			{
				((TransitionManager)childItem3.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(animTime,childItem3,(float)0);
			}
			n5++;
		}
		// The backdrop and glow start fading only after this half-time wait, once the items' fade
		// is under way.
		yield return new WaitForSeconds(animTime/2);
		((TransitionManager)bgObj.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime,bgObj,(float)0);
		((TransitionManager)bigGlow_go.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime,bigGlow_go,(float)0);
		yield return new WaitForSeconds(animTime/2);
		// Unity's Destroy takes effect at the end of the frame, so the SendMessage below still
		// runs. UnlockSwipe is sent only after animTime has passed in total.
		Destroy(gameObject);
		Camera.main.SendMessage("UnlockSwipe");
	}
}
