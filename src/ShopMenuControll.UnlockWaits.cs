/*
 * Coroutines that reveal a shop or skill element after an unlock animation: most wait
 * afterLockWait seconds, then fade a mask out and labels in and make the element's BoxCollider2D
 * clickable. Skill variants index the parallel arrays skillMasks_goa, skillInfo_goa and
 * skillBtns_goa with 0 to 5, so those arrays need at least six entries. Some variants also move
 * focus through ElementFocusController, re-enable the start menu buttons via startMenuBtnsOn_bol,
 * or clear a LevelProgressManager flag and save progress.
 */
using UnityEngine;
using System.Collections;

public partial class ShopMenuControll : MonoBehaviour 
{
	


	/// <summary>
	/// Reveals the shop button, then waits one more second before removing skinsMask and moving
	/// focus to the button.
	/// </summary>
	IEnumerator Wait1UiCbf() {
		yield return new WaitForSeconds(afterLockWait);

		shopBtn_go.GetComponent<TransitionManager>().Opacity1Transition(1,shopBtn_go,1);
		shopBtnTxt1_go.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(1,shopBtnTxt1_go,1);
		shopBtnTxt2_go.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(1,shopBtnTxt2_go,1);

		// The collider is enabled as soon as the fades start, a second before focus moves.
		shopBtn_go.GetComponent<BoxCollider2D>().enabled = true;

		yield return new WaitForSeconds(1);

		Destroy(skinsMask);
		StartCoroutine(gameObject.GetComponent<ElementFocusController>().SetFocusElement(shopBtn_go,"left"));
		startMenuBtnsOn_bol=true;
	}

	/// <summary>
	/// Unlike the other variants, this one starts the fades first and waits afterLockWait
	/// afterwards.
	/// </summary>
	IEnumerator Wait2UiCbf() {
		skillBtn_go.GetComponent<TransitionManager>().Opacity1Transition(1,skillBtn_go,1);
		skillBtnTxt1_go.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(1,skillBtnTxt1_go,1);
		skillBtnTxt2_go.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(1,skillBtnTxt2_go,1);
		yield return new WaitForSeconds(afterLockWait);
		StartCoroutine(UpdateSkillInfo(0,false));
		// StartCoroutine runs UpdateSkillInfo up to its first yield before returning, so these two
		// texts overwrite anything it set in that first step.
		skillPrice.GetComponent<TextMesh>().text = "1000";
		skillLevel.GetComponent<TextMesh>().text = "NOT OWNED";
		yield return new WaitForSeconds(1);
		SetSkillTutCutscene(0);
	}
	
	
	/// <summary>
	/// Besides revealing skill 0, this fades the shared skillsMask and destroys it half a second
	/// later.
	/// </summary>
	IEnumerator Wait3UiCbf() {
		yield return new WaitForSeconds(afterLockWait);
		
		skillMasks_goa[0].GetComponent<TransitionManager>().Opacity1Transition(0.5f,skillMasks_goa[0],0);
		skillInfo_goa[0].GetComponent<TransitionManager>().TextMesh1TransitionOpacity(0.5f,skillInfo_goa[0],1);
		skillsMask.GetComponent<TransitionManager>().Opacity1Transition(0.5f,skillsMask,0);
		// UiCallbackFunc2 starts while the fades are still running, without waiting for them.
		StartCoroutine(UiCallbackFunc2());
		yield return new WaitForSeconds(0.5f);
		Destroy(skillsMask);
	}	
	
	IEnumerator Wait4UiCbf() {
		yield return new WaitForSeconds(afterLockWait);
		
		skillMasks_goa[1].GetComponent<TransitionManager>().Opacity1Transition(0.5f,skillMasks_goa[1],0);
		skillInfo_goa[1].GetComponent<TransitionManager>().TextMesh1TransitionOpacity(0.5f,skillInfo_goa[1],1);
		yield return new WaitForSeconds(1);
		// The same value is set in Wait5UiCbf.
		waitingForUIBtnCallbakc = 2;
		startMenuBtnsOn_bol = true;

		// The collider is enabled before focus is requested here, while Wait5UiCbf requests focus
		// first.
		skillBtns_goa[1].GetComponent<BoxCollider2D>().enabled = true;
		StartCoroutine(gameObject.GetComponent<ElementFocusController>().SetFocusElement(skillBtns_goa[1],"right"));
	}
	
	
	IEnumerator Wait5UiCbf() {
		yield return new WaitForSeconds(afterLockWait);
		
		skillMasks_goa[2].GetComponent<TransitionManager>().Opacity1Transition(0.5f,skillMasks_goa[2],0);
		skillInfo_goa[2].GetComponent<TransitionManager>().TextMesh1TransitionOpacity(0.5f,skillInfo_goa[2],1);
		yield return new WaitForSeconds(1);
		waitingForUIBtnCallbakc = 2;
		startMenuBtnsOn_bol = true;

		StartCoroutine(gameObject.GetComponent<ElementFocusController>().SetFocusElement(skillBtns_goa[2],"right"));
		skillBtns_goa[2].GetComponent<BoxCollider2D>().enabled = true;
	}
	
	
	IEnumerator Wait6UiCbf() {
		yield return new WaitForSeconds(afterLockWait);
		
		skillMasks_goa[3].GetComponent<TransitionManager>().Opacity1Transition(0.5f,skillMasks_goa[3],0);
		skillInfo_goa[3].GetComponent<TransitionManager>().TextMesh1TransitionOpacity(0.5f,skillInfo_goa[3],1);
		yield return new WaitForSeconds(1);
		// Wait6UiCbf through Wait8UiCbf each clear their own beforeSkillNFocus flag and save
		// progress. They do not move focus or change startMenuBtnsOn_bol.
		gameObject.GetComponent<LevelProgressManager>().beforeSkill5Focus = false;
		gameObject.GetComponent<LevelProgressManager>().SaveProgressState();

		skillBtns_goa[3].GetComponent<BoxCollider2D>().enabled = true;
	}
	
	IEnumerator Wait7UiCbf() {
		yield return new WaitForSeconds(afterLockWait);
		
		skillMasks_goa[4].GetComponent<TransitionManager>().Opacity1Transition(0.5f,skillMasks_goa[4],0);
		skillInfo_goa[4].GetComponent<TransitionManager>().TextMesh1TransitionOpacity(0.5f,skillInfo_goa[4],1);
		yield return new WaitForSeconds(1);

		skillBtns_goa[4].GetComponent<BoxCollider2D>().enabled = true;
		gameObject.GetComponent<LevelProgressManager>().beforeSkill6Focus = false;
		gameObject.GetComponent<LevelProgressManager>().SaveProgressState();
	}
	
	IEnumerator Wait8UiCbf() {
		yield return new WaitForSeconds(afterLockWait);
		
		skillMasks_goa[5].GetComponent<TransitionManager>().Opacity1Transition(0.5f,skillMasks_goa[5],0);
		skillInfo_goa[5].GetComponent<TransitionManager>().TextMesh1TransitionOpacity(0.5f,skillInfo_goa[5],1);
		yield return new WaitForSeconds(1);

		gameObject.GetComponent<LevelProgressManager>().beforeSkill7Focus = false;
		gameObject.GetComponent<LevelProgressManager>().SaveProgressState();
		skillBtns_goa[5].GetComponent<BoxCollider2D>().enabled = true;
	}

	/// <summary>
	/// Only waits afterLockWait and then ends.
	/// </summary>
	IEnumerator Wait9UiCbf() {
		yield return new WaitForSeconds(afterLockWait);
	}
}
