/*
 * Plays a timed reward sequence: it dims the screen, bursts coins from a "+N" label and pulls them
 * into the global coin counter. It then adds N to the counter, stores the new total under the
 * "TotalCoin2" preference and tidies up. CoinAdd drives the sequence as a coroutine and relies on
 * FxBurst, which names every spawned particle "moneyboostcoin" so later steps can find them by
 * name. Start must run first, because CoinAdd uses the audio object that Start looks up.
 * MoneyMinus animates the counter down and writes no preference.
 */
using System;
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class MoneyBoostPopup : MonoBehaviour
{
	/// <summary>
	/// Stays null when the main camera has no GameManager, which disables the star burst in
	/// CoinAdd.
	/// </summary>
	private string graphicQuality;
	public GameObject audioSourceObj;
	public GameObject bgObj_prefab;
	private GameObject bgObj;
	public GameObject coinPrefab;
	public GameObject starPrefab;
	public GameObject txtPrefab;
	private GameObject txtObject;
	/// <summary>
	/// Sits 0.02 below the background's z; the label uses it and the counter goes 0.01 above it, so
	/// a background at z 0 gives a label at -0.02 and a counter at -0.01.
	/// </summary>
	private float bgPrefZPos;
	public GameObject globalCoinsCounter;
	public GameObject globalCoinsCounterTxt;
	public GameObject globalCoinsCounterIcoDummy;
	/// <summary>
	/// Saved before the counter is moved so the end of CoinAdd can put it back.
	/// </summary>
	private float globalCounterOrgZ;
	public virtual void  Start()
	{
		// Found by name; the audio calls in CoinAdd and MoneyMinus need this object to carry an
		// AudioSourceController.
		audioSourceObj = GameObject.Find("AudioSource");
		if (((UnityEngine.Object)(GameManager)((UnityEngine.Camera)UnityEngine.Camera.main).GetComponent(typeof(GameManager))) != null)
		{
			graphicQuality = ((GameManager)((UnityEngine.Camera)UnityEngine.Camera.main).GetComponent(typeof(GameManager))).graphicQuality;
		}
	}

	public virtual void  Update()
	{
	}

	/// <summary>
	/// Must be started with StartCoroutine; the yields space the steps over about 2.8 seconds of
	/// waits in total.
	/// </summary>
	public virtual IEnumerator CoinAdd(int coinsAmount)
	{
		bgObj = (GameObject)UnityEngine.Object.Instantiate(bgObj_prefab, new Vector3(bgObj_prefab.transform.position.x, bgObj_prefab.transform.position.y, bgObj_prefab.transform.position.z), bgObj_prefab.transform.rotation);
		UnityEngine.Color bgColor = ((UnityEngine.SpriteRenderer)bgObj.GetComponent(typeof(UnityEngine.SpriteRenderer))).color;
		// The background starts fully transparent so the fade below brings it up to 0.9 opacity
		// during the 0.4 second wait.
		bgColor.a = 0;
		((UnityEngine.SpriteRenderer)bgObj.GetComponent(typeof(UnityEngine.SpriteRenderer))).color = bgColor;
		bgPrefZPos = bgObj.transform.position.z - 0.02f;
		globalCounterOrgZ = globalCoinsCounter.transform.position.z;
		Vector3 counterPos = globalCoinsCounter.transform.position;
		counterPos.z = bgPrefZPos + 0.01f;
		globalCoinsCounter.transform.position = counterPos;
		((TransitionManager)bgObj.GetComponent(typeof(TransitionManager))).Opacity1Transition(0.4f, bgObj, 0.9f);
		yield return  new UnityEngine.WaitForSeconds(0.4f);
		txtObject = (GameObject)UnityEngine.Object.Instantiate(txtPrefab, new Vector3(txtPrefab.transform.position.x, txtPrefab.transform.position.y, bgPrefZPos), txtPrefab.transform.rotation);
		((UnityEngine.TextMesh)txtObject.GetComponent(typeof(UnityEngine.TextMesh))).text = (string)RuntimeServices.Coerce(RuntimeServices.op_Addition("+", coinsAmount), typeof(string));
		((TransitionManager)txtObject.GetComponent(typeof(TransitionManager))).textCharacterSizeTransition(0.2f, txtObject, 0.08f);
		((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayWooshZoom();
		yield return  new UnityEngine.WaitForSeconds(0.2f);
		// 60 coins get a force of 200 plus or minus up to 100, so each is pushed with 100 to 300
		// along its own right axis.
		FxCoinBurst(60, txtObject, 200, 100, true);
		((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayGunshot();
		yield return  new UnityEngine.WaitForSeconds(0.2f);
		// Slow motion lasts half a real second; a scaled wait at 0.35 time scale would instead
		// take about 1.4 real seconds.
		UnityEngine.Time.timeScale = 0.35f;
		yield return  new UnityEngine.WaitForSecondsRealtime(0.5f);
		UnityEngine.Time.timeScale = 1;
		int i = 0;
		GameObject[] allObjects = (GameObject[])UnityEngine.Object.FindObjectsOfType(typeof(GameObject));
		for (int count = allObjects.Length; i < count; i++)
		{
			// Gravity and velocity are cleared so physics does not fight the half-second move
			// toward the counter icon.
			if (allObjects[i].name == "moneyboostcoin")
			{
				allObjects[i].GetComponent<UnityEngine.Rigidbody2D>().gravityScale = 0;
				allObjects[i].GetComponent<UnityEngine.Rigidbody2D>().velocity = new Vector3(0, 0, 0);
				((TransitionManager)allObjects[i].GetComponent(typeof(TransitionManager))).Move1Transition(0.5f, allObjects[i], new Vector3(globalCoinsCounterIcoDummy.transform.position.x, globalCoinsCounterIcoDummy.transform.position.y, globalCoinsCounterIcoDummy.transform.position.z));
			}
		}
		((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayCoinsMany();
		((TransitionManager)txtObject.GetComponent(typeof(TransitionManager))).textCharacterSizeTransition(0.5f, txtObject, 0);
		((TransitionManager)bgObj.GetComponent(typeof(TransitionManager))).Opacity1Transition(0.5f, bgObj, 0f);
		yield return  new UnityEngine.WaitForSeconds(0.5f);
		int j = 0;
		// A second scan after the move removes every object named "moneyboostcoin", whichever
		// burst spawned it.
		GameObject[] remainingObjects = (GameObject[])UnityEngine.Object.FindObjectsOfType(typeof(GameObject));
		for (int remainingCount = remainingObjects.Length; j < remainingCount; j++)
		{
			if (remainingObjects[j].name == "moneyboostcoin")
			{
				UnityEngine.Object.Destroy(remainingObjects[j]);
			}
		}
		((TransitionManager)globalCoinsCounter.GetComponent(typeof(TransitionManager))).ShakeObject(globalCoinsCounter, 0.18f, 0.008f);
		// FxBurst also names these stars "moneyboostcoin", but they spawn after the sweep above,
		// so this method leaves them in place.
		if (graphicQuality == "mid" || graphicQuality == "high")
		{
			FxYellowStarBurst(40, globalCoinsCounter, 80, 40, true);
		}
		// The displayed text holds the current total, and int.Parse throws if it is not a plain
		// integer; text "250" with coinsAmount 40 saves "290" and counts 250 up to 290 over one
		// second.
		int currGlobalCoins = int.Parse(((UnityEngine.TextMesh)globalCoinsCounterTxt.GetComponent(typeof(UnityEngine.TextMesh))).text);
		int currGlobalCoinsUpdated = currGlobalCoins + coinsAmount;
		// The total is written before the count-up animation, so the stored value is final at
		// once.
		UnityEngine.PlayerPrefs.SetString("TotalCoin2", (string)RuntimeServices.Coerce(RuntimeServices.op_Addition(currGlobalCoinsUpdated, string.Empty), typeof(string)));
		UnityEngine.PlayerPrefs.Save();
		((TransitionManager)globalCoinsCounterTxt.GetComponent(typeof(TransitionManager))).TextstringTransition(1, globalCoinsCounterTxt, currGlobalCoinsUpdated, currGlobalCoins, string.Empty);
		((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayEndGuiCoinsCount();
		yield return  new UnityEngine.WaitForSeconds(1);
		// After the one-second count-up, the counter returns to its saved depth and the popup's
		// background and label are removed.
		Vector3 restoredPos = globalCoinsCounter.transform.position;
		restoredPos.z = globalCounterOrgZ;
		globalCoinsCounter.transform.position = restoredPos;
		UnityEngine.Object.Destroy(bgObj);
		UnityEngine.Object.Destroy(txtObject);
	}

	public virtual void  FxCoinBurst(int amount, GameObject obj, int max, int min, bool samelayer)
	{
		FxBurst((GameObject)coinPrefab, amount, (GameObject)obj, max, min, samelayer);
	}

	public virtual void  FxYellowStarBurst(int amount, GameObject obj, int max, int min, bool samelayer)
	{
		FxBurst((GameObject)starPrefab, amount, (GameObject)obj, max, min, samelayer);
	}

	/// <summary>
	/// Spawns iterations copies of prefab 0.2 below focusObj in z, each with a rotation built from
	/// a random point inside the unit circle.
	/// </summary>
	public virtual void  FxBurst(GameObject prefab, int iterations, GameObject focusObj, float force, float forceRandomModifier, bool sameLayer)
	{
		Vector2 rot;
		GameObject obj;
		for (int i = 0; i < iterations; i++)
		{
			rot = UnityEngine.Random.insideUnitCircle;
			obj = (GameObject)UnityEngine.Object.Instantiate(prefab, new Vector3(focusObj.transform.position.x, focusObj.transform.position.y, focusObj.transform.position.z - 0.2f), new Quaternion(rot.x, rot.y, 0, 0));
			if (sameLayer)
			{
				obj.layer = focusObj.layer;
			}
			// CoinAdd finds and destroys particles by this exact name.
			obj.name = "moneyboostcoin";
			// The force varies uniformly by up to forceRandomModifier either way; a zero modifier
			// gives every copy the same push.
			obj.GetComponent<UnityEngine.Rigidbody2D>().AddForce(obj.transform.right * (force + UnityEngine.Random.Range(-forceRandomModifier, forceRandomModifier)));
		}
	}

	/// <summary>
	/// Deducts from the counter at once, with no popup; each caller saves the payment through
	/// SaveMoneyFixAmount.
	/// </summary>
	public virtual void  MoneyMinus(int coinsAmount)
	{
		// Parses the counter text as CoinAdd does; the result is passed on without clamping, and
		// no preference is written here.
		int currGlobalCoins = int.Parse(((UnityEngine.TextMesh)globalCoinsCounterTxt.GetComponent(typeof(UnityEngine.TextMesh))).text);
		int currGlobalCoinsUpdated = currGlobalCoins - coinsAmount;
		((TransitionManager)globalCoinsCounterTxt.GetComponent(typeof(TransitionManager))).TextstringTransition(1, globalCoinsCounterTxt, currGlobalCoinsUpdated, currGlobalCoins, string.Empty);
		((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayCoinsMany();
	}

	public virtual void  Main()
	{
	}
}
