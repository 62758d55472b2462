using UnityEngine;

/// <summary>
/// The player's level, the experience each level needs and which tutorials and menu focus
/// cutscenes are still pending. Lives on the camera object of level6, beside GameManager.
/// </summary>
[System.Serializable]
public partial class LevelProgressManager : MonoBehaviour
{
	// Counted from 0.
	public int currentLevel;

	// Experience needed to finish level i. Level 20 is the last one the game tells apart
	// (reflexes, reward icons), so LevelUp stops there.
	public int[] expRequiredArray = new int[] { 50, 100, 150, 200, 250, 300, 350, 400, 450, 500,
		550, 600, 650, 700, 750, 800, 850, 900, 950, 1000, 1050 };

	// true while the first-launch intro and tutorial are still pending.
	public bool beforeFirstInfo = true;

	// true while tutorials 2 to 4 are still pending.
	public bool beforeSkill1Tutorial = true;
	public bool beforeSkill2Tutorial = true;
	public bool beforeSkill3Tutorial = true;

	// true while the menu focus cutscene of each newly unlocked item is still pending.
	public bool beforeSkill1Focus = true;
	public bool beforeSkill2Focus = true;
	public bool beforeSkill3Focus = true;
	public bool beforeSkill4Focus = true;
	public bool beforeSkill5Focus = true;
	public bool beforeSkill6Focus = true;
	public bool beforeSkill7Focus = true;
	public bool beforeSkill8Focus = true;
	public bool beforeSkill9Focus = true;

	// Loaded here because the tutorial path and EndGUIControll.Start read the level without
	// going through the menu.
	public virtual void Awake()
	{
		LoadProgressState();
	}

	public virtual void LoadDataBeforeStart()
	{
		LoadProgressState();
		// The chest and rate-us popups are raised from ShopMenuControll.CheckForBigChest, which
		// shows the menu itself once they close.
		gameObject.GetComponent<ShopMenuControll>().CheckMenuAfterLoad();
	}

	public virtual void LevelUp()
	{
		if (currentLevel < expRequiredArray.Length - 1) currentLevel++;
		SaveProgressState();
	}

	// A flag saved as 1 is still pending; a flag never saved is pending too.
	private bool LoadFlag(string key)
	{
		return !PlayerPrefs.HasKey(key) || PlayerPrefs.GetInt(key) == 1;
	}

	private void LoadProgressState()
	{
		currentLevel = PlayerPrefs.GetInt("PlayerLvl");
		beforeFirstInfo = LoadFlag("BeforeTutorial1");
		beforeSkill1Tutorial = LoadFlag("BeforeSkill1Tutorial");
		beforeSkill2Tutorial = LoadFlag("BeforeSkill2Tutorial");
		beforeSkill3Tutorial = LoadFlag("BeforeSkill3Tutorial");
		beforeSkill1Focus = LoadFlag("BeforeSkill1Focus");
		beforeSkill2Focus = LoadFlag("BeforeSkill2Focus");
		beforeSkill3Focus = LoadFlag("BeforeSkill3Focus");
		beforeSkill4Focus = LoadFlag("BeforeSkill4Focus");
		beforeSkill5Focus = LoadFlag("BeforeSkill5Focus");
		beforeSkill6Focus = LoadFlag("BeforeSkill6Focus");
		beforeSkill7Focus = LoadFlag("BeforeSkill7Focus");
		beforeSkill8Focus = LoadFlag("BeforeSkill8Focus");
		beforeSkill9Focus = LoadFlag("BeforeSkill9Focus");
		// Saved back, so a new player's pending flags are on disk before ShopMenuControll and
		// ShopControll read BeforeTutorial1 and BeforeSkill2Tutorial.
		SaveProgressState();
	}

	public virtual void SaveProgressState()
	{
		PlayerPrefs.SetInt("PlayerLvl", currentLevel);
		PlayerPrefs.SetInt("BeforeTutorial1", beforeFirstInfo ? 1 : 0);
		PlayerPrefs.SetInt("BeforeSkill1Tutorial", beforeSkill1Tutorial ? 1 : 0);
		PlayerPrefs.SetInt("BeforeSkill2Tutorial", beforeSkill2Tutorial ? 1 : 0);
		PlayerPrefs.SetInt("BeforeSkill3Tutorial", beforeSkill3Tutorial ? 1 : 0);
		PlayerPrefs.SetInt("BeforeSkill1Focus", beforeSkill1Focus ? 1 : 0);
		PlayerPrefs.SetInt("BeforeSkill2Focus", beforeSkill2Focus ? 1 : 0);
		PlayerPrefs.SetInt("BeforeSkill3Focus", beforeSkill3Focus ? 1 : 0);
		PlayerPrefs.SetInt("BeforeSkill4Focus", beforeSkill4Focus ? 1 : 0);
		PlayerPrefs.SetInt("BeforeSkill5Focus", beforeSkill5Focus ? 1 : 0);
		PlayerPrefs.SetInt("BeforeSkill6Focus", beforeSkill6Focus ? 1 : 0);
		PlayerPrefs.SetInt("BeforeSkill7Focus", beforeSkill7Focus ? 1 : 0);
		PlayerPrefs.SetInt("BeforeSkill8Focus", beforeSkill8Focus ? 1 : 0);
		PlayerPrefs.SetInt("BeforeSkill9Focus", beforeSkill9Focus ? 1 : 0);
		PlayerPrefs.Save();
	}
}
