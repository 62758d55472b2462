// Stands in for the analytics service: logs each RegisterEvent sent to the camera object (GameManager, ShopControll, SkillLevelManager).
using UnityEngine;

public class AnalyticsStandIn : MonoBehaviour
{
	// {event name, key1, value1, key2, value2, ...}
	public virtual void RegisterEvent(string[] nameAndPairs)
	{
		Debug.Log("analytics: " + string.Join(" ", nameAndPairs));
	}
}
