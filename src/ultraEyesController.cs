/*
 * Spins the object about z at rotationSpeed degrees per second. Once FollowObject has been given a
 * target, it also copies the target's x and y position every frame while keeping its own z.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ultraEyesController : MonoBehaviour
{
	public int rotationSpeed;
	bool following_bol;
	GameObject follow_obj;

	// Use this for initialization
	public virtual void Start()
	{

	}

	// Update is called once per frame
	public virtual void Update()
	{
		var bool_true = true;

		this.transform.Rotate(0, 0, rotationSpeed * Time.deltaTime);

		if (following_bol == bool_true)
		{
			var changeX = follow_obj.transform.position.x;
			var changePos = gameObject.transform.position;
			changePos.x = changeX;
			gameObject.transform.position = changePos;
			var changeY = follow_obj.transform.position.y;
			var changePosY = gameObject.transform.position;
			changePosY.y = changeY;
			gameObject.transform.position = changePosY;
		}
	}

	/// <summary>
	/// Run this as a coroutine: it sets the Animator's "disable" bool, then destroys the object 0.2
	/// seconds later.
	/// </summary>
	public virtual IEnumerator DisableObject()
	{
		((Animator)gameObject.GetComponent(typeof(Animator))).SetBool("disable", true);
		yield return new WaitForSeconds(0.2f);
		Destroy(gameObject);
	}

	public virtual void FollowObject(GameObject obj)
	{
		follow_obj = obj;
		following_bol = true;
	}
}
