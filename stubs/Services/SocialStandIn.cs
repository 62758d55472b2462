// Stands in for the social service's "like us" page (Facebook, sent to the camera object): logs the call and answers nothing.
using UnityEngine;

public class SocialStandIn : MonoBehaviour
{
	public virtual void Facebook()
	{
		Debug.Log("social: like page (no service here)");
	}
}
