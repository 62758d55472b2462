using UnityEngine;
using System.Collections;
using UnityScript.Lang;
using Boo.Lang;

public partial class LevelSelectPopup : MonoBehaviour
{
	/// <summary>
	/// Fades item1 to its resting look over animTime. Plain sprites, the lock and text go to full
	/// opacity, while glow and select sprites go to 0. Children are matched the same way as in
	/// SwipeShow.
	/// </summary>
	public virtual void HideItem1 ()
	{
		Component[] children = item1.GetComponentsInChildren(typeof(Transform));
		foreach (Transform child in children)
		{
			var childObj = child.gameObject;
			if (childObj.GetComponent(typeof(SpriteRenderer)))
			{
				// The outer test picks sprites whose name has none of "glow", "lock" or "select".
				// The inner test sends "lock" to 1 and the rest, glow and select, to 0.
				if ((!childObj.name.Contains("glow")) && ((!childObj.name.Contains("lock")) && !childObj.name.Contains("select")))
				{
					((TransitionManager)childObj.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime, childObj, 1);
				}
				else
				{
					if (!childObj.name.Contains("lock"))
					{
						((TransitionManager)childObj.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime, childObj, 0);
					}
					else
					{
						((TransitionManager)childObj.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime, childObj, 1);
					}
				}
			}
			if (childObj.GetComponent(typeof(TextMesh)))
			{
				((TransitionManager)childObj.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(animTime, childObj, 1);
			}
		}
	}

	/// <summary>
	/// Same as HideItem1, for item2.
	/// </summary>
	public virtual void HideItem2 ()
	{
		Component[] children = item2.GetComponentsInChildren(typeof(Transform));
		foreach (Transform child in children)
		{
			var childObj = child.gameObject;
			if (childObj.GetComponent(typeof(SpriteRenderer)))
			{
				if ((!childObj.name.Contains("glow")) && ((!childObj.name.Contains("lock")) && !childObj.name.Contains("select")))
				{
					((TransitionManager)childObj.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime, childObj, 1);
				}
				else
				{
					if (!childObj.name.Contains("lock"))
					{
						((TransitionManager)childObj.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime, childObj, 0);
					}
					else
					{
						((TransitionManager)childObj.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime, childObj, 1);
					}
				}
			}
			if (childObj.GetComponent(typeof(TextMesh)))
			{
				((TransitionManager)childObj.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(animTime, childObj, 1);
			}
		}
	}

	/// <summary>
	/// Same as HideItem1, for item3.
	/// </summary>
	public virtual void HideItem3 ()
	{
		Component[] children = item3.GetComponentsInChildren(typeof(Transform));
		foreach (Transform child in children)
		{
			var childObj = child.gameObject;
			if (childObj.GetComponent(typeof(SpriteRenderer)))
			{
				if ((!childObj.name.Contains("glow")) && ((!childObj.name.Contains("lock")) && !childObj.name.Contains("select")))
				{
					((TransitionManager)childObj.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime, childObj, 1);
				}
				else
				{
					if (!childObj.name.Contains("lock"))
					{
						((TransitionManager)childObj.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime, childObj, 0);
					}
					else
					{
						((TransitionManager)childObj.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime, childObj, 1);
					}
				}
			}
			if (childObj.GetComponent(typeof(TextMesh)))
			{
				((TransitionManager)childObj.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(animTime, childObj, 1);
			}
		}
	}

	/// <summary>
	/// This is an explicit iterator class for the arrow press coroutine. _state picks which step
	/// MoveNext runs next, and Yield sets the next state along with the wait to return.
	/// </summary>
	[System.Serializable]
	internal sealed class ArrowPressGenerator : GenericGenerator<WaitForSeconds>
	{
		internal string side;

		internal LevelSelectPopup owner;

		public ArrowPressGenerator (string side, LevelSelectPopup self_) : base()
		{
			this.side = side;
			owner = self_;
		}

		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator ()
		{
			return new ArrowPressEnumerator(side, owner);
		}

		[System.Serializable]
		internal sealed class ArrowPressEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			internal string side;

			internal LevelSelectPopup owner;

			public ArrowPressEnumerator (string side, LevelSelectPopup self_) : base()
			{
				this.side = side;
				owner = self_;
			}

			/// <summary>
			/// State 0 runs on the first step and always disables the buttons. If a page swipe
			/// starts, this coroutine ends with buttonsActive_bol still false, and SwipeShow turns
			/// it back on later. If the arrow shakes at an edge, state 2 (left) or state 3 (right)
			/// turns it back on after 0.4 s. State 1 means finished.
			/// </summary>
			public override bool MoveNext ()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					// The left edge case resumes here after its 0.4 s shake. Because side is
					// "left", CheckRight finds nothing to do and ends the coroutine.
					owner.buttonsActive_bol = true;
					return CheckRight();
				case 3:
					owner.buttonsActive_bol = true;
					YieldDefault(1);
					return false;
				case 0:
				default:
					// Buttons are disabled before the side is checked, so a side other than "left"
					// or "right" leaves them disabled when the coroutine ends.
					owner.buttonsActive_bol = false;
					if (side == "left")
					{
						// Paging left needs at least three stages below the current one. With
						// currBiggestStageSelected = 5, 5 - 3 = 2 > -1, so it pages; with 2, 2 - 3
						// = -1 is not above -1, so the arrow shakes instead.
						if (owner.currBiggestStageSelected - 3 > -1)
						{
							owner.StartCoroutine(owner.SwipeHide("left"));
							((AudioSourceController)owner.audioSourceObj.GetComponent(typeof(AudioSourceController))).PlaySkinBook();
						}
						else
						{
							((TransitionManager)owner.arrowL.GetComponent(typeof(TransitionManager))).ShakeObject(owner.arrowL, 0.1f, 0.006f);
							((AudioSourceController)owner.audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayClickSpecial();
							// Yielding here skips CheckRight on this step. It runs on the next
							// step, in state 2.
							return Yield(2, new WaitForSeconds(0.4f));
						}
					}
					return CheckRight();
				}
			}

			private bool CheckRight ()
			{
				if (side == "right")
				{
					// Paging right is allowed only if a full page of three fits under
					// biggestStageToShowNum. With a limit of 8, a current value of 5 pages (5 + 3
					// = 8), but 6 shakes (6 + 3 = 9).
					if (owner.currBiggestStageSelected + 3 <= owner.biggestStageToShowNum)
					{
						owner.StartCoroutine(owner.SwipeHide("right"));
						((AudioSourceController)owner.audioSourceObj.GetComponent(typeof(AudioSourceController))).PlaySkinBook();
					}
					else
					{
						((TransitionManager)owner.arrowR.GetComponent(typeof(TransitionManager))).ShakeObject(owner.arrowR, 0.1f, 0.006f);
						((AudioSourceController)owner.audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayClickSpecial();
						return Yield(3, new WaitForSeconds(0.4f));
					}
				}
				// This is reached when a right swipe started, or when side is not "right". Either
				// way the coroutine is done.
				YieldDefault(1);
				return false;
			}
		}
	}

	/// <summary>
	/// Slides all three items out by itemMoxeX while fading every sprite and text to 0. It then
	/// advances currBiggestStageSelected by three and refills the items.
	/// </summary>
	[System.Serializable]
	internal sealed class SwipeHideGenerator : GenericGenerator<WaitForSeconds>
	{
		internal string side;

		internal LevelSelectPopup owner;

		public SwipeHideGenerator (string side, LevelSelectPopup self_) : base()
		{
			this.side = side;
			owner = self_;
		}

		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator ()
		{
			return new SwipeHideEnumerator(side, owner);
		}

		[System.Serializable]
		internal sealed class SwipeHideEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			internal Component[] item1Children;

			internal GameObject item1Obj;

			internal Component[] item2Children;

			internal GameObject item2Obj;

			internal Component[] item3Children;

			internal GameObject item3Obj;

			internal int index1;

			internal Component[] array1;

			internal int length1;

			internal int index2;

			internal Component[] array2;

			internal int length2;

			internal int index3;

			internal Component[] array3;

			internal int length3;

			internal string side;

			internal LevelSelectPopup owner;

			public SwipeHideEnumerator (string side, LevelSelectPopup self_) : base()
			{
				this.side = side;
				owner = self_;
			}

			/// <summary>
			/// The current page is shifted only in state 2, after the fade-out wait, so
			/// SetObjectsSwipe refills the three items while they are invisible and off to one
			/// side.
			/// </summary>
			public override bool MoveNext ()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					if (side == "left")
					{
						// A step of three matches the three items shown. The range checks in
						// ArrowPress keep the result at 0 or more and no more than
						// biggestStageToShowNum.
						owner.currBiggestStageSelected = owner.currBiggestStageSelected - 3;
					}
					else
					{
						owner.currBiggestStageSelected = owner.currBiggestStageSelected + 3;
					}
					owner.SetObjectsSwipe(owner.currBiggestStageSelected, side);
					YieldDefault(1);
					return false;
				case 0:
				default:
					// A left press moves the items out by +itemMoxeX, and SwipeShow then brings
					// them in from -itemMoxeX. A right press mirrors this, so the content seems to
					// travel one way. x and z are measured from the stored home positions, so
					// repeated swipes do not drift. y keeps its current value.
					if (side == "left")
					{
						((TransitionManager)owner.item1.GetComponent(typeof(TransitionManager))).Movelocal1Transition(owner.animTimeSwipe, owner.item1, new Vector3(owner.item1LocalPos.x + owner.itemMoxeX, owner.item1.transform.localPosition.y, owner.item1LocalPos.z));
						((TransitionManager)owner.item2.GetComponent(typeof(TransitionManager))).Movelocal1Transition(owner.animTimeSwipe, owner.item2, new Vector3(owner.item2LocalPos.x + owner.itemMoxeX, owner.item2.transform.localPosition.y, owner.item2LocalPos.z));
						((TransitionManager)owner.item3.GetComponent(typeof(TransitionManager))).Movelocal1Transition(owner.animTimeSwipe, owner.item3, new Vector3(owner.item3LocalPos.x + owner.itemMoxeX, owner.item3.transform.localPosition.y, owner.item3LocalPos.z));
					}
					else
					{
						((TransitionManager)owner.item1.GetComponent(typeof(TransitionManager))).Movelocal1Transition(owner.animTimeSwipe, owner.item1, new Vector3(owner.item1LocalPos.x - owner.itemMoxeX, owner.item1.transform.localPosition.y, owner.item1LocalPos.z));
						((TransitionManager)owner.item2.GetComponent(typeof(TransitionManager))).Movelocal1Transition(owner.animTimeSwipe, owner.item2, new Vector3(owner.item2LocalPos.x - owner.itemMoxeX, owner.item2.transform.localPosition.y, owner.item2LocalPos.z));
						((TransitionManager)owner.item3.GetComponent(typeof(TransitionManager))).Movelocal1Transition(owner.animTimeSwipe, owner.item3, new Vector3(owner.item3LocalPos.x - owner.itemMoxeX, owner.item3.transform.localPosition.y, owner.item3LocalPos.z));
					}
					// GetComponentsInChildren also returns the item's own Transform. By default it
					// skips inactive children, so those keep their opacity. Each child with a
					// SpriteRenderer or TextMesh must also carry a TransitionManager, or the cast
					// gives null and the call throws.
					item1Children = owner.item1.GetComponentsInChildren(typeof(Transform));
					index1 = 0;
					array1 = item1Children;
					length1 = array1.Length;
					while (index1 < length1)
					{
						item1Obj = ((Transform)array1[index1]).gameObject;
						if (item1Obj.GetComponent(typeof(SpriteRenderer)))
						{
							((TransitionManager)item1Obj.GetComponent(typeof(TransitionManager))).Opacity1Transition(owner.animTimeSwipe, item1Obj, 0);
						}
						if (item1Obj.GetComponent(typeof(TextMesh)))
						{
							((TransitionManager)item1Obj.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(owner.animTimeSwipe, item1Obj, 0);
						}
						index1++;
					}
					item2Children = owner.item2.GetComponentsInChildren(typeof(Transform));
					index2 = 0;
					array2 = item2Children;
					length2 = array2.Length;
					while (index2 < length2)
					{
						item2Obj = ((Transform)array2[index2]).gameObject;
						if (item2Obj.GetComponent(typeof(SpriteRenderer)))
						{
							((TransitionManager)item2Obj.GetComponent(typeof(TransitionManager))).Opacity1Transition(owner.animTimeSwipe, item2Obj, 0);
						}
						if (item2Obj.GetComponent(typeof(TextMesh)))
						{
							((TransitionManager)item2Obj.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(owner.animTimeSwipe, item2Obj, 0);
						}
						index2++;
					}
					item3Children = owner.item3.GetComponentsInChildren(typeof(Transform));
					index3 = 0;
					array3 = item3Children;
					length3 = array3.Length;
					while (index3 < length3)
					{
						item3Obj = ((Transform)array3[index3]).gameObject;
						if (item3Obj.GetComponent(typeof(SpriteRenderer)))
						{
							((TransitionManager)item3Obj.GetComponent(typeof(TransitionManager))).Opacity1Transition(owner.animTimeSwipe, item3Obj, 0);
						}
						if (item3Obj.GetComponent(typeof(TextMesh)))
						{
							((TransitionManager)item3Obj.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(owner.animTimeSwipe, item3Obj, 0);
						}
						index3++;
					}
					// Waiting for the full slide time lets the fade and the move finish before
					// state 2 swaps the content.
					return Yield(2, new WaitForSeconds(owner.animTimeSwipe));
				}
			}
		}
	}

	/// <summary>
	/// Brings the refilled items back in from the side opposite the hide move. Opacity is restored,
	/// with highlights only on the active stage, and the input is unlocked afterwards.
	/// </summary>
	[System.Serializable]
	internal sealed class SwipeShowGenerator : GenericGenerator<WaitForSeconds>
	{
		internal string side;

		internal LevelSelectPopup owner;

		public SwipeShowGenerator (string side, LevelSelectPopup self_) : base()
		{
			this.side = side;
			owner = self_;
		}

		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator ()
		{
			return new SwipeShowEnumerator(side, owner);
		}

		[System.Serializable]
		internal sealed class SwipeShowEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			internal float mainOpacity;

			internal float highlightOpacity;

			internal Component[] item1Children;

			internal GameObject item1Obj;

			internal Component[] item2Children;

			internal GameObject item2Obj;

			internal Component[] item3Children;

			internal GameObject item3Obj;

			internal int index1;

			internal Component[] array1;

			internal int length1;

			internal int index2;

			internal Component[] array2;

			internal int length2;

			internal int index3;

			internal Component[] array3;

			internal int length3;

			internal float item1LeftX;

			internal Vector3 item1LeftPos;

			internal float item2LeftX;

			internal Vector3 item2LeftPos;

			internal float item3LeftX;

			internal Vector3 item3LeftPos;

			internal float item1RightX;

			internal Vector3 item1RightPos;

			internal float item2RightX;

			internal Vector3 item2RightPos;

			internal float item3RightX;

			internal Vector3 item3RightPos;

			internal string side;

			internal LevelSelectPopup owner;

			public SwipeShowEnumerator (string side, LevelSelectPopup self_) : base()
			{
				this.side = side;
				owner = self_;
			}

			public override bool MoveNext ()
			{
				switch (_state)
				{
				case 1:
					return false;
				// The buttons come back on and the move blocker is cleared only after the slide-in
				// wait, so a new arrow press cannot start in the middle of a swipe.
				case 2:
					owner.buttonsActive_bol = true;
					owner.moveblockerEnabled_bol = false;
					YieldDefault(1);
					return false;
				case 0:
				default:
					// Items are moved to the far side at once, before the slide back to their home
					// positions begins. Left uses minus itemMoxeX, the side opposite to where
					// SwipeHide sent them.
					if (side == "left")
					{
						item1LeftX = owner.item1LocalPos.x - owner.itemMoxeX;
						item1LeftPos = owner.item1.transform.localPosition;
						item1LeftPos.x = item1LeftX;
						owner.item1.transform.localPosition = item1LeftPos;
						item2LeftX = owner.item2LocalPos.x - owner.itemMoxeX;
						item2LeftPos = owner.item2.transform.localPosition;
						item2LeftPos.x = item2LeftX;
						owner.item2.transform.localPosition = item2LeftPos;
						item3LeftX = owner.item3LocalPos.x - owner.itemMoxeX;
						item3LeftPos = owner.item3.transform.localPosition;
						item3LeftPos.x = item3LeftX;
						owner.item3.transform.localPosition = item3LeftPos;
					}
					else
					{
						item1RightX = owner.item1LocalPos.x + owner.itemMoxeX;
						item1RightPos = owner.item1.transform.localPosition;
						item1RightPos.x = item1RightX;
						owner.item1.transform.localPosition = item1RightPos;
						item2RightX = owner.item2LocalPos.x + owner.itemMoxeX;
						item2RightPos = owner.item2.transform.localPosition;
						item2RightPos.x = item2RightX;
						owner.item2.transform.localPosition = item2RightPos;
						item3RightX = owner.item3LocalPos.x + owner.itemMoxeX;
						item3RightPos = owner.item3.transform.localPosition;
						item3RightPos.x = item3RightX;
						owner.item3.transform.localPosition = item3RightPos;
					}
					((TransitionManager)owner.item1.GetComponent(typeof(TransitionManager))).Movelocal1Transition(owner.animTimeSwipe, owner.item1, new Vector3(owner.item1LocalPos.x, owner.item1.transform.localPosition.y, owner.item1LocalPos.z));
					((TransitionManager)owner.item2.GetComponent(typeof(TransitionManager))).Movelocal1Transition(owner.animTimeSwipe, owner.item2, new Vector3(owner.item2LocalPos.x, owner.item2.transform.localPosition.y, owner.item2LocalPos.z));
					((TransitionManager)owner.item3.GetComponent(typeof(TransitionManager))).Movelocal1Transition(owner.animTimeSwipe, owner.item3, new Vector3(owner.item3LocalPos.x, owner.item3.transform.localPosition.y, owner.item3LocalPos.z));
					mainOpacity = default(float);
					highlightOpacity = default(float);
					// Item1 shows stage currBiggestStageSelected, item2 shows one less, and item3
					// two less. With current 5 and activeItemNum 4, only item2 gets
					// highlightOpacity 1. The main opacity is 1 in both branches. Only glow and
					// select depend on the active stage.
					if (owner.activeItemNum == owner.currBiggestStageSelected)
					{
						mainOpacity = 1;
						highlightOpacity = 1;
					}
					else
					{
						mainOpacity = 1;
						highlightOpacity = 0;
					}
					item1Children = owner.item1.GetComponentsInChildren(typeof(Transform));
					index1 = 0;
					array1 = item1Children;
					length1 = array1.Length;
					while (index1 < length1)
					{
						item1Obj = ((Transform)array1[index1]).gameObject;
						if (item1Obj.GetComponent(typeof(SpriteRenderer)))
						{
							// Child names are matched as case-sensitive substrings. A name
							// containing "lock" is always set to 1 here, even if it also contains
							// "glow" or "select". Renaming sprites changes which branch applies.
							if ((!item1Obj.name.Contains("glow")) && ((!item1Obj.name.Contains("lock")) && !item1Obj.name.Contains("select")))
							{
								((TransitionManager)item1Obj.GetComponent(typeof(TransitionManager))).Opacity1Transition(owner.animTime, item1Obj, mainOpacity);
							}
							else
							{
								if (!item1Obj.name.Contains("lock"))
								{
									((TransitionManager)item1Obj.GetComponent(typeof(TransitionManager))).Opacity1Transition(owner.animTime, item1Obj, highlightOpacity);
								}
								else
								{
									((TransitionManager)item1Obj.GetComponent(typeof(TransitionManager))).Opacity1Transition(owner.animTime, item1Obj, 1);
								}
							}
						}
						// Text fades over animTimeSwipe, while sprites fade over animTime. If the
						// two differ, text and sprites finish at different moments.
						if (item1Obj.GetComponent(typeof(TextMesh)))
						{
							((TransitionManager)item1Obj.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(owner.animTimeSwipe, item1Obj, mainOpacity);
						}
						index1++;
					}
					if (owner.activeItemNum == owner.currBiggestStageSelected - 1)
					{
						mainOpacity = 1;
						highlightOpacity = 1;
					}
					else
					{
						mainOpacity = 1;
						highlightOpacity = 0;
					}
					item2Children = owner.item2.GetComponentsInChildren(typeof(Transform));
					index2 = 0;
					array2 = item2Children;
					length2 = array2.Length;
					while (index2 < length2)
					{
						item2Obj = ((Transform)array2[index2]).gameObject;
						if (item2Obj.GetComponent(typeof(SpriteRenderer)))
						{
							if ((!item2Obj.name.Contains("glow")) && ((!item2Obj.name.Contains("lock")) && !item2Obj.name.Contains("select")))
							{
								((TransitionManager)item2Obj.GetComponent(typeof(TransitionManager))).Opacity1Transition(owner.animTime, item2Obj, mainOpacity);
							}
							else
							{
								if (!item2Obj.name.Contains("lock"))
								{
									((TransitionManager)item2Obj.GetComponent(typeof(TransitionManager))).Opacity1Transition(owner.animTime, item2Obj, highlightOpacity);
								}
								else
								{
									((TransitionManager)item2Obj.GetComponent(typeof(TransitionManager))).Opacity1Transition(owner.animTime, item2Obj, 1);
								}
							}
						}
						if (item2Obj.GetComponent(typeof(TextMesh)))
						{
							((TransitionManager)item2Obj.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(owner.animTimeSwipe, item2Obj, mainOpacity);
						}
						index2++;
					}
					if (owner.activeItemNum == owner.currBiggestStageSelected - 2)
					{
						mainOpacity = 1;
						highlightOpacity = 1;
					}
					else
					{
						mainOpacity = 1;
						highlightOpacity = 0;
					}
					item3Children = owner.item3.GetComponentsInChildren(typeof(Transform));
					index3 = 0;
					array3 = item3Children;
					length3 = array3.Length;
					while (index3 < length3)
					{
						item3Obj = ((Transform)array3[index3]).gameObject;
						if (item3Obj.GetComponent(typeof(SpriteRenderer)))
						{
							if ((!item3Obj.name.Contains("glow")) && ((!item3Obj.name.Contains("lock")) && !item3Obj.name.Contains("select")))
							{
								((TransitionManager)item3Obj.GetComponent(typeof(TransitionManager))).Opacity1Transition(owner.animTime, item3Obj, mainOpacity);
							}
							else
							{
								if (!item3Obj.name.Contains("lock"))
								{
									((TransitionManager)item3Obj.GetComponent(typeof(TransitionManager))).Opacity1Transition(owner.animTime, item3Obj, highlightOpacity);
								}
								else
								{
									((TransitionManager)item3Obj.GetComponent(typeof(TransitionManager))).Opacity1Transition(owner.animTime, item3Obj, 1);
								}
							}
						}
						if (item3Obj.GetComponent(typeof(TextMesh)))
						{
							((TransitionManager)item3Obj.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(owner.animTimeSwipe, item3Obj, mainOpacity);
						}
						index3++;
					}
					// Re-enabling waits for animTimeSwipe only. If animTime is longer, sprite
					// fades may still be running when the buttons come back.
					return Yield(2, new WaitForSeconds(owner.animTimeSwipe));
				}
			}
		}
	}

#if false // Boo generator only half there; nothing creates it
	[System.Serializable]
	internal sealed partial class jh : GenericGenerator<WaitForSeconds>
	{
		internal int id;

		internal LevelSelectPopup owner;

		public jh (int id, LevelSelectPopup self_) : base()
		{
			this.id = id;
			owner = self_;
		}

		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator ()
		{
			return new ji(id, owner);
		}

		[System.Serializable]
		internal sealed partial class ji : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			internal global::UnityScript.Lang.Array bmc;

			internal string bmd;

			internal int bme;

			internal string bmf;

			internal int bmg;

			internal LevelSelectPopup bmh;

			public ji (int id, LevelSelectPopup self_) : base()
			{
				bmg = id;
				bmh = self_;
			}
		}
	}
#endif
}
