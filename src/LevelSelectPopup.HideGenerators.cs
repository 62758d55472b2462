using UnityEngine;
using System.Collections;

public partial class LevelSelectPopup : MonoBehaviour
{
#if false // Boo generator only half there; nothing creates it
	internal sealed partial class jn : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		internal sealed partial class jo : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			public override bool MoveNext()
			{
				switch (_state)
				{
					default:
					{
						// Halving is written back to the popup's field, so every later tween here
						// and the final wait use the shorter time; running this again halves it
						// again.
						bpo.animTime = bpo.animTime / 2;
						Camera.main.SendMessage("SetGameBg", bpo.sendBgNumInt);
						// Hub colours are indexed from zero while the level number is passed as
						// is, so level 1 prepares colour set 0.
						Camera.main.SendMessage("PrepareHubColors", (bpo.sendBgNumInt - 1));
						// The choice is stored and flushed to disk before any animation, so the
						// level persists even if the popup is destroyed mid-transition.
						PlayerPrefs.SetInt("CurrentLevel", bpo.sendBgNumInt);
						PlayerPrefs.Save();
						TransitionManager movelocal1Transition = (TransitionManager) bpo.TopHolder.GetComponent(typeof(TransitionManager));
						// Offsets are relative to the current position, so a second run before the
						// popup resets moves the holders a further 2.5 units.
						movelocal1Transition.Movelocal1Transition(bpo.animTime, bpo.TopHolder, new Vector3(bpo.TopHolder.transform.localPosition.x, (bpo.TopHolder.transform.localPosition.y + 2.5f), bpo.TopHolder.transform.localPosition.z));
						TransitionManager movelocal1Transition2 = (TransitionManager) bpo.BotHolder.GetComponent(typeof(TransitionManager));
						movelocal1Transition2.Movelocal1Transition(bpo.animTime, bpo.BotHolder, new Vector3(bpo.BotHolder.transform.localPosition.x, (bpo.BotHolder.transform.localPosition.y - 2.5f), bpo.BotHolder.transform.localPosition.z));
						TransitionManager movelocal1Transition3 = (TransitionManager) bpo.item3.GetComponent(typeof(TransitionManager));
						// x and z come from the stored item position while y is the live one, so
						// the slide always ends 1 unit left of the saved spot regardless of where
						// the item is now.
						movelocal1Transition3.Movelocal1Transition(bpo.animTime, bpo.item3, new Vector3((bpo.item3LocalPos.x - 1), bpo.item3.transform.localPosition.y, bpo.item3LocalPos.z));
						TransitionManager movelocal1Transition4 = (TransitionManager) bpo.item2.GetComponent(typeof(TransitionManager));
						movelocal1Transition4.Movelocal1Transition(bpo.animTime, bpo.item2, new Vector3((bpo.item2LocalPos.x - 1), bpo.item2.transform.localPosition.y, bpo.item2LocalPos.z));
						TransitionManager movelocal1Transition5 = (TransitionManager) bpo.item1.GetComponent(typeof(TransitionManager));
						movelocal1Transition5.Movelocal1Transition(bpo.animTime, bpo.item1, new Vector3((bpo.item1LocalPos.x - 1), bpo.item1.transform.localPosition.y, bpo.item1LocalPos.z));
						// GetComponentsInChildren includes the item itself, so its own sprite or
						// text fades too. Every child with a sprite or text must also carry a
						// TransitionManager, or the cast result is null and the call throws.
						bow = bpo.item3.GetComponentsInChildren(typeof(Transform));
						bpf = 0;
						bpg = bow;
						for (bph = ((System.Array) bpg).Length; bpf < bph; )
						{
							boy = (bpg[bpf] as Transform).gameObject;
							if ((bool) ((boy.GetComponent(typeof(SpriteRenderer))) as SpriteRenderer))
							{
								TransitionManager opacity1Transition = (TransitionManager) boy.GetComponent(typeof(TransitionManager));
								opacity1Transition.Opacity1Transition(bpo.animTime, boy, 0f);
							}
							if ((bool) ((boy.GetComponent(typeof(TextMesh))) as TextMesh))
							{
								TransitionManager opacity1Transition2 = (TransitionManager) boy.GetComponent(typeof(TransitionManager));
								opacity1Transition2.TextMesh1TransitionOpacity(bpo.animTime, boy, 0f);
							}
							bpf++;
						}
						boz = bpo.item2.GetComponentsInChildren(typeof(Transform));
						bpi = 0;
						bpj = boz;
						for (bpk = ((System.Array) bpj).Length; bpi < bpk; )
						{
							bpb = (bpj[bpi] as Transform).gameObject;
							if ((bool) ((bpb.GetComponent(typeof(SpriteRenderer))) as SpriteRenderer))
							{
								TransitionManager opacity1Transition3 = (TransitionManager) bpb.GetComponent(typeof(TransitionManager));
								opacity1Transition3.Opacity1Transition(bpo.animTime, bpb, 0f);
							}
							if ((bool) ((bpb.GetComponent(typeof(TextMesh))) as TextMesh))
							{
								TransitionManager opacity1Transition4 = (TransitionManager) bpb.GetComponent(typeof(TransitionManager));
								opacity1Transition4.TextMesh1TransitionOpacity(bpo.animTime, bpb, 0f);
							}
							bpi++;
						}
						bpc = bpo.item1.GetComponentsInChildren(typeof(Transform));
						bpl = 0;
						bpm = bpc;
						for (bpn = ((System.Array) bpm).Length; bpl < bpn; )
						{
							bpe = (bpm[bpl] as Transform).gameObject;
							if ((bool) ((bpe.GetComponent(typeof(SpriteRenderer))) as SpriteRenderer))
							{
								TransitionManager opacity1Transition5 = (TransitionManager) bpe.GetComponent(typeof(TransitionManager));
								opacity1Transition5.Opacity1Transition(bpo.animTime, bpe, 0f);
							}
							if ((bool) ((bpe.GetComponent(typeof(TextMesh))) as TextMesh))
							{
								TransitionManager opacity1Transition6 = (TransitionManager) bpe.GetComponent(typeof(TransitionManager));
								opacity1Transition6.TextMesh1TransitionOpacity(bpo.animTime, bpe, 0f);
							}
							bpl++;
						}
						// The wait is half the already halved time, so the shop closes before the
						// tweens finish; with animTime 1 the tweens run 0.5 s and the shop ends
						// after 0.25 s.
						return Yield(2, new WaitForSeconds((bpo.animTime / 2)));
					}
					// Resumed after the wait; state 1 then ends the sequence on the next step.
					case 2:
					{
						Camera.main.SendMessage("EndSkillShop");
						YieldDefault(1);
						break;
					}
					case 1:
						break;
				}
				return false;
			}
		}
	}
#endif

	[System.Serializable]
	internal sealed class HidePopupEndShopCallbackGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		internal LevelSelectPopup popup;

		public HidePopupEndShopCallbackGenerator(LevelSelectPopup self_)
		{
			popup = self_;
		}

		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new LevelSelectPopup.HidePopupEndShopCallbackGenerator.FadeOutEnumerator(popup);
		}

		[System.Serializable]
		internal sealed class FadeOutEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			internal LevelSelectPopup popup;

			public FadeOutEnumerator(LevelSelectPopup self_)
			{
				popup = self_;
			}

			public override bool MoveNext()
			{
				switch (_state)
				{
					default:
					{
						// The 0.3 s fade and the 0.3 s wait must stay equal so the backdrop is
						// fully transparent when the popup is destroyed.
						TransitionManager opacity1Transition = (TransitionManager) popup.bgObj.GetComponent(typeof(TransitionManager));
						opacity1Transition.Opacity1Transition(0.3f, popup.bgObj, 0f);
						return Yield(2, new WaitForSeconds(0.3f));
					}
					case 2:
					{
						// Destroys the whole popup object, backdrop included; popup must not be
						// used after this step.
						Destroy(popup.gameObject);
						YieldDefault(1);
						break;
					}
					case 1:
						break;
				}
				return false;
			}
		}
	}
}
