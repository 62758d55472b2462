/*
 * Animates the popup's three stage items when the player swipes, fills its text labels from a
 * localization grid, and decides whether each item shows an unlock icon. ShowSwipe pushes item1 to
 * item3 sideways, tweens them back to their stored rest positions while fading their sprites and
 * text, then waits the swipe time before turning input back on. LanguageGridReceived unpacks a
 * language index, string grid and font and writes fixed grid columns into the labels.
 * unlockIcoCheck picks one item's icon and shows it only for listed stages that
 * CampaingUnlocksManager reports as not unlocked.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using System.Runtime;
public partial class LevelSelectPopup : MonoBehaviour
{
	/// <summary>
	/// Coroutine, so it must be run with StartCoroutine. "left" starts the items to the left of
	/// rest so they slide right; any other value, null included, starts them to the right. Each
	/// item keeps its current y, so only x and z are reset.
	/// </summary>
	public virtual IEnumerator ShowSwipe(string side)
	{
		if (String.Equals(side, "left"))
		{
			// Example: item1LocalPos.x = 0 and itemMoxeX = 5 put item1 at x = -5, and the tween
			// below carries it back to 0.
			item1.transform.localPosition = new Vector3(item1LocalPos.x - itemMoxeX, item1.transform.localPosition.y, item1LocalPos.z);
			item2.transform.localPosition = new Vector3(item2LocalPos.x - itemMoxeX, item2.transform.localPosition.y, item2LocalPos.z);
			item3.transform.localPosition = new Vector3(item3LocalPos.x - itemMoxeX, item3.transform.localPosition.y, item3LocalPos.z);
		}
		else
		{
			item1.transform.localPosition = new Vector3(item1LocalPos.x + itemMoxeX, item1.transform.localPosition.y, item1LocalPos.z);
			item2.transform.localPosition = new Vector3(item2LocalPos.x + itemMoxeX, item2.transform.localPosition.y, item2LocalPos.z);
			item3.transform.localPosition = new Vector3(item3LocalPos.x + itemMoxeX, item3.transform.localPosition.y, item3LocalPos.z);
		}
		((TransitionManager)item1.GetComponent(typeof(TransitionManager))).Movelocal1Transition(animTimeSwipe, item1, new Vector3(item1LocalPos.x, item1.transform.localPosition.y, item1LocalPos.z));
		((TransitionManager)item2.GetComponent(typeof(TransitionManager))).Movelocal1Transition(animTimeSwipe, item2, new Vector3(item2LocalPos.x, item2.transform.localPosition.y, item2LocalPos.z));
		((TransitionManager)item3.GetComponent(typeof(TransitionManager))).Movelocal1Transition(animTimeSwipe, item3, new Vector3(item3LocalPos.x, item3.transform.localPosition.y, item3LocalPos.z));
		// Both branches set animTo to 1, so sprites and text always fade to full opacity; only the
		// glow target changes per item.
		var animTo = default(float);
		var animToGlow = default(float);
		// item1 matches currBiggestStageSelected, item2 that value minus 1 and item3 minus 2.
		// Example: currBiggestStageSelected 9 and activeItemNum 8 give item2 the glow.
		if (activeItemNum == currBiggestStageSelected)
		{
			animTo = 1;
			animToGlow = 1;
		}
		else
		{
			animTo = 1;
			animToGlow = 0;
		}
		// The result includes item1's own transform as well as its children.
		Component[] transforms1 = item1.GetComponentsInChildren(typeof(Transform));
		foreach (var go_goI1 in transforms1)
			{
				// Sprites whose names hold none of glow, lock or select fade to animTo; glow and
				// select sprites fade to animToGlow; lock sprites always go to 1. Every matched
				// object must carry a TransitionManager for these calls to work.
				if (((GameObject)go_goI1.gameObject).GetComponent(typeof(SpriteRenderer)))
				{
					if (!((GameObject)go_goI1.gameObject).name.Contains("glow") && !((GameObject)go_goI1.gameObject).name.Contains("lock") && !((GameObject)go_goI1.gameObject).name.Contains("select"))
					{
						((TransitionManager)go_goI1.gameObject.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime, go_goI1.gameObject, animTo);
					}
					else
					{
						if (!((GameObject)go_goI1.gameObject).name.Contains("lock"))
						{
							((TransitionManager)go_goI1.gameObject.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime, go_goI1.gameObject, animToGlow);
						}
						else
						{
							((TransitionManager)go_goI1.gameObject.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime, go_goI1.gameObject, 1);
						}
					}
				}
				// Text fades over animTimeSwipe, while sprites above use animTime.
				if (((GameObject)go_goI1.gameObject).GetComponent(typeof(TextMesh)))
				{
					((TransitionManager)go_goI1.gameObject.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(animTimeSwipe, go_goI1.gameObject, animTo);
				}
			}
		// Same glow rule as item1, one stage lower.
		if (activeItemNum == currBiggestStageSelected - 1)
		{
			animTo = 1;
			animToGlow = 1;
		}
		else
		{
			animTo = 1;
			animToGlow = 0;
		}
		var transforms2 = item2.GetComponentsInChildren(typeof(Transform));
		foreach (var go_goI2 in transforms2)
			{
				if (((GameObject)go_goI2.gameObject).GetComponent(typeof(SpriteRenderer)))
				{
					if (!((GameObject)go_goI2.gameObject).name.Contains("glow") && !((GameObject)go_goI2.gameObject).name.Contains("lock") && !((GameObject)go_goI2.gameObject).name.Contains("select"))
					{
						((TransitionManager)go_goI2.gameObject.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime, go_goI2.gameObject, animTo);
					}
					else
					{
						if (!((GameObject)go_goI2.gameObject).name.Contains("lock"))
						{
							((TransitionManager)go_goI2.gameObject.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime, go_goI2.gameObject, animToGlow);
						}
						else
						{
							((TransitionManager)go_goI2.gameObject.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime, go_goI2.gameObject, 1);
						}
					}
				}
				if (((GameObject)go_goI2.gameObject).GetComponent(typeof(TextMesh)))
				{
					((TransitionManager)go_goI2.gameObject.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(animTimeSwipe, go_goI2.gameObject, animTo);
				}
			}
		// Same glow rule, two stages lower.
		if (activeItemNum == currBiggestStageSelected - 2)
		{
			animTo = 1;
			animToGlow = 1;
		}
		else
		{
			animTo = 1;
			animToGlow = 0;
		}
		Component[] transforms3 = item3.GetComponentsInChildren(typeof(Transform));
		foreach (var go_goI3 in transforms3)
			{
				if (((GameObject)go_goI3.gameObject).GetComponent(typeof(SpriteRenderer)))
				{
					if (!((GameObject)go_goI3.gameObject).name.Contains("glow") && !((GameObject)go_goI3.gameObject).name.Contains("lock") && !((GameObject)go_goI3.gameObject).name.Contains("select"))
					{
						((TransitionManager)go_goI3.gameObject.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime, go_goI3.gameObject, animTo);
					}
					else
					{
						if (!((GameObject)go_goI3.gameObject).name.Contains("lock"))
						{
							((TransitionManager)go_goI3.gameObject.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime, go_goI3.gameObject, animToGlow);
						}
						else
						{
							((TransitionManager)go_goI3.gameObject.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime, go_goI3.gameObject, 1);
						}
					}
				}
				if (((GameObject)go_goI3.gameObject).GetComponent(typeof(TextMesh)))
				{
					((TransitionManager)go_goI3.gameObject.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(animTimeSwipe, go_goI3.gameObject, animTo);
				}
			}
		// The flags change only after the full swipe duration, the same time the position tweens
		// were given, so input resumes with the items at rest.
		yield return new WaitForSeconds(animTimeSwipe);
		buttonsActive_bol = true;
		moveblockerEnabled_bol = false;
	}
	
	/// <summary>
	/// arr holds a boxed int language index at 0, a string grid indexed as [language, column] at 1,
	/// and a Font at 2; each row needs at least 134 columns for the lookups below.
	/// </summary>
	public virtual void LanguageGridReceived(UnityScript.Lang.Array arr)
	{
		csvGrid = ((string[,])(arr[1]));
		languageNumber = Boo.Lang.Runtime.RuntimeServices.UnboxInt32((arr[0]));
		stage_str = csvGrid[languageNumber, 61].ToUpper();
		string ironSourceBanner1_ts = csvGrid[languageNumber, 133].ToUpper().Replace(" ", " ");
		((TextMesh)toptitle_go.GetComponent(typeof(TextMesh))).text = ironSourceBanner1_ts;
		((TextMesh)stagebottxt_go.GetComponent(typeof(TextMesh))).text = stage_str;
		((TextMesh)selectedbottxt_go.GetComponent(typeof(TextMesh))).text = csvGrid[languageNumber, 132].ToUpper();
		// One completed string is shared by all three items' info labels.
		compleated_str = csvGrid[languageNumber, 69].ToUpper();
		((TextMesh)i1_compleatedInfo.GetComponent(typeof(TextMesh))).text = compleated_str;
		((TextMesh)i2_compleatedInfo.GetComponent(typeof(TextMesh))).text = compleated_str;
		((TextMesh)i3_compleatedInfo.GetComponent(typeof(TextMesh))).text = compleated_str;
		((TextMesh)collect1DescTxt_go.GetComponent(typeof(TextMesh))).text = csvGrid[languageNumber, 59].ToUpper();
		((TextMesh)collect2DescTxt_go.GetComponent(typeof(TextMesh))).text = csvGrid[languageNumber, 59].ToUpper();
		((TextMesh)collect3DescTxt_go.GetComponent(typeof(TextMesh))).text = csvGrid[languageNumber, 59].ToUpper();
		// The font is applied only when languageNumber is 0; other languages keep the fonts
		// already set.
		Font font = ((Font)(arr[2]));
		if (languageNumber == 0)
		{
			// Covers every TextMesh anywhere under the popup, including on its own object.
			Component[] components = gameObject.GetComponentsInChildren(typeof(Transform));
			foreach (var i_transform in components)
				{
					var currGo = i_transform.gameObject;
					if (((GameObject)currGo).GetComponent(typeof(TextMesh)))
					{
						((TextMesh)currGo.GetComponent(typeof(TextMesh))).font = font;
						Renderer textRenderer = (Renderer)currGo.GetComponent(typeof(Renderer));
						// The renderer must use the font's material so the glyph texture matches
						// the new font.
						textRenderer.sharedMaterial = font.material;
						((TextMesh)currGo.GetComponent(typeof(TextMesh))).fontStyle = FontStyle.Normal;
					}
				}
		}
	}
	
	/// <summary>
	/// focusItemNum must be 1, 2 or 3; any other value leaves currGo null and the SetActive calls
	/// below would fail.
	/// </summary>
	public virtual void unlockIcoCheck(int focusItemNum, int stageToCheck)
	{
		GameObject currGo = null;
		if (focusItemNum == 1)
		{
			currGo = i1_unlockCatIco;
		}
		if (focusItemNum == 2)
		{
			currGo = i2_unlockCatIco;
		}
		if (focusItemNum == 3)
		{
			currGo = i3_unlockCatIco;
		}
		// Stages at or above skinUnlockBiggestNum_int always hide the icon.
		if (stageToCheck < skinUnlockBiggestNum_int)
		{
			switch (stageToCheck)
			{
				// Only these stages can show an icon; they step by 9 apart from 53 to 63, which
				// steps by 10.
				case 8:
				case 17:
				case 26:
				case 35:
				case 44:
				case 53:
				case 63:
				case 72:
				case 81:
				case 90:
				case 99:
				case 108:
					// Element 0 is compared with "unlocked" and element 2 is read as the Sprite to
					// display.
					UnityScript.Lang.Array lockData_strArr = ((CampaingUnlocksManager)Camera.main.GetComponent(typeof(CampaingUnlocksManager))).GetLockedData(stageToCheck);
					// Example: stage 17 below the limit and reported as locked shows its sprite on
					// the chosen icon; if reported unlocked the icon is hidden.
					if (!Equals((lockData_strArr[0]), "unlocked"))
					{
						((SpriteRenderer)currGo.GetComponent(typeof(SpriteRenderer))).sprite = (Sprite)(lockData_strArr[2]);
						currGo.SetActive(true);
					}
					else
					{
						currGo.SetActive(false);
					}
					break;
				// Any stage not listed hides the icon.
				default:
					currGo.SetActive(false);
					break;
			}
		}
		else
		{
			currGo.SetActive(false);
		}
	}
}
