using UnityEngine;
[System.Serializable]
public partial class MainMenuControll : MonoBehaviour {

	/// <summary>
	/// Sent by FlagsPopupController once a language is chosen, only if the camera carries this
	/// component. ShopMenuControll already does this job (CheckForBigChest, also run from its
	/// LanguageGridReceived), so the menu of this build has no MainMenuControll.
	/// </summary>
	public virtual void DailyRewardShow () {
		GetComponent<ShopMenuControll>().CheckForBigChest();
	}
}
