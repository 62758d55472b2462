using UnityEngine;
using System.Collections;

/// <summary>
/// Stages (challenges): which one is chosen, how many are completed, and the rules of each.
/// Lives on the camera object of level6.
/// </summary>
[System.Serializable]
public partial class ChallengeSystemManager : MonoBehaviour
{
	// The chosen stage, counted from 0.
	public int selectdStage;

	// Stages completed, which is also the index of the newest playable stage.
	public int currChallengeIteration;

	// Sub-stages of the chosen stage; GameManager ends the stage when its level reaches it.
	public int challengeStage;

	// Sub-stages of each stage. Stages past the end have 6, the "36" crystals the menus show.
	public int[] challengesStagesArr = new int[] { 1, 2, 3, 4, 5 };

	public Sprite[] challengeMedalsIcons_SpriteArr;

	// The "challenge complete" popup, with a ChallengePopupController.
	public GameObject challengePopup_prefab;

	private GameObject challengePopup_go;

	public virtual void Awake()
	{
		currChallengeIteration = PlayerPrefs.GetInt("ChallengeIteration");
		// The level select saves the chosen stage, counted from 1.
		if (PlayerPrefs.HasKey("CurrentLevel")) selectdStage = PlayerPrefs.GetInt("CurrentLevel") - 1;
	}

	// A run that starts without the level select (the tutorial) plays the restored stage.
	public virtual void Start()
	{
		SetChallengeRules();
	}

	/// <summary>
	/// Entries 0 to 5 are the spawn chances in DataManager's endless layout (ninja, runner,
	/// samurai, then their specials), taken from its row of the same rank; 6 and 7 are unused;
	/// 8 is the number of sub-stages.
	/// </summary>
	public virtual UnityScript.Lang.Array GetChallengeRules(int stage)
	{
		DataManager dataManager = gameObject.GetComponent<DataManager>();
		UnityScript.Lang.Array spawnRules = (UnityScript.Lang.Array)dataManager.SetEndlessLevelRules(Mathf.Min(stage + 1, dataManager.endlessRulesArrays.length));
		int substages = 6;
		if (stage < challengesStagesArr.Length) substages = challengesStagesArr[stage];
		return (UnityScript.Lang.Array)(System.Array)new int[] { (int)spawnRules[0], (int)spawnRules[1], (int)spawnRules[2],
			(int)spawnRules[3], (int)spawnRules[4], (int)spawnRules[5], 0, 0, substages };
	}

	// The level select calls this for the stage it settles on; the run that follows plays it.
	public virtual void ChangeStage(int stage)
	{
		selectdStage = stage;
		SetChallengeRules();
	}

	public virtual void SetChallengeRules()
	{
		challengeStage = (int)GetChallengeRules(selectdStage)[8];
		gameObject.GetComponent<GUIManager>().SetChallengeInfo(challengeStage);
	}

	public virtual void ChallengeComplete()
	{
		// Winning the newest stage unlocks the next one.
		if (selectdStage == currChallengeIteration)
		{
			currChallengeIteration++;
			PlayerPrefs.SetInt("ChallengeIteration", currChallengeIteration);
			PlayerPrefs.Save();
		}
		GetComponent<AchievmentsManager>().StagescompleatedPlus();
		StartCoroutine(ShowChallengePopup());
	}

	// The area-unlocked popup's OK asks the camera for the coin reward; the challenge popup under it gives it.
	public virtual void EndChallengePopup()
	{
		challengePopup_go.SendMessage("EndChallengePopup");
	}

	private IEnumerator ShowChallengePopup()
	{
		challengePopup_go = (GameObject)Instantiate(challengePopup_prefab, challengePopup_prefab.transform.position, challengePopup_prefab.transform.rotation);
		// The coin reward bands count stages from 1.
		challengePopup_go.GetComponent<ChallengePopupController>().challengeNumber = selectdStage + 1;
		// The popup's Start hides and offsets its parts, so ShowPopup must come after it.
		yield return new WaitForSeconds(0.01f);
		challengePopup_go.SendMessage("ShowPopup");
	}
}
