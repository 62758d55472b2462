/*
 * Keeps the player's upgrade level for each skill, turns those levels into display text and
 * gameplay numbers, and persists them in PlayerPrefs. On Start the levels are read from
 * PlayerPrefs, written back, and pushed by CastSkillRules into the GameManager, AwardManager and
 * GUIManager on the same GameObject. A language message can replace the English names and
 * descriptions with cells from a CSV grid. Callers read a skill's text by numeric ID through
 * GetSkillInfo and raise a level through SkillLevelUp, which saves and reports an event. Each
 * level is an index into the parallel string tables filled in the constructor.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class SkillLevelManager : MonoBehaviour
{
    /// <summary>
    /// Snapshot of the level fields. The constructor fills it with six entries and SkillLevelUp
    /// rebuilds it with eight, in the order red laser, slow wave, splash, shield, beam, cooldown,
    /// void, explosion.
    /// </summary>
    public UnityScript.Lang.Array skillsLvlArray;

    /// <summary>
    /// Label for each level, indexed by a level field: index 0 reads "NOT OWNED", 1 to 10 read
    /// "LVL.01" to "LVL.10", and 11 reads "MAX".
    /// </summary>
    public string[] skillLvlStrings;

    /// <summary>
    /// Price shown for skill ID 1 at each level. pricesStrings2 to pricesStrings8 serve IDs 2 to 8
    /// in GetSkillInfo and currently hold the same twelve values.
    /// </summary>
    public string[] pricesStrings;

    public string[] pricesStrings2;

    public string[] pricesStrings3;

    public string[] pricesStrings4;

    public string[] pricesStrings5;

    public string[] pricesStrings6;

    public string[] pricesStrings7;

    public string[] pricesStrings8;

    /// <summary>
    /// Level fields are plain indexes into skillLvlStrings, the price tables and the matching value
    /// table, so the table lookups only work while a level stays between 0 and the last index of
    /// those tables.
    /// </summary>
    public int catReflexLvl;

    public int redLaserLvl;

    public int blueSphereLvl;

    public int shieldLvl;

    public int beamLvl;

    public int voidLvl;

    public int foxLvl;

    public int splashLvl;

    public int explosionLvl;

    public int cooldownLvl;

    /// <summary>
    /// English defaults that LanguageGridReceived overwrites in upper case. The fox name and
    /// description are never overwritten there.
    /// </summary>
    public string catReflexName;

    public string redLaserName;

    public string blueSphereName;

    public string shieldName;

    public string beamName;

    public string voidName;

    public string foxName;

    public string splashName;

    public string explosionName;

    public string cooldownName;

    public string catReflexDesc;

    public string redLaserDesc;

    public string blueSphereDesc;

    public string shieldDesc;

    public string beamDesc;

    public string voidDesc;

    public string foxDesc;

    public string splashDesc;

    public string explosionDesc;

    public string cooldownDesc;

    /// <summary>
    /// Per-level effect strings that serve as display text in GetSkillInfo and as the source that
    /// CastSkillRules cuts down and parses into numbers, so their exact format matters.
    /// </summary>
    public string[] catReflexValues;

    public string[] redLaserValues;

    public string[] blueSphereValues;

    public string[] shieldValues;

    public string[] beamValues;

    public string[] voidValues;

    public string[] foxValues;

    public string[] splashValues;

    public string[] explosionValues;

    public string[] cooldownValues;

    /// <summary>
    /// Localisation table indexed as [language row, text column], received in LanguageGridReceived.
    /// </summary>
    private string[,] csvGrid;

    private int languageNumber;

    /// <summary>
    /// At this point the level fields still hold the int default of 0, so skillsLvlArray starts as
    /// six zeros and does not reflect saved levels.
    /// </summary>
    public SkillLevelManager()
    {
        this.skillsLvlArray = new int[]{this.redLaserLvl, this.blueSphereLvl, this.splashLvl, this.shieldLvl, this.explosionLvl, this.cooldownLvl};
        this.skillLvlStrings = new string[]{"NOT OWNED", "LVL.01", "LVL.02", "LVL.03", "LVL.04", "LVL.05", "LVL.06", "LVL.07", "LVL.08", "LVL.09", "LVL.10", "MAX"};
        this.pricesStrings = new string[]{"200", "300", "400", "500", "600", "700", "800", "900", "1000", "1100", "1200", "MAX"};
        this.pricesStrings2 = new string[]{"200", "300", "400", "500", "600", "700", "800", "900", "1000", "1100", "1200", "MAX"};
        this.pricesStrings3 = new string[]{"200", "300", "400", "500", "600", "700", "800", "900", "1000", "1100", "1200", "MAX"};
        this.pricesStrings4 = new string[]{"200", "300", "400", "500", "600", "700", "800", "900", "1000", "1100", "1200", "MAX"};
        this.pricesStrings5 = new string[]{"200", "300", "400", "500", "600", "700", "800", "900", "1000", "1100", "1200", "MAX"};
        this.pricesStrings6 = new string[]{"200", "300", "400", "500", "600", "700", "800", "900", "1000", "1100", "1200", "MAX"};
        this.pricesStrings7 = new string[]{"200", "300", "400", "500", "600", "700", "800", "900", "1000", "1100", "1200", "MAX"};
        this.pricesStrings8 = new string[]{"200", "300", "400", "500", "600", "700", "800", "900", "1000", "1100", "1200", "MAX"};
        this.catReflexName = "Cat Reflex";
        this.redLaserName = "Red Laser";
        this.blueSphereName = "Slow wave";
        this.shieldName = "Laser shield";
        this.beamName = "Green beam";
        this.voidName = "Black Void";
        this.foxName = "Fox Friend";
        this.splashName = "Auto Explosion";
        this.explosionName = "Exploding Crystals";
        this.cooldownName = "Skill Cooldown";
        this.catReflexDesc = "Last chance";
        this.redLaserDesc = "Destroy all enemies";
        this.blueSphereDesc = "Slows all enemies";
        this.shieldDesc = "Exploding shield";
        this.beamDesc = "Huge beam";
        this.voidDesc = "End of all";
        this.foxDesc = "Brings presents";
        this.splashDesc = "Attacks may explode";
        this.explosionDesc = "Crystals may explode";
        this.cooldownDesc = "Decreases skills cooldown";
        this.catReflexValues = new string[]{"0", "2", "3", "4", "5", "6", "7", "8", "9", "10", "MAX"};
        this.redLaserValues = new string[]{"0.0s", "0.1s", "0.2s", "0.3s", "0.4s", "0.5s", "0.6s", "0.7s", "0.8s", "0.9s", "1.0s", "MAX"};
        this.blueSphereValues = new string[]{"0.0s", "0.5s", "0.8s", "1.1s", "1.4s", "1.7s", "2.0s", "2.3s", "2.6s", "3.0s", "3.3s", "MAX"};
        this.shieldValues = new string[]{"00%", "10%", "20%", "30%", "40%", "50%", "60%", "70%", "80%", "90%", "100%", "MAX"};
        this.beamValues = new string[]{"0.0s", "0.4s", "0.6s", "0.8s", "1.0s", "1.2s", "1.4s", "1.6s", "1.8s", "2.0s", "2.2s", "MAX"};
        this.voidValues = new string[]{"0.0s", "0.4s", "0.6s", "0.8s", "1.0s", "1.2s", "1.4s", "1.6s", "1.8s", "2.0s", "2.2s", "MAX"};
        this.foxValues = new string[]{"0%", "10%", "20%", "30%", "40%", "50%", "60%", "70%", "80%", "90%", "100%", "MAX"};
        this.splashValues = new string[]{"00%", "05%", "10%", "15%", "20%", "25%", "30%", "35%", "40%", "45%", "50%", "MAX"};
        this.explosionValues = new string[]{"00%", "10%", "20%", "30%", "40%", "50%", "60%", "70%", "80%", "90%", "100%", "MAX"};
        // Unlike the other tables this one counts down, from 17 at level 0 to 7 at level 10, and
        // CastSkillRules passes the number on unchanged.
        this.cooldownValues = new string[]{"17", "16", "15", "14", "13", "12", "11", "10", "9", "8", "7", "MAX"};
    }

    /// <summary>
    /// The levels are loaded here, not in the constructor, because PlayerPrefs and the sibling
    /// components are reached through Unity at runtime.
    /// </summary>
    public virtual void Start()
    {
        this.SkillLevelLoad();
    }

    public virtual void Update()
    {
    }

    /// <summary>
    /// Expects arr[0] to be the language row as a boxed int and arr[1] to be the string grid. The
    /// grid is coerced through the Boo runtime if it arrives as another type. Names are upper-cased
    /// and descriptions are kept as they are.
    /// </summary>
    public virtual void LanguageGridReceived(UnityScript.Lang.Array arr)
    {
        object gridObject = arr[1];
        if (!(gridObject is string[,]))
        {
            gridObject = RuntimeServices.Coerce(gridObject, typeof(string[,]));
        }
        this.csvGrid = (string[,])gridObject;
        // The row is read after the grid is stored, and every lookup below uses it as the first
        // index. A row of 1, for example, reads each text from csvGrid[1, column].
        this.languageNumber = RuntimeServices.UnboxInt32(arr[0]);
        this.catReflexName = csvGrid[languageNumber, 75].ToUpper();
        this.redLaserName = csvGrid[languageNumber, 26].ToUpper();
        this.blueSphereName = csvGrid[languageNumber, 27].ToUpper();
        this.shieldName = csvGrid[languageNumber, 31].ToUpper();
        this.beamName = csvGrid[languageNumber, 28].ToUpper();
        this.voidName = csvGrid[languageNumber, 29].ToUpper();
        this.splashName = csvGrid[languageNumber, 30].ToUpper();
        this.explosionName = csvGrid[languageNumber, 32].ToUpper();
        this.cooldownName = csvGrid[languageNumber, 33].ToUpper();
        this.catReflexDesc = csvGrid[languageNumber, 93];
        this.redLaserDesc = csvGrid[languageNumber, 34];
        this.blueSphereDesc = csvGrid[languageNumber, 35];
        this.shieldDesc = csvGrid[languageNumber, 39];
        this.beamDesc = csvGrid[languageNumber, 36];
        this.voidDesc = csvGrid[languageNumber, 37];
        this.splashDesc = csvGrid[languageNumber, 38];
        this.explosionDesc = csvGrid[languageNumber, 40];
        this.cooldownDesc = csvGrid[languageNumber, 41];
    }

    /// <summary>
    /// Returns six strings: name, description, level label, price, current value and the value for
    /// the next level. Skill IDs map as 1 red laser, 2 slow wave, 3 splash, 4 shield, 5 beam, 6
    /// cooldown, 7 void and 8 explosion. Any other ID leaves the result null.
    /// </summary>
    public virtual UnityScript.Lang.Array GetSkillInfo(int skillID)
    {
        UnityScript.Lang.Array result = ((UnityScript.Lang.Array)null);
        if (skillID == 1)
        {
            // Example: with redLaserLvl 2 this gives "LVL.02", price "400", current "0.2s" and
            // next "0.3s". Reading level + 1 needs the value table to have an entry past the
            // current level.
            result = new string[]{this.redLaserName, this.redLaserDesc, this.skillLvlStrings[this.redLaserLvl], this.pricesStrings[this.redLaserLvl], this.redLaserValues[this.redLaserLvl], this.redLaserValues[this.redLaserLvl + 1]};
        }
        if (skillID == 2)
        {
            result = new string[]{this.blueSphereName, this.blueSphereDesc, this.skillLvlStrings[this.blueSphereLvl], this.pricesStrings2[this.blueSphereLvl], this.blueSphereValues[this.blueSphereLvl], this.blueSphereValues[this.blueSphereLvl + 1]};
        }
        if (skillID == 3)
        {
            result = new string[]{this.splashName, this.splashDesc, this.skillLvlStrings[this.splashLvl], this.pricesStrings3[this.splashLvl], this.splashValues[this.splashLvl], this.splashValues[this.splashLvl + 1]};
        }
        if (skillID == 4)
        {
            result = new string[]{this.shieldName, this.shieldDesc, this.skillLvlStrings[this.shieldLvl], this.pricesStrings4[this.shieldLvl], this.shieldValues[this.shieldLvl], this.shieldValues[this.shieldLvl + 1]};
        }
        if (skillID == 5)
        {
            result = new string[]{this.beamName, this.beamDesc, this.skillLvlStrings[this.beamLvl], this.pricesStrings5[this.beamLvl], this.beamValues[this.beamLvl], this.beamValues[this.beamLvl + 1]};
        }
        if (skillID == 6)
        {
            result = new string[]{this.cooldownName, this.cooldownDesc, this.skillLvlStrings[this.cooldownLvl], this.pricesStrings6[this.cooldownLvl], this.cooldownValues[this.cooldownLvl], this.cooldownValues[this.cooldownLvl + 1]};
        }
        if (skillID == 7)
        {
            result = new string[]{this.voidName, this.voidDesc, this.skillLvlStrings[this.voidLvl], this.pricesStrings7[this.voidLvl], this.voidValues[this.voidLvl], this.voidValues[this.voidLvl + 1]};
        }
        if (skillID == 8)
        {
            result = new string[]{this.explosionName, this.explosionDesc, this.skillLvlStrings[this.explosionLvl], this.pricesStrings8[this.explosionLvl], this.explosionValues[this.explosionLvl], this.explosionValues[this.explosionLvl + 1]};
        }
        return result;
    }

    /// <summary>
    /// Raises one level by skill ID, using the same ID mapping as GetSkillInfo. The snapshot is
    /// rebuilt, PlayerPrefs is written, and the event is sent even when the ID matches no skill. It
    /// does not call CastSkillRules, so gameplay values change only when that runs again.
    /// </summary>
    public virtual void SkillLevelUp(int skillID)
    {
        if (skillID == 1)
        {
            this.redLaserLvl++;
        }
        if (skillID == 2)
        {
            this.blueSphereLvl++;
        }
        if (skillID == 3)
        {
            this.splashLvl++;
        }
        if (skillID == 4)
        {
            this.shieldLvl++;
        }
        if (skillID == 8)
        {
            this.explosionLvl++;
        }
        if (skillID == 6)
        {
            this.cooldownLvl++;
        }
        if (skillID == 5)
        {
            this.beamLvl++;
        }
        if (skillID == 7)
        {
            this.voidLvl++;
        }
        this.skillsLvlArray = new int[]{this.redLaserLvl, this.blueSphereLvl, this.splashLvl, this.shieldLvl, this.beamLvl, this.cooldownLvl, this.voidLvl, this.explosionLvl};
        this.SkillLevelSave();
        // PlayerPrefs.GetInt returns 0 when "PlayerLvl" was never stored, so the event then
        // reports player level "0".
        string playerLvlString = Convert.ToString(PlayerPrefs.GetInt("PlayerLvl"));
        string skillLvlString = Convert.ToString(skillID);
        // Tags are key/value pairs after the event name. For skill 3 at player level 7 the array
        // is {"skillLvlUp", "skillId", "3", "playerLvl", "7"}.
        string[] allEventTags = new string[]{"skillLvlUp", "skillId", skillLvlString, "playerLvl", playerLvlString};
        // SendMessage calls a RegisterEvent method on every component of this GameObject, passing
        // the tag array as its single argument.
        base.gameObject.SendMessage("RegisterEvent", allEventTags);
    }

    /// <summary>
    /// Writes eight level keys. The catReflex and fox levels are not written here. PlayerPrefs.Save
    /// flushes the values to storage instead of waiting for the application to quit.
    /// </summary>
    public virtual void SkillLevelSave()
    {
        PlayerPrefs.SetInt("redLaserLvl", this.redLaserLvl);
        PlayerPrefs.SetInt("blueSphereLvl", this.blueSphereLvl);
        PlayerPrefs.SetInt("shieldLvl", this.shieldLvl);
        PlayerPrefs.SetInt("beamLvl", this.beamLvl);
        PlayerPrefs.SetInt("voidLvl", this.voidLvl);
        PlayerPrefs.SetInt("splashLvl", this.splashLvl);
        PlayerPrefs.SetInt("explosionLvl", this.explosionLvl);
        PlayerPrefs.SetInt("cooldownLvl", this.cooldownLvl);
        PlayerPrefs.SetInt("beamLvl", this.beamLvl);
        PlayerPrefs.SetInt("voidLvl", this.voidLvl);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// PlayerPrefs.GetInt returns 0 for a missing key, so a first run starts every skill at level
    /// 0. Both branches of each check therefore store the same number.
    /// </summary>
    public virtual void SkillLevelLoad()
    {
        if (UnityEngine.PlayerPrefs.GetInt("splashLvl") != 0)
        {
            this.splashLvl = PlayerPrefs.GetInt("splashLvl");
        }
        else
        {
            this.splashLvl = 0;
        }
        if (UnityEngine.PlayerPrefs.GetInt("explosionLvl") != 0)
        {
            this.explosionLvl = PlayerPrefs.GetInt("explosionLvl");
        }
        else
        {
            this.explosionLvl = 0;
        }
        if (UnityEngine.PlayerPrefs.GetInt("cooldownLvl") != 0)
        {
            this.cooldownLvl = PlayerPrefs.GetInt("cooldownLvl");
        }
        else
        {
            this.cooldownLvl = 0;
        }
        if (UnityEngine.PlayerPrefs.GetInt("redLaserLvl") != 0)
        {
            this.redLaserLvl = PlayerPrefs.GetInt("redLaserLvl");
        }
        else
        {
            this.redLaserLvl = 0;
        }
        if (UnityEngine.PlayerPrefs.GetInt("blueSphereLvl") != 0)
        {
            this.blueSphereLvl = PlayerPrefs.GetInt("blueSphereLvl");
        }
        else
        {
            this.blueSphereLvl = 0;
        }
        if (UnityEngine.PlayerPrefs.GetInt("shieldLvl") != 0)
        {
            this.shieldLvl = PlayerPrefs.GetInt("shieldLvl");
        }
        else
        {
            this.shieldLvl = 0;
        }
        if (UnityEngine.PlayerPrefs.GetInt("beamLvl") != 0)
        {
            this.beamLvl = PlayerPrefs.GetInt("beamLvl");
        }
        else
        {
            this.beamLvl = 0;
        }
        if (UnityEngine.PlayerPrefs.GetInt("voidLvl") != 0)
        {
            this.voidLvl = PlayerPrefs.GetInt("voidLvl");
        }
        else
        {
            this.voidLvl = 0;
        }
        if (UnityEngine.PlayerPrefs.GetInt("foxLvl") != 0)
        {
            this.foxLvl = PlayerPrefs.GetInt("foxLvl");
        }
        else
        {
            this.foxLvl = 0;
        }
        // The order matters. Saving first writes the loaded levels back, and CastSkillRules then
        // turns them into numbers on the sibling components.
        SkillLevelSave();
        CastSkillRules();
    }

    /// <summary>
    /// Only the stored keys are zeroed, including catReflexLvl and foxLvl. The level fields in
    /// memory keep their values until SkillLevelLoad runs again.
    /// </summary>
    public virtual void SkillLevelReset()
    {
        PlayerPrefs.SetInt("splashLvl", 0);
        PlayerPrefs.SetInt("explosionLvl", 0);
        PlayerPrefs.SetInt("cooldownLvl", 0);
        PlayerPrefs.SetInt("catReflexLvl", 0);
        PlayerPrefs.SetInt("redLaserLvl", 0);
        PlayerPrefs.SetInt("blueSphereLvl", 0);
        PlayerPrefs.SetInt("shieldLvl", 0);
        PlayerPrefs.SetInt("beamLvl", 0);
        PlayerPrefs.SetInt("voidLvl", 0);
        PlayerPrefs.SetInt("foxLvl", 0);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Converts the current level of each skill into a number by trimming its display string and
    /// parsing the rest, then assigns it to a field of a sibling component. Each component is
    /// updated only when it is present on this GameObject.
    /// </summary>
    public virtual void CastSkillRules()
    {
        string blueSphereValue;
        string redLaserValue;
        string splashValue;
        string explosionValue;
        // Only these two are set here, because AwardManager and GUIManager may be present
        // without a GameManager. The other locals are assigned inside the GameManager branch.
        // The cooldown value is used whole. Level 0 gives 17 and level 3 gives 14.
        string cooldownValue = this.cooldownValues[this.cooldownLvl];
        // Removing the percent sign leaves only digits. "30%" at level 3 becomes "30", which
        // AwardManager receives as 30.
        string shieldValue = this.shieldValues[this.shieldLvl].TrimEnd('%');
        string beamValue;
        string voidValue;
        // GetComponent looks only at this GameObject, not at children or parents, and each
        // assignment below performs the lookup again.
        if (gameObject.GetComponent(typeof(GameManager)) != null)
        {
            // The first three characters hold the number of seconds. "0.5s" becomes "0.5" and is
            // parsed to 0.5. The laser, beam and void values follow the same pattern.
            blueSphereValue = this.blueSphereValues[this.blueSphereLvl].Substring(0, 3);
            redLaserValue = this.redLaserValues[this.redLaserLvl].Substring(0, 3);
            // Splash strings are zero-padded to two digits so two characters suffice. Level 1
            // gives "05%", then "05", then 5.
            splashValue = this.splashValues[this.splashLvl].Substring(0, 2);
            // Explosion values can reach three digits ("100%"), so the percent sign is trimmed
            // here instead of cutting a fixed length.
            explosionValue = this.explosionValues[this.explosionLvl].TrimEnd('%');
            beamValue = this.beamValues[this.beamLvl].Substring(0, 3);
            voidValue = this.voidValues[this.voidLvl].Substring(0, 3);
            ((GameManager)gameObject.GetComponent(typeof(GameManager))).slowSequenceTime = UnityBuiltins.parseFloat(blueSphereValue);
            ((GameManager)gameObject.GetComponent(typeof(GameManager))).redLaserDuration = UnityBuiltins.parseFloat(redLaserValue);
            ((GameManager)gameObject.GetComponent(typeof(GameManager))).splashDmgChance = UnityBuiltins.parseInt(splashValue);
            ((GameManager)gameObject.GetComponent(typeof(GameManager))).crystalExplosionChance = UnityBuiltins.parseInt(explosionValue);
            ((GameManager)gameObject.GetComponent(typeof(GameManager))).beamPowerDuration = UnityBuiltins.parseFloat(beamValue);
            ((GameManager)gameObject.GetComponent(typeof(GameManager))).voidPowerDuration = UnityBuiltins.parseFloat(voidValue);
        }
        // shieldValue and cooldownValue are filled before the GameManager branch above.
        if (gameObject.GetComponent(typeof(AwardManager)) != null)
        {
            ((AwardManager)gameObject.GetComponent(typeof(AwardManager))).specialCrystalSpawnChance = UnityBuiltins.parseInt(shieldValue);
        }
        // The cooldown number, 17 at level 0, becomes the GUIManager divider as the integer 17.
        if (gameObject.GetComponent(typeof(GUIManager)) != null)
        {
            ((GUIManager)gameObject.GetComponent(typeof(GUIManager))).attackCrystalSpawnDivider = UnityBuiltins.parseInt(cooldownValue);
        }
    }

    public virtual void Main()
    {
    }

}
