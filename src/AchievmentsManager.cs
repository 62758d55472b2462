/*
 * Keeps thirteen persistent statistic counters, each stored in PlayerPrefs under its own field
 * name, and counts achievements that are reached but not yet claimed. Start calls LoadStatistic,
 * which reads the counters and runs CheckForUncollected when goalsArray_inta is non-empty. Each
 * *Plus method increments one counter. Some of them also save, and UpgradePlus also rechecks,
 * while the rest leave the change in memory until SaveStatistics runs. CheckForUncollected
 * compares the counters with goals in three tiers of thirteen and shows the result on
 * buttonFish_go.
 */
using System;
using UnityEngine;

using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class AchievmentsManager : MonoBehaviour
{
	
	/// <summary>
	/// Goals are indexed as tier * 13 + counter position, with tier running 0 to 2 and positions in
	/// progressArray order. For example, index 15 is the heavy counter's second-tier goal. A
	/// non-empty array needs at least 39 entries.
	/// </summary>
	public int[] goalsArray_inta;
	/// <summary>
	/// Rebuilt on every CheckForUncollected from the current counters. It is not read elsewhere in
	/// this class.
	/// </summary>
	public int[] progressArray;

	public int gruntsCounter;
	public int runnersCounter;
	public int heavyCounter;
	public int upgradeCounter;
	public int craftCounter;
	public int pickuppowersCounter;
	public int specialusedCounter;
	public int continueCounter;
	public int bigchestCounter;
	public int stagescompleatedCounter;
	public int coinspickupCounter;
	public int coinpileusedCounter;
	public int hypersCounter;

	/// <summary>
	/// Optional. When present, it is shown with the uncollected count, or hidden when the count is
	/// zero.
	/// </summary>
	public GameObject buttonFish_go;
	public GameObject buttonFishTxt_go;

	public virtual void LoadStatistic() {
		gruntsCounter = PlayerPrefs.GetInt("gruntsCounter");
		runnersCounter = PlayerPrefs.GetInt("runnersCounter");
		heavyCounter = PlayerPrefs.GetInt("heavyCounter");
		upgradeCounter = PlayerPrefs.GetInt("upgradeCounter");
		craftCounter = PlayerPrefs.GetInt("craftCounter");
		pickuppowersCounter = PlayerPrefs.GetInt("pickuppowersCounter");
		specialusedCounter = PlayerPrefs.GetInt("specialusedCounter");
		continueCounter = PlayerPrefs.GetInt("continueCounter");
		bigchestCounter = PlayerPrefs.GetInt("bigchestCounter");
		stagescompleatedCounter = PlayerPrefs.GetInt("stagescompleatedCounter");
		coinspickupCounter = PlayerPrefs.GetInt("coinspickupCounter");
		coinpileusedCounter = PlayerPrefs.GetInt("coinpileusedCounter");
		hypersCounter = PlayerPrefs.GetInt("hypersCounter");

		if (PlayerPrefs.HasKey("gruntsCounter") == false)
			gruntsCounter = 0;
		if (PlayerPrefs.HasKey("runnersCounter") == false)
			runnersCounter = 0;
		if (PlayerPrefs.HasKey("heavyCounter") == false)
			heavyCounter = 0;
		if (PlayerPrefs.HasKey("upgradeCounter") == false)
			upgradeCounter = 0;
		if (PlayerPrefs.HasKey("craftCounter") == false)
			craftCounter = 0;
		if (PlayerPrefs.HasKey("pickuppowersCounter") == false)
			pickuppowersCounter = 0;
		if (PlayerPrefs.HasKey("specialusedCounter") == false)
			specialusedCounter = 0;
		if (PlayerPrefs.HasKey("continueCounter") == false)
			continueCounter = 0;
		if (PlayerPrefs.HasKey("bigchestCounter") == false)
			bigchestCounter = 0;
		if (PlayerPrefs.HasKey("stagescompleatedCounter") == false)
			stagescompleatedCounter = 0;
		if (PlayerPrefs.HasKey("coinspickupCounter") == false)
			coinspickupCounter = 0;
		if (PlayerPrefs.HasKey("coinpileusedCounter") == false)
			coinpileusedCounter = 0;
		if (PlayerPrefs.HasKey("hypersCounter") == false)
			hypersCounter = 0;

		// An empty goal array skips the uncollected check entirely.
		if (((System.Array) goalsArray_inta).Length > 0)
			CheckForUncollected();
	}

	// Save to playerprefs
	public virtual void SaveStatistics()
	{
		// craftCounter is not written here. CraftPlus stores that key itself.
		PlayerPrefs.SetInt("gruntsCounter", gruntsCounter);
		PlayerPrefs.SetInt("runnersCounter", runnersCounter);
		PlayerPrefs.SetInt("heavyCounter", heavyCounter);
		PlayerPrefs.SetInt("upgradeCounter", upgradeCounter);
		PlayerPrefs.SetInt("pickuppowersCounter", pickuppowersCounter);
		PlayerPrefs.SetInt("specialusedCounter", specialusedCounter);
		PlayerPrefs.SetInt("continueCounter", continueCounter);
		PlayerPrefs.SetInt("bigchestCounter", bigchestCounter);
		PlayerPrefs.SetInt("stagescompleatedCounter", stagescompleatedCounter);
		PlayerPrefs.SetInt("coinspickupCounter", coinspickupCounter);
		PlayerPrefs.SetInt("coinpileusedCounter", coinpileusedCounter);
		PlayerPrefs.SetInt("hypersCounter", hypersCounter);
		// Flushes every pending PlayerPrefs change to disk, including the craft key set by
		// CraftPlus.
		PlayerPrefs.Save();
	}
	

	// Count the uncollected achivs
	public virtual void CheckForUncollected()
	{
		// The order here must match the counter order used for the goal indexes.
		progressArray = new int[] { gruntsCounter, runnersCounter, heavyCounter, 
			upgradeCounter, craftCounter, pickuppowersCounter, specialusedCounter, 
			continueCounter, bigchestCounter, 
			stagescompleatedCounter,
			coinspickupCounter, coinpileusedCounter, hypersCounter};

		// For example, with 25 grunts, goal[0] = 10, goal[13] = 50 and "Achiev1_1Com" unset, only
		// the first-tier grunt check adds 1.
		int counter = 0;

		// Keys use 1-based "Achiev{n}_{tier}Com", the same format AchievItem writes with value 1
		// when a reward is claimed.
		if (this.gruntsCounter >= this.goalsArray_inta[0] && PlayerPrefs.GetInt("Achiev1_1Com") != 1)
			counter++;
		if (this.runnersCounter >= this.goalsArray_inta[1] && PlayerPrefs.GetInt("Achiev2_1Com") != 1)
			counter++;
		if (this.heavyCounter >= this.goalsArray_inta[2] && PlayerPrefs.GetInt("Achiev3_1Com") != 1)
			counter++;
		if (this.upgradeCounter >= this.goalsArray_inta[3] && PlayerPrefs.GetInt("Achiev4_1Com") != 1)
			counter++;
		if (this.craftCounter >= this.goalsArray_inta[4] && PlayerPrefs.GetInt("Achiev5_1Com") != 1)
			counter++;
		if (this.pickuppowersCounter >= this.goalsArray_inta[5] && PlayerPrefs.GetInt("Achiev6_1Com") != 1)
			counter++;
		if (this.specialusedCounter >= this.goalsArray_inta[6] && PlayerPrefs.GetInt("Achiev7_1Com") != 1)
			counter++;
		if (this.continueCounter >= this.goalsArray_inta[7] && PlayerPrefs.GetInt("Achiev8_1Com") != 1)
			counter++;
		if (this.bigchestCounter >= this.goalsArray_inta[8] && PlayerPrefs.GetInt("Achiev9_1Com") != 1)
			counter++;
		if (this.stagescompleatedCounter >= this.goalsArray_inta[9] && PlayerPrefs.GetInt("Achiev10_1Com") != 1)
			counter++;
		if (this.coinspickupCounter >= this.goalsArray_inta[10] && PlayerPrefs.GetInt("Achiev11_1Com") != 1)
			counter++;
		if (this.coinpileusedCounter >= this.goalsArray_inta[11] && PlayerPrefs.GetInt("Achiev12_1Com") != 1)
			counter++;
		if (this.hypersCounter >= this.goalsArray_inta[12] && PlayerPrefs.GetInt("Achiev13_1Com") != 1)
			counter++;

		// Second tier: goal indexes 13 to 25, keys ending "_2Com".
		if (this.gruntsCounter >= this.goalsArray_inta[13] && PlayerPrefs.GetInt("Achiev1_2Com") != 1)
			counter++;
		if (this.runnersCounter >= this.goalsArray_inta[14] && PlayerPrefs.GetInt("Achiev2_2Com") != 1)
			counter++;
		if (this.heavyCounter >= this.goalsArray_inta[15] && PlayerPrefs.GetInt("Achiev3_2Com") != 1)
			counter++;
		if (this.upgradeCounter >= this.goalsArray_inta[16] && PlayerPrefs.GetInt("Achiev4_2Com") != 1)
			counter++;
		if (this.craftCounter >= this.goalsArray_inta[17] && PlayerPrefs.GetInt("Achiev5_2Com") != 1)
			counter++;
		if (this.pickuppowersCounter >= this.goalsArray_inta[18] && PlayerPrefs.GetInt("Achiev6_2Com") != 1)
			counter++;
		if (this.specialusedCounter >= this.goalsArray_inta[19] && PlayerPrefs.GetInt("Achiev7_2Com") != 1)
			counter++;
		if (this.continueCounter >= this.goalsArray_inta[20] && PlayerPrefs.GetInt("Achiev8_2Com") != 1)
			counter++;
		if (this.bigchestCounter >= this.goalsArray_inta[21] && PlayerPrefs.GetInt("Achiev9_2Com") != 1)
			counter++;
		if (this.stagescompleatedCounter >= this.goalsArray_inta[22] && PlayerPrefs.GetInt("Achiev10_2Com") != 1)
			counter++;
		if (this.coinspickupCounter >= this.goalsArray_inta[23] && PlayerPrefs.GetInt("Achiev11_2Com") != 1)
			counter++;
		if (this.coinpileusedCounter >= this.goalsArray_inta[24] && PlayerPrefs.GetInt("Achiev12_2Com") != 1)
			counter++;
		if (this.hypersCounter >= this.goalsArray_inta[25] && PlayerPrefs.GetInt("Achiev13_2Com") != 1)
			counter++;

		// Third tier: goal indexes 26 to 38, keys ending "_3Com".
		if (this.gruntsCounter >= this.goalsArray_inta[26] && PlayerPrefs.GetInt("Achiev1_3Com") != 1)
			counter++;
		if (this.runnersCounter >= this.goalsArray_inta[27] && PlayerPrefs.GetInt("Achiev2_3Com") != 1)
			counter++;
		if (this.heavyCounter >= this.goalsArray_inta[28] && PlayerPrefs.GetInt("Achiev3_3Com") != 1)
			counter++;
		if (this.upgradeCounter >= this.goalsArray_inta[29] && PlayerPrefs.GetInt("Achiev4_3Com") != 1)
			counter++;
		if (this.craftCounter >= this.goalsArray_inta[30] && PlayerPrefs.GetInt("Achiev5_3Com") != 1)
			counter++;
		if (this.pickuppowersCounter >= this.goalsArray_inta[31] && PlayerPrefs.GetInt("Achiev6_3Com") != 1)
			counter++;
		if (this.specialusedCounter >= this.goalsArray_inta[32] && PlayerPrefs.GetInt("Achiev7_3Com") != 1)
			counter++;
		if (this.continueCounter >= this.goalsArray_inta[33] && PlayerPrefs.GetInt("Achiev8_3Com") != 1)
			counter++;
		if (this.bigchestCounter >= this.goalsArray_inta[34] && PlayerPrefs.GetInt("Achiev9_3Com") != 1)
			counter++;
		if (this.stagescompleatedCounter >= this.goalsArray_inta[35] && PlayerPrefs.GetInt("Achiev10_3Com") != 1)
			counter++;
		if (this.coinspickupCounter >= this.goalsArray_inta[36] && PlayerPrefs.GetInt("Achiev11_3Com") != 1)
			counter++;
		if (this.coinpileusedCounter >= this.goalsArray_inta[37] && PlayerPrefs.GetInt("Achiev12_3Com") != 1)
			counter++;
		if (this.hypersCounter >= this.goalsArray_inta[38] && PlayerPrefs.GetInt("Achiev13_3Com") != 1)
			counter++;

		// Unity's bool conversion is also false for a destroyed object, so the button is touched
		// only while it is alive.
		if (buttonFish_go && buttonFish_go != null)
		{
			if (counter != 0)
			{
				// The text shows the count, and the button shakes to draw attention.
				this.buttonFish_go.SetActive(true);
				((TextMesh) this.buttonFishTxt_go.GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(string.Empty, counter);
				((TransitionManager) this.buttonFish_go.GetComponent(typeof(TransitionManager))).ShakeObjectLocal(buttonFish_go, 0.15f, 0.0045f);
			}
			else
				this.buttonFish_go.SetActive(false);
		}
	}

	/// <summary>
	/// Loading happens here, so the counters and the button are ready before any *Plus call.
	/// </summary>
	public virtual void Start()
	{
		this.LoadStatistic();
	}

	public virtual void Update()
	{
	}

	/// <summary>
	/// Kept only in memory. It persists when a saving method such as SaveStatistics next runs.
	/// </summary>
	public virtual void GruntPlus()
	{
		gruntsCounter++;
	}

	public virtual void RunnerPlus()
	{
		runnersCounter++;
	}

	public virtual void HeavyPlus()
	{
		heavyCounter++;
	}

	public virtual void UpgradePlus()
	{
		upgradeCounter++;
		// Saves and rechecks, so the button count updates right after an upgrade.
		SaveStatistics();
		CheckForUncollected();
	}

	public virtual void CraftPlus()
	{
		craftCounter++;
		// Writes only its own key without calling PlayerPrefs.Save. Disk persistence waits for the
		// next Save.
		PlayerPrefs.SetInt("craftCounter", craftCounter);
	}

	public virtual void PickuppowerPlus()
	{
		pickuppowersCounter++;
	}

	public virtual void SpecialpowerPlus()
	{
		specialusedCounter++;
	}

	public virtual void BigchestPlus()
	{
		this.bigchestCounter++;
		// Saved at once. The uncollected count is not refreshed here.
		SaveStatistics();
	}

	public virtual void ContinuePlus()
	{
		continueCounter++;
		SaveStatistics();
	}

	public virtual void StagescompleatedPlus()
	{
		stagescompleatedCounter++;
		// Saved at once. This also persists any unsaved counters incremented before it.
		SaveStatistics();
	}

	public virtual void CoinspickupPlus()
	{
		coinspickupCounter++;
	}

	public virtual void CoinpileusedPlus()
	{
		coinpileusedCounter++;
		// Saved at once, together with every other counter held in memory.
		SaveStatistics();
	}

	public virtual void HyperPlus()
	{
		// Kept only in memory until the next save.
		hypersCounter++;
	}

	public virtual void Main()
	{
	}
}
