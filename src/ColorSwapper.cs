/*
 * Tints the attached SpriteRenderer from swapperColors, copying only red, green and blue so the
 * renderer's own alpha is kept. With useSingleRandom_bol set, Start picks one color once and
 * Update stays idle; otherwise Update counts colorSwapDelay seconds down and steps to the next
 * color, wrapping to the first. FreezeInTimeAndSpace and UnfreezeInTimeAndSpace pause and resume
 * that cycling through swappingOn_bol.
 */
using System;
using UnityEngine;

[System.Serializable]
public class ColorSwapper : MonoBehaviour
{
	public Color[] swapperColors;
	public bool useSingleRandom_bol = false;
	public bool swappingOn_bol = true;
	public float colorSwapDelay;
	private float colorSwapDelayCurr;
	private int colorCurrNum;
	SpriteRenderer spriteRenderer;
	
	public void Start () {
		if(useSingleRandom_bol == true){
			// Integer Random.Range excludes its upper bound, so any index from 0 to Length-1 can
			// be chosen; the array needs at least one color.
			Color newColor = swapperColors[UnityEngine.Random.Range(0,swapperColors.Length)];
			Color tempCol = ((SpriteRenderer)gameObject.GetComponent(typeof(SpriteRenderer))).color;
			tempCol.r = newColor.r;
			((SpriteRenderer)gameObject.GetComponent(typeof(SpriteRenderer))).color = tempCol;
			tempCol = ((SpriteRenderer)gameObject.GetComponent(typeof(SpriteRenderer))).color;
			tempCol.g = newColor.g;
			((SpriteRenderer)gameObject.GetComponent(typeof(SpriteRenderer))).color = tempCol;
			tempCol = ((SpriteRenderer)gameObject.GetComponent(typeof(SpriteRenderer))).color;
			tempCol.b = newColor.b;
			((SpriteRenderer)gameObject.GetComponent(typeof(SpriteRenderer))).color = tempCol;
		}
	}
	
	public void Update () {
	
		if(gameObject != null && swappingOn_bol == true && useSingleRandom_bol == false){
			colorSwapDelayCurr -= 1*Time.deltaTime;
			// The countdown starts at zero, so the first change comes on the first running frame;
			// with three colors the index then goes 1, 2, 0, 1 and so on.
			if(colorSwapDelayCurr < 0){
				if(colorCurrNum+1 <= swapperColors.Length-1){
					colorCurrNum += 1;
				}
				else{
					colorCurrNum = 0;
				}
				Color tempCol = ((SpriteRenderer)gameObject.GetComponent(typeof(SpriteRenderer))).color;
				tempCol.r = swapperColors[colorCurrNum].r;
				((SpriteRenderer)gameObject.GetComponent(typeof(SpriteRenderer))).color = tempCol;
				tempCol = ((SpriteRenderer)gameObject.GetComponent(typeof(SpriteRenderer))).color;
				tempCol.g = swapperColors[colorCurrNum].g;
				((SpriteRenderer)gameObject.GetComponent(typeof(SpriteRenderer))).color = tempCol;
				tempCol = ((SpriteRenderer)gameObject.GetComponent(typeof(SpriteRenderer))).color;
				tempCol.b = swapperColors[colorCurrNum].b;
				((SpriteRenderer)gameObject.GetComponent(typeof(SpriteRenderer))).color = tempCol;
				colorSwapDelayCurr = colorSwapDelay;
			}
		}
	}
	
	
	
	
	public void FreezeInTimeAndSpace(){
			swappingOn_bol = false;
		}

	public void UnfreezeInTimeAndSpace(){
			swappingOn_bol = true;
	}
}
