/*
 * Runs a tap-to-collect money reward popup. Start makes the background and every child sprite and
 * text fully transparent, and ShowPopup then finds the GUI camera and audio source, fades
 * everything in, and only afterwards enables the money pile's collider. Update turns the first
 * touch or left click into a checkTouch coroutine. On a hit on the pile, that coroutine grants
 * coins once, fades the popup out, waits, refreshes shop info, optionally shows the end GUI, and
 * destroys the popup. SetAmount and DisableShowEndGUI only take effect if called before that tap.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MoneyRewardPopController : MonoBehaviour
{
	public GameObject bgObj;
	/// <summary>
	/// Duration of each fade, which also sets ShowPopup's waits: with animTime 1 the coin counter
	/// appears after 0.5 s (over 0.25 s) and the pile becomes tappable after 1.5 s.
	/// </summary>
	public float animTime;
	private GameObject audioSourceObj;
	public GameObject moneyPile_go;
	private string graphicQuality;
	private RuntimePlatform platform;
	private Camera cameraGUIObj;
	/// <summary>
	/// When false, the reward uses the fixed 200 to 449 range instead of minSetAmount and
	/// maxSetAmount.
	/// </summary>
	private bool setAmount_bol;
	private int minSetAmount;
	private int maxSetAmount;
	/// <summary>
	/// Zero until the first successful tap on the pile; set to 1 so a second tap coroutine cannot
	/// grant coins again.
	/// </summary>
	private int primitiveBlock_int;
	/// <summary>
	/// Cleared by DisableShowEndGUI; decides whether closing the reward sets time scale to 1.5 and
	/// asks for the end GUI.
	/// </summary>
	private bool showEndOnClose_bol = true;
	
	public MoneyRewardPopController()
	{
		platform = Application.platform;
	}
	
	virtual public void Start()
	{
		graphicQuality = ((GameManager)Camera.main.GetComponent(typeof(GameManager))).graphicQuality;
		Color colorVar = ((SpriteRenderer)bgObj.GetComponent(typeof(SpriteRenderer))).color;
		colorVar.a = 0;
		((SpriteRenderer)bgObj.GetComponent(typeof(SpriteRenderer))).color = colorVar;
		// GetComponentsInChildren includes this object itself, so its own sprite or text is zeroed
		// too; alpha 0 is the value ShowPopup's fades start from.
		Component[] transformsTop = gameObject.GetComponentsInChildren(typeof(Transform));
		{
			foreach (Transform uaa in transformsTop)
			{
				GameObject go_go2 = uaa.gameObject;
				if ((bool)(SpriteRenderer)go_go2.GetComponent(typeof(SpriteRenderer)))
				{
					Color colorVar2 = ((SpriteRenderer)go_go2.GetComponent(typeof(SpriteRenderer))).color;
					colorVar2.a = 0;
					((SpriteRenderer)go_go2.GetComponent(typeof(SpriteRenderer))).color = colorVar2;
				}
				if ((bool)(TextMesh)go_go2.GetComponent(typeof(TextMesh)))
				{
					Color colorVar3 = ((TextMesh)go_go2.GetComponent(typeof(TextMesh))).color;
					colorVar3.a = 0;
					((TextMesh)go_go2.GetComponent(typeof(TextMesh))).color = colorVar3;
				}
			}
		}
	}
	
	virtual public void Update()
	{
		// On Android and iOS only a touch in its Began phase counts, so a held finger fires once;
		// elsewhere a left mouse press does.
		if (platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer)
		{
			if (Input.touchCount > 0)
			{
				Vector3 pos = Input.GetTouch(0).position;
				if (Input.GetTouch(0).phase == TouchPhase.Began)
				{
					StartCoroutine(checkTouch(pos));
				}
			}
		}
		else if (Input.GetMouseButtonDown(0))
		{
			StartCoroutine(checkTouch(Input.mousePosition));
		}
	}
	
	/// <summary>
	/// array[0] becomes the inclusive minimum and array[1] the exclusive maximum of the integer
	/// Random.Range in checkTouch; e.g. [100, 300] yields 100 to 299.
	/// </summary>
	virtual public void SetAmount(UnityScript.Lang.Array array)
	{
		minSetAmount = System.Convert.ToInt32(array[0]);
		maxSetAmount = System.Convert.ToInt32(array[1]);
		setAmount_bol = true;
	}
	
	/// <summary>
	/// Needs ShowPopup to have run first, since cameraGUIObj is assigned there; the screen point
	/// becomes a GUI-camera world point tested against 2D colliders.
	/// </summary>
	virtual public IEnumerator checkTouch(object pos)
	{
		Vector3 wp3 = default(Vector3);
		Vector2 wp2 = default(Vector2);
		Vector3 wp3_2 = default(Vector3);
		Vector2 wp2_2 = default(Vector2);
		Vector2 touchPos = default(Vector2);
		Vector2 touchPos_2 = default(Vector2);
		if (platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer)
		{
			wp3 = cameraGUIObj.ScreenToWorldPoint((Vector3)pos);
			wp3_2 = cameraGUIObj.ScreenToWorldPoint((Vector3)pos);
			touchPos = new Vector2(wp3.x, wp3.y);
			touchPos_2 = new Vector2(wp3_2.x, wp3_2.y);
		}
		else
		{
			wp3 = cameraGUIObj.ScreenToWorldPoint((Vector3)pos);
			wp3_2 = cameraGUIObj.ScreenToWorldPoint((Vector3)pos);
			touchPos = new Vector2(wp3.x, wp3.y);
			touchPos_2 = new Vector2(wp3_2.x, wp3_2.y);
		}
		Collider2D hit = Physics2D.OverlapPoint(touchPos);
		Collider2D hit2 = Physics2D.OverlapPoint(touchPos_2);
		// The pile is matched by name, and disabling its collider plus the primitiveBlock_int gate
		// make the reward fire once per popup.
		if (hit && hit.transform.gameObject.name == moneyPile_go.name && primitiveBlock_int == 0)
		{
			primitiveBlock_int = 1;
			((BoxCollider2D)moneyPile_go.GetComponent(typeof(BoxCollider2D))).enabled = false;
			((TransitionManager)moneyPile_go.GetComponent(typeof(TransitionManager))).ShakeObject(moneyPile_go, 0.25f, 0.006f);
			// The yellow burst is skipped for any other quality setting.
			if (graphicQuality == "mid" || graphicQuality == "high")
			{
				((GameManager)Camera.main.GetComponent(typeof(GameManager))).FxYellowBurst(120, moneyPile_go, 300, 100, true);
			}
			else
			{
			}
			((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlaySendGuiExplo1();
			int moneyamount;
			if (!setAmount_bol)
			{
				// Integer Random.Range excludes its maximum, so this gives 200 to 449 coins.
				moneyamount = Random.Range(200, 450);
			}
			else
			{
				moneyamount = Random.Range(minSetAmount, maxSetAmount);
			}
			Camera.main.SendMessage("CoinAdd", moneyamount, SendMessageOptions.DontRequireReceiver);
			HidePopup();
			// WaitForSeconds uses scaled time; this pause lets the fade-out play before the popup
			// is destroyed.
			yield return new WaitForSeconds(3.2f);
			GameObject startMenu = GameObject.Find("START MENU");
			if (startMenu != null)
			{
				Camera.main.SendMessage("SetShopInfoFishes", SendMessageOptions.DontRequireReceiver);
				// Sent without DontRequireReceiver, so the main camera needs a
				// BuyBtnUpdateFishInfo handler whenever the start menu exists.
				Camera.main.SendMessage("BuyBtnUpdateFishInfo");
			}
			else
			{
			}
			if (showEndOnClose_bol)
			{
				Time.timeScale = 1.5f;
				Camera.main.SendMessage("ShowEndGUI", null, SendMessageOptions.DontRequireReceiver);
			}
			else
			{
			}
			Destroy(gameObject);
		}
		else
		{
		}
	}
	
	virtual public IEnumerator ShowPopup()
	{
		// The camera and audio source are looked up here rather than in Start, which is why
		// checkTouch depends on this method having begun.
		GameObject cameraGO = GameObject.Find("GuiCamera");
		audioSourceObj = GameObject.Find("AudioSource");
		cameraGUIObj = (Camera)cameraGO.GetComponent(typeof(Camera));
		((TransitionManager)bgObj.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime, bgObj, 0.95f);
		yield return new WaitForSeconds(animTime / 2);
		Camera.main.SendMessage("ShowCoinCounterOnStage", (animTime / 4), SendMessageOptions.DontRequireReceiver);
		Component[] transformsTop = gameObject.GetComponentsInChildren(typeof(Transform));
		{
			foreach (Transform uaa in transformsTop)
			{
				GameObject go_go2 = uaa.gameObject;
				if ((bool)(SpriteRenderer)go_go2.GetComponent(typeof(SpriteRenderer)))
				{
					// The sprite named challsuperglow stops at half opacity; every other sprite
					// goes fully opaque.
					if (go_go2.name == "challsuperglow")
					{
						((TransitionManager)go_go2.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime, go_go2, 0.5f);
					}
					else
					{
						((TransitionManager)go_go2.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime, go_go2, 1);
					}
				}
				else
				{
				}
				if ((bool)(TextMesh)go_go2.GetComponent(typeof(TextMesh)))
				{
					((TransitionManager)go_go2.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(animTime, go_go2, 1);
				}
				else
				{
				}
			}
		}
		// The collider is enabled only after the fade-in finishes, so taps during the animation
		// cannot collect the reward.
		yield return new WaitForSeconds(animTime);
		((TransitionManager)moneyPile_go.GetComponent(typeof(TransitionManager))).ShakeObject(moneyPile_go, 0.038f, 0);
		((BoxCollider2D)moneyPile_go.GetComponent(typeof(BoxCollider2D))).enabled = true;
	}
	
	virtual public void HidePopup()
	{
		((TransitionManager)bgObj.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime, bgObj, 0);
		Component[] transformsTop = gameObject.GetComponentsInChildren(typeof(Transform));
		{
			foreach (Transform uaa in transformsTop)
			{
				GameObject go_go2 = uaa.gameObject;
				// Sprites without a TransitionManager are skipped here, unlike in ShowPopup.
				if ((bool)(SpriteRenderer)go_go2.GetComponent(typeof(SpriteRenderer)) && (TransitionManager)go_go2.GetComponent(typeof(TransitionManager)) != null)
				{
					((TransitionManager)go_go2.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime, go_go2, 0);
				}
				else
				{
				}
				if ((bool)(TextMesh)go_go2.GetComponent(typeof(TextMesh)))
				{
					((TransitionManager)go_go2.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(animTime, go_go2, 0);
				}
				else
				{
				}
			}
		}
	}
	
	virtual public void DisableShowEndGUI()
	{
		// Only has effect if called before a tap's coroutine reaches its end-GUI check.
		showEndOnClose_bol = false;
	}
	
	virtual public void Main()
	{
	}
}
