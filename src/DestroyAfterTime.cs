/*
 * Destroys its GameObject after a delay: Start waits destroyAfter seconds when activeOnStart is
 * set, and the DestroyAfter coroutine does the same for a given time.
 */
using System.Collections;
using UnityScript.Lang;
using UnityEngine;
[System.Serializable]
public class DestroyAfterTime : MonoBehaviour
{
	// Kills itself after destroy after seconds

	public float destroyAfter;
	public bool activeOnStart = true;

	public IEnumerator Start()
	{
		if (activeOnStart)
		{
			yield return new WaitForSeconds(destroyAfter);
			Object.Destroy(gameObject);
		}
	}

	public void Update()
	{
	}

	public IEnumerator DestroyAfter(float time)
	{
		yield return new WaitForSeconds(time);
		Object.Destroy(gameObject);
	}
}
