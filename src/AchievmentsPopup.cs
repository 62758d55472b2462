/*
 * Shows a scrollable popup listing every tier of every achievement. Start hides the children of
 * animHolder by setting their alpha to zero, and ShowPopup fades them back in and sends
 * CallForLanguageVersion to the main camera. LanguageGridReceived fills the title and descriptions
 * from a language grid, may swap the font, and then calls PlaceItems, which builds one item per
 * tier and stacks them. Update turns swipes, scroll-wheel steps, taps and clicks into NavigateUp,
 * NavigateDown or an ItemClicked message. HidePopup fades everything out, notifies the main camera
 * and then destroys the popup.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class AchievmentsPopup : MonoBehaviour
{
	public GameObject maintitle;

	public Sprite[] icons_arr;

	/// <summary>
	/// Replaced in LanguageGridReceived and indexed by achievement, so it needs at least
	/// icons_arr.Length entries before PlaceItems runs.
	/// </summary>
	public string[] description_arr;

	/// <summary>
	/// Overwritten from AchievmentsManager in PlaceItems and indexed by the flat item index, so it
	/// needs icons_arr.Length * 3 entries.
	/// </summary>
	public int[] goals_arr;

	/// <summary>
	/// Indexed by tier, like coinpilesIco_arr and badgeBg_arr, so each of these needs at least
	/// three entries.
	/// </summary>
	public int[] awardsAm_arr;

	public Sprite[] coinpilesIco_arr;

	public Sprite[] badgeBg_arr;

	/// <summary>
	/// The holder's target y is holderStartYPos + yspaceLoop * navigatePos.
	/// </summary>
	public float yspaceLoop;

	public GameObject itemPrefab;

	public GameObject itemHolder;

	private int[] progressArray;

	public Camera cameraGUIObj;

	private string[,] csvGrid;

	private int languageNumber;

	public GameObject audioSourceObj;

	private Vector2 startPos;

	private Vector2 direction;

	private bool directionChosen;

	/// <summary>
	/// Set after one swipe so that a long drag fires only one step. It is cleared when the touch
	/// ends or when a navigation coroutine finishes its wait.
	/// </summary>
	private bool moveblockerEnabled_bol;

	/// <summary>
	/// Read once when the component is created, and used in Update to choose touch input or mouse
	/// input.
	/// </summary>
	private RuntimePlatform platform = Application.platform;

	public GameObject animHolder;

	private float holderStartYPos;

	/// <summary>
	/// Changes in steps of 3 starting from 0. The guard in NavigateUp lets it climb 0, 3, …, 39,
	/// 42, and the guard in NavigateDown stops it from going below 0.
	/// </summary>
	private int navigatePos;

	public void LanguageGridReceived(UnityScript.Lang.Array arr)
	{
		// arr[0] holds the language row, arr[1] the grid and arr[2] the font. Each is coerced from
		// the untyped array.
		csvGrid = (string[,])RuntimeServices.Coerce(arr[1], typeof(string[,]));
		languageNumber = RuntimeServices.UnboxInt32(arr[0]);
		((TextMesh)maintitle.GetComponent(typeof(TextMesh))).text = csvGrid[languageNumber, 45].ToUpper() + ":";
		description_arr = new string[13]
		{
			csvGrid[languageNumber, 46].ToUpper(),
			csvGrid[languageNumber, 47].ToUpper(),
			csvGrid[languageNumber, 48].ToUpper(),
			csvGrid[languageNumber, 49].ToUpper(),
			csvGrid[languageNumber, 50].ToUpper(),
			csvGrid[languageNumber, 51].ToUpper(),
			csvGrid[languageNumber, 52].ToUpper(),
			csvGrid[languageNumber, 53].ToUpper(),
			csvGrid[languageNumber, 54].ToUpper(),
			csvGrid[languageNumber, 55].ToUpper(),
			csvGrid[languageNumber, 56].ToUpper(),
			csvGrid[languageNumber, 57].ToUpper(),
			csvGrid[languageNumber, 58].ToUpper()
		};
		Font font = (Font)RuntimeServices.Coerce(arr[2], typeof(Font));
		// The font is replaced only for language row 0. Every child TextMesh also gets its
		// renderer's shared material set to the font's material, so the glyph texture matches the
		// new font.
		if (languageNumber == 0)
		{
			Component[] componentsInChildren = gameObject.GetComponentsInChildren(typeof(Transform));
			foreach (Component child in componentsInChildren)
			{
				GameObject go = child.gameObject;
				if ((bool)go.GetComponent(typeof(TextMesh)))
				{
					((TextMesh)go.GetComponent(typeof(TextMesh))).font = font;
					Renderer renderer = (Renderer)go.GetComponent(typeof(Renderer));
					renderer.sharedMaterial = font.material;
					((TextMesh)go.GetComponent(typeof(TextMesh))).fontStyle = FontStyle.Normal;
				}
			}
		}
		// Items are built here, after description_arr is filled, because PlaceItems reads the
		// descriptions.
		PlaceItems();
	}

	public void Start()
	{
		GameObject gameObject = GameObject.Find("GuiCamera");
		audioSourceObj = GameObject.Find("AudioSource");
		cameraGUIObj = (Camera)gameObject.GetComponent(typeof(Camera));
		Component[] componentsInChildren = animHolder.GetComponentsInChildren(typeof(Transform));
		foreach (Component child in componentsInChildren)
		{
			GameObject go = child.gameObject;
			if ((bool)go.GetComponent(typeof(SpriteRenderer)))
			{
				Color color = ((SpriteRenderer)go.GetComponent(typeof(SpriteRenderer))).color;
				// Alpha starts at zero so that ShowPopup's fades to 1 or 0.5 become visible.
				color.a = 0f;
				((SpriteRenderer)go.GetComponent(typeof(SpriteRenderer))).color = color;
			}
			if ((bool)go.GetComponent(typeof(TextMesh)))
			{
				Color color3 = ((TextMesh)go.GetComponent(typeof(TextMesh))).color;
				color3.a = 0f;
				((TextMesh)go.GetComponent(typeof(TextMesh))).color = color3;
			}
		}
		// The navigation offsets in NavigateUp and NavigateDown are measured from this position.
		holderStartYPos = itemHolder.transform.localPosition.y;
	}

	public void Update()
	{
		if (platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer)
		{
			if (Input.touchCount <= 0)
			{
				return;
			}
			Touch touch = Input.GetTouch(0);
			TouchPhase phase = touch.phase;
			if (phase == TouchPhase.Began)
			{
				startPos = touch.position;
				directionChosen = false;
			}
			else if (phase == TouchPhase.Moved)
			{
				direction = touch.position - startPos;
				// A vertical drag of more than 100 pixels from the touch start counts as a swipe.
				// For example, a touch from y=300 to y=420 gives direction.y=120 and calls
				// Swipe("up").
				if (!moveblockerEnabled_bol)
				{
					if (direction.y > 100f)
					{
						Swipe("up");
						directionChosen = true;
						moveblockerEnabled_bol = true;
					}
					else if (direction.y < -100f)
					{
						Swipe("down");
						directionChosen = true;
						moveblockerEnabled_bol = true;
					}
				}
			}
			else if (phase == TouchPhase.Ended)
			{
				// A touch that ended without a swipe is treated as a tap on the item under it.
				if (!directionChosen)
				{
					// The touch position is widened to a Vector3 before boxing, because checkTouch
					// unboxes its argument as Vector3. Input.mousePosition is already a Vector3.
					Vector3 pos = Input.GetTouch(0).position;
					checkTouch(pos);
				}
				directionChosen = false;
				moveblockerEnabled_bol = false;
			}
		}
		else
		{
			if (Input.GetMouseButtonDown(0))
			{
				checkTouch(Input.mousePosition);
			}
			if (Input.GetAxis("Mouse ScrollWheel") > 0f)
			{
				StartCoroutine(NavigateUp());
			}
			else if (Input.GetAxis("Mouse ScrollWheel") < 0f)
			{
				StartCoroutine(NavigateDown());
			}
		}
	}

	public void Swipe(string direction)
	{
		if (direction == "up")
		{
			StartCoroutine(NavigateUp());
		}
		else
		{
			StartCoroutine(NavigateDown());
		}
	}

	public void checkTouch(object pos)
	{
		Vector3 vector = default(Vector3);
		Vector2 point = default(Vector2);
		// The screen point is mapped through the GUI camera and only x and y are kept for the 2D
		// overlap test. Only colliders whose object name contains "ach_item" receive ItemClicked.
		vector = cameraGUIObj.ScreenToWorldPoint((Vector3)pos);
		point = new Vector2(vector.x, vector.y);
		Collider2D collider2D = Physics2D.OverlapPoint(point);
		if ((bool)collider2D && collider2D.transform.gameObject.name.Contains("ach_item"))
		{
			collider2D.SendMessage("ItemClicked");
		}
	}

	public IEnumerator HidePopup()
	{
		// Fades every child out over 0.33 seconds. Each child that has a SpriteRenderer or a
		// TextMesh must also carry a TransitionManager, or the cast call fails.
		for (int i = 0; i < gameObject.GetComponentsInChildren(typeof(Transform)).Length; i++)
		{
			GameObject go_go = gameObject.GetComponentsInChildren(typeof(Transform))[i].gameObject;
			if ((bool)go_go.GetComponent(typeof(SpriteRenderer)))
			{
				((TransitionManager)go_go.GetComponent(typeof(TransitionManager))).Opacity1Transition(0.33f, go_go, 0f);
			}
			if ((bool)go_go.GetComponent(typeof(TextMesh)))
			{
				((TransitionManager)go_go.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(0.33f, go_go, 0f);
			}
		}
		// The three messages go to the main camera before the wait, so they run while the fade is
		// still playing.
		Camera.main.SendMessage("CheckForUncollected");
		Camera.main.SendMessage("SetShopInfoFishes");
		Camera.main.SendMessage("BuyBtnUpdateFishInfo");
		// Destruction waits for the fade length, so the popup disappears only after it is fully
		// transparent.
		yield return new WaitForSeconds(0.33f);
		UnityEngine.Object.Destroy(gameObject);
	}

	public void ShowPopup()
	{
		Component[] componentsInChildren = animHolder.GetComponentsInChildren(typeof(Transform));
		foreach (Component child in componentsInChildren)
		{
			GameObject go = child.gameObject;
			if ((bool)go.GetComponent(typeof(SpriteRenderer)))
			{
				// Children whose names contain "Glow" fade only to half opacity, and all other
				// sprites fade to full opacity.
				if (!go.name.Contains("Glow"))
				{
					((TransitionManager)go.GetComponent(typeof(TransitionManager))).Opacity1Transition(0.33f, go, 1f);
				}
				else
				{
					((TransitionManager)go.GetComponent(typeof(TransitionManager))).Opacity1Transition(0.33f, go, 0.5f);
				}
			}
			if ((bool)go.GetComponent(typeof(TextMesh)))
			{
				((TransitionManager)go.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(0.33f, go, 1f);
			}
		}
		Camera.main.SendMessage("CallForLanguageVersion", gameObject);
	}

	public void PlaceItems()
	{
		// achievId counts through the achievements and wraps to 0. Each time it wraps, tierId goes
		// up by one.
		int achievId = 0;
		int tierId = 0;
		List<GameObject> frontItems = new List<GameObject>();
		List<GameObject> backItems = new List<GameObject>();
		progressArray = ((AchievmentsManager)Camera.main.GetComponent(typeof(AchievmentsManager))).progressArray;
		goals_arr = ((AchievmentsManager)Camera.main.GetComponent(typeof(AchievmentsManager))).goalsArray_inta;
		string completedKey = null;
		int itemIndex = 0;
		// Each achievement has three tiers, so icons_arr.Length * 3 items are built. achievId is the
		// achievement index, tierId the tier and itemIndex the flat index into goals_arr. With 13 icons:
		// itemIndex = 14 gives achievId = 1, tierId = 1.
		while (itemIndex < icons_arr.Length * 3)
		{
			GameObject itemGo = UnityEngine.Object.Instantiate<GameObject>(itemPrefab, itemPrefab.transform.position, itemPrefab.transform.rotation);
			Sprite sprite = null;
			Sprite spriteBg = null;
			string desc = null;
			int progress = default(int);
			int goal = default(int);
			Sprite coinpilesIco = null;
			int rewardAmount = default(int);
			sprite = icons_arr[achievId];
			desc = description_arr[achievId];
			// goals_arr is indexed by the flat counter, but progress, icon and text use achievId, so
			// all tiers of one achievement share the same progress value.
			goal = goals_arr[itemIndex];
			progress = progressArray[achievId];
			coinpilesIco = coinpilesIco_arr[tierId];
			spriteBg = badgeBg_arr[tierId];
			rewardAmount = awardsAm_arr[tierId];
			((AchievItem)itemGo.GetComponent(typeof(AchievItem))).SetItem(sprite, spriteBg, desc, progress, goal, coinpilesIco, rewardAmount, achievId, tierId);
			// Tiers not yet reached go to the back list.
			if (progress < goal)
			{
				backItems.Add(itemGo);
			}
			else
			{
				// Key for a reached tier, e.g. achievId = 0 and tierId = 2 gives "Achiev1_3Com". A stored
				// 1 sends the item to the back list, otherwise it goes to the front.
				completedKey = "Achiev" + (achievId + 1) + "_" + (tierId + 1) + "Com";
				if (PlayerPrefs.GetInt(completedKey) == 1)
				{
					backItems.Add(itemGo);
				}
				else
				{
					frontItems.Add(itemGo);
				}
			}
			if (achievId + 1 >= icons_arr.Length)
			{
				achievId = 0;
				tierId++;
			}
			else
			{
				achievId++;
			}
			itemIndex++;
		}
		// Reached tiers without a stored flag come first, and creation order is kept within each
		// group. The row counter then stacks them one unit apart downward, so the third item in
		// the combined list sits at local y = -2.
		frontItems.AddRange(backItems);
		int row = 0;
		foreach (GameObject item in frontItems)
		{
			GameObject gameObject2 = item;
			// The item is parented first and then placed, so its position is relative to
			// itemHolder.
			gameObject2.transform.parent = itemHolder.transform;
			gameObject2.transform.localPosition = new Vector3(0f, 0f, 0f);
			int posY = -row;
			Vector3 localPosition = gameObject2.transform.localPosition;
			localPosition.y = posY;
			gameObject2.transform.localPosition = localPosition;
			row++;
		}
	}

	public IEnumerator NavigateUp()
	{
		// Moves the list three rows per step. At navigatePos = 6 the target y is holderStartYPos +
		// 6 * yspaceLoop, reached over 0.22 seconds.
		if (navigatePos < 40)
		{
			((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlaySkinBook();
			navigatePos += 3;
			((TransitionManager)itemHolder.GetComponent(typeof(TransitionManager))).Movelocal1Transition(0.22f, itemHolder, new Vector3(itemHolder.transform.localPosition.x, holderStartYPos + yspaceLoop * (float)navigatePos, itemHolder.transform.localPosition.z));
		}
		// The wait matches the move duration, so the swipe blocker is released only after the move
		// ends, even when no move happened.
		yield return new WaitForSeconds(0.22f);
		moveblockerEnabled_bol = false;
	}

	public IEnumerator NavigateDown()
	{
		// At navigatePos = 0 nothing moves and no sound plays, but the blocker is still cleared
		// after the wait.
		if (navigatePos > 0)
		{
			((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlaySkinBook();
			navigatePos -= 3;
			((TransitionManager)itemHolder.GetComponent(typeof(TransitionManager))).Movelocal1Transition(0.22f, itemHolder, new Vector3(itemHolder.transform.localPosition.x, holderStartYPos + yspaceLoop * (float)navigatePos, itemHolder.transform.localPosition.z));
		}
		yield return new WaitForSeconds(0.22f);
		moveblockerEnabled_bol = false;
	}
}
