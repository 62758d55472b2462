/*
 * Keeps the rate prompt's state in PlayerPrefs and survives scene loads as a single instance.
 * LoadSetting, run from Start, turns the saved "ratedDeclined", "rated" and "ratedLater" strings
 * into flags. EndOfGame counts finished games in "ratedShowPanel" while "Comment" is 0, and
 * CheckForShow reports when that count reaches six. The popup sends UserRated, UserDeclined or
 * UserChoseLater here to save the player's answer.
 */
using UnityScript.Lang;

[System.Serializable]
public class RateUsManager : UnityEngine.MonoBehaviour
{
	public int showafterStageInt = 8;
	private int currPlayerStage;
	public bool didRated;
	public bool userDeclined;
	public bool waitingToShow;
	public int playCounter;
	private bool popuShowRdy;
	private bool showinThisSeassion = true;

	public virtual void  LoadSetting()
	{
		var playerdecl = true;
		// Any saved "ratedDeclined" key counts as declined, whatever its value, and skips the
		// other checks.
		if (UnityEngine.PlayerPrefs.GetString("ratedDeclined") == "true" || UnityEngine.PlayerPrefs.HasKey("ratedDeclined") == playerdecl) {
			userDeclined = true;
			popuShowRdy = false;
			UnityEngine.MonoBehaviour.print("rul, player declined");
		} 
		if (userDeclined == false) {
			// A missing key is written as "false" so later loads take this branch directly; a
			// value other than "true" or "false" leaves didRated unchanged.
			if (UnityEngine.PlayerPrefs.GetString("rated") == "false" || UnityEngine.PlayerPrefs.HasKey("rated") == false) {
				didRated = false;
				UnityEngine.PlayerPrefs.SetString("rated", "false");
				UnityEngine.PlayerPrefs.Save();
			} else if (UnityEngine.PlayerPrefs.GetString("rated") == "true") {
				didRated = true;
				popuShowRdy = false;
				UnityEngine.MonoBehaviour.print("rul, ALREADY RATED");
			} 
			if (didRated == false) {
				if (UnityEngine.PlayerPrefs.HasKey("ratedLater") == true && UnityEngine.PlayerPrefs.GetString("ratedLater") == "true") {
					waitingToShow = true;
					UnityEngine.MonoBehaviour.print("rul, popup is waiting");
				} else waitingToShow = false;

			}
			if (didRated == false) {
				popuShowRdy = true;
				UnityEngine.MonoBehaviour.print("rul, popup is ready to show");
			} 
		} 
	}

	public virtual void  SetCurrStageInt(int intVar)
	{
		currPlayerStage = intVar;
	}

	public virtual bool  CheckForShow()
	{
		var rtrnBool = false;
		// GetInt gives 0 for a missing key, so this first returns true after six counted EndOfGame
		// calls.
		if (UnityEngine.PlayerPrefs.GetInt("ratedShowPanel") >= 6) {
			rtrnBool = true;
		}
		return rtrnBool;
	}

	public virtual void  EndOfGame()
	{
		if (UnityEngine.PlayerPrefs.GetInt("Comment") == 0) {
			UnityEngine.PlayerPrefs.SetInt("ratedShowPanel", UnityEngine.PlayerPrefs.GetInt("ratedShowPanel") + 1);
			UnityEngine.PlayerPrefs.Save();
		}
	}

	public virtual void  UserDeclined()
	{
		UnityEngine.PlayerPrefs.SetString("ratedDeclined", "true");
		UnityEngine.PlayerPrefs.Save();
		popuShowRdy = false;
	}

	public virtual void  UserRated()
	{
		UnityEngine.PlayerPrefs.SetString("rated", "true");
		UnityEngine.PlayerPrefs.Save();
		popuShowRdy = false;
	}

	public virtual void  UserChoseLater()
	{
		UnityEngine.PlayerPrefs.SetString("ratedLater", "true");
		UnityEngine.PlayerPrefs.Save();
		popuShowRdy = false;
	}

	public virtual void  Start()
	{
		LoadSetting();
	}

	public virtual void  Update()
	{
	}

	public virtual void  Awake()
	{
		UnityEngine.Object.DontDestroyOnLoad(((UnityEngine.Component) transform).gameObject);
		// The result includes this instance, so a second copy arriving with a later scene destroys
		// itself while the first persists.
		if (UnityEngine.Object.FindObjectsOfType(GetType()).Length > 1) {
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void  Main()
	{
	}

}
