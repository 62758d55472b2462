using UnityEngine;

/// <summary>
/// The floor of the space-portal stage (GameManager.spaceFloor_pref). It holds the cat head at
/// catHeadOffsetY above itself, and after a jump it reports the landing with sp_JumpEnd.
/// </summary>
[System.Serializable]
public partial class spaceFloorController : MonoBehaviour {
	public float catHeadOffsetY;
	private GameObject catHead_go;
	private bool floorActive_bol;
	private bool catLeftFloor_bol;

	public virtual void SetSpaceFlorr(GameObject catHead) {
		catHead_go = catHead;
	}

	public virtual void ActivateSpaceFloor() {
		floorActive_bol = true;
	}

	public virtual void FixedUpdate() {
		float standY = gameObject.transform.position.y + catHeadOffsetY;
		Vector3 catPos = catHead_go.transform.position;
		Rigidbody2D catBody = (Rigidbody2D)catHead_go.GetComponent(typeof(Rigidbody2D));
		if (catPos.y > standY) {
			if (floorActive_bol) catLeftFloor_bol = true;
		} else if (catBody.velocity.y <= 0) {
			// Only a falling or resting cat is stopped, so a jump just pushed off goes ahead.
			catHead_go.transform.position = new Vector3(catPos.x, standY, catPos.z);
			catBody.velocity = new Vector2(catBody.velocity.x, 0);
			// A jump counts as landed only after the cat has been off the floor.
			if (catLeftFloor_bol) {
				floorActive_bol = false;
				catLeftFloor_bol = false;
				Camera.main.SendMessage("sp_JumpEnd");
			}
		}
	}
}
