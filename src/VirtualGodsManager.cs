/*
 * Keeps two purchase flags, doubleIsOn_var and noAdsIsOn_var, in step with the PlayerPrefs keys
 * "dCon" and "nAds". Start reads them back, and DoubleBuy and NoAdsBuy set and save them directly.
 * During a restore, RestoredGood collects product ids one at a time. RestoredEnd then sorts them:
 * ids matching the two nonConsProdIds_stra entries turn on the matching flag through SaveNonCon,
 * and every other id goes to skinsPopup as a restored skin.
 */
using Boo.Lang.Runtime;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class VirtualGodsManager : MonoBehaviour {
	public bool doubleIsOn_var;
	public bool noAdsIsOn_var;
	/// <summary>
	/// Filled by RestoredGood and read by RestoredEnd; nothing in this class empties it, so ids
	/// from an earlier restore stay in it.
	/// </summary>
	private List<string> restoredGoods;
	public GameObject skinsPopup;
	public string[] nonConsProdIds_stra;
	private bool skinWasRestored;
	private bool noncosWasRestored1;
	private bool noncosWasRestored2;
	public VirtualGodsManager() {
		restoredGoods = new List<string>();
	}

	public virtual void Start() {
		LoadStatus();
	}

	public virtual void Update() {
	}

	public virtual void RestoredGood(string productid) {
		print(RuntimeServices.op_Addition("RESTORD, adding to list: ", productid));
		restoredGoods.Add(productid);
	}

	public virtual void RestoredEnd() {
		bool obj = true;
		print("RESTORE END");
		int num = 0;
		IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(restoredGoods);
		while (enumerator.MoveNext()) {
			object current = enumerator.Current;
			if (!(current is string)) {
				current = RuntimeServices.Coerce(current, typeof(string));
			}
			string text = (string)current;
			// Matching is by substring, so an id only has to contain entry 0 or entry 1, and the
			// array needs at least two entries.
			if (text.Contains(nonConsProdIds_stra[0])) {
				noncosWasRestored1 = true;
			}
			else if (text.Contains(nonConsProdIds_stra[1])) {
				noncosWasRestored2 = true;
			}
			else {
				skinsPopup.SendMessage("SkinRestoredAdd", restoredGoods[num]);
				skinWasRestored = true;
			}
			num++;
			// The save message goes once, after the last id, and only if at least one skin was
			// passed on.
			if (num == restoredGoods.Count && skinWasRestored) {
				skinsPopup.SendMessage("SkinRestoredSave");
			}
			// Once either flag is set, this runs on every remaining iteration, and each run writes
			// the matched flags to PlayerPrefs again.
			if (noncosWasRestored1 == obj || noncosWasRestored2 == obj) {
				SaveNonCon();
			}
		}
	}

	public virtual void NoAdsBuy() {
		noAdsIsOn_var = true;
		PlayerPrefs.SetInt("nAds", 1);
		PlayerPrefs.Save();
	}

	public virtual void DoubleBuy() {
		doubleIsOn_var = true;
		PlayerPrefs.SetInt("dCon", 1);
		PlayerPrefs.Save();
	}

	public virtual void SaveNonCon() {
		bool obj = true;
		if (noncosWasRestored1 == obj) {
			doubleIsOn_var = true;
			PlayerPrefs.SetInt("dCon", 1);
		}
		if (noncosWasRestored2 == obj) {
			noAdsIsOn_var = true;
			PlayerPrefs.SetInt("nAds", 1);
		}
		PlayerPrefs.Save();
	}

	public virtual void LoadStatus() {
		if (PlayerPrefs.HasKey("nAds") && PlayerPrefs.GetInt("nAds") == 1) {
			noAdsIsOn_var = true;
		}
		if (PlayerPrefs.HasKey("dCon") && PlayerPrefs.GetInt("dCon") == 1) {
			doubleIsOn_var = true;
		}
	}

	public virtual void Main() {
	}
}
