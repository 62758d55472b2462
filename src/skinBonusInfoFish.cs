/*
 * Shows a bonus info object: SetInfoFish fills in its two text meshes, tints the background and
 * swaps the icon, then starts ShowObject, which fades every sprite and text mesh in the hierarchy
 * in while shifting the object's local y in two steps; HideObject shifts it once more and fades
 * everything out. Start first makes every sprite and text mesh fully transparent, so nothing shows
 * until ShowObject runs. The root and every faded child need a TransitionManager component.
 */
using System;
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class skinBonusInfoFish : MonoBehaviour
{
	public GameObject BonusTxt_go;

	public GameObject AmountTxt_go;

	public GameObject bgObj_go;

	public GameObject bgCatIco_go;

	public float moveValue1;

	public float moveTime1;

	public float moveValue2;

	public float moveTime2;

	public float moveValue3;

	public float moveTime3;

	public skinBonusInfoFish()
	{
	}

	public virtual void SetInfoFish(int bonus, int amount, Color color, Sprite icon)
	{
		((TextMesh)BonusTxt_go.GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(string.Empty, bonus), "%");
		((TextMesh)AmountTxt_go.GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition("+", amount), " ");
		// Only r, g and b are copied from color, one channel per read and write of the struct, so
		// the background keeps its current alpha, which Start set to 0 and ShowObject then fades
		// up.
		Color withRed = ((SpriteRenderer)bgObj_go.GetComponent(typeof(SpriteRenderer))).color;
		withRed.r = color.r;
		((SpriteRenderer)bgObj_go.GetComponent(typeof(SpriteRenderer))).color = withRed;
		Color withGreen = ((SpriteRenderer)bgObj_go.GetComponent(typeof(SpriteRenderer))).color;
		withGreen.g = color.g;
		((SpriteRenderer)bgObj_go.GetComponent(typeof(SpriteRenderer))).color = withGreen;
		Color withBlue = ((SpriteRenderer)bgObj_go.GetComponent(typeof(SpriteRenderer))).color;
		withBlue.b = color.b;
		((SpriteRenderer)bgObj_go.GetComponent(typeof(SpriteRenderer))).color = withBlue;
		((SpriteRenderer)bgCatIco_go.GetComponent(typeof(SpriteRenderer))).sprite = icon;
		StartCoroutine(ShowObject());
	}

	public virtual IEnumerator ShowObject()
	{
		// GetComponentsInChildren includes this object itself, so its own sprite or text mesh is
		// faded too; inactive children are left out.
		Component[] transformsTop = gameObject.GetComponentsInChildren(typeof(Transform));
		int i = 0;
		int length = transformsTop.Length;
		while (i < length)
		{
			GameObject go_go = transformsTop[i].gameObject;
			if (go_go.GetComponent(typeof(SpriteRenderer)))
			{
				((TransitionManager)go_go.GetComponent(typeof(TransitionManager))).Opacity1Transition(moveTime1, go_go, 1);
			}
			if (go_go.GetComponent(typeof(TextMesh)))
			{
				((TransitionManager)go_go.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(moveTime1, go_go, 1);
			}
			i++;
		}
		((TransitionManager)gameObject.GetComponent(typeof(TransitionManager))).Movelocal1Transition(moveTime1, gameObject, new Vector3(gameObject.transform.localPosition.x, gameObject.transform.localPosition.y + moveValue1, gameObject.transform.localPosition.z));
		// Local targets are relative to the position at call time, so from y 0, moveValue1 of 1
		// and then moveValue2 of 0.5 end at 1.5.
		yield return new WaitForSeconds(moveTime1);
		((TransitionManager)gameObject.GetComponent(typeof(TransitionManager))).Movelocal1Transition(moveTime2, gameObject, new Vector3(gameObject.transform.localPosition.x, gameObject.transform.localPosition.y + moveValue2, gameObject.transform.localPosition.z));
		yield return new WaitForSeconds(moveTime2);
	}

	public virtual void HideObject()
	{
		((TransitionManager)gameObject.GetComponent(typeof(TransitionManager))).Movelocal1Transition(moveTime3, gameObject, new Vector3(gameObject.transform.localPosition.x, gameObject.transform.localPosition.y + moveValue3, gameObject.transform.localPosition.z));
		// Nothing stops a running ShowObject, so hiding before it finishes still lets its second
		// move start afterwards.
		Component[] transformsTop = gameObject.GetComponentsInChildren(typeof(Transform));
		int length = transformsTop.Length;
		for (int i = 0; i < length; i++)
		{
			GameObject go_go = transformsTop[i].gameObject;
			if (go_go.GetComponent(typeof(SpriteRenderer)))
			{
				((TransitionManager)go_go.GetComponent(typeof(TransitionManager))).Opacity1Transition(moveTime3, go_go, 0);
			}
			if (go_go.GetComponent(typeof(TextMesh)))
			{
				((TransitionManager)go_go.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(moveTime3, go_go, 0);
			}
		}
	}

	public virtual void Start()
	{
		Component[] transformsTop = gameObject.GetComponentsInChildren(typeof(Transform));
		int i = 0;
		for (int length = transformsTop.Length; i < length; i++)
		{
			GameObject go_go = transformsTop[i].gameObject;
			if (go_go.GetComponent(typeof(SpriteRenderer)))
			{
				Color aC = ((SpriteRenderer)go_go.GetComponent(typeof(SpriteRenderer))).color;
				aC.a = 0;
				((SpriteRenderer)go_go.GetComponent(typeof(SpriteRenderer))).color = aC;
			}
			if (go_go.GetComponent(typeof(TextMesh)))
			{
				Color bC = ((TextMesh)go_go.GetComponent(typeof(TextMesh))).color;
				bC.a = 0;
				((TextMesh)go_go.GetComponent(typeof(TextMesh))).color = bC;
			}
		}
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
