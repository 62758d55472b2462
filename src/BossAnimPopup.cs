using System.Collections;
using UnityEngine;
[System.Serializable]
public partial class BossAnimPopup : MonoBehaviour {
	// The banner of each kind is a child of the prefab; only the one asked for stays on.
	public GameObject boss_go;
	public GameObject miniboss_go;
	// GameManager starts the level 4.5 s after the popup appears and never removes it.
	public float showTime = 4.5f;

	/// <summary>
	/// Sent by GameManager.StartLevel right after instantiating bossAnimPopup_pref: 1 for a boss
	/// level, 2 for a mini-boss level. SendMessage starts it as a coroutine.
	/// </summary>
	public virtual IEnumerator SetAndShowPopup (int kind) {
		boss_go.SetActive(kind == 1);
		miniboss_go.SetActive(kind == 2);
		yield return new WaitForSeconds(showTime);
		Destroy(gameObject);
	}
}
