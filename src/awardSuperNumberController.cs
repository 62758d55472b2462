/*
 * Shows a "+N" text that rises over moveDuration while cycling its colour through
 * spritesColorsArray, then destroys itself. SetNumber sets the text. Start records the rise and
 * allows colour changes, and Update eases the height and steps the colour.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class awardSuperNumberController : MonoBehaviour {
	public Color[] spritesColorsArray;
	public float colorChangeTimer;
	private float colorChangeTimerCurr;
	private bool spriteChange_bol;
	private int iteratorColor;
	public float moveVectorY;
	public float moveDuration;
	private float moveEndPos;
	private float moveStartPos;
	private float t;
	private float moveStartTime;

	public awardSuperNumberController() {
		colorChangeTimerCurr = colorChangeTimer;
	}

	public virtual IEnumerator Start() {
		spriteChange_bol = true;
		moveStartTime = Time.time;
		moveStartPos = gameObject.transform.position.y;
		moveEndPos = moveStartPos + moveVectorY;
		yield return new WaitForSeconds(moveDuration);
		UnityEngine.Object.Destroy(gameObject);
	}

	public virtual void SetNumber(UnityScript.Lang.Array array) {
		((TextMesh)gameObject.GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition("+", array[0]);
	}

	public virtual void Update() {
		// t eases from 0 to 1 over moveDuration and stays at 1 after that, so the text rests at
		// moveVectorY above its start.
		t = Mathf.SmoothStep(0f, 1f, (Time.time - moveStartTime) / moveDuration);
		float num = Mathf.Lerp(moveStartPos, moveEndPos, t);
		Vector3 position = gameObject.transform.position;
		float num2;
		position.y = num2 = num;
		Vector3 vector2;
		gameObject.transform.position = vector2 = position;
		// Colour cycling only runs after Start has set this flag. When the timer drops below 0,
		// the index advances and wraps to 0 after the last colour.
		if (spriteChange_bol) {
			colorChangeTimerCurr -= 1 * Time.deltaTime;
			if (!(colorChangeTimerCurr >= 0)) {
				if (iteratorColor + 1 <= UnityScript.Lang.Extensions.get_length(spritesColorsArray) - 1) {
					iteratorColor++;
				}
				else {
					iteratorColor = 0;
				}
				((TextMesh)gameObject.GetComponent(typeof(TextMesh))).color = spritesColorsArray[iteratorColor];
				colorChangeTimerCurr = colorChangeTimer;
			}
		}
	}

	public virtual void Main() {
	}
}
