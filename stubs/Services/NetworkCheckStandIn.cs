// Stands in for the phone's network check (InternetCheckCall, sent to the camera object): there is no connection here.
using UnityEngine;

public class NetworkCheckStandIn : MonoBehaviour
{
	public virtual void InternetCheckCall(GameObject caller)
	{
		Debug.Log("network check: no connection");
		caller.SendMessage("InternetCheckCallBack", false);
	}
}
