using UnityEngine;

/// <summary>
/// A laser bullet. GameManager gives it its force and fields; it flies until it reaches or passes
/// bulletDestination in bulletDirection, hits bulletEnemy if it carries one, and is destroyed.
/// </summary>
[System.Serializable]
public partial class BulletManager : MonoBehaviour {
	public Vector3 bulletDestination;
	public GameObject bulletEnemy;
	public string bulletDirection;
	public Vector3 bulletForceVector;
	private bool freeze_bol;

	public virtual void Update() {
		if (!freeze_bol) {
			if ((bulletDirection == "right" && gameObject.transform.position.x >= bulletDestination.x) || (bulletDirection == "left" && gameObject.transform.position.x <= bulletDestination.x)) {
				// Only the first bullet of a burst carries the enemy, and the enemy may be gone by now.
				if (bulletEnemy) bulletEnemy.SendMessage("BeenHit");
				Destroy(gameObject);
			}
		}
	}

	public virtual void FreezeInTimeAndSpace() {
		freeze_bol = true;
		((Rigidbody2D)gameObject.GetComponent(typeof(Rigidbody2D))).velocity = new Vector2(0, 0);
	}

	// The force GameManager gave the bullet is given again, so it flies on at its old speed.
	public virtual void UnfreezeInTimeAndSpace() {
		freeze_bol = false;
		((Rigidbody2D)gameObject.GetComponent(typeof(Rigidbody2D))).AddForce(bulletForceVector);
	}
}
