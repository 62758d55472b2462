using System.Collections;
using UnityEngine;

/// <summary>
/// The space-portal bonus stage, on the camera object next to GameManager. Enemies and crystals
/// come in at placeXPos and scroll left; the cat jumps over the enemies and picks up the crystals.
/// When the last crystal is gone the stage hands back to GameManager.SpacePortalEnd.
/// </summary>
[System.Serializable]
public partial class SpacePortalLevelController : MonoBehaviour {
	public GameObject enemyPrefab1;
	public GameObject enemyPrefab2;
	public GameObject enemyPrefab3;
	public GameObject crystalPrefab;
	public float placeXPos;
	public float enemyPosY;
	public float crystalPosYMin;
	public float crystalPosYMax;
	public float spawnDelay;
	public float moveSpeed;
	private bool stageOn_bol;

	public virtual IEnumerator InitializeStage(int crystalsToSpawn) {
		stageOn_bol = true;
		GameObject lastObj = null;
		// GameManager hands over the enemy prefabs 2.4 s after starting this, so the first spawn
		// comes a spawnDelay after that.
		yield return new WaitForSeconds(2.4f);
		for (int i = 0; i < crystalsToSpawn; i++) {
			yield return new WaitForSeconds(spawnDelay);
			if (!stageOn_bol) yield break;
			SpawnEnemy();
			yield return new WaitForSeconds(spawnDelay);
			if (!stageOn_bol) yield break;
			lastObj = SpawnCrystal();
		}
		yield return new WaitForSeconds(spawnDelay);
		// The last crystal is gone once it is collected or has scrolled off the left edge.
		while (stageOn_bol && lastObj) yield return null;
		if (stageOn_bol) {
			stageOn_bol = false;
			GameManager gameManager = (GameManager)gameObject.GetComponent(typeof(GameManager));
			gameManager.StartCoroutine(gameManager.SpacePortalEnd());
		}
	}

	public virtual void SpawnEnemy() {
		int roll = Random.Range(0, 3);
		GameObject prefab = enemyPrefab1;
		if (roll == 1) prefab = enemyPrefab2;
		if (roll == 2) prefab = enemyPrefab3;
		GameObject enemyClone = (GameObject)Instantiate(prefab, new Vector3(placeXPos, enemyPosY, prefab.transform.position.z), prefab.transform.rotation);
		EnemyManager enemyManager = (EnemyManager)enemyClone.GetComponent(typeof(EnemyManager));
		enemyManager.side = "right";
		enemyManager.spacePortalLevel_bol = true;
		((portalObjectController)enemyClone.AddComponent(typeof(portalObjectController))).StartMoving(moveSpeed);
	}

	public virtual GameObject SpawnCrystal() {
		float posY = Random.Range(crystalPosYMin, crystalPosYMax);
		GameObject crystalClone = (GameObject)Instantiate(crystalPrefab, new Vector3(placeXPos, posY, crystalPrefab.transform.position.z), crystalPrefab.transform.rotation);
		((AwardController)crystalClone.GetComponent(typeof(AwardController))).SetSpaceMode();
		((portalObjectController)crystalClone.AddComponent(typeof(portalObjectController))).StartMoving(moveSpeed);
		return crystalClone;
	}

	public virtual void PlayerDied() {
		stageOn_bol = false;
	}
}
