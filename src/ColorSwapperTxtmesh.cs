/*
 * Cycles the attached TextMesh's color through swapperColors, stepping once each time
 * colorSwapDelay seconds run out and wrapping to the first entry; the whole color, alpha included,
 * is replaced. Start caches the TextMesh that Update writes to, and the freeze methods pause or
 * resume the cycle.
 */
using System;
using UnityEngine;

[System.Serializable]
public class ColorSwapperTxtmesh : MonoBehaviour
{
	public Color[] swapperColors;
	private bool swappingOn_bol = true;
	public float colorSwapDelay;
	private float colorSwapDelayCurr;
	private int colorCurrNum;
	TextMesh spriteRenderer;
	
	public void Start () {
		spriteRenderer = (TextMesh)gameObject.GetComponent(typeof(TextMesh));
	}
	
	public void Update () {
	
		if(gameObject != null && swappingOn_bol == true){
			colorSwapDelayCurr -= 1*Time.deltaTime;
			if(colorSwapDelayCurr < 0){
				if(colorCurrNum+1 <= swapperColors.Length-1){
					colorCurrNum += 1;
				}
				else{
					colorCurrNum = 0;
				}
				spriteRenderer.color = swapperColors[colorCurrNum];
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
