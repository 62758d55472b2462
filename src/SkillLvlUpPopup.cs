/*
 * A skill level-up popup that starts invisible, fades in when shown, and fades out and destroys
 * itself when its OK button is pressed. Start sets every sprite and text child to zero alpha,
 * shifts the master cat 2 units right, and sends a language request to the main camera.
 * LanguageGridReceived then fills the fixed labels from the text grid it is given. ShowPopup must
 * run before any press is handled, because it caches the GUI camera that checkTouch uses and the
 * audio object that HidePopup uses. Update passes presses to checkTouch, which starts HidePopup;
 * HidePopup notifies the main camera and then destroys the popup.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class SkillLvlUpPopup : MonoBehaviour
{
	public GameObject masterCat_go;

	public GameObject skillName_txt;

	public GameObject skillLvl_txt;

	public GameObject skillAttr_txt;

	public GameObject skillIcoHolder_go;

	public GameObject okBtn;

	public GameObject okTxt;

	public GameObject okTxt2;

	public GameObject bgObj;

	public GameObject upgraded_txt;

	/// <summary>
	/// Localized text table, indexed as [languageNumber, entry] and filled by LanguageGridReceived.
	/// </summary>
	private string[,] csvGrid;

	private int languageNumber;

	public GameObject cattxt1_go;

	public GameObject cattxt2_go;

	/// <summary>
	/// Duration in seconds shared by every fade and move, and by each WaitForSeconds that orders
	/// the steps.
	/// </summary>
	private float animTime = 0.2f;

	private GameObject audioSourceObj;

	/// <summary>
	/// Read once when the component is created; Update and checkTouch branch on it to choose touch
	/// or mouse input.
	/// </summary>
	private RuntimePlatform platform = Application.platform;

	private Camera cameraGUIObj;

	public virtual void LanguageGridReceived(UnityScript.Lang.Array arr)
	{
		// arr holds the language index at 0, the text grid at 1 and a font at 2; the grid and font
		// are coerced to their types if they arrive as something else.
		object obj = arr[1];
		if (!(obj is string[,]))
		{
			obj = Boo.Lang.Runtime.RuntimeServices.Coerce(obj, typeof(string[,]));
		}
		this.csvGrid = (string[,])obj;
		this.languageNumber = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(arr[0]);
		((TextMesh)this.upgraded_txt.GetComponent(typeof(TextMesh))).text = Boo.Lang.Runtime.RuntimeServices.op_Addition(this.csvGrid[this.languageNumber, 42].ToUpper(), "!");
		((TextMesh)this.cattxt1_go.GetComponent(typeof(TextMesh))).text = this.csvGrid[this.languageNumber, 43].ToUpper();
		((TextMesh)this.cattxt2_go.GetComponent(typeof(TextMesh))).text = Boo.Lang.Runtime.RuntimeServices.op_Addition(this.csvGrid[this.languageNumber, 44].ToUpper(), "!");
		object obj2 = arr[2];
		if (!(obj2 is Font))
		{
			obj2 = Boo.Lang.Runtime.RuntimeServices.Coerce(obj2, typeof(Font));
		}
		Font font = (Font)obj2;
		Component[] componentsInChildren;
		// Only for language index 0 does every TextMesh child get the received font, with its
		// style reset to Normal; for other indices the scene's fonts stay.
		if (this.languageNumber == 0)
		{
			componentsInChildren = gameObject.GetComponentsInChildren(typeof(Transform));
			Transform child;
			GameObject childGo;
			Renderer rend;
			for (int i = 0; i < componentsInChildren.Length; i++)
			{
				child = (Transform)componentsInChildren[i];
				childGo = ((Component)child).gameObject;
				if (((TextMesh)childGo.GetComponent(typeof(TextMesh))) != null)
				{
					((TextMesh)childGo.GetComponent(typeof(TextMesh))).font = font;
					// A TextMesh draws with its renderer's material, so the material is switched
					// together with the font.
					rend = (Renderer)childGo.GetComponent(typeof(Renderer));
					rend.sharedMaterial = font.material;
					((TextMesh)childGo.GetComponent(typeof(TextMesh))).fontStyle = FontStyle.Normal;
				}
			}
		}
	}

	/// <summary>
	/// Fills the labels and icon, then reveals the popup in three timed stages: background, then
	/// contents and cat, then the OK button.
	/// </summary>
	public virtual IEnumerator ShowPopup(string name, string lvl, string attr, Sprite ico)
	{
		GameObject gO = GameObject.Find("GuiCamera");
		this.audioSourceObj = GameObject.Find("AudioSource");
		this.cameraGUIObj = (Camera)gO.GetComponent(typeof(Camera));
		// Each call moves the popup 8 units right in world space, so an x of -3 becomes 5.
		float newX = gameObject.transform.position.x + 8;
		Vector3 newPos = gameObject.transform.position;
		newPos.x = newX;
		gameObject.transform.position = newPos;
		((TextMesh)this.skillName_txt.GetComponent(typeof(TextMesh))).text = name;
		((TextMesh)this.skillLvl_txt.GetComponent(typeof(TextMesh))).text = lvl;
		((TextMesh)this.skillAttr_txt.GetComponent(typeof(TextMesh))).text = attr;
		((SpriteRenderer)this.skillIcoHolder_go.GetComponent(typeof(SpriteRenderer))).sprite = ico;
		((TransitionManager)this.bgObj.GetComponent(typeof(TransitionManager))).Opacity1Transition(this.animTime, this.bgObj, 0.95f);
		// Waits for the background fade before the contents start to appear.
		yield return new WaitForSeconds(this.animTime);
		Component[] componentsInChildren = gameObject.GetComponentsInChildren(typeof(Transform));
		GameObject go_go;
		for (int i = 0; i < componentsInChildren.Length; i++)
		{
			go_go = ((Component)(((Transform)componentsInChildren[i]))).gameObject;
			// The background and OK button are compared by name and skipped, because the
			// background is already fading and the button is revealed last, together with its
			// collider.
			if (((UnityEngine.Object)go_go).name != ((UnityEngine.Object)this.bgObj).name && ((UnityEngine.Object)go_go).name != ((UnityEngine.Object)this.okBtn).name)
			{
				if (((SpriteRenderer)go_go.GetComponent(typeof(SpriteRenderer))) != null)
				{
					// The three glow sprites fade only to alpha 0.5; every other sprite fades to
					// full opacity.
					if (((UnityEngine.Object)go_go).name == "slupB_glow1" || ((UnityEngine.Object)go_go).name == "slupB_glow2" || ((UnityEngine.Object)go_go).name == "slupB_glow3")
					{
						((TransitionManager)go_go.GetComponent(typeof(TransitionManager))).Opacity1Transition(this.animTime, go_go, 0.5f);
					}
					else
					{
						((TransitionManager)go_go.GetComponent(typeof(TransitionManager))).Opacity1Transition(this.animTime, go_go, 1);
					}
				}
				// A child with both a sprite and a TextMesh gets both transitions.
				if (((TextMesh)go_go.GetComponent(typeof(TextMesh))) != null)
				{
					((TransitionManager)go_go.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(this.animTime, go_go, 1);
				}
			}
		}
		((TransitionManager)this.masterCat_go.GetComponent(typeof(TransitionManager))).Move1Transition(this.animTime, this.masterCat_go, new Vector3(this.masterCat_go.transform.position.x - 2, this.masterCat_go.transform.position.y, this.masterCat_go.transform.position.z));
		// The second wait lets the contents and the cat's 2-unit move left finish, so the OK
		// button appears and its collider is enabled only afterwards.
		yield return new WaitForSeconds(this.animTime);
		((TransitionManager)this.okBtn.GetComponent(typeof(TransitionManager))).Opacity1Transition(this.animTime, this.okBtn, 1);
		((TransitionManager)this.okTxt.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(this.animTime, this.okTxt, 1);
		((TransitionManager)this.okTxt2.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(this.animTime, this.okTxt2, 1);
		((Collider2D)this.okBtn.GetComponent(typeof(BoxCollider2D))).enabled = true;
	}

	public virtual IEnumerator HidePopup()
	{
		((AudioSourceController)this.audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayClick();
		// Unlike ShowPopup, no child is skipped, so the background and button fade to alpha 0 as
		// well.
		Component[] componentsInChildren = gameObject.GetComponentsInChildren(typeof(Transform));
		GameObject go_go;
		for (int i = 0; i < componentsInChildren.Length; i++)
		{
			go_go = ((Component)(((Transform)componentsInChildren[i]))).gameObject;
			if (((SpriteRenderer)go_go.GetComponent(typeof(SpriteRenderer))) != null)
			{
				((TransitionManager)go_go.GetComponent(typeof(TransitionManager))).Opacity1Transition(this.animTime, go_go, 0);
			}
			if (((TextMesh)go_go.GetComponent(typeof(TextMesh))) != null)
			{
				((TransitionManager)go_go.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(this.animTime, go_go, 0);
			}
		}
		((TransitionManager)this.masterCat_go.GetComponent(typeof(TransitionManager))).Move1Transition(this.animTime, this.masterCat_go, new Vector3(this.masterCat_go.transform.position.x + 2, this.masterCat_go.transform.position.y, this.masterCat_go.transform.position.z));
		yield return new WaitForSeconds(this.animTime);
		// DontRequireReceiver lets this close message go out without an error if nothing handles
		// it; the object is destroyed only after the fade time has passed.
		Camera.main.SendMessage("PopupSkillLvlCloseFunc", null, SendMessageOptions.DontRequireReceiver);
		UnityEngine.Object.Destroy(gameObject);
	}

	/// <summary>
	/// pos is a screen position boxed as object; it is unboxed to Vector3 and turned into a world
	/// point by the GUI camera for the 2D hit test.
	/// </summary>
	public virtual void checkTouch(object pos)
	{
		Vector3 vector = default(Vector3);
		Vector2 point = default(Vector2);
		if (this.platform == RuntimePlatform.IPhonePlayer || this.platform == RuntimePlatform.Android)
		{
			vector = this.cameraGUIObj.ScreenToWorldPoint((Vector3)pos);
			point = new Vector2(vector.x, vector.y);
		}
		else
		{
			vector = this.cameraGUIObj.ScreenToWorldPoint((Vector3)pos);
			point = new Vector2(vector.x, vector.y);
		}
		// The press counts only if the collider found at the point belongs to an object named like
		// the OK button.
		Collider2D collider2D = Physics2D.OverlapPoint(point);
		if (collider2D != null && ((UnityEngine.Object)collider2D.transform.gameObject).name == ((UnityEngine.Object)this.okBtn).name)
		{
			this.StartCoroutine(this.HidePopup());
		}
	}

	public virtual void Start()
	{
		// Sent with the default options, so Unity reports an error if no component on the main
		// camera handles CallForLanguageVersion.
		Camera.main.SendMessage("CallForLanguageVersion", gameObject);
		Component[] componentsInChildren = gameObject.GetComponentsInChildren(typeof(Transform));
		Transform child;
		GameObject childGo;
		for (int i = 0; i < componentsInChildren.Length; i++)
		{
			child = (Transform)componentsInChildren[i];
			childGo = ((Component)child).gameObject;
			// Only alpha is zeroed and RGB is kept, so ShowPopup's fades restore each child's own
			// colour.
			if (((SpriteRenderer)childGo.GetComponent(typeof(SpriteRenderer))) != null)
			{
				UnityEngine.Color color = ((SpriteRenderer)childGo.GetComponent(typeof(SpriteRenderer))).color;
				color.a = 0;
				((SpriteRenderer)childGo.GetComponent(typeof(SpriteRenderer))).color = color;
			}
			if (((TextMesh)childGo.GetComponent(typeof(TextMesh))) != null)
			{
				UnityEngine.Color color2 = ((TextMesh)childGo.GetComponent(typeof(TextMesh))).color;
				color2.a = 0;
				((TextMesh)childGo.GetComponent(typeof(TextMesh))).color = color2;
			}
		}
		// Shifts the cat 2 units right; ShowPopup moves it back 2 left and HidePopup moves it 2
		// right again.
		float catX = this.masterCat_go.transform.position.x + 2;
		Vector3 catPos = this.masterCat_go.transform.position;
		catPos.x = catX;
		this.masterCat_go.transform.position = catPos;
	}

	public virtual void Update()
	{
		// On phones only the Began phase of the first touch counts, so a held finger triggers
		// once.
		if (this.platform == RuntimePlatform.IPhonePlayer || this.platform == RuntimePlatform.Android)
		{
			if (Input.touchCount > 0)
			{
				Vector3 touchPos;
				if (Input.GetTouch(0).phase == TouchPhase.Began)
				{
					touchPos = (Vector3)Input.GetTouch(0).position;
					this.checkTouch(touchPos);
				}
			}
		}
		else if (Input.GetMouseButtonDown(0))
		{
			// On other platforms a left click triggers only on the frame the button goes down.
			this.checkTouch(Input.mousePosition);
		}
	}

	public virtual void Main()
	{
	}
}
