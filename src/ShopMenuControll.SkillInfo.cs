/*
 * Refreshes the shop's skill detail panel when a skill button is chosen. UpdateSkillInfo is a
 * coroutine: it clears startMenuBtnsOn_bol, calls HideSkillInfo to reset the panel, highlights the
 * chosen button and stores focusSkill. It then waits hideTime, calls UpdateSkillInfo2, waits
 * showTime and sets the flag again. HideSkillInfo fades every detail element out over hideTime and
 * restores any button icon that an earlier selection dimmed. PlaceFlyingObject runs beside this
 * when the button's info fish object is active: it sends a prefab from the button to the buy
 * button and destroys it on arrival. The button arrays share one 0–7 index.
 */
using UnityEngine;
using System.Collections;

public partial class ShopMenuControll : MonoBehaviour {
	/// <summary>
	/// Uses fixed indices, so the arrays must have at least these lengths: selectBgs_arr,
	/// fancyAnimations_arr, fancyButtonsIcons_arr, fancyButtonsOrgPos_arr and
	/// fancyButtonsOrgScale_arr need 8, levelIcons needs 10 and levelBars needs 9. A shorter array
	/// throws IndexOutOfRangeException partway through and leaves the panel half reset.
	/// </summary>
	public virtual void  HideSkillInfo (){
		//deactivate select feedback first
		Color selectColor;
		// Color is a struct, so it is copied out, its alpha is changed and it is assigned back.
		// This change is instant, not a transition, so the old selection's background disappears
		// at once.
		selectColor = selectBgs_arr[0].GetComponent <SpriteRenderer>().color;
		selectColor.a = 0;
		selectBgs_arr[0].GetComponent <SpriteRenderer>().color = selectColor;
		selectColor = selectBgs_arr[1].GetComponent <SpriteRenderer>().color;
		selectColor.a = 0;
		selectBgs_arr[1].GetComponent <SpriteRenderer>().color = selectColor;
		selectColor = selectBgs_arr[2].GetComponent <SpriteRenderer>().color;
		selectColor.a = 0;
		selectBgs_arr[2].GetComponent <SpriteRenderer>().color = selectColor;
		selectColor = selectBgs_arr[3].GetComponent <SpriteRenderer>().color;
		selectColor.a = 0;
		selectBgs_arr[3].GetComponent <SpriteRenderer>().color = selectColor;
		selectColor = selectBgs_arr[4].GetComponent <SpriteRenderer>().color;
		selectColor.a = 0;
		selectBgs_arr[4].GetComponent <SpriteRenderer>().color = selectColor;
		selectColor = selectBgs_arr[5].GetComponent <SpriteRenderer>().color;
		selectColor.a = 0;
		selectBgs_arr[5].GetComponent <SpriteRenderer>().color = selectColor;
		selectColor = selectBgs_arr[6].GetComponent <SpriteRenderer>().color;
		selectColor.a = 0;
		selectBgs_arr[6].GetComponent <SpriteRenderer>().color = selectColor;
		selectColor = selectBgs_arr[7].GetComponent <SpriteRenderer>().color;
		selectColor.a = 0;
		selectBgs_arr[7].GetComponent <SpriteRenderer>().color = selectColor;
		
		//Disable animatins
		fancyAnimations_arr[0].SetActive(false);
		fancyAnimations_arr[1].SetActive(false);
		fancyAnimations_arr[2].SetActive(false);
		fancyAnimations_arr[3].SetActive(false);
		fancyAnimations_arr[4].SetActive(false);
		fancyAnimations_arr[5].SetActive(false);
		fancyAnimations_arr[6].SetActive(false);
		fancyAnimations_arr[7].SetActive(false);
		// we hide the 3D objects inside the collider game object using the TransitionManager class scripts
		buyFishTxt.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(hideTime,buyFishTxt,0);
		buyFishGo.GetComponent<TransitionManager>().Opacity1Transition(hideTime,buyFishGo,0);
		//Skill buttons return to original values (doing this separately, because position tranisitions might colide with feneral n hideTime transition
		if(fancyButtonsIcons_arr[0].GetComponent<SpriteRenderer>().color.a != 1){
			fancyButtonsIcons_arr[0].GetComponent<TransitionManager>().Movelocal1Transition(0.35f,fancyButtonsIcons_arr[0],fancyButtonsOrgPos_arr[0]);
			fancyButtonsIcons_arr[0].GetComponent<TransitionManager>().Scale1Transition(0.35f,fancyButtonsIcons_arr[0],fancyButtonsOrgScale_arr[0]);
			fancyButtonsIcons_arr[0].GetComponent<TransitionManager>().Opacity1Transition(0.35f,fancyButtonsIcons_arr[0],1);
		}
		if(fancyButtonsIcons_arr[1].GetComponent<SpriteRenderer>().color.a != 1){
			fancyButtonsIcons_arr[1].GetComponent<TransitionManager>().Movelocal1Transition(0.35f,fancyButtonsIcons_arr[1],fancyButtonsOrgPos_arr[1]);
			fancyButtonsIcons_arr[1].GetComponent<TransitionManager>().Scale1Transition(0.35f,fancyButtonsIcons_arr[1],fancyButtonsOrgScale_arr[1]);
			fancyButtonsIcons_arr[1].GetComponent<TransitionManager>().Opacity1Transition(0.35f,fancyButtonsIcons_arr[1],1);
		}
		if(fancyButtonsIcons_arr[2].GetComponent<SpriteRenderer>().color.a != 1){
			fancyButtonsIcons_arr[2].GetComponent<TransitionManager>().Movelocal1Transition(0.35f,fancyButtonsIcons_arr[2],fancyButtonsOrgPos_arr[2]);
			fancyButtonsIcons_arr[2].GetComponent<TransitionManager>().Scale1Transition(0.35f,fancyButtonsIcons_arr[2],fancyButtonsOrgScale_arr[2]);
			fancyButtonsIcons_arr[2].GetComponent<TransitionManager>().Opacity1Transition(0.35f,fancyButtonsIcons_arr[2],1);
		}
		if(fancyButtonsIcons_arr[3].GetComponent<SpriteRenderer>().color.a != 1){
			fancyButtonsIcons_arr[3].GetComponent<TransitionManager>().Movelocal1Transition(0.35f,fancyButtonsIcons_arr[3],fancyButtonsOrgPos_arr[3]);
			fancyButtonsIcons_arr[3].GetComponent<TransitionManager>().Scale1Transition(0.35f,fancyButtonsIcons_arr[3],fancyButtonsOrgScale_arr[3]);
			fancyButtonsIcons_arr[3].GetComponent<TransitionManager>().Opacity1Transition(0.35f,fancyButtonsIcons_arr[3],1);
		}
		if(fancyButtonsIcons_arr[4].GetComponent<SpriteRenderer>().color.a != 1){
			fancyButtonsIcons_arr[4].GetComponent<TransitionManager>().Movelocal1Transition(0.35f,fancyButtonsIcons_arr[4],fancyButtonsOrgPos_arr[4]);
			fancyButtonsIcons_arr[4].GetComponent<TransitionManager>().Scale1Transition(0.35f,fancyButtonsIcons_arr[4],fancyButtonsOrgScale_arr[4]);
			fancyButtonsIcons_arr[4].GetComponent<TransitionManager>().Opacity1Transition(0.35f,fancyButtonsIcons_arr[4],1);
		}
		if(fancyButtonsIcons_arr[5].GetComponent<SpriteRenderer>().color.a != 1){
			fancyButtonsIcons_arr[5].GetComponent<TransitionManager>().Movelocal1Transition(0.35f,fancyButtonsIcons_arr[5],fancyButtonsOrgPos_arr[5]);
			fancyButtonsIcons_arr[5].GetComponent<TransitionManager>().Scale1Transition(0.35f,fancyButtonsIcons_arr[5],fancyButtonsOrgScale_arr[5]);
			fancyButtonsIcons_arr[5].GetComponent<TransitionManager>().Opacity1Transition(0.35f,fancyButtonsIcons_arr[5],1);
		}
		if(fancyButtonsIcons_arr[6].GetComponent<SpriteRenderer>().color.a != 1){
			fancyButtonsIcons_arr[6].GetComponent<TransitionManager>().Movelocal1Transition(0.35f,fancyButtonsIcons_arr[6],fancyButtonsOrgPos_arr[6]);
			fancyButtonsIcons_arr[6].GetComponent<TransitionManager>().Scale1Transition(0.35f,fancyButtonsIcons_arr[6],fancyButtonsOrgScale_arr[6]);
			fancyButtonsIcons_arr[6].GetComponent<TransitionManager>().Opacity1Transition(0.35f,fancyButtonsIcons_arr[6],1);
		}
		if(fancyButtonsIcons_arr[7].GetComponent<SpriteRenderer>().color.a != 1){
			fancyButtonsIcons_arr[7].GetComponent<TransitionManager>().Movelocal1Transition(0.35f,fancyButtonsIcons_arr[7],fancyButtonsOrgPos_arr[7]);
			fancyButtonsIcons_arr[7].GetComponent<TransitionManager>().Scale1Transition(0.35f,fancyButtonsIcons_arr[7],fancyButtonsOrgScale_arr[7]);
			fancyButtonsIcons_arr[7].GetComponent<TransitionManager>().Opacity1Transition(0.35f,fancyButtonsIcons_arr[7],1);
		}
		//Disble skills level icons
		skillPrice.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(hideTime,skillPrice,0);
		// Both Animator bools of each of the ten level icons are set to false; the Animator
		// controller decides what that state shows.
		levelIcons[0].GetComponent<Animator>().SetBool("appear",false);
		levelIcons[0].GetComponent<Animator>().SetBool("full",false);
		levelIcons[1].GetComponent<Animator>().SetBool("appear",false);
		levelIcons[1].GetComponent<Animator>().SetBool("full",false);
		levelIcons[2].GetComponent<Animator>().SetBool("appear",false);
		levelIcons[2].GetComponent<Animator>().SetBool("full",false);
		levelIcons[3].GetComponent<Animator>().SetBool("appear",false);
		levelIcons[3].GetComponent<Animator>().SetBool("full",false);
		levelIcons[4].GetComponent<Animator>().SetBool("appear",false);
		levelIcons[4].GetComponent<Animator>().SetBool("full",false);
		levelIcons[5].GetComponent<Animator>().SetBool("appear",false);
		levelIcons[5].GetComponent<Animator>().SetBool("full",false);
		levelIcons[6].GetComponent<Animator>().SetBool("appear",false);
		levelIcons[6].GetComponent<Animator>().SetBool("full",false);
		levelIcons[7].GetComponent<Animator>().SetBool("appear",false);
		levelIcons[7].GetComponent<Animator>().SetBool("full",false);
		levelIcons[8].GetComponent<Animator>().SetBool("appear",false);
		levelIcons[8].GetComponent<Animator>().SetBool("full",false);
		levelIcons[9].GetComponent<Animator>().SetBool("appear",false);
		levelIcons[9].GetComponent<Animator>().SetBool("full",false);
		//Hide stats (do it differently because colliders might be overlaping
		skillName.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(hideTime,skillName,0);
		skillLevel.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(hideTime,skillLevel,0);
		skillDesc.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(hideTime,skillDesc,0);
		skillCurrPower.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(hideTime,skillCurrPower,0);
		skillNextPower.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(hideTime,skillNextPower,0);
		skillArrowIcon.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(hideTime,skillArrowIcon,0);
		buyBtn.GetComponent<TransitionManager>().Opacity1Transition(hideTime,buyBtn,0);
		skillPowerBg.GetComponent<TransitionManager>().Opacity1Transition(hideTime,skillPowerBg,0);
		skillIcoBotHolder.GetComponent<TransitionManager>().Opacity1Transition(hideTime,skillIcoBotHolder,0);
		// Nine level bars, indices 0–8, fade out here, while ten level icons were reset above.
		levelBars[0].GetComponent<TransitionManager>().Opacity1Transition(hideTime,levelBars[0],0);
		levelBars[1].GetComponent<TransitionManager>().Opacity1Transition(hideTime,levelBars[1],0);
		levelBars[2].GetComponent<TransitionManager>().Opacity1Transition(hideTime,levelBars[2],0);
		levelBars[3].GetComponent<TransitionManager>().Opacity1Transition(hideTime,levelBars[3],0);
		levelBars[4].GetComponent<TransitionManager>().Opacity1Transition(hideTime,levelBars[4],0);
		levelBars[5].GetComponent<TransitionManager>().Opacity1Transition(hideTime,levelBars[5],0);
		levelBars[6].GetComponent<TransitionManager>().Opacity1Transition(hideTime,levelBars[6],0);
		levelBars[7].GetComponent<TransitionManager>().Opacity1Transition(hideTime,levelBars[7],0);
		levelBars[8].GetComponent<TransitionManager>().Opacity1Transition(hideTime,levelBars[8],0);
	}
	/// <summary>
	/// Coroutine. It must be started with StartCoroutine, as UpdateSkillInfo does, or the wait and
	/// the Destroy never run.
	/// </summary>
	public virtual IEnumerator  PlaceFlyingObject ( int btnNum  ){
		GameObject aFS_go;
		// Takes x and y from the button but z from the prefab, so the flying object keeps the
		// prefab's depth.
		aFS_go = Instantiate(flyingObjShop_prefab, new Vector3(skillBtns_goa[btnNum].transform.position.x,skillBtns_goa[btnNum].transform.position.y,flyingObjShop_prefab.transform.position.z),new Quaternion(0, 0, 0, 0)) as GameObject;
		// Moves the object to the buy button's x and y over flyingObjShop_time. The wait below
		// uses the same duration, so the object is destroyed on arrival; a shorter wait would
		// remove it mid-flight.
		aFS_go.GetComponent<TransitionManager>().Move1Transition(flyingObjShop_time,aFS_go,new Vector3(buyBtn.transform.position.x,buyBtn.transform.position.y,flyingObjShop_prefab.transform.position.z));
		yield return new WaitForSeconds (flyingObjShop_time);
		Destroy(aFS_go);
	}
	/// <summary>
	/// btnNum is the 0-based button index, so 0–7 with the arrays used here. playSound only
	/// controls the click sound.
	/// </summary>
	public virtual IEnumerator  UpdateSkillInfo ( int btnNum ,   bool playSound  ){
		// The flag stays false for hideTime plus showTime. For example, hideTime 0.3 and showTime
		// 0.5 keep it false for about 0.8 s.
		startMenuBtnsOn_bol = false;
		// The reset runs before the new highlight, so the previous button is restored and its
		// background cleared before the chosen one is lit.
		HideSkillInfo();
		// Play sound effect
		if(playSound)
			audioSourceObj.GetComponent<AudioSourceController>().PlayClick();
		// Started as its own coroutine so the flight runs beside the waits below instead of
		// holding them up.
		if(infoFishes_goa[btnNum].activeSelf)
			StartCoroutine (PlaceFlyingObject(btnNum));

		//animate bg
		selectBgs_arr[btnNum].GetComponent<TransitionManager>().Opacity1Transition(0.35f,selectBgs_arr[btnNum],0.8f);
		//animate selected button
		fancyAnimations_arr[btnNum].SetActive(true);
		// Raises the chosen icon 0.22 local units above its stored position, shrinks it to 0.5 and
		// fades it to 0.3 alpha, all over 0.35 s. That 0.3 alpha is what HideSkillInfo later
		// checks to find this icon and restore it.
		fancyButtonsIcons_arr[btnNum].GetComponent<TransitionManager>().Movelocal1Transition(0.35f,fancyButtonsIcons_arr[btnNum],new Vector3(fancyButtonsOrgPos_arr[btnNum].x,fancyButtonsOrgPos_arr[btnNum].y+0.22f,fancyButtonsOrgPos_arr[btnNum].z));
		fancyButtonsIcons_arr[btnNum].GetComponent<TransitionManager>().Scale1Transition(0.35f,fancyButtonsIcons_arr[btnNum],new Vector3(0.5f,0.5f,1));
		fancyButtonsIcons_arr[btnNum].GetComponent<TransitionManager>().Opacity1Transition(0.35f,fancyButtonsIcons_arr[btnNum],0.3f);
		// focusSkill is 1-based: button 0 gives 1 and button 7 gives 8.
		focusSkill = btnNum+1;
		yield return new WaitForSeconds (hideTime);
		// Runs only after the hideTime fade-out has finished, so new content never shows while the
		// old content is still fading out.
		UpdateSkillInfo2(btnNum);
		yield return new WaitForSeconds (showTime);
		startMenuBtnsOn_bol = true;
	}
}
