/*
 * Short coroutines on GameManager that drive timed visual feedback. Each background flash sets
 * redCrystalMaxOpacityCurr before calling CrystalBgColUp, so that flash's peak opacity is chosen
 * first. It then waits 0.2 seconds and calls CrystalBgColDown. The two ss coroutines slide the
 * right and left buttons to mirrored X positions (ssXpos and -ssXpos) and act only after
 * ss_animTime has passed. bulletTime wraps a time-scale change in the same up/down tint, flagged
 * by timeAnimInProgress.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
 
public partial class GameManager :  MonoBehaviour
{
	IEnumerator BgFlash() { 
              redCrystalMaxOpacityCurr = 0.1f;
		CrystalBgColUp(new Color32(254, 55, 55, 1));
		yield return new WaitForSeconds(0.2f);
		CrystalBgColDown();
		yield break;
	 }

	IEnumerator BgFlashSoft() { 
                redCrystalMaxOpacityCurr = 0.075f;
		CrystalBgColUp(new Color32(248, 204, 64, 1));
		yield return new WaitForSeconds(0.2f);
		CrystalBgColDown();
		yield break;
	 }
          IEnumerator MarkerScoreBgFlash() { 
              	 redCrystalMaxOpacityCurr = 0.1f;
		CrystalBgColUp(new Color32(55, 111, 254, 1));
		yield return new WaitForSeconds(0.2f);
		CrystalBgColDown();
		yield break;
	 }
 
          IEnumerator MarkerMissBgFlash() { 
              	 redCrystalMaxOpacityCurr = 0.1f;
		CrystalBgColUp(new Color32(207, 111, 252, 1));
		yield return new WaitForSeconds(0.2f);
		CrystalBgColDown();
		yield break;
	 }

   
	 IEnumerator ssLoadingAnim() { 
		// The loaded flag is set at once, but ssPossible_bol waits until the buttons finish
		// moving, so the skill cannot fire mid-animation.
		ss_skillWasLoaded_bol = true;
		audioSourceObj.GetComponent<AudioSourceController>().PlaySspowerRdy();
		ss_BtnR_go.SendMessage("ShowBtn");
		ss_BtnL_go.SendMessage("ShowBtn");
		ss_BtnR_go.SendMessage("StopCount");
		ss_BtnL_go.SendMessage("StopCount");
		ss_BtnR_go.GetComponent<TransitionManager>().Move1Transition(ss_animTime, ss_BtnR_go, new Vector3(ssXpos, ss_visiblePosY_fl, ss_BtnR_go.transform.localPosition.z));
		ss_BtnL_go.GetComponent<TransitionManager>().Move1Transition(ss_animTime, ss_BtnL_go, new Vector3(-ssXpos, ss_visiblePosY_fl, ss_BtnL_go.transform.localPosition.z));
		yield return new WaitForSeconds(ss_animTime);
		ssPossible_bol = true;
		yield break;
	 }
 
         IEnumerator ssDeath() {
		ss_BtnR_go.SendMessage("HideBtn");
		ss_BtnL_go.SendMessage("HideBtn");
		ss_BtnR_go.GetComponent<TransitionManager>().Move1Transition(ss_animTime, ss_BtnR_go, new Vector3(ssXpos, ss_disabledPosY_fl, ss_BtnR_go.transform.localPosition.z));
		ss_BtnL_go.GetComponent<TransitionManager>().Move1Transition(ss_animTime, ss_BtnL_go, new Vector3(-ssXpos, ss_disabledPosY_fl, ss_BtnL_go.transform.localPosition.z));
		yield return new WaitForSeconds(ss_animTime);
		// The cooldown restarts only after the buttons have slid to the disabled height.
		SkinSkillCooldonInit();
		yield break;
	 } 
 
	public IEnumerator bulletTime()  {
		timeAnimInProgress = true;
		ResetBulletTimeDistance();
		redCrystalMaxOpacityCurr = redCrystalMaxOpacity;
		CrystalBgColUp(ss_Color);
		ChangeTimeScale(0.3f,0.1f);
		// WaitForSeconds counts scaled time, so if ChangeTimeScale has lowered Time.timeScale this
		// pause lasts longer in real seconds.
		yield return new WaitForSeconds(0.2f);
		CrystalBgColDown();
		ChangeTimeScale(1,0.1f);
		timeAnimInProgress = false;
		ResetBulletTimeDistance();
	} 

         
}
