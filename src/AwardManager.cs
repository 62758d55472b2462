/*
 * Schedules and spawns collectible crystals and coin rows for the game scene. It runs on the same
 * GameObject as GameManager, LevelProgressManager and SkillLevelManager and reads their fields for
 * levels, modes and switches. Two separate timers, started by StartCountdown and
 * StartCountdownCoin and ticked in Update, each fire SpawnAwardObj or SpawnAwardObjCoin once when
 * they run out, so callers must restart them for the next spawn. Each normal crystal spawn raises
 * an iteration count that lengthens later cooldowns until ResetAwardsSpawnIterations. Coin rows
 * start a timed challenge: picking up every coin before the timer ends runs a coroutine that
 * bursts coins, flies them to the counter and adds the reward.
 */
using Boo.Lang.Runtime;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityScript.Lang;
using UnityEngine;
using Array = UnityScript.Lang.Array;

[Serializable]
public class AwardManager : MonoBehaviour
{
	/// <summary>
	/// Crystals from RollCrystalSpawnX land on the side opposite this object's x; skill, laser and
	/// slow crystals spawn at its position.
	/// </summary>
	public GameObject catHead;

	public float spawnCooldown;

	/// <summary>
	/// Used instead of spawnCooldown only for the "firstSpawn" countdown.
	/// </summary>
	public float spawnCooldownInitial;

	public float spawnCoinCooldown;

	/// <summary>
	/// Added once per spawn iteration to the crystal cooldown, and half of it to the coin cooldown.
	/// </summary>
	public float awardsScenario2CooldownAdd = 0.3f;

	/// <summary>
	/// Shared y for everything placed on the spawn line; the upper coin row of SpawnEmptyAwardObj
	/// sits 0.36 above it.
	/// </summary>
	public float spawnPointY;

	public GameObject awardObj;

	public GameObject awardObjEmpty;

	public GameObject awardObjAttack;

	public GameObject awardObjSlow;

	public GameObject awardObjLaser;

	public GameObject awardObjVoid;

	public GameObject awardObjBeam;

	public GameObject awardObjSkinSkill;

	public GameObject awardObjSlowLaser;

	public float minimumSpawnDistance;

	public float maximumSpawnDistance;

	/// <summary>
	/// Remaining seconds of the crystal timer; Update only ticks it while updateCooldownOnBool is
	/// true.
	/// </summary>
	private float spawnCooldownCurrent;

	private bool updateCooldownOnBool;

	/// <summary>
	/// Remaining seconds of the coin timer, ticked the same way under updateCoinCooldownOnBool.
	/// </summary>
	private float spawnCoinCooldownCurrent;

	private bool updateCoinCooldownOnBool;

	private float randomRangeXCoin;

	private GameObject[] awards;

	private float randomRangeX;

	private bool globalDisable;

	private Camera mainCamera;

	/// <summary>
	/// A special crystal is considered only when specialCrystal_count equals this value exactly;
	/// reaching it does not reset the count here.
	/// </summary>
	public int specialCrystal_divider;

	/// <summary>
	/// Compared against a roll of 1 to 99; rolls at or below it pass.
	/// </summary>
	public int specialCrystalSpawnChance;

	private int specialCrystal_count;

	public GameObject specialAwardObj;

	public GameObject audioSourceObj;

	/// <summary>
	/// Half-width of the spawn band, set through SetDistance; crystal x values and coin rows are
	/// bounded by it.
	/// </summary>
	private float distaceToEdge;

	private GameObject heartObj;

	/// <summary>
	/// Counts normal crystal spawns since ResetAwardsSpawnIterations and stretches both cooldowns.
	/// </summary>
	private int awardsScenario2CooldownIteration;

	private bool goldRushModeOn_bol;

	public GameObject spacePortal_pref;

	private GameObject spacePortal_go;

	private bool spawninSpacePortal_bol;

	private string graphicQuality;

	/// <summary>
	/// Live number of coins still to pick up in the current challenge; PerfectCoinsPickUp counts it
	/// down.
	/// </summary>
	public int perfectCoinsToCollect_int;

	/// <summary>
	/// Snapshot of the coin total at spawn, kept while the live count drops so the reward uses the
	/// full amount.
	/// </summary>
	public int perfectCoinsToCollect_intOne;

	public bool perfectCoinsActive_bol;

	/// <summary>
	/// Length in seconds of the pickup window.
	/// </summary>
	public float perfectCoinsTimer = 3.2f;

	private float perfectCoinsTimerCurr;

	public GameObject globalCoinsCounterIcoDummy;

	public GameObject globalCoinsCounterTxt;

	public GameObject perfectTxtInfo_pref;

	/// <summary>
	/// Burst coins from FxBurst for the success effect; recreated at the start of each success
	/// coroutine.
	/// </summary>
	private List<GameObject> perfectCoins_lis;

	public GameObject coinPrefab;

	/// <summary>
	/// After an attack crystal spawns, only the flag for its type is set, and that type is dropped
	/// from the next random pick.
	/// </summary>
	private bool redCrystalWasLast_bol;

	private bool blueCrystalWasLast_bol;

	private bool greenCrystalWasLast_bol;

	private bool violetCrystalWasLast_bol;

	private Array availableCrystalsArray;

	/// <summary>
	/// Index into the fixed auto-mode sequence; wraps after 3.
	/// </summary>
	private int autoSequenceSpawnCounter_int;

	/// <summary>
	/// Counts normal crystal spawns; every second one rolls for an explosion effect, then resets.
	/// </summary>
	private int explosionCrystalCount;

	public GameObject superTempleCrystalObj;

	/// <summary>
	/// Requires a GameManager on this GameObject; graphicQuality is read once here, so later
	/// changes on GameManager are not seen. Only the first "heart"-tagged object is kept, and
	/// heartObj stays unset when none exists.
	/// </summary>
	public virtual void Start()
	{
		audioSourceObj = GameObject.Find("AudioSource");
		mainCamera = Camera.main;
		specialCrystal_count = 0;
		GameObject[] hearts = GameObject.FindGameObjectsWithTag("heart");
		if (((System.Array)hearts).Length > 0)
		{
			heartObj = hearts[0];
		}
		autoSequenceSpawnCounter_int = 0;
		graphicQuality = ((GameManager)gameObject.GetComponent(typeof(GameManager))).graphicQuality;
	}

	public virtual void SetDistance(float distance)
	{
		distaceToEdge = distance;
	}

	/// <summary>
	/// Re-reads the global disable switch every frame, so both timers freeze while it is set. A
	/// timer's flag is cleared before it spawns, so each countdown fires one spawn and then stays
	/// idle until restarted.
	/// </summary>
	public virtual void Update()
	{
		globalDisable = ((GameManager)gameObject.GetComponent(typeof(GameManager))).globalDiable_convar;
		if (perfectCoinsActive_bol)
		{
			PerfectCoinsUpdate();
		}
		if (updateCooldownOnBool && !globalDisable)
		{
			spawnCooldownCurrent -= 1 * Time.deltaTime;
			if (!(spawnCooldownCurrent >= 0))
			{
				updateCooldownOnBool = false;
				SpawnAwardObj();
			}
		}
		if (updateCoinCooldownOnBool && !globalDisable)
		{
			spawnCoinCooldownCurrent -= 1 * Time.deltaTime;
			if (!(spawnCoinCooldownCurrent >= 0))
			{
				updateCoinCooldownOnBool = false;
				SpawnAwardObjCoin();
			}
		}
	}

	/// <summary>
	/// Stops both timers and refills them with the base cooldowns without the iteration term; a
	/// later Resume call then runs the base length.
	/// </summary>
	public virtual void ClearSpawning()
	{
		updateCoinCooldownOnBool = false;
		updateCooldownOnBool = false;
		spawnCoinCooldownCurrent = spawnCoinCooldown;
		spawnCooldownCurrent = spawnCooldown;
	}

	public virtual void SpecialAwardCountSet(int num)
	{
		specialCrystal_count = num;
	}

	public virtual void SpecialAwardCountToZero()
	{
		specialCrystal_count = 0;
	}

	public virtual void SpecialAwardCountPlusOne()
	{
		specialCrystal_count++;
	}

	public virtual void ResetAwardsSpawnIterations()
	{
		awardsScenario2CooldownIteration = 0;
	}

	/// <summary>
	/// Any string other than "firstSpawn" uses the iteration formula. Example: spawnCooldown 2, add
	/// 0.3, iteration 3 gives 2 + 2*0.3 = 2.6 s; at iteration 0 the term is negative, giving 1.7 s.
	/// </summary>
	public virtual void StartCountdown(string spawnCondition)
	{
		if (spawnCondition == "firstSpawn")
		{
			spawnCooldownCurrent = spawnCooldownInitial;
		}
		else
		{
			spawnCooldownCurrent = spawnCooldown + (awardsScenario2CooldownIteration - 1) * awardsScenario2CooldownAdd;
		}
		updateCooldownOnBool = true;
	}

	/// <summary>
	/// Keeps the remaining time, so ResumeCountdown continues from where the timer stopped.
	/// </summary>
	public virtual void PauseCountdown()
	{
		updateCooldownOnBool = false;
	}

	public virtual void ResumeCountdown()
	{
		updateCooldownOnBool = true;
	}

	/// <summary>
	/// Unlike PauseCountdown, this refills the base cooldown, so resuming afterward runs the full
	/// base time.
	/// </summary>
	public virtual void StopCountdown()
	{
		spawnCooldownCurrent = spawnCooldown;
		updateCooldownOnBool = false;
	}

	/// <summary>
	/// Picks x on the side opposite the cat, at least 1.5 from the center. A cat at x 0.8 gives a
	/// value in [-distaceToEdge, -1.5], and a cat at x 0 or less gives one in [1.5, distaceToEdge].
	/// Returns 0 when catHead is missing.
	/// </summary>
	public virtual float RollCrystalSpawnX()
	{
		if ((bool)catHead && catHead != null)
		{
			float result;
			if (!(catHead.transform.position.x <= 0))
			{
				result = UnityEngine.Random.Range(-distaceToEdge, -1.5f);
			}
			else
			{
				result = UnityEngine.Random.Range(1.5f, distaceToEdge);
			}
			return result;
		}
		return 0;
	}

	/// <summary>
	/// Nothing in this class clears the flag, so once this is called, timer-driven crystal and coin
	/// spawns are skipped from then on.
	/// </summary>
	public virtual void GoldRushCall()
	{
		goldRushModeOn_bol = true;
	}

	public virtual void SpacePortalSpawnInit()
	{
		spawninSpacePortal_bol = true;
	}

	public virtual void SpacePortalDisabled()
	{
		spawninSpacePortal_bol = false;
	}

	/// <summary>
	/// Does nothing until SpacePortalSpawnInit has run. Range(0, 10) yields 0 to 9, so rolls 6 to 9
	/// pass, a 4 in 10 chance. Spawning is skipped while an object named "spacePortalObject"
	/// exists, and naming the new portal that way lets the next check find it.
	/// </summary>
	public virtual void SpacePortalSpawn()
	{
		if (spawninSpacePortal_bol)
		{
			int roll = UnityEngine.Random.Range(0, 10);
			// Debug print of the roll.
			print(RuntimeServices.op_Addition("SP randomRoll: ", (object)roll));
			if (roll > 5)
			{
				float spawnX = RollCrystalSpawnX();
				if (GameObject.Find("spacePortalObject") == null)
				{
					GameObject portal = (GameObject)UnityEngine.Object.Instantiate(spacePortal_pref, new Vector3(spawnX, spawnPointY, spacePortal_pref.transform.position.z), new Quaternion(0, 0, 0, 0));
					portal.name = "spacePortalObject";
					FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/ShieldUp", new Vector3(0, 0, 0));
				}
			}
		}
	}

	/// <summary>
	/// Skipped during gold rush or the space-portal game mode. Stores x in randomRangeX before
	/// SpawnAwardObj2 reads it, so calling SpawnAwardObj2 directly reuses the previous x.
	/// </summary>
	public virtual void SpawnAwardObj()
	{
		if (!goldRushModeOn_bol && !((GameManager)gameObject.GetComponent(typeof(GameManager))).spacePortalGameMode_bol)
		{
			randomRangeX = RollCrystalSpawnX();
			SpawnAwardObj2();
		}
	}

	public virtual void SpawnAwardObj2()
	{
		GameObject awardPrefab = null;
		// Counted before the type is chosen, so every call advances the explosion cycle.
		explosionCrystalCount++;
		int awardType = 0;
		// A divider of 0 never qualifies, because the count must also be positive.
		if (specialCrystal_count == specialCrystal_divider && specialCrystal_count > 0)
		{
			// The roll runs from 1 to 99. With a chance of 25, rolls 1 to 25 give the special
			// crystal, unless the global shield is on.
			int chanceRoll = UnityEngine.Random.Range(1, 100);
			if (chanceRoll <= specialCrystalSpawnChance && !((GameManager)gameObject.GetComponent(typeof(GameManager))).globalShieldOn_convar)
			{
				awardPrefab = specialAwardObj;
				awardType = 2;
			}
			else
			{
				awardPrefab = awardObj;
				awardType = 1;
			}
		}
		else
		{
			awardPrefab = awardObj;
			awardType = 1;
		}
		// Overrides any special pick: below level 8, once the shield skill is above 0, the crystal
		// is always a normal one.
		if (((LevelProgressManager)gameObject.GetComponent(typeof(LevelProgressManager))).currentLevel < 8 && ((SkillLevelManager)gameObject.GetComponent(typeof(SkillLevelManager))).shieldLvl > 0)
		{
			awardPrefab = awardObj;
			awardType = 1;
		}
		((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayCrystalAppear();
		GameObject spawnedAward = (GameObject)UnityEngine.Object.Instantiate(awardPrefab, new Vector3(randomRangeX, spawnPointY, 0.7f), new Quaternion(0, 0, 0, 0));
		// On every second spawn, rolls against GameManager's chance to mark this crystal for the
		// explosion effect; the counter resets either way.
		if (explosionCrystalCount == 2)
		{
			int crystalExplosionChance = ((GameManager)gameObject.GetComponent(typeof(GameManager))).crystalExplosionChance;
			int explosionRoll = UnityEngine.Random.Range(1, 100);
			if (explosionRoll <= crystalExplosionChance)
			{
				spawnedAward.SendMessage("SetBgSwapExplosion", null, SendMessageOptions.DontRequireReceiver);
			}
			explosionCrystalCount = 0;
		}
		// Burst color follows the chosen type; the burst is skipped unless quality is exactly
		// "high".
		if (graphicQuality == "high")
		{
			if (awardType == 1)
			{
				((GameManager)gameObject.GetComponent(typeof(GameManager))).FxYellowBurst(15, spawnedAward, 200, 50, false);
			}
			if (awardType == 2)
			{
				((GameManager)gameObject.GetComponent(typeof(GameManager))).FxPinkBurst(15, spawnedAward, 200, 50, false);
			}
		}
		// Raised after spawning, so the next StartCountdown or StartCountdownCoin waits longer.
		awardsScenario2CooldownIteration++;
	}

	/// <summary>
	/// Same formula as crystals with half the step. Example: base 1.5, add 0.3, iteration 4 gives
	/// 1.5 + 3*0.15 = 1.95 s.
	/// </summary>
	public virtual void StartCountdownCoin()
	{
		spawnCoinCooldownCurrent = spawnCoinCooldown + (awardsScenario2CooldownIteration - 1) * (awardsScenario2CooldownAdd / 2);
		updateCoinCooldownOnBool = true;
	}

	public virtual void StopCountdownCoin()
	{
		spawnCoinCooldownCurrent = spawnCoinCooldown;
		updateCoinCooldownOnBool = false;
	}

	public virtual void ResumeCountdownCoin()
	{
		updateCoinCooldownOnBool = true;
	}

	public virtual void PauseCountdownCoin()
	{
		updateCoinCooldownOnBool = false;
	}

	/// <summary>
	/// Skipped under the same gold-rush and space-portal conditions as crystal spawns.
	/// </summary>
	public virtual void SpawnAwardObjCoin()
	{
		if (!goldRushModeOn_bol && !((GameManager)gameObject.GetComponent(typeof(GameManager))).spacePortalGameMode_bol)
		{
			randomRangeXCoin = RollCrystalSpawnX();
			SpawnAwardObjCoin2();
		}
	}

	/// <summary>
	/// Places a row of coins along the edge opposite the cat: a cat at x 0 or less gives side 1,
	/// the right edge.
	/// </summary>
	public virtual void SpawnAwardObjCoin2()
	{
		int side = default(int);
		if (!(catHead.transform.position.x <= 0))
		{
			side = 2;
		}
		else
		{
			side = 1;
		}
		// Row length is GameManager.currentLevel + 4, cast to int; level 3 gives 7 coins.
		int coinCount = (int)(((GameManager)gameObject.GetComponent(typeof(GameManager))).currentLevel + 4);
		GameObject coin = null;
		for (int i = 0; i < coinCount; i++)
		{
			// Each coin adds to the live count, so coins left over from a challenge still running
			// add to this one.
			if (side == 1)
			{
				perfectCoinsToCollect_int++;
				// Coins step inward by 0.2 from the edge: an edge of 2.5 gives x values of 2.3,
				// 2.1, 1.9 and so on; the left side mirrors this.
				coin = (GameObject)UnityEngine.Object.Instantiate(awardObjEmpty, new Vector3(distaceToEdge - 0.2f - 0.2f * i, spawnPointY, 0.7f), new Quaternion(0, 0, 0, 0));
			}
			else
			{
				perfectCoinsToCollect_int++;
				coin = (GameObject)UnityEngine.Object.Instantiate(awardObjEmpty, new Vector3(-distaceToEdge + 0.2f + 0.2f * i, spawnPointY, 0.7f), new Quaternion(0, 0, 0, 0));
			}
		}
		((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayBlackAppear();
		// The timer starts before the snapshot, and the snapshot becomes the reward amount in
		// PerfectCoinsSucess.
		PerfectCoinsStartCounting();
		perfectCoinsToCollect_intOne = perfectCoinsToCollect_int;
	}

	/// <summary>
	/// Restarting refills the whole window, so a second row spawned mid-challenge extends the time.
	/// </summary>
	public virtual void PerfectCoinsStartCounting()
	{
		perfectCoinsTimerCurr = perfectCoinsTimer;
		perfectCoinsActive_bol = true;
	}

	/// <summary>
	/// Called on success and on timeout; afterwards PerfectCoinsPickUp ignores pickups until the
	/// next start.
	/// </summary>
	public virtual void PerfectCoinsEndCounting()
	{
		perfectCoinsActive_bol = false;
		perfectCoinsToCollect_int = 0;
	}

	/// <summary>
	/// Success needs the live count to reach exactly 0 while time remains. Example: 7 coins with a
	/// 3.2 s window; a seventh pickup at 2.9 s succeeds, but by 3.3 s Update has already ended
	/// counting.
	/// </summary>
	public virtual void PerfectCoinsPickUp()
	{
		// Debug print of the live and snapshot counts.
		print(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("总金币数量：", (object)perfectCoinsToCollect_int), " , perfectCoinsToCollect_intOne :"), (object)perfectCoinsToCollect_intOne));
		if (!perfectCoinsActive_bol)
		{
			return;
		}
		perfectCoinsToCollect_int--;
		if (perfectCoinsToCollect_int == 0 && !(perfectCoinsTimerCurr <= 0))
		{
			PerfectCoinsEndCounting();
			StartCoroutine(PerfectCoinsSucess());
		}
	}

	/// <summary>
	/// The list is created before FxCoinBurst because FxBurst adds every coin to it; in the other
	/// order the coins would go to the old list or to none.
	/// </summary>
	public virtual IEnumerator PerfectCoinsSucess()
	{
		perfectCoins_lis = new List<GameObject>();
		FxCoinBurst(10, catHead, 150, 20, false);
		GameObject perfectTxtInfo_go = (GameObject)UnityEngine.Object.Instantiate(perfectTxtInfo_pref, new Vector3(catHead.transform.position.x, catHead.transform.position.y - 0.5f, catHead.transform.position.z), new Quaternion(0, 0, 0, 0));
		perfectTxtInfo_go.SendMessage("Fly");
		((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayGunshot();
		// A short delay lets the burst spread before the coins are frozen and sent to the counter
		// icon.
		yield return new WaitForSeconds(0.25f);
		System.Collections.IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(perfectCoins_lis);
		while (enumerator.MoveNext())
		{
			object current = enumerator.Current;
			if (!(current is GameObject))
			{
				current = RuntimeServices.Coerce(current, typeof(GameObject));
			}
			// Zeroing gravity and velocity keeps physics from working against the 0.5 s move to
			// the counter icon.
			GameObject flyingcoin = (GameObject)current;
			((Rigidbody2D)flyingcoin.GetComponent(typeof(Rigidbody2D))).gravityScale = 0;
			UnityRuntimeServices.Update(enumerator, flyingcoin);
			((Rigidbody2D)flyingcoin.GetComponent(typeof(Rigidbody2D))).velocity = new Vector3(0, 0, 0);
			UnityRuntimeServices.Update(enumerator, flyingcoin);
			((TransitionManager)flyingcoin.GetComponent(typeof(TransitionManager))).Move1Transition(0.5f, flyingcoin, new Vector3(globalCoinsCounterIcoDummy.transform.position.x, globalCoinsCounterIcoDummy.transform.position.y, globalCoinsCounterIcoDummy.transform.position.z));
			UnityRuntimeServices.Update(enumerator, flyingcoin);
		}
		// Counter text must hold a plain integer, since int.Parse throws otherwise. The reward is
		// the snapshot count, doubled when the "ShopDoubleCoin" pref is above 0: 8 coins on a
		// counter of 100 give 108, or 116.
		int global_coins_int = int.Parse(((TextMesh)globalCoinsCounterTxt.GetComponent(typeof(TextMesh))).text);
		int global_coins_int_updated = default(int);
		if (PlayerPrefs.GetInt("ShopDoubleCoin") > 0)
		{
			global_coins_int_updated = global_coins_int + perfectCoinsToCollect_intOne * 2;
		}
		else
		{
			global_coins_int_updated = global_coins_int + perfectCoinsToCollect_intOne;
		}
		// Debug print of the new total; the text transition after it receives both the new and the
		// old totals.
		print(RuntimeServices.op_Addition("多少金币：", (object)global_coins_int_updated));
		((TransitionManager)globalCoinsCounterTxt.GetComponent(typeof(TransitionManager))).TextstringTransition(1, globalCoinsCounterTxt, global_coins_int_updated, global_coins_int, string.Empty);
		// Waits for the coins to arrive, then destroys every burst coin in the list.
		yield return new WaitForSeconds(0.5f);
		System.Collections.IEnumerator enumerator2 = UnityRuntimeServices.GetEnumerator(perfectCoins_lis);
		while (enumerator2.MoveNext())
		{
			object current2 = enumerator2.Current;
			if (!(current2 is GameObject))
			{
				current2 = RuntimeServices.Coerce(current2, typeof(GameObject));
			}
			GameObject flyingcoin2 = (GameObject)current2;
			UnityEngine.Object.Destroy(flyingcoin2);
			UnityRuntimeServices.Update(enumerator2, flyingcoin2);
		}
	}

	/// <summary>
	/// Runs from Update only while the challenge is active; on expiry it ends counting, so the
	/// coins left earn nothing through PerfectCoinsPickUp.
	/// </summary>
	public virtual void PerfectCoinsUpdate()
	{
		perfectCoinsTimerCurr -= 1 * Time.deltaTime;
		if (!(perfectCoinsTimerCurr > 0))
		{
			PerfectCoinsEndCounting();
		}
	}

	/// <summary>
	/// Bursts coinPrefab copies, which FxBurst records in perfectCoins_lis.
	/// </summary>
	public virtual void FxCoinBurst(int amount, GameObject obj, int max, int min, bool samelayer)
	{
		FxBurst(coinPrefab, amount, obj, max, min, samelayer);
	}

	/// <summary>
	/// Spawns copies 0.2 closer on z than focusObj. A random point inside the unit circle supplies
	/// the rotation's x and y, which varies each copy's right vector, the direction of its push.
	/// Force is force plus or minus forceRandomModifier: 150 with 20 gives 130 to 170.
	/// </summary>
	public virtual void FxBurst(GameObject prefab, int iterations, GameObject focusObj, float force, float forceRandomModifier, bool sameLayer)
	{
		for (int i = 0; i < iterations; i++)
		{
			Vector2 insideUnitCircle = UnityEngine.Random.insideUnitCircle;
			GameObject burstObj = (GameObject)UnityEngine.Object.Instantiate(prefab, new Vector3(focusObj.transform.position.x, focusObj.transform.position.y, (focusObj.transform.position.z - 0.2f)), new Quaternion(insideUnitCircle.x, insideUnitCircle.y, 0, 0));
			if (sameLayer)
			{
				burstObj.layer = focusObj.layer;
			}
			// Every burst copy gets the same name.
			burstObj.name = "perfectrewardcoin";
			burstObj.GetComponent<Rigidbody2D>().AddForce(burstObj.transform.right * (force + UnityEngine.Random.Range(-forceRandomModifier, forceRandomModifier)));
			// Needs perfectCoins_lis to exist already.
			perfectCoins_lis.Add(burstObj);
		}
	}

	/// <summary>
	/// Places two rows at each edge, so every index adds four coins: objects 3 gives 12 more coins
	/// to collect. Right rows step inward from +edge and left rows from -edge, with the upper row
	/// 0.36 higher.
	/// </summary>
	public virtual void SpawnEmptyAwardObj(int objects)
	{
		for (int i = 0; i < objects; i++)
		{
			GameObject lowerCoin = (GameObject)UnityEngine.Object.Instantiate(awardObjEmpty, new Vector3(distaceToEdge - 0.2f - 0.2f * i, spawnPointY, 0.7f), new Quaternion(0, 0, 0, 0));
			GameObject upperCoin = (GameObject)UnityEngine.Object.Instantiate(awardObjEmpty, new Vector3(distaceToEdge - 0.2f - 0.2f * i, spawnPointY + 0.36f, 0.7f), new Quaternion(0, 0, 0, 0));
			perfectCoinsToCollect_int++;
			perfectCoinsToCollect_int++;
		}
		for (int j = 0; j < objects; j++)
		{
			GameObject lowerCoinLeft = (GameObject)UnityEngine.Object.Instantiate(awardObjEmpty, new Vector3(-distaceToEdge + 0.2f + 0.2f * j, spawnPointY, 0.7f), new Quaternion(0, 0, 0, 0));
			GameObject upperCoinLeft = (GameObject)UnityEngine.Object.Instantiate(awardObjEmpty, new Vector3(-distaceToEdge + 0.2f + 0.2f * j, spawnPointY + 0.36f, 0.7f), new Quaternion(0, 0, 0, 0));
			perfectCoinsToCollect_int++;
			perfectCoinsToCollect_int++;
		}
		((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayBlackAppear();
		PerfectCoinsStartCounting();
		// The snapshot includes coins still counted from an active challenge.
		perfectCoinsToCollect_intOne = perfectCoinsToCollect_int;
	}

	/// <summary>
	/// Does nothing below level 2 unless auto mode is on. spawnX comes from the caller, not from
	/// RollCrystalSpawnX.
	/// </summary>
	public virtual void SpawnAttackAwardObj(float coord)
	{
		if (((LevelProgressManager)gameObject.GetComponent(typeof(LevelProgressManager))).currentLevel >= 2 || ((GameManager)gameObject.GetComponent(typeof(GameManager))).autoMode_bol)
		{
			float spawnX = coord;
			int crystalType = default(int);
			GameObject crystalPrefab = null;
			if (!((GameManager)gameObject.GetComponent(typeof(GameManager))).autoMode_bol)
			{
				if (((LevelProgressManager)gameObject.GetComponent(typeof(LevelProgressManager))).currentLevel >= ((GameManager)gameObject.GetComponent(typeof(GameManager))).redLevel)
				{
					// A later matching threshold replaces the pool, so the highest unlocked tier
					// wins: red only, then red and blue, then green added with the beam skill and
					// violet added with the void skill.
					availableCrystalsArray = new Array(new int[1]
					{
						1
					});
				}
				if (((LevelProgressManager)gameObject.GetComponent(typeof(LevelProgressManager))).currentLevel >= ((GameManager)gameObject.GetComponent(typeof(GameManager))).blueLevel)
				{
					availableCrystalsArray = new Array(new int[2]
					{
						1,
						2
					});
				}
				if (((LevelProgressManager)gameObject.GetComponent(typeof(LevelProgressManager))).currentLevel >= ((GameManager)gameObject.GetComponent(typeof(GameManager))).greenLevel && ((SkillLevelManager)gameObject.GetComponent(typeof(SkillLevelManager))).beamLvl > 0)
				{
					availableCrystalsArray = new Array(new int[3]
					{
						1,
						2,
						3
					});
				}
				if (((LevelProgressManager)gameObject.GetComponent(typeof(LevelProgressManager))).currentLevel >= ((GameManager)gameObject.GetComponent(typeof(GameManager))).voidLevel && ((SkillLevelManager)gameObject.GetComponent(typeof(SkillLevelManager))).voidLvl > 0)
				{
					availableCrystalsArray = new Array(new int[4]
					{
						1,
						2,
						3,
						4
					});
				}
				// From blue level on, the type spawned last is taken out of the pool: {1,2} after
				// red becomes {2}, and after blue becomes {1}.
				if (((LevelProgressManager)gameObject.GetComponent(typeof(LevelProgressManager))).currentLevel >= ((GameManager)gameObject.GetComponent(typeof(GameManager))).blueLevel)
				{
					if (redCrystalWasLast_bol)
					{
						((System.Collections.CollectionBase)availableCrystalsArray).RemoveAt(0);
					}
					if (blueCrystalWasLast_bol)
					{
						((System.Collections.CollectionBase)availableCrystalsArray).RemoveAt(1);
					}
					if (greenCrystalWasLast_bol)
					{
						((System.Collections.CollectionBase)availableCrystalsArray).RemoveAt(2);
					}
					if (violetCrystalWasLast_bol)
					{
						((System.Collections.CollectionBase)availableCrystalsArray).RemoveAt(3);
					}
				}
				// With int arguments Random.Range excludes the upper bound, so every remaining
				// index can be chosen.
				crystalType = RuntimeServices.UnboxInt32(availableCrystalsArray[UnityEngine.Random.Range(0, availableCrystalsArray.length)]);
			}
			// Auto mode ignores levels and cycles through types 1, 3, 4, 2 in a fixed order,
			// wrapping after the fourth.
			if (((GameManager)gameObject.GetComponent(typeof(GameManager))).autoMode_bol)
			{
				availableCrystalsArray = new Array(new int[4]
				{
					1,
					2,
					3,
					4
				});
				if (autoSequenceSpawnCounter_int > 3)
				{
					autoSequenceSpawnCounter_int = 0;
				}
				if (autoSequenceSpawnCounter_int == 0)
				{
					crystalType = 1;
				}
				if (autoSequenceSpawnCounter_int == 1)
				{
					crystalType = 3;
				}
				if (autoSequenceSpawnCounter_int == 2)
				{
					crystalType = 4;
				}
				if (autoSequenceSpawnCounter_int == 3)
				{
					crystalType = 2;
				}
				autoSequenceSpawnCounter_int++;
			}
			// The type selects the prefab and records itself as the only last-spawned flag for the
			// next non-auto pick.
			if (crystalType == 1)
			{
				crystalPrefab = awardObjAttack;
				redCrystalWasLast_bol = true;
				blueCrystalWasLast_bol = false;
				greenCrystalWasLast_bol = false;
				violetCrystalWasLast_bol = false;
			}
			if (crystalType == 2)
			{
				crystalPrefab = awardObjSlow;
				redCrystalWasLast_bol = false;
				blueCrystalWasLast_bol = true;
				greenCrystalWasLast_bol = false;
				violetCrystalWasLast_bol = false;
			}
			if (crystalType == 3)
			{
				crystalPrefab = awardObjBeam;
				redCrystalWasLast_bol = false;
				blueCrystalWasLast_bol = false;
				greenCrystalWasLast_bol = true;
				violetCrystalWasLast_bol = false;
			}
			if (crystalType == 4)
			{
				crystalPrefab = awardObjVoid;
				redCrystalWasLast_bol = false;
				blueCrystalWasLast_bol = false;
				greenCrystalWasLast_bol = false;
				violetCrystalWasLast_bol = true;
			}
			// While globally disabled, the type and last-spawned flags still update but nothing
			// spawns; only red and blue crystals get bursts.
			if (!globalDisable)
			{
				((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlaySpecialCrystalAppear();
				GameObject spawnedCrystal = (GameObject)UnityEngine.Object.Instantiate(crystalPrefab, new Vector3(spawnX, spawnPointY, 0.7f), new Quaternion(0, 0, 0, 0));
				if (crystalType == 1)
				{
					((GameManager)gameObject.GetComponent(typeof(GameManager))).FxRedBurst(15, spawnedCrystal, 200, 50, false);
				}
				if (crystalType == 2)
				{
					((GameManager)gameObject.GetComponent(typeof(GameManager))).FxBlueBurst(15, spawnedCrystal, 200, 50, false);
				}
			}
		}
	}

	/// <summary>
	/// Spawns at the cat's position and passes the colors; this SendMessage uses the default
	/// options, which require a receiver.
	/// </summary>
	public virtual void SpawnSkillCrystal(Color[] colors)
	{
		GameObject skillCrystal = (GameObject)UnityEngine.Object.Instantiate(awardObjSkinSkill, new Vector3(catHead.transform.position.x, catHead.transform.position.y, 0.7f), new Quaternion(0, 0, 0, 0));
		skillCrystal.SendMessage("SetLaserColors", colors);
	}

	/// <summary>
	/// Spawns at the cat's x and y, on the same z as other crystals.
	/// </summary>
	public virtual void SpawnLaserCrystal()
	{
		GameObject laserCrystal = (GameObject)UnityEngine.Object.Instantiate(awardObjLaser, new Vector3(catHead.transform.position.x, catHead.transform.position.y, 0.7f), new Quaternion(0, 0, 0, 0));
	}

	/// <summary>
	/// Spawns at the cat's x and y, on the same z as other crystals.
	/// </summary>
	public virtual void SpawnSlowCrystal()
	{
		GameObject slowCrystal = (GameObject)UnityEngine.Object.Instantiate(awardObjSlowLaser, new Vector3(catHead.transform.position.x, catHead.transform.position.y, 0.7f), new Quaternion(0, 0, 0, 0));
	}

	/// <summary>
	/// Resets the special and explosion counters, then sends every "Award"-tagged object the first
	/// two entries of dataAttay as a new Array. dataAttay needs at least two entries; objects
	/// without ChangeColor ignore the message.
	/// </summary>
	public virtual void clearAllAwards(Array dataAttay)
	{
		specialCrystal_count = 0;
		explosionCrystalCount = 0;
		awards = GameObject.FindGameObjectsWithTag("Award");
		for (int i = 0; i < ((System.Array)awards).Length; i++)
		{
			GameObject award = awards[i];
			award.SendMessage("ChangeColor", new Array(new object[2]
			{
				dataAttay[0],
				dataAttay[1]
			}), SendMessageOptions.DontRequireReceiver);
		}
	}

	public virtual void SpawnSuperTempleCrystal(int crysvalue)
	{
		((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayCrystalAppear();
		// Uses a fixed position, (0.92, 2.5).
		GameObject superCrystal = (GameObject)UnityEngine.Object.Instantiate(superTempleCrystalObj, new Vector3(0.92f, 2.5f, 0.7f), new Quaternion(0, 0, 0, 0));
		// crysvalue travels to the crystal in a one-element Array.
		Array message_arr = new Array(new int[1]
		{
			crysvalue
		});
		superCrystal.SendMessage("setSuperAwardCount", message_arr, SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>
	/// Maps "normal", "shield", "laser" and "slow" to prefabs and places the crystal at the given x
	/// on the spawn line.
	/// </summary>
	public virtual void SpawnTutorialCrystal(string type, float positionX)
	{
		GameObject crystalPrefab = null;
		if (type == "normal")
		{
			crystalPrefab = awardObj;
		}
		if (type == "shield")
		{
			crystalPrefab = specialAwardObj;
		}
		if (type == "laser")
		{
			crystalPrefab = awardObjAttack;
		}
		if (type == "slow")
		{
			crystalPrefab = awardObjSlow;
		}
		GameObject tutorialCrystal = (GameObject)UnityEngine.Object.Instantiate(crystalPrefab, new Vector3(positionX, spawnPointY, 0.7f), new Quaternion(0, 0, 0, 0));
		((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayCrystalAppear();
		// Marks the crystal for tutorial behaviour; objects without the handler ignore it.
		tutorialCrystal.SendMessage("TutorialModeOn", null, SendMessageOptions.DontRequireReceiver);
	}
}
