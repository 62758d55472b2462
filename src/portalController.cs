using System;
using UnityEngine;

/// <summary>
/// The space portal in a level. When the cat head comes within rangeDistance of it, the portal
/// starts GameManager.SpacePortalReached once and removes itself.
/// </summary>
[Serializable]
public class portalController : MonoBehaviour
{
	public float rangeDistance;

	private GameObject[] rangeObject;

	private bool checkingRange_bol;

	public portalController()
	{
	}

	public virtual void Start()
	{
		rangeObject = GameObject.FindGameObjectsWithTag("catHead");
		checkingRange_bol = true;
	}

	public virtual void Update()
	{
		// Distance in x and y only, so the portal's own z does not count.
		if (checkingRange_bol && rangeObject[0] && Vector2.Distance(gameObject.transform.position, rangeObject[0].transform.position) < rangeDistance)
		{
			GameManager gameManager = (GameManager)Camera.main.GetComponent(typeof(GameManager));
			gameManager.StartCoroutine(gameManager.SpacePortalReached());
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	// Like a crystal, the portal cannot be entered while GameManager.FreezeAllObjects holds the
	// game (the reflex minigame, the player's death).
	public virtual void FreezeInTimeAndSpace()
	{
		checkingRange_bol = false;
	}

	public virtual void UnfreezeInTimeAndSpace()
	{
		checkingRange_bol = true;
	}

	public virtual void Main()
	{
	}
}
