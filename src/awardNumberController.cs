/*
 * Shows an award number that rises and fades its colour through a palette, then destroys itself
 * after moveDuration. Unless onlyPlusOne_bol is set, Start picks the sprite from the current level
 * of the GameManager found on the first MainCamera-tagged object. Update eases the height from the
 * start position to moveVectorY above it and cycles the colours.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class awardNumberController : MonoBehaviour {
	public Sprite[] graphicSprites;
	private GameObject[] gameManagerObj;
	private GameManager gameManager;
	private float powerLvl;
	public float moveVectorY;
	public float moveDuration;
	private float moveEndPos;
	private float moveStartPos;
	private float t;
	private float moveStartTime;
	private Color startCol;
	private Color endCol;
	private SpriteRenderer spriteRenderer;
	public bool onlyPlusOne_bol;
	public Color[] numberColor;
	public float colorSwapDelay;
	private float colorSwapDelayCurr;
	private int colorCurrNum;

	public awardNumberController() {
		endCol = new Color(1f, 1f, 1f, 0f);
	}

	public virtual IEnumerator Start() {
		spriteRenderer = (SpriteRenderer)gameObject.GetComponent(typeof(SpriteRenderer));
		if (!onlyPlusOne_bol) {
			gameManagerObj = GameObject.FindGameObjectsWithTag("MainCamera");
			gameManager = (GameManager)gameManagerObj[0].GetComponent(typeof(GameManager));
			powerLvl = gameManager.currentLevel;
			// The level counts from 1, so level 1 shows graphicSprites[0].
			spriteRenderer.sprite = graphicSprites[(int)(powerLvl - 1)];
		}
		moveStartTime = Time.time;
		moveStartPos = gameObject.transform.position.y;
		moveEndPos = moveStartPos + moveVectorY;
		startCol = spriteRenderer.color;
		yield return new WaitForSeconds(moveDuration);
		UnityEngine.Object.Destroy(gameObject);
	}

	public virtual void Update() {
		// SmoothStep clamps to 0..1 and eases both ends. With moveDuration 1, after 0.5 s t is
		// 0.5, so the object is halfway up.
		t = Mathf.SmoothStep(0f, 1f, (Time.time - moveStartTime) / moveDuration);
		float num = Mathf.Lerp(moveStartPos, moveEndPos, t);
		Vector3 position = gameObject.transform.position;
		float num2;
		position.y = num2 = num;
		Vector3 vector2;
		gameObject.transform.position = vector2 = position;
		colorSwapDelayCurr -= 1 * Time.deltaTime;
		// The countdown starts at 0, so the first frame already swaps. From index 0 it shows
		// numberColor[1], then wraps back to 0 after the last entry.
		if (!(colorSwapDelayCurr >= 0)) {
			if (colorCurrNum + 1 <= numberColor.Length - 1) {
				colorCurrNum++;
			}
			else {
				colorCurrNum = 0;
			}
			spriteRenderer.color = numberColor[colorCurrNum];
			colorSwapDelayCurr = colorSwapDelay;
		}
	}

	public virtual void Main() {
	}
}
