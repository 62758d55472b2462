/*
 * Displays one achievement row. SetItem fills its icons, description, progress text and reward
 * amount, then reads a PlayerPrefs flag to decide whether the reward can still be claimed, and
 * finally starts ShowItem to fade the row's children in. Start sends "CallForLanguageVersion" to
 * the main camera with this GameObject, and LanguageGridReceived takes an array holding the
 * language number, a text grid and a font. Clicks go through ItemClicked to ClickPositive, which
 * pays the reward and stores the claimed flag, or to ClickNegative, which shakes the coin icon.
 * The flags set in SetItem carry its decision over to these later calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class AchievItem : MonoBehaviour
{
	public GameObject icon_go;
	public GameObject badge_go;
	public GameObject desc_go;
	public GameObject progress_go;
	public GameObject coinsico_go;
	public GameObject coinamount_go;
	public GameObject coinamountico;
	public GameObject compleatedIco_go;

	public string achString;

	/// <summary>
	/// Indexed as [language, entry]. Only entry 69, the completed label, is read here.
	/// </summary>
	private string[,] csvGrid;
	private int languageNumber;
	private string compleated_str;
	/// <summary>
	/// Set when SetItem finds the goal reached, so a language that arrives later still relabels the
	/// progress text.
	/// </summary>
	private bool resetstring_bol;
	/// <summary>
	/// True only for a completed, unclaimed item. It makes ItemClicked choose ClickPositive.
	/// </summary>
	private bool clickPossible_bol;
	private int rewardCoinsAmount;
	/// <summary>
	/// When true, the coin parts fade to full opacity and the coin icon shakes at the end of
	/// ShowItem. Otherwise they stop at half opacity.
	/// </summary>
	private bool coinpileOpacityFull_bol;

	public GameObject audioSourceObj;


	// Language number, text grid and font received
	public virtual void LanguageGridReceived(UnityScript.Lang.Array arr)
	{
		// The array is expected as [0] a boxed int language number, [1] a string grid and [2] a
		// Font.
		csvGrid = (string[,]) arr[1];
		languageNumber = RuntimeServices.UnboxInt32(arr[0]);
		compleated_str = (csvGrid[languageNumber, 69]).ToUpper();

        var localFont = (Font) arr[2];

        // Only for language 0, every TextMesh under this object gets the supplied font, its
        // material and normal style. Other languages keep their existing fonts.
        if (languageNumber == 0)
        {
            var transforms = gameObject.GetComponentsInChildren(typeof(Transform));
            foreach(Transform go_go in transforms)
            {
                var go = go_go.gameObject;
                if(go.GetComponent(typeof(TextMesh)))
                {
                    ((TextMesh) go.GetComponent(typeof(TextMesh))).font = localFont;
				    // The renderer's material is swapped together with the font, because the
				    // TextMesh draws glyphs from that material's texture.
				    var renderer = (Renderer) go.GetComponent(typeof(Renderer));
                    renderer.sharedMaterial = localFont.material;
                    ((TextMesh) go.GetComponent(typeof(TextMesh))).fontStyle = FontStyle.Normal;
                }
            }
        }

		// Covers SetItem running before the language arrived, when compleated_str was still unset.
		if (resetstring_bol == true)
			((TextMesh)progress_go.GetComponent(typeof(TextMesh))).text = compleated_str;
	}

	// Setup all texts and icons inside the item
	public virtual void SetItem(Sprite icon, Sprite iconBg, string desc, int progress, int goal, Sprite coinico, int rewardAmount, int id, int tierid)
	{
		
		((SpriteRenderer)icon_go.GetComponent(typeof(SpriteRenderer))).sprite = icon;
		((SpriteRenderer)badge_go.GetComponent(typeof(SpriteRenderer))).sprite = iconBg;
		((TextMesh)desc_go.GetComponent(typeof(TextMesh))).text = desc;
		((TextMesh)coinamount_go.GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(rewardAmount, string.Empty);
		// Kept for ClickPositive, which sends it to the camera.
		rewardCoinsAmount = rewardAmount;

		// if the requirement is not compleated yet
		if (progress < goal)
		{
			((TextMesh)progress_go.GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(progress, "/"), goal);
			((SpriteRenderer)coinsico_go.GetComponent(typeof(SpriteRenderer))).sprite = coinico;
			// An unfinished item shows, for example, "3/10" with the coin icon and no check mark.
			// SetItem does not set clickPossible_bol on this path, so a click only shakes.
			compleatedIco_go.SetActive(false);
		}
		else
		{
			// Built from 1-based indexes, so id 0 with tierid 2 gives "Achiev1_3Com".
			// AchievmentsManager checks the same keys.
			achString = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Achiev", id + 1), "_"), tierid + 1), "Com");
			((TextMesh)progress_go.GetComponent(typeof(TextMesh))).text = compleated_str;

			// Give the progress text the color of the reward amount text
			float alpha = ((TextMesh) coinamount_go.GetComponent(typeof(TextMesh))).color.r;
			// The r, g and b channels are copied one at a time from the reward-amount text. The
			// variable named alpha holds each channel in turn, and the progress text keeps its own
			// alpha.
			Color tempColor = ((TextMesh) progress_go.GetComponent(typeof(TextMesh))).color;

			tempColor.r = alpha;
			((TextMesh) progress_go.GetComponent(typeof(TextMesh))).color = tempColor;
			alpha = ((TextMesh) coinamount_go.GetComponent (typeof(TextMesh))).color.g;
			tempColor = ((TextMesh) progress_go.GetComponent(typeof(TextMesh))).color;

			tempColor.g = alpha;
			((TextMesh) progress_go.GetComponent(typeof(TextMesh))).color = tempColor;
			alpha = ((TextMesh) coinamount_go.GetComponent(typeof(TextMesh))).color.b;
			tempColor = ((TextMesh) progress_go.GetComponent(typeof(TextMesh))).color;

			tempColor.b = alpha;
			((TextMesh) progress_go.GetComponent(typeof(TextMesh))).color = tempColor;
			resetstring_bol = true;

			// if it was allready completed and claimed, there will be a mark on it
			if (PlayerPrefs.GetInt(achString) == 1)
			{
				// Already claimed: the check mark is shown, the coin icon is hidden and the
				// collider is turned off, so clicks no longer arrive. The coin parts then fade
				// only to half.
				compleatedIco_go.SetActive(true);
				coinsico_go.SetActive(false);
				((BoxCollider2D) gameObject.GetComponent(typeof(BoxCollider2D))).enabled = false;
			}
			else
			{
				compleatedIco_go.SetActive(false);
				// Completed but unclaimed: the coin parts get full opacity and clicks are allowed
				// to pay out.
				coinpileOpacityFull_bol = true;
				clickPossible_bol = true;
			}
		}
		// Started after the flags above are set, because ShowItem reads coinpileOpacityFull_bol.
		StartCoroutine(ShowItem());
	}

	// Asks for language
	public virtual void Start()
	{
		((Camera) Camera.main).SendMessage("CallForLanguageVersion", gameObject);
		// Found by object name. Both click handlers need its AudioSourceController.
		audioSourceObj = GameObject.Find("AudioSource");
	}


	// If clicked calls ClickPositive or ClickNegative
	public virtual void ItemClicked()
	{
		if (clickPossible_bol == true)
			ClickPositive();
		else
			StartCoroutine(ClickNegative());
	}


	// No award shake animation
	public virtual System.Collections.IEnumerator ClickNegative()
	{
		((TransitionManager) coinsico_go.GetComponent(typeof(TransitionManager))).ShakeObjectLocal(coinsico_go, 0.1f, 0.006f);
		((AudioSourceController) audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayLockedLock();
		((BoxCollider2D) gameObject.GetComponent(typeof(BoxCollider2D))).enabled = false;

		// The collider stays off for 0.3 s so that repeated taps during the shake are ignored.
		yield return new WaitForSeconds(0.3f);
		((BoxCollider2D) gameObject.GetComponent(typeof(BoxCollider2D))).enabled = true;
	}

	// Awards the player and changes the visuals
	public virtual void ClickPositive()
	{
		((TransitionManager) coinsico_go.GetComponent(typeof(TransitionManager))).ShakeObjectLocal(coinsico_go, 0.2f, 0.006f);
		((BoxCollider2D) gameObject.GetComponent(typeof(BoxCollider2D))).enabled = false;
		// The collider was disabled just above, which is what stops a second claim.
		coinsico_go.SetActive(false);
		((TextMesh) progress_go.GetComponent(typeof(TextMesh))).text = compleated_str;
		compleatedIco_go.SetActive(true);
		((TransitionManager) coinsico_go.GetComponent(typeof(TransitionManager))).Opacity1Transition(0.3f, coinsico_go, 0.5f);
		((AudioSourceController) audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayClick();
		((Camera) Camera.main).SendMessage("SaveMoneyFixAmount", rewardCoinsAmount);
		((Camera) Camera.main).SendMessage("CoinAdd", rewardCoinsAmount);
		// The flag is written and saved at once, so SetItem and CheckForUncollected treat the item
		// as claimed from now on.
		PlayerPrefs.SetInt(achString, 1);
		PlayerPrefs.Save();
	}


	// Fades in all parts of the item
	public virtual System.Collections.IEnumerator ShowItem()
	{
		Component[] transforms = gameObject.GetComponentsInChildren(
			typeof(Transform)
		);

		// The children returned include this object itself. Every child with a SpriteRenderer or
		// TextMesh must also have a TransitionManager.
		object[] components_local = ((System.Array)transforms).Clone() as object[];
		for(int i = 0; i < ((System.Array)components_local).Length; i++)
        {
			Transform container_tran = (Transform) components_local[i];
            GameObject go = container_tran.gameObject;
			if ((bool) go.GetComponent(typeof(SpriteRenderer)))
			{
				// A child whose name contains "coin" or "award_txt" is treated as a reward part.
				// Reward parts fade to 1 only when coinpileOpacityFull_bol is set, otherwise to
				// 0.5, and every other part fades to 1.
				if (go.name.Contains("coinpile") == false && go.name.Contains("coin") == false && go.name.Contains("award_txt") == false)
					((TransitionManager) go.GetComponent(typeof(TransitionManager))).Opacity1Transition(0.3f, go, 1f);
				else if (coinpileOpacityFull_bol == true)
					((TransitionManager) go.GetComponent(typeof(TransitionManager))).Opacity1Transition(0.3f, go, 1f);
				else
					((TransitionManager) go.GetComponent(typeof(TransitionManager))).Opacity1Transition(0.3f, go, 0.5f);
			}
			if ((bool) go.GetComponent(typeof(TextMesh)))
			{
				if (go.name.Contains("coinpile") == false && go.name.Contains("coin") == false && go.name.Contains("award_txt") == false)
					((TransitionManager) go.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(0.3f, go, 1f);
				else if (coinpileOpacityFull_bol == true)
					((TransitionManager) go.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(0.3f, go, 1f);
				else
					((TransitionManager) go.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(0.3f, go, 0.5f);
			}
		}
		// Slightly longer than the 0.3 s fades, so the shake starts after they finish.
		yield return new WaitForSeconds(0.35f);
		
		if (coinpileOpacityFull_bol == true)
			((TransitionManager)coinsico_go.GetComponent(typeof(TransitionManager))).ShakeObjectLocal(coinsico_go, 0.035f, 0f);
	}

	public virtual void Update()
	{
	}
	
	public virtual void Main()
	{
	}
}
