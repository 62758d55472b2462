/*
 * Opens a shop popup when the player taps this object and relays purchase or ad results into the
 * most recent popup. Update turns the first touch or left click into checkTouch, which converts it
 * through the GUI camera found in Start. On a hit whose name matches this object, it calls
 * ShowShopPopup. The relay methods forward only while a popup exists.
 */
using UnityEngine;

[System.Serializable]
public class MoneybuypopupBtn : MonoBehaviour
{
	private RuntimePlatform platform;
	public Camera cameraGUIObj;
	public GameObject PopupPrefab;
	private GameObject popupgo;
	
	public MoneybuypopupBtn()
	{
		platform = Application.platform;
	}
	
	virtual public void Start()
	{
		GameObject cameraGO = GameObject.Find("GuiCamera");
		// Replaces any camera set in the Inspector with the one on GuiCamera.
		cameraGUIObj = (Camera)cameraGO.GetComponent(typeof(Camera));
	}
	
	virtual public void Update()
	{
		if (platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer)
		{
			if (Input.touchCount > 0)
			{
				Vector3 pos = Input.GetTouch(0).position;
				if (Input.GetTouch(0).phase == TouchPhase.Began)
				{
					checkTouch(pos);
				}
				else
				{
				}
			}
			else
			{
			}
		}
		else if (Input.GetMouseButtonDown(0))
		{
			checkTouch(Input.mousePosition);
		}
		else
		{
		}
	}
	
	virtual public void checkTouch(object pos)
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
		// Matching is by object name, so another collider with the same name also opens the popup.
		if (hit && hit.transform.gameObject.name == gameObject.name)
		{
			ShowShopPopup();
		}
		else
		{
		}
	}
	
	virtual public void ShowShopPopup()
	{
		// Each tap creates a new instance at the prefab's own position and rotation; popupgo keeps
		// only the latest one.
		popupgo = (GameObject)Instantiate(PopupPrefab, new Vector3(PopupPrefab.transform.position.x, PopupPrefab.transform.position.y, PopupPrefab.transform.position.z), PopupPrefab.transform.rotation);
		popupgo.SendMessage("SetUpPopup", null, SendMessageOptions.DontRequireReceiver);
		// Sent without DontRequireReceiver, so the main camera needs a SetExitGamePlayerPrefas
		// handler.
		Camera.main.SendMessage("SetExitGamePlayerPrefas", (object)0);
	}
	
	virtual public void ShowShopPopupPlayAD(string tmp)
	{
		// Unity's null check is also true for a destroyed popup, so relays after the popup closes
		// are dropped silently.
		if (popupgo == null)
		{
			return;
		}
		else
		{
		}
		popupgo.SendMessage("ReceiveProductPlayAD", tmp);
	}
	
	virtual public void ShowShopPopupMoneyBuy(string tmp)
	{
		if (popupgo == null)
		{
			return;
		}
		else
		{
		}
		popupgo.SendMessage("ReceiveProductMoneyBuy", tmp);
	}
	
	virtual public void HideNotADS()
	{
		if (popupgo == null)
		{
			return;
		}
		else
		{
		}
		popupgo.SendMessage("PayNotADS");
	}
	
	virtual public void HideDoubleCoin()
	{
		if (popupgo == null)
		{
			return;
		}
		else
		{
		}
		popupgo.SendMessage("PayDoubleCoin");
	}
	
	virtual public void Main()
	{
	}
}
