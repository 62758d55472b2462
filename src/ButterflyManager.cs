using System.Collections;
using UnityEngine;
[System.Serializable]
public partial class ButterflyManager : MonoBehaviour {

	/// <summary>
	/// Sends InitWingMovement as TempleManager.InitButter does, which puts every butterfly back
	/// on its place with its wings moving, then fades the objects tagged Butterfly in over
	/// fadeTime seconds (1 when the shop opens; 0, at once, back from the cutscene).
	/// </summary>
	public virtual void PlaceButterflyies3 (int fadeTime) {
		BroadcastToRoots("InitWingMovement");
		StartCoroutine(FadeIn(fadeTime));
	}

	// As TempleManager.FlyButterflyies.
	public virtual void FlyButterflyies () {
		BroadcastToRoots("StartFlight");
	}

	// TempleManager's loop: only root objects get the broadcast, which reaches their children.
	private void BroadcastToRoots (string message) {
		foreach (GameObject go in (GameObject[])Object.FindObjectsOfType(typeof(GameObject))) {
			if (go && go.transform.parent == null) go.BroadcastMessage(message, null, SendMessageOptions.DontRequireReceiver);
		}
	}

	// Every object tagged Butterfly must have a SpriteRenderer, as in TempleManager.Start.
	private IEnumerator FadeIn (float duration) {
		float startTime = Time.time;
		float alpha;
		do {
			alpha = duration > 0 ? Mathf.Clamp01((Time.time - startTime) / duration) : 1;
			foreach (GameObject go in (GameObject[])Object.FindObjectsOfType(typeof(GameObject))) {
				if (go && go.tag == "Butterfly") {
					Color color = go.GetComponent<SpriteRenderer>().color;
					color.a = alpha;
					go.GetComponent<SpriteRenderer>().color = color;
				}
			}
			yield return null;
		} while (alpha < 1);
	}
}
