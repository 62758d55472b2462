/*
 * Tracks which campaign reward skins are still locked, one lock per block of nine stages, and
 * saves each block's state in PlayerPrefs. Start caches the skin name, colour and icon arrays from
 * the SkinMenuPopupController on skinMenu, rebuilds the two parallel arrays and loads the saved
 * states. Later calls map a stage number to a block index, read that block's status, and use
 * lockedId to pick the skin shown for it. A status of 1 means locked; UnlockSkin writes 0 and
 * reloads, so memory follows the saved keys.
 */
using UnityScript.Lang;

[System.Serializable]
public class CampaingUnlocksManager : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Skin indexes into the SkinMenuPopupController arrays, position i belonging to stage block i;
	/// Start replaces whatever this field holds.
	/// </summary>
	public UnityScript.Lang.Array lockedId = new UnityScript.Lang.Array(new int[] { 5, 16, 17, 18, 20, 21, 24, 25, 27, 28, 32, 34, 35});
	private UnityScript.Lang.Array lockedStatus = new UnityScript.Lang.Array(new int[] { 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 });
	public UnityEngine.GameObject skinMenu;
	public string[] skinNames_sta_ThisPop;
	public UnityEngine.Color[] skinColors_cla_ThisPop;
	public UnityEngine.Sprite[] skinIcons_cla_ThisPop;

	public virtual void  Start()
	{
		// These copies are what GetLockedDataPop reads, so that method needs Start to have run
		// first.
		skinNames_sta_ThisPop = ((SkinMenuPopupController) skinMenu.GetComponent(typeof(SkinMenuPopupController))).skinNames_sta;
		skinColors_cla_ThisPop = ((SkinMenuPopupController) skinMenu.GetComponent(typeof(SkinMenuPopupController))).skinColors_cla;
		skinIcons_cla_ThisPop = ((SkinMenuPopupController) skinMenu.GetComponent(typeof(SkinMenuPopupController))).skinIcons_spa;
		
		// Both arrays get twelve entries, so one index addresses a skin and its status before
		// LoadLockedData overwrites the statuses.
		lockedId = new UnityScript.Lang.Array(new int[] { 5, 16, 17, 18, 20, 21, 24, 25, 27, 28, 32, 34});
		lockedStatus = new UnityScript.Lang.Array(new int[] { 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1});
		LoadLockedData();
	}

	public virtual UnityScript.Lang.Array GetLockedArray()
	{
		var tempLockedId = new UnityScript.Lang.Array();
		for (int i = 0; i < lockedId.length; i++) {
			if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(lockedStatus[i], 1)) {
				tempLockedId.Push(lockedId[i]);
			}
		}
		return tempLockedId;
	}

	public virtual void  LoadLockedData()
	{
		for (int i = 0; i < lockedId.length; i++) {
			// Block i uses the prefix followed by i as its key; a missing key counts as locked.
			if (UnityEngine.PlayerPrefs.HasKey(Boo.Lang.Runtime.RuntimeServices.op_Addition("skinCampaingUnlockedStatus", i)) == false) {
				lockedStatus[i] = 1;
			} else {
				lockedStatus[i] = UnityEngine.PlayerPrefs.GetInt(Boo.Lang.Runtime.RuntimeServices.op_Addition("skinCampaingUnlockedStatus", i));
			}
		}
	}

	public virtual void UnlockSkin(int number)
	{
		// number / 9 is integer division done before the float cast, so Floor changes nothing for
		// non-negative input: stage 20 gives 20 / 9 = 2, block 2.
		int stagesBlock = ((int) UnityEngine.Mathf.Floor((float) (number / 9)));
		UnityEngine.PlayerPrefs.SetInt(Boo.Lang.Runtime.RuntimeServices.op_Addition("skinCampaingUnlockedStatus", stagesBlock), 0);
		UnityEngine.PlayerPrefs.Save();
		LoadLockedData();
	}

	public virtual UnityScript.Lang.Array CheckForLock(int id)
	{
		// Returns [status, posInSequence], status 1 locked or 0 unlocked, or null when id is not
		// in lockedId.
		for (int i = 0; i < lockedId.length; i++) {
			if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(lockedId[i], id)) {
				// (i + 1) * 9 - 1 is the highest stage number that falls in block i under number /
				// 9, e.g. i = 2 gives 26.
				var posInSequence = ((i + 1)*9) - 1;
				UnityScript.Lang.Array rtrn = null;
				if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(lockedStatus[i], 1)) {
					rtrn = new UnityScript.Lang.Array(new int[] { 1, posInSequence});
					return rtrn;
				} else  {
					rtrn = new UnityScript.Lang.Array(new int[] { 0, posInSequence});
					return rtrn;
				} 
			}
		}
		return null;
	}

	public virtual int GetLockedInfoStageSelect(int number)
	{
		int stagesBlock = ((int) UnityEngine.Mathf.Floor((float) (number / 9)));
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(lockedStatus[stagesBlock], 1)) {
			return 1;
		}
		return 2;
	}

	public virtual UnityScript.Lang.Array GetLockedData(int number)
	{
		int stagesBlock = ((int) UnityEngine.Mathf.Floor((float) (number / 9)));
		UnityScript.Lang.Array returnTab = null;
		// Reads the arrays fresh from skinMenu on each call rather than the copies cached in
		// Start.
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(lockedStatus[stagesBlock], 1)) {
			string[] skinNames = ((SkinMenuPopupController) skinMenu.GetComponent(typeof(SkinMenuPopupController))).skinNames_sta;
			UnityEngine.Color[] skinColors = ((SkinMenuPopupController) skinMenu.GetComponent(typeof(SkinMenuPopupController))).skinColors_cla;
			UnityEngine.Sprite[] skinIcons = ((SkinMenuPopupController) skinMenu.GetComponent(typeof(SkinMenuPopupController))).skinIcons_spa;
			var skinName = skinNames[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(lockedId[stagesBlock])];
			var skinColor = skinColors[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(lockedId[stagesBlock])];
			var skinIcon = skinIcons[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(lockedId[stagesBlock])];
			returnTab = new UnityScript.Lang.Array(new object[] { skinName, skinColor, skinIcon});
			return returnTab;
		} else  {
			returnTab = new UnityScript.Lang.Array(new string[] { "unlocked"});
			return returnTab;
		} 
	}


	public virtual UnityScript.Lang.Array GetLockedDataPop(int number)
	{
		// Unlike GetLockedData this ignores lockedStatus and returns the name, colour and icon of
		// the block's skin whether or not it is unlocked.
		int stagesBlock = ((int) UnityEngine.Mathf.Floor((float) (number / 9)));
		UnityScript.Lang.Array returnTab = null;
			var skinName = skinNames_sta_ThisPop[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(lockedId[stagesBlock])];
			var skinColor = skinColors_cla_ThisPop[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(lockedId[stagesBlock])];
			var skinIcon = skinIcons_cla_ThisPop[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(lockedId[stagesBlock])];
			returnTab = new UnityScript.Lang.Array(new object[] { skinName, skinColor, skinIcon});
			return returnTab;
	}

	public virtual void  Update()
	{
	}

	public virtual void  Main()
	{
	}

}
