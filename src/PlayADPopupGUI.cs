/*
 * Runs a popup that offers a video ad. Start requests the language text, disables the play button
 * behind a blocker at 0.65 alpha, and registers "1|PlayADEndGameCoin" with the helper object.
 * SetShowPlayADBtn("2") unblocks the button. A tap on the button plays a click, asks the helper to
 * play the video, waits 0.2 seconds, registers "1|PlayADDoubleCoin" and destroys the popup.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class PlayADPopupGUI : MonoBehaviour
{
	private string[,] csvGrid;
	private int languageNumber;

	public GameObject playADMessage;
	public GameObject playADBtn;
	public GameObject playADBtnText;
	public GameObject playADCloseBtn;
	public GameObject playADCloseBtnText;
	public GameObject btnBlock;

	//Camera object
	private Camera cameraGUIObj;

	//Audio source object
	private GameObject audioSourceObj;

	//平台对象相关
	private RuntimePlatform platform = Application.platform;

	private GameObject UHPlayADPopupObj;


	/// <summary>
	/// Uses the same arr layout as the other popups: [0] is the language index and [1] is the
	/// string grid. Only three columns are read.
	/// </summary>
	public virtual void LanguageGridReceived(UnityScript.Lang.Array arr)
	{
		object gridTmp = arr[1];
		if(!(gridTmp is string[,])) gridTmp = RuntimeServices.Coerce(gridTmp, typeof(string[,]));
		this.csvGrid = (string[,])gridTmp;
		this.languageNumber = RuntimeServices.UnboxInt32(arr[0]);

		((TextMesh)this.playADMessage.GetComponent(typeof(TextMesh))).text = ((string)this.csvGrid[(int)this.languageNumber, 168]).ToUpper();
		((TextMesh)this.playADBtnText.GetComponent(typeof(TextMesh))).text = ((string)this.csvGrid[(int)this.languageNumber, 152]).ToUpper();
		((TextMesh)this.playADCloseBtnText.GetComponent(typeof(TextMesh))).text = ((string)this.csvGrid[(int)this.languageNumber, 153]).ToUpper();

	}
		
	public virtual void Start()
	{
		//get mainCamera
		Camera.main.SendMessage("CallForLanguageVersion", gameObject);

		//Get GUI camera
		GameObject camGO = GameObject.Find("GuiCamera");
		cameraGUIObj = (Camera)camGO.GetComponent(typeof(Camera));

		//游戏中控制音效的对象
		audioSourceObj = GameObject.Find("AudioSource");

		// The button stays disabled and dimmed until SetShowPlayADBtn receives "2".
		playADBtn.GetComponent <BoxCollider2D> ().enabled = false;
		var tempColor = btnBlock.GetComponent <SpriteRenderer> ().color;
		tempColor.a = 0.65f;
		btnBlock.GetComponent <SpriteRenderer> ().color = tempColor;

		//GetObj
		UHPlayADPopupObj = Camera.main.GetComponent<ShopMenuControll>().unityHelperObj;
		UHPlayADPopupObj.GetComponent<JsCallUnityHelperCs>().SetShowPlayVideo("1|PlayADEndGameCoin");

	}

	public virtual void Update()
	{
		if (platform == RuntimePlatform.IPhonePlayer || platform == RuntimePlatform.Android)
		{
			if (Input.touchCount > 0)
			{
				if (Input.GetTouch(0).phase == TouchPhase.Began)
				{
					Vector3 touchPos = Input.GetTouch(0).position;

					// Every new touch starts its own coroutine. Running coroutines end when the
					// popup is destroyed.
					StartCoroutine(checkTouch(touchPos));
				}
			}
		}
		else if (Input.GetMouseButtonDown(0)) StartCoroutine(checkTouch(Input.mousePosition));
	}

	/// <summary>
	/// A coroutine, so that the 0.2 second wait can happen between the ad request and the next
	/// registration.
	/// </summary>
	public virtual IEnumerator checkTouch(object pos)
	{
		Vector3 wp3 = new Vector3();
		Vector2 wp2 = new Vector2();
		Vector3 wp3_2 = new Vector3();
		Vector2 wp2_2 = new Vector2();

		Vector2 touchPos = new Vector2();
		Vector2 touchPos_2 = new Vector2();
		if (platform == RuntimePlatform.IPhonePlayer || platform == RuntimePlatform.Android)
		{
			wp3 = cameraGUIObj.ScreenToWorldPoint((Vector3)pos);
			wp3_2 = cameraGUIObj.ScreenToWorldPoint((Vector3)pos);
			touchPos = new Vector2(wp3.x, wp3.y);
			touchPos_2 = new Vector2(wp3_2.x, wp3_2.y);
		}
		else{
			wp3 = cameraGUIObj.ScreenToWorldPoint((Vector3)pos);
			wp3_2 = cameraGUIObj.ScreenToWorldPoint((Vector3)pos);
			touchPos = new Vector2(wp3.x, wp3.y);
			touchPos_2 = new Vector2(wp3_2.x, wp3_2.y);
		}

		Collider2D hit = Physics2D.OverlapPoint(touchPos);
		Collider2D hit2 = Physics2D.OverlapPoint(touchPos_2);

		if (hit)
		{
			//点击观看AD按钮
			if(hit.transform.gameObject.name == playADBtn.name)
			{
				//音效
				audioSourceObj.SendMessage("PlayClick");
				UHPlayADPopupObj.GetComponent<JsCallUnityHelperCs>().GetUnityHelperplayVideoAD("PlayADEndGameCoin");
				// WaitForSeconds counts scaled time, so it does not finish while Time.timeScale is
				// 0.
				yield return new WaitForSeconds(0.2f);
				// Registers the next video key after the delay; the popup is then destroyed in the
				// same frame.
				UHPlayADPopupObj.GetComponent<JsCallUnityHelperCs>().SetShowPlayVideo("1|PlayADDoubleCoin");
				//关闭window
				Destroy(gameObject);
			}
		}
	}

	//设置显示AD按钮
	public virtual void SetShowPlayADBtn(string tmp)
	{
		// Only the exact string "2" enables the button. Any other value disables it and puts the
		// blocker back at 0.65 alpha.
		if (tmp == "2") {
			playADBtn.GetComponent <BoxCollider2D> ().enabled = true;
			Color tempC = btnBlock.GetComponent<SpriteRenderer>().color;
			tempC.a = 0;
			btnBlock.GetComponent<SpriteRenderer>().color = tempC;
		} else {
			playADBtn.GetComponent <BoxCollider2D> ().enabled = false;
			var tempColor = btnBlock.GetComponent <SpriteRenderer> ().color;
			tempColor.a = 0.65f;
			btnBlock.GetComponent <SpriteRenderer> ().color = tempColor;
		}
	}
}
