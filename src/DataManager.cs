/*
 * Holds the game's tuning tables and Inspector-assigned assets, and hands out selections from them
 * on request. The constructor gathers the endless-mode enemy rules and difficulty spikes from
 * fixed int arrays into lookup arrays. Level caps are gathered into arrays again in Awake. The
 * other methods pick one of several themed sets of evil eyes, backgrounds, ground sprites or enemy
 * prefabs, either by a level number or at random. They return these packed in arrays whose slot
 * order callers must read by position. LanguageGridReceived replaces LevelDescriptions1 with text
 * from a translation grid, so backgrounds fetched after it carry the translated strings.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class DataManager : MonoBehaviour
{
	// endless mode LEVEL descriptions; each array has 6 integers: 
	// [0]- maximum probability for enemy - NINJA
	// [1]- maximum probability for enemy - RUNNER RUNNER
	// [2]- maximum probability for enemy - HEAVY SAMURAI	
	private Array endlessLevelRules_1 = new int[] { 100, 0, 0,  10, 0, 0 }; // 0
	/// <summary>
	/// Rows come in threes per level, and the number after each row is its index in
	/// endlessRulesArrays. Only the first three values of a row are described above; the last three
	/// are read by callers.
	/// </summary>
	private Array endlessLevelRules_1_2 = new int[] { 100, 0, 0,  10, 0, 0 }; //1
	private Array endlessLevelRules_1_3 = new int[] { 90, 90, 0,  10, 0, 0 }; // 2
	
	// level 2
	private Array endlessLevelRules_2 = new int[] { 100, 0, 0,  20, 0, 0 }; // 3
	private Array endlessLevelRules_2_2 = new int[] { 100, 0, 0,  20, 10, 0 }; // 4
	private Array endlessLevelRules_2_3 = new int[] { 90, 90, 95,  20, 10, 0 }; // 5
	//level 3
	private Array endlessLevelRules_3 = new int[] { 100, 0, 0,  20, 10, 0 }; // 6
	private Array endlessLevelRules_3_2 = new int[] { 90, 90, 0,  20, 10, 0 }; // 7
	private Array endlessLevelRules_3_3 = new int[] { 90, 90, 0,  20, 10, 0 }; // 8
    //level 4
	private Array endlessLevelRules_4 = new int[] { 100, 0, 0,  30, 10, 0 }; // 9
	private Array endlessLevelRules_4_1 = new int[] { 90, 90, 0,  30, 10, 0 }; // 10
	private Array endlessLevelRules_4_2 = new int[] { 80, 80, 90,  30, 10, 10 }; // 11
	// laevel 5
	private Array endlessLevelRules_5 = new int[] { 100, 0, 0,  40, 20, 10 }; // 12
	private Array endlessLevelRules_5_2 = new int[] { 90, 90, 0,  40, 20, 10 }; // 13
	private Array endlessLevelRules_5_3 = new int[] { 80, 80, 90,  40, 20, 30 }; // 14
	// level 6
	private Array endlessLevelRules_6 = new int[] { 100, 0, 0,  50, 20, 20 }; // 15
	private Array endlessLevelRules_6_2 = new int[] { 90, 90, 0,  50, 20, 20 }; // 16
	private Array endlessLevelRules_6_3 = new int[] { 80, 80, 90,  50, 20, 30 }; // 17
	
	/// <summary>
	/// The constructor fills this with 27 entries: the 18 rule rows above in order, then
	/// endlessLevelRules_6_3 nine more times. Every index after 17 therefore repeats the hardest
	/// rules.
	/// </summary>
	public Array endlessRulesArrays;
		
	
	/// <summary>
	/// Takes a one-based level: level 1 returns index 0 (endlessLevelRules_1), and level 19 returns
	/// the first repeat of endlessLevelRules_6_3. Only levels 1 to 27 have an entry. The row comes
	/// back as object, so callers must cast it to read the six ints.
	/// </summary>
	public object SetEndlessLevelRules(int level){
		return endlessRulesArrays[level - 1];
	}
	
	// at what score and lives remaining, speed of enemies increases
	// level 1
	private Array difficultySpikes_1 = new int[] { 2, 4 };
	private Array difficultySpikes_2 = new int[] { 2, 4 };
	private Array difficultySpikes_3 = new int[] { 2, 4 };
	private Array difficultySpikes_4 = new int[] { 2, 4 };
	private Array difficultySpikes_5 = new int[] { 2, 4 };
	private Array difficultySpikes_6 = new int[] { 2, 4 };
	
	/// <summary>
	/// Built by the constructor from the six difficultySpikes rows in order.
	/// </summary>
	private Array difficultySpikes_allArr;
	
	/// <summary>
	/// Unlike SetEndlessLevelRules, the index here is zero-based, so currLevel 0 to 5 maps to
	/// difficultySpikes_1 to difficultySpikes_6. Every row currently holds {2, 4}, so the result is
	/// the same for any valid level.
	/// </summary>
	public object SetDifficultySpikes(int currLevel){
		return difficultySpikes_allArr[currLevel];
		}
	
	// normal world enemies
	public GameObject normalNinja;
	public GameObject runnerRunner;
	public GameObject heavySamurai;
	
	// robot world enemies
	public GameObject robotNinja;
	public GameObject robotRunner;
	public GameObject robotSamurai;

	// knight world enemies
	public GameObject knightNinja;
	public GameObject knightRunner;
	public GameObject knightSamurai;
	
	// jungle world enemies
	public GameObject tribalNinja;
	public GameObject tribalRunner;
	public GameObject tribalSamurai;
	
	// crystal world enemies
	public GameObject crystallNinja;
	public GameObject crystalRunner;
	public GameObject crystalSamurai;
	
	// demon world enemies
	public GameObject demonNinja;
	public GameObject demonRunner;
	public GameObject demonSamurai;

	// bosses for win conditions in levels
	public int[] bossLevels;
	
	// normal NIGHTMARE MODE enemies
	public GameObject normalNinjaGold;
	public GameObject runnerRunnerGold;
	public GameObject heavySamuraiGold;
	
	// robot NIGHTMARE MODE enemies
	public GameObject robotNinjaGold;
	public GameObject robotRunnerGold;
	public GameObject robotSamuraiGold;

	// knight NIGHTMARE MODE enemies
	public GameObject knightNinjaGold;
	public GameObject knightRunnerGold;
	public GameObject knightSamuraiGold;
	
	// jungle NIGHTMARE MODE enemies
	public GameObject tribalNinjaGold;
	public GameObject tribalRunnerGold;
	public GameObject tribalSamuraiGold;
	
	// crystal NIGHTMARE MODE enemies
	public GameObject crystallNinjaGold;
	public GameObject crystalRunnerGold;
	public GameObject crystalSamuraiGold;
	
	// demon NIGHTMARE MODE enemies
	public GameObject demonNinjaGold;
	public GameObject demonRunnerGold;
	public GameObject demonSamuraiGold;

	// for levels
	public int level1Cap;
	public int level2Cap;
	public int level3Cap;
	public int level4Cap;
	public int level5Cap;
	public int level6Cap;
	public int level7Cap;
	public int level8Cap;
	public int level9Cap;
	public int level10Cap;
	public int level11Cap;
	public int level12Cap;
	public int level13Cap;
	public int level14Cap;
	public int level15Cap;
	public int level16Cap;
	
	// for levels in session2
	public int level1S2Cap;
	public int level2S2Cap;
	public int level3S2Cap;
	public int level4S2Cap;
	public int level5S2Cap;
	public int level6S2Cap;
	
	/// <summary>
	/// Holds the sixteen levelNCap values in order, so index 0 is level1Cap and index 15 is
	/// level16Cap.
	/// </summary>
	public Array levelCapArray;
	
	// for levels in session2
	public Array levelCapArrayS2;
		
	// cloud sprites
	public Sprite[] groundSpritesLeft;
	public Sprite[] groundSpritesRight;
	
	public Sprite[] groundSpritesLeft2;
	public Sprite[] groundSpritesRight2;
	
	public Sprite[] groundSpritesLeft3;
	public Sprite[] groundSpritesRight3;
	
	// normal type game bachkgrounds and ground for 3 locations
	public Sprite[] BackgroundsNormal1;
	public Material[] CloudsNormal1;
	public string[] LevelDescriptions1;
	
	public Sprite[] BackgroundsNormal2;
	public Material[] CloudsNormal2;
	public string[] LevelDescriptions2;
	
	public Sprite[] BackgroundsNormal3;
	public Material[] CloudsNormal3;
	public string[] LevelDescriptions3;
	
	// evil eye jambos
	public GameObject[] EvilEyeNormal;
	public GameObject[] EvilEyeRobot;
	public GameObject[] EvilEyeSpider;

	public Color[] EvilEyeNormalColors;
	public Color[] EvilEyeRobotColors;
	public Color[] EvilEyeSpiderColors;
	
	public Color[] EvilEyeNormalParticlesColors;
	public Color[] EvilEyeRobotParticlesColors;
	public Color[] EvilEyeSpiderParticlesColors;
	
	public Color[] EvilEyeNormalTapColors;
	public Color[] EvilEyeRobotTapColors;
	public Color[] EvilEyeSpiderTapColors;
	
	//NINJA CAT LEVEL SKIN SECTION
	
	public GameObject[] catHeadSkins;
	public string[] catHeadSkinsNames;
	
	public Array SetCatHeadSkin(){
		// Random.Range with ints excludes the upper bound, so this yields 1 to Length, and the
		// minus one below gives an index from 0 to Length-1. catHeadSkinsNames needs at least as
		// many entries as catHeadSkins, or the name lookup goes out of range.
		int skinRnd = Random.Range(1, catHeadSkins.Length + 1);
		GameObject CatHead;
		CatHead = catHeadSkins[skinRnd - 1];
		string skinName;
		skinName = catHeadSkinsNames[skinRnd - 1];
		// Only the head prefab is returned, wrapped in a one-element array.
		return new GameObject[] { CatHead };
	}
	
	//EVIL EYE LEVEL SECTION
	// this is for init sessions
	public Array SetEvilEyeLevel(int currLevel){
	
		Array evilEyesRnd = null;
		Array evilEyesColor = null;
		
		Array evilEyeParticles = null;
		Array evilEyesTapColor = null;
		
		// The three checks run in order and later ones overwrite earlier ones, so the smallest
		// matching threshold wins. Levels up to 1 get Normal, 2 and 3 get Spider, and 4 and 5 get
		// Robot. Above 5, all four slots stay null.
		if (currLevel <= 5){
			evilEyesRnd = EvilEyeRobot;
			evilEyesColor = EvilEyeRobotColors;
			
			evilEyeParticles = EvilEyeRobotParticlesColors;
			evilEyesTapColor = EvilEyeRobotTapColors;
		} 
		if (currLevel <= 3){
			evilEyesRnd = EvilEyeSpider;
			evilEyesColor = EvilEyeSpiderColors;
			
			evilEyeParticles = EvilEyeSpiderParticlesColors;
			evilEyesTapColor = EvilEyeSpiderTapColors;
		} 
		if (currLevel <= 1) {
			evilEyesRnd = EvilEyeNormal;
			evilEyesColor = EvilEyeNormalColors;
			
			evilEyeParticles = EvilEyeNormalParticlesColors;
			evilEyesTapColor = EvilEyeNormalTapColors;
		} 
		// The slot order is prefabs, body colors, particle colors, then tap colors. SetEvilEye
		// returns the same layout, so callers can treat both results alike.
		return new Array[] { evilEyesRnd, evilEyesColor, evilEyeParticles, evilEyesTapColor };
	}
	
	// this is for endless mode
	public Array SetEvilEye(){
		int rndEvilEyeNumber;
		// Random.Range(1, 4) on ints gives 1, 2 or 3 with equal chance, so exactly one of the
		// three branches below matches.
		rndEvilEyeNumber = Random.Range(1,4);
		
		Array evilEyesRnd = null;
		Array evilEyesColor = null;
		
		Array evilEyeParticles = null;
		Array evilEyesTapColor = null;
		
		if (rndEvilEyeNumber == 1) {
			evilEyesRnd = EvilEyeNormal;
			evilEyesColor = EvilEyeNormalColors;
			
			evilEyeParticles = EvilEyeNormalParticlesColors;
			evilEyesTapColor = EvilEyeNormalTapColors;
		} 
		if (rndEvilEyeNumber == 2) {
			evilEyesRnd = EvilEyeRobot;
			evilEyesColor = EvilEyeRobotColors;
			
			evilEyeParticles = EvilEyeRobotParticlesColors;
			evilEyesTapColor = EvilEyeRobotTapColors;
		} 
		if (rndEvilEyeNumber == 3) {
			evilEyesRnd = EvilEyeSpider;
			evilEyesColor = EvilEyeSpiderColors;
			
			evilEyeParticles = EvilEyeSpiderParticlesColors;
			evilEyesTapColor = EvilEyeSpiderTapColors;
		}
		return new Array[] { evilEyesRnd, evilEyesColor, evilEyeParticles, evilEyesTapColor };
	}
	
	// LATERNS AND BUSHES
	public GameObject[] laternsPrefabsArray;
	/// <summary>
	/// Plain index into the Inspector array; num must be from 0 to Length-1.
	/// </summary>
	public GameObject SetGameLaterns(int num){
		return laternsPrefabsArray[num];
	}
	
	public GameObject[] bushesPrefabsArray;
	/// <summary>
	/// Plain index into the Inspector array, like SetGameLaterns.
	/// </summary>
	public GameObject SetGameBushes(int num){
		return bushesPrefabsArray[num];
	}
	
	// LEVEL DESCRIPTIONS
	public Color[] levelDescriptionColors;
	
	// set ground level [1 - 3 NORMAL MODE][1 - 3 ENDLESS]
	public Array SetGameGroundSprites(int number, int arraynum){
		// Stays null when number is not 1 to 3, and that null is returned as is.
		Array returnedSprites = null;
		if (number == 1){
			// Slot 0 is the left sprite and slot 1 the right sprite, both taken at index arraynum.
			// The chosen left and right arrays therefore need at least arraynum + 1 entries.
			returnedSprites = new Sprite[] { groundSpritesLeft[arraynum], groundSpritesRight[arraynum] };
		} else if (number == 2){
			returnedSprites = new Sprite[] { groundSpritesLeft2[arraynum], groundSpritesRight2[arraynum] };
		} else if (number == 3){
			returnedSprites = new Sprite[] { groundSpritesLeft3[arraynum], groundSpritesRight3[arraynum] };
		}
		return returnedSprites;
	}
	
	//SETING GAME BACKGROUND LEVEL [normal type game = NORMAL MODE and ENDLESS = JAMBO]
	public Array SetGameBackgrounds(){
		int bgLevelRND;
		// Gives 1, 2 or 3 with equal chance, and each value selects one background theme.
		bgLevelRND = Random.Range(1,4);
		Array returnedBackgrounds = null;
		Array returnedClouds = null;
		Array returnedDescriptions = null;
		Color[] returnedColors = null;
		int returnedNumber = 0;

		// All three branches return LevelDescriptions1 and levelDescriptionColors. Only the
		// backgrounds, the clouds and the theme number differ between them.
		if (bgLevelRND == 1){
			returnedBackgrounds = BackgroundsNormal1; 
			returnedClouds = CloudsNormal1;
			returnedDescriptions = LevelDescriptions1;
			returnedNumber = 1;
			returnedColors = levelDescriptionColors;
		} else if (bgLevelRND == 2) {
			returnedBackgrounds = BackgroundsNormal2;
			returnedClouds = CloudsNormal2;
			returnedDescriptions = LevelDescriptions1;
			returnedNumber = 2;
			returnedColors = levelDescriptionColors;
		} else if (bgLevelRND == 3) {
			returnedBackgrounds = BackgroundsNormal3;
			returnedClouds = CloudsNormal3;
			returnedDescriptions = LevelDescriptions1;
			returnedNumber = 3;
			returnedColors = levelDescriptionColors;
		}
		// The result has five slots: backgrounds, clouds, descriptions, theme number 1 to 3, and
		// colors. Because it is an object array, the theme number is boxed, and callers must
		// convert it back to int.
		return new object[] { returnedBackgrounds, returnedClouds, returnedDescriptions, returnedNumber, returnedColors };
	}
	
	// above is for specific bg selection
	public Array SetGameBackgroundsSpecific(object bgnumber){
		int bgnumberCorrected;
		// Convert.ToInt32 accepts a boxed int or a numeric string such as "2". A value outside 1
		// to 3 leaves every array null and the theme number 0, but the result still has the same
		// five-slot layout.
		bgnumberCorrected = System.Convert.ToInt32(bgnumber);
		Array returnedBackgrounds = null;
		Array returnedClouds = null;
		Array returnedDescriptions = null;
		Color[] returnedColors = null;
		int returnedNumber = 0;
		
		if (bgnumberCorrected == 1){
			returnedBackgrounds = BackgroundsNormal1; 
			returnedClouds = CloudsNormal1;
			returnedDescriptions = LevelDescriptions1;
			returnedNumber = 1;
			returnedColors = levelDescriptionColors;
		} else if (bgnumberCorrected == 2) {
			returnedBackgrounds = BackgroundsNormal2;
			returnedClouds = CloudsNormal2;
			returnedDescriptions = LevelDescriptions1;
			returnedNumber = 2;
			returnedColors = levelDescriptionColors;
		} else if (bgnumberCorrected == 3) {
			returnedBackgrounds = BackgroundsNormal3;
			returnedClouds = CloudsNormal3;
			returnedDescriptions = LevelDescriptions1;
			returnedNumber = 3;
			returnedColors = levelDescriptionColors;
		}
		return new object[] { returnedBackgrounds, returnedClouds, returnedDescriptions, returnedNumber, returnedColors };
	}
	
	// csv file
	private string[,] csvGrid;
	private int languageNumber;
	
	public void LanguageGridReceived(Array arr){
		// arr[0] holds the language index and arr[1] holds the grid. The grid is indexed as
		// [language row, text column].
		csvGrid = arr[1] as string[,];
		languageNumber = System.Convert.ToInt32(arr[0]);
		
		// Columns 62 to 68 of the chosen language row become seven upper-cased descriptions,
		// replacing any that were assigned in the Inspector. A grid with fewer than 69 columns
		// throws here before anything is replaced.
		LevelDescriptions1 = new string[] { csvGrid[languageNumber, 62].ToUpper(), csvGrid[languageNumber, 63].ToUpper(), 
		csvGrid[languageNumber, 64].ToUpper(), csvGrid[languageNumber, 65].ToUpper(),
		csvGrid[languageNumber, 66].ToUpper(), csvGrid[languageNumber, 67].ToUpper(),
		csvGrid[languageNumber, 68].ToUpper()
		};
	}

	
	public Array SetEnemySkinLevel(int currlevel, bool nigtmaremode){
		Array rndEnemyArr = null;
		// Nightmare mode picks the Gold prefabs.
		if (nigtmaremode){
			// Later checks overwrite earlier ones, so the highest threshold reached wins. Level 0
			// gets knight, 1 gets normal, 2 robot, 3 tribal, 4 crystal, and 5 or more demon; a
			// negative level returns null. The same mapping is repeated for the non-Gold prefabs
			// below.
			if (currlevel >= 0) rndEnemyArr = new GameObject[] { knightNinjaGold, knightRunnerGold, knightSamuraiGold };
			if (currlevel >= 1) rndEnemyArr = new GameObject[] { normalNinjaGold, runnerRunnerGold, heavySamuraiGold };
			if (currlevel >= 2) rndEnemyArr = new GameObject[] { robotNinjaGold, robotRunnerGold, robotSamuraiGold };
			if (currlevel >= 3) rndEnemyArr = new GameObject[] { tribalNinjaGold, tribalRunnerGold, tribalSamuraiGold };
			if (currlevel >= 4) rndEnemyArr = new GameObject[] { crystallNinjaGold, crystalRunnerGold, crystalSamuraiGold };
			if (currlevel >= 5) rndEnemyArr = new GameObject[] { demonNinjaGold, demonRunnerGold, demonSamuraiGold };
		} else {
			// Each set is ordered ninja, runner, samurai, matching the first three values of an
			// endless rule row.
			if (currlevel >= 0) rndEnemyArr = new GameObject[] { knightNinja, knightRunner, knightSamurai };
			if (currlevel >= 1) rndEnemyArr = new GameObject[] { normalNinja, runnerRunner, heavySamurai };
			if (currlevel >= 2) rndEnemyArr = new GameObject[] { robotNinja, robotRunner, robotSamurai };
			if (currlevel >= 3) rndEnemyArr = new GameObject[] { tribalNinja, tribalRunner, tribalSamurai };
			if (currlevel >= 4) rndEnemyArr = new GameObject[] { crystallNinja, crystalRunner, crystalSamurai };
			if (currlevel >= 5) rndEnemyArr = new GameObject[] { demonNinja, demonRunner, demonSamurai };
		}
		return rndEnemyArr;
	}
	
	public Array SetEnemySkin(){
		int skinBase;
		// Picks 1, 2 or 3 with equal chance. Only the normal, robot and knight sets can be chosen
		// at random here.
		skinBase = Random.Range(1,4);
		Array rndEnemyArr = null;
		if (skinBase == 1) rndEnemyArr = new GameObject[] { normalNinja, runnerRunner, heavySamurai };
		if (skinBase == 2) rndEnemyArr = new GameObject[] { robotNinja, robotRunner, robotSamurai };
		if (skinBase == 3) rndEnemyArr = new GameObject[] { knightNinja, knightRunner, knightSamurai };
		return rndEnemyArr;
	}

	/// <summary>
	/// Gathers the rule rows, difficulty spikes and level caps into their lookup arrays. The cap
	/// arrays are rebuilt in Awake.
	/// </summary>
	public DataManager() {
		endlessRulesArrays = new Array[] { endlessLevelRules_1, endlessLevelRules_1_2, endlessLevelRules_1_3, 
			endlessLevelRules_2, endlessLevelRules_2_2, endlessLevelRules_2_3,
			endlessLevelRules_3, endlessLevelRules_3_2, endlessLevelRules_3_3,
			endlessLevelRules_4, endlessLevelRules_4_1, endlessLevelRules_4_2,
			endlessLevelRules_5, endlessLevelRules_5_2, endlessLevelRules_5_3,
			endlessLevelRules_6, endlessLevelRules_6_2, endlessLevelRules_6_3,
			endlessLevelRules_6_3, endlessLevelRules_6_3, endlessLevelRules_6_3,
			endlessLevelRules_6_3, endlessLevelRules_6_3, endlessLevelRules_6_3,
			endlessLevelRules_6_3, endlessLevelRules_6_3, endlessLevelRules_6_3
		};
		
		// Indexed zero-based by SetDifficultySpikes.
		difficultySpikes_allArr = new Array[] { difficultySpikes_1, difficultySpikes_2, difficultySpikes_3, 
				difficultySpikes_4, difficultySpikes_5, difficultySpikes_6 };
		
		// for levels
		levelCapArray = new int[] { level1Cap, level2Cap, level3Cap, level4Cap, 
		level5Cap, level6Cap, level7Cap, level8Cap, level9Cap, level10Cap,
		level11Cap, level12Cap, level13Cap, level14Cap, level15Cap, level16Cap };
		
		// for levels in session2
		levelCapArrayS2 = new int[] { level1S2Cap, level2S2Cap, level3S2Cap, level4S2Cap, 
		level5S2Cap, level6S2Cap };
	}

	/// <summary>
	/// The caps are plain ints copied into new arrays, so rebuilding here captures the cap fields
	/// as they stand when the component wakes, after Unity has applied the Inspector values. The
	/// arrays built in the constructor hold the values from before that point.
	/// </summary>
	public void Awake() {
		// for levels
		levelCapArray = new int[] { level1Cap, level2Cap, level3Cap, level4Cap, 
		level5Cap, level6Cap, level7Cap, level8Cap, level9Cap, level10Cap,
		level11Cap, level12Cap, level13Cap, level14Cap, level15Cap, level16Cap };
		
		// for levels in session2
		levelCapArrayS2 = new int[] { level1S2Cap, level2S2Cap, level3S2Cap, level4S2Cap, 
		level5S2Cap, level6S2Cap };
	}

	public void Update() {
		
	}
}
