/*
 * Fills the three entries of a level-select list with three consecutive stages, counting down from
 * a 0-based stage index: item1 shows startFromStage, item2 the stage before it and item3 the one
 * before that. An entry whose index would fall below 0 is moved to a local y of -5 instead. Each
 * shown entry takes its collect count from ChallengeManager.GetChallengeRules and its skull or
 * head icon from unlockIcoCheck and CheckForMiniboss. Its colours, sprites and description come
 * from the row that GetAreaColor selects. GetAreaColor's results go into shared fields (tempArray,
 * backgroundControllNum, backgroundAreaNumber and the two icon flags), and each entry overwrites
 * them in turn. Only item1 also tints the large glow and background sprites, sets GameManager's
 * skin-unlock flag and calls ChallengeManager.ChangeStage.
 */
using UnityEngine;

public partial class LevelSelectPopup : MonoBehaviour {
	/// <summary>
	/// startFromStage is a 0-based index, and every displayed stage number is one higher. Example:
	/// with 0, only item1 is filled, its titles ending in " 1", and items 2 and 3 are hidden. With
	/// 5, the three titles end in " 6", " 5" and " 4".
	/// </summary>
	public virtual void  SetObjects ( int  startFromStage  ){
		
		
		// Writes the incoming index to the Unity console on every call.
		print("setting objects INIT:"+startFromStage);
		
		// All three lock objects are switched off first, and nothing later in this method turns
		// them back on.
		i3_lock.SetActive(false);
		
		i2_lock.SetActive(false);
		
		i1_lock.SetActive(false);
		
		// These are the rules for item1's stage. Element 8 becomes the collect count below, so the
		// returned array needs at least nine elements.
		UnityScript.Lang.Array arr = ChallengeManager.GetChallengeRules(startFromStage);
		// Only element 0 of this array is ever read here; it becomes each shown entry's medal
		// sprite.
		Sprite[] iconsArra = ChallengeManager.challengeMedalsIcons_SpriteArr;
		int secretStageCollectNum;
		
		bool isILevelInMiniboss;
		
		
		UnityScript.Lang.Array ar2;
		
		int secretStageCollectNum2;
		bool isI2LevelInMiniboss;
		
		int secretStageCollectNum3; 
		bool isI3LevelInMiniboss;
		
		// Restores item1's stored local y while keeping its current x and z. Unlike the other two
		// entries, item1 is never hidden.
		Vector3 i1TPos = item1.transform.localPosition;
		i1TPos.y = item1LocalPos.y;
		item1.transform.localPosition = i1TPos;
		// Convert.ToInt32 throws if element 8 holds something that cannot be converted to an
		// integer.
		secretStageCollectNum = System.Convert.ToInt32(arr[8]);
		// Both title objects get the same text, built from the 1-based number. For example, index
		// 4 gives stage_str followed by " 5".
		i1_Title_go.GetComponent<TextMesh>().text = stage_str+" "+(startFromStage+1);
		i1_Title2_go.GetComponent<TextMesh>().text = stage_str+" "+(startFromStage+1);
		// Receives the slot number and the 1-based stage number. The branch below reads
		// i1_unlockCatIco only after this call, so its active state at that point depends on what
		// this call does.
		unlockIcoCheck (1, startFromStage+1);
		
		// Three cases choose between the skull and the head icon: the unlock icon is active, the
		// stage is a boss stage beyond 108, or neither. The miniboss check further down can still
		// override the result.
		if ( i1_unlockCatIco.activeSelf) {
			i1_skull.SetActive(true);
			
			i1_HeadIcons[0].SetActive(false);
			// The colour is copied one channel at a time and written back after each change,
			// because SpriteRenderer.color returns a Color struct. Only red, green and blue are
			// replaced, so the sprite's existing alpha is kept.
			var skullR = skullColorBoss.r;
			var skullTempCol = i1_skull.GetComponent<SpriteRenderer>().color;
			skullTempCol.r = skullR;
			i1_skull.GetComponent<SpriteRenderer>().color = skullTempCol;
			
			var skullG = skullColorBoss.g;
			var skullTempCol2 = i1_skull.GetComponent<SpriteRenderer>().color;
			skullTempCol2.g = skullG;
			i1_skull.GetComponent<SpriteRenderer>().color = skullTempCol2;
			
			var skullB= skullColorBoss.b;
			var skullTempCol3 = i1_skull.GetComponent<SpriteRenderer>().color;
			skullTempCol3.b = skullB;
			i1_skull.GetComponent<SpriteRenderer>().color = skullTempCol3;
			
		} else {
			// Beyond stage 108, every stage whose 1-based number is divisible by 9 counts as a
			// boss stage. Example: startFromStage 116 gives 117, which is above 108 and 117 % 9 ==
			// 0, so the skull shows. 108 itself fails the strict > test.
			if ((startFromStage+1) > 108 && (startFromStage+1)%9 == 0)
			{
				i1_skull.SetActive(true);
				var skullR2 = skullColorBoss.r;
				var skullTempCol4 = i1_skull.GetComponent<SpriteRenderer>().color;
				skullTempCol4.r = skullR2;
				i1_skull.GetComponent<SpriteRenderer>().color = skullTempCol4;
				
				var skullG2 = skullColorBoss.g;
				var skullTempCol5 = i1_skull.GetComponent<SpriteRenderer>().color;
				skullTempCol5.g = skullG2;
				i1_skull.GetComponent<SpriteRenderer>().color = skullTempCol5;
				
				var skullB2= skullColorBoss.b;
				var skullTempCol6 = i1_skull.GetComponent<SpriteRenderer>().color;
				skullTempCol6.b = skullB2;
				i1_skull.GetComponent<SpriteRenderer>().color = skullTempCol6;
				
				i1_HeadIcons[0].SetActive(false);
			} else {
				i1_skull.SetActive(false);
				
				i1_HeadIcons[0].SetActive(true);
			} 
		}
		// Runs after the boss logic, so for a miniboss stage the miniboss rgb replaces any boss
		// colour. The skull is then forced on and the head icon off, whatever the branches above
		// chose.
		isILevelInMiniboss = CheckForMiniboss(startFromStage+1);
		if (isILevelInMiniboss) {
			var skullR3 = skullColorMiniboss.r;
			var skullTempCol7 = i1_skull.GetComponent<SpriteRenderer>().color;
			skullTempCol7.r = skullR3;
			i1_skull.GetComponent<SpriteRenderer>().color = skullTempCol7;
			
			var skullG3 = skullColorMiniboss.g;
			var skullTempCol8 = i1_skull.GetComponent<SpriteRenderer>().color;
			skullTempCol8.g = skullG3;
			i1_skull.GetComponent<SpriteRenderer>().color = skullTempCol8;
			
			var skullB3= skullColorMiniboss.b;
			var skullTempCol9 = i1_skull.GetComponent<SpriteRenderer>().color;
			skullTempCol9.b = skullB3;
			i1_skull.GetComponent<SpriteRenderer>().color = skullTempCol9;
			
			
			i1_skull.SetActive(true);
			i1_HeadIcons[0].SetActive(false);
		}
		
		// GameManager is looked up on the main camera. The flag follows item1's unlock icon alone;
		// items 2 and 3 never change it.
		if ( i1_unlockCatIco.activeSelf) {
			(Camera.main.GetComponent(typeof(GameManager)) as GameManager). unlockingSkinInProgress_bol = true;
		} else {
			(Camera.main.GetComponent(typeof(GameManager)) as GameManager). unlockingSkinInProgress_bol = false;
		}
		
		// The result is read by position: [0] indexes the sprite, colour and description arrays,
		// [1] is stored as the area number, and [2] and [3] are the nightmare and cosmic flags.
		// Element 0 must be a valid index into headIcons_spra, headNightmareIcons_spra,
		// stageColors, glowColors_cola, bgColors_cola and levelDescriptions.
		tempArray = GetAreaColor(startFromStage);
		
		backgroundControllNum = System.Convert.ToInt32(tempArray[0]);
		backgroundAreaNumber = System.Convert.ToInt32(tempArray[1]);
		showNightmareIcons_bol =  System.Convert.ToBoolean(tempArray[2]);;
		showCosmicIcon_bol =  System.Convert.ToBoolean(tempArray[3]);;
		// The cosmic object's visibility follows element 3 in both directions, so leftovers from
		// an earlier call are cleared.
		if (showCosmicIcon_bol) i1_cosmic.SetActive(true); else i1_cosmic.SetActive(false);
		if (showNightmareIcons_bol) {
			i1_nightmare.SetActive(true);
			// When the nightmare flag is set, the head sprite comes from the nightmare set at the
			// same index; otherwise it comes from the normal set.
			i1_HeadIcons[0].GetComponent<SpriteRenderer>().sprite = headNightmareIcons_spra[backgroundControllNum];
		} else {
			i1_nightmare.SetActive(false);
			i1_HeadIcons[0].GetComponent<SpriteRenderer>().sprite = headIcons_spra[backgroundControllNum];
		}
		
		// The head colour, both substage backgrounds and the crystal all take the rgb of one
		// stageColors entry, and each keeps its own alpha.
		var i1HeadR =  stageColors[backgroundControllNum].r;
		var i1HeadTempCol =i1_HeadColors[0].GetComponent<SpriteRenderer>().color;
		i1HeadTempCol.r = i1HeadR;
		i1_HeadColors[0].GetComponent<SpriteRenderer>().color = i1HeadTempCol;
		
		var i1HeadG =  stageColors[backgroundControllNum].g;
		var i1HeadTempCol2 =i1_HeadColors[0].GetComponent<SpriteRenderer>().color;
		i1HeadTempCol2.g = i1HeadG;
		i1_HeadColors[0].GetComponent<SpriteRenderer>().color = i1HeadTempCol2;
		
		var i1HeadB =  stageColors[backgroundControllNum].b;
		var i1HeadTempCol3 =i1_HeadColors[0].GetComponent<SpriteRenderer>().color;
		i1HeadTempCol3.b = i1HeadB;
		i1_HeadColors[0].GetComponent<SpriteRenderer>().color = i1HeadTempCol3;
		
		var i1SubR = stageColors[backgroundControllNum].r;
		var i1SubTempCol = i1_substageBg.GetComponent<SpriteRenderer>().color;
		i1SubTempCol.r = i1SubR;
		i1_substageBg.GetComponent<SpriteRenderer>().color = i1SubTempCol;
		
		var i1SubG = stageColors[backgroundControllNum].g;
		var i1SubTempCol2 = i1_substageBg.GetComponent<SpriteRenderer>().color;
		i1SubTempCol2.g = i1SubG;
		i1_substageBg.GetComponent<SpriteRenderer>().color = i1SubTempCol2;
		
		var i1SubB = stageColors[backgroundControllNum].b;
		var i1SubTempCol3 = i1_substageBg.GetComponent<SpriteRenderer>().color;
		i1SubTempCol3.b = i1SubB;
		i1_substageBg.GetComponent<SpriteRenderer>().color = i1SubTempCol3;
		
		var i1SubR2 = stageColors[backgroundControllNum].r;
		var i1SubTempCol4 = i1_substageBg2.GetComponent<SpriteRenderer>().color;
		i1SubTempCol4.r = i1SubR2;
		i1_substageBg2.GetComponent<SpriteRenderer>().color = i1SubTempCol4;
		
		var i1SubG2 = stageColors[backgroundControllNum].g;
		var i1SubTempCol5 = i1_substageBg2.GetComponent<SpriteRenderer>().color;
		i1SubTempCol5.g = i1SubG2;
		i1_substageBg2.GetComponent<SpriteRenderer>().color = i1SubTempCol5;
		
		var i1SubB2 = stageColors[backgroundControllNum].b;
		var i1SubTempCol6 = i1_substageBg2.GetComponent<SpriteRenderer>().color;
		i1SubTempCol6.b = i1SubB2;
		i1_substageBg2.GetComponent<SpriteRenderer>().color = i1SubTempCol6;
		
		var i1CrystR = stageColors[backgroundControllNum].r;
		var i1CrystTempCol = i1_crystal.GetComponent<SpriteRenderer>().color;
		i1CrystTempCol.r = i1CrystR;
		i1_crystal.GetComponent<SpriteRenderer>().color = i1CrystTempCol;
		
		var i1CrystG = stageColors[backgroundControllNum].g;
		var i1CrystTempCol2 = i1_crystal.GetComponent<SpriteRenderer>().color;
		i1CrystTempCol2.g = i1CrystG;
		i1_crystal.GetComponent<SpriteRenderer>().color = i1CrystTempCol2;
		
		var i1CrystB = stageColors[backgroundControllNum].b;
		var i1CrystTempCol3 = i1_crystal.GetComponent<SpriteRenderer>().color;
		i1CrystTempCol3.b = i1CrystB;
		i1_crystal.GetComponent<SpriteRenderer>().color = i1CrystTempCol3;

		// The large glow and background are tinted only in item1's part, so they follow item1's
		// area even when items 2 and 3 fall in other areas.
		var i1BOxGlowR = glowColors_cola[backgroundControllNum].r;
		var i1BOxGlowTempCol = bigGlow_go.GetComponent<SpriteRenderer>().color;
		i1BOxGlowTempCol.r = i1BOxGlowR;
		bigGlow_go.GetComponent<SpriteRenderer>().color = i1BOxGlowTempCol;
		
		var i1BOxGlowG = glowColors_cola[backgroundControllNum].g;
		var i1BOxGlowTempCol2 = bigGlow_go.GetComponent<SpriteRenderer>().color;
		i1BOxGlowTempCol2.g = i1BOxGlowG;
		bigGlow_go.GetComponent<SpriteRenderer>().color = i1BOxGlowTempCol2;
		
		var i1BOxGlowB = glowColors_cola[backgroundControllNum].b;
		var i1BOxGlowTempCol3 = bigGlow_go.GetComponent<SpriteRenderer>().color;
		i1BOxGlowTempCol3.b = i1BOxGlowB;
		bigGlow_go.GetComponent<SpriteRenderer>().color = i1BOxGlowTempCol3;

		var i1BOxBgR = bgColors_cola[backgroundControllNum].r;
		var i1BOxBgTempCol = bigBg_go.GetComponent<SpriteRenderer>().color;
		i1BOxBgTempCol.r = i1BOxBgR;
		bigBg_go.GetComponent<SpriteRenderer>().color = i1BOxBgTempCol;
		
		var i1BOxBgG= bgColors_cola[backgroundControllNum].g;
		var i1BOxBgTempCol2 = bigBg_go.GetComponent<SpriteRenderer>().color;
		i1BOxBgTempCol2.g = i1BOxBgG;
		bigBg_go.GetComponent<SpriteRenderer>().color = i1BOxBgTempCol2;
		
		var i1BOxBgB= bgColors_cola[backgroundControllNum].b;
		var i1BOxBgTempCol3 = bigBg_go.GetComponent<SpriteRenderer>().color;
		i1BOxBgTempCol3.b = i1BOxBgB;
		bigBg_go.GetComponent<SpriteRenderer>().color = i1BOxBgTempCol3;
		
		// The description is chosen by area row, not by stage, so all stages that map to the same
		// row show the same text.
		i1_descTxt.GetComponent<TextMesh>().text = levelDescriptions[backgroundControllNum];
		i1_medalFront.GetComponent<SpriteRenderer>().sprite = iconsArra[0];
		
		//Level one medal collected icon
		if (startFromStage >= currBiggestCompleatedStage ) {
			// Here the stage index is at or beyond currBiggestCompleatedStage, so the stage counts
			// as not completed. The medal is blacked out and the collect count is shown. For
			// example, with currBiggestCompleatedStage 10, index 10 lands here and index 9 takes
			// the completed branch.
			i1_compleatedInfo.SetActive(false);
			i1_collectNum_go.SetActive(true);
			
			var i1MedTempCol = i1_medalFront.GetComponent<SpriteRenderer>().color;
			i1MedTempCol.r = 0;
			i1_medalFront.GetComponent<SpriteRenderer>().color = i1MedTempCol;
			
			var i1MedTempCol2 = i1_medalFront.GetComponent<SpriteRenderer>().color;
			i1MedTempCol2.g = 0;
			i1_medalFront.GetComponent<SpriteRenderer>().color = i1MedTempCol2;
			
			var i1MedTempCol3 = i1_medalFront.GetComponent<SpriteRenderer>().color;
			i1MedTempCol3.b = 0;
			i1_medalFront.GetComponent<SpriteRenderer>().color = i1MedTempCol3;
		} else {
			i1_compleatedInfo.SetActive(true);
			i1_collectNum_go.SetActive(false);
			
			// A completed stage gets a white medal with its alpha kept, and shows the completed
			// info instead of the count.
			var i1MedDoneCol = i1_medalFront.GetComponent<SpriteRenderer>().color;
			i1MedDoneCol.r = 1;
			i1MedDoneCol.g = 1;
			i1MedDoneCol.b = 1;
			i1_medalFront.GetComponent<SpriteRenderer>().color = i1MedDoneCol;
		}
		
		// The count text is set even when its object is hidden. The rules value is multiplied by
		// 6, so 3 displays "18".
		i1_collectNum_go.GetComponent<TextMesh>().text =  ""+ secretStageCollectNum*6;
		
		// Called after item1 is filled and before the rules for items 2 and 3 are fetched.
		ChallengeManager.ChangeStage(startFromStage);
		
		//end of Level 1 part
		
		// ==============================================================================================================
		//LEVEL2 PART
		if ((startFromStage-1) >= 0) {
			// item2 is shown when startFromStage is at least 1. Its stage index is startFromStage
			// - 1 and its displayed number is startFromStage.
			Vector3 i2TPos = item2.transform.localPosition;
			i2TPos.y = item2LocalPos.y;
			item2.transform.localPosition = i2TPos;
		
			// ar2 holds item2's rules here and is overwritten with item3's rules later.
			ar2 = ChallengeManager.GetChallengeRules(startFromStage-1);
			
			// As for item1, element 8 must convert to an integer.
			secretStageCollectNum2 = System.Convert.ToInt32(ar2[8]);
			i2_Title_go.GetComponent<TextMesh>().text = stage_str+" "+(startFromStage);
			i2_Title2_go.GetComponent<TextMesh>().text = stage_str+" "+(startFromStage);
			// Slot 2 is checked with the 1-based number of item2's stage, which is startFromStage
			// itself.
			unlockIcoCheck (2, startFromStage);
			if (i2_unlockCatIco.activeSelf) {
				i2_skull.SetActive(true);
				
				i2_HeadIcons[0].SetActive(false);
				
				var skullR4 = skullColorBoss.r;
				var skullTempCol11 = i2_skull.GetComponent<SpriteRenderer>().color;
				skullTempCol11.r = skullR4;
				i2_skull.GetComponent<SpriteRenderer>().color = skullTempCol11;
				
				var skullG4 = skullColorBoss.g;
				var skullTempCol12 = i2_skull.GetComponent<SpriteRenderer>().color;
				skullTempCol12.g = skullG4;
				i2_skull.GetComponent<SpriteRenderer>().color = skullTempCol12;
				
				var skullB4 = skullColorBoss.b;
				var skullTempCol13 = i2_skull.GetComponent<SpriteRenderer>().color;
				skullTempCol13.b = skullB4;
				i2_skull.GetComponent<SpriteRenderer>().color = skullTempCol13;
				
			} else {
				// Same boss test as item1, applied to startFromStage as item2's 1-based number.
				// For example, 117 passes and 108 does not.
				if ((startFromStage) > 108 && (startFromStage)%9 == 0) {
					i2_skull.SetActive(true);
					
					i2_HeadIcons[0].SetActive(false);
					
					var skullR5 = skullColorBoss.r;
					var skullTempCol14 = i2_skull.GetComponent<SpriteRenderer>().color;
					skullTempCol14.r = skullR5;
					i2_skull.GetComponent<SpriteRenderer>().color = skullTempCol14;
					
					var skullG5 = skullColorBoss.g;
					var skullTempCol15 = i2_skull.GetComponent<SpriteRenderer>().color;
					skullTempCol15.g = skullG5;
					i2_skull.GetComponent<SpriteRenderer>().color = skullTempCol15;
					
					var skullB5 = skullColorBoss.b;
					var skullTempCol16 = i2_skull.GetComponent<SpriteRenderer>().color;
					skullTempCol16.b = skullB5;
					i2_skull.GetComponent<SpriteRenderer>().color = skullTempCol16;
					
				} else {
					i2_skull.SetActive(false);
					
					i2_HeadIcons[0].SetActive(true);
				}
			}
			// Overrides any boss colour with the miniboss colour, just as in item1's part.
			isI2LevelInMiniboss = CheckForMiniboss(startFromStage);
			
			if (isI2LevelInMiniboss) {
				var skullR6 = skullColorMiniboss.r;
				var skullTempCol17 = i2_skull.GetComponent<SpriteRenderer>().color;
				skullTempCol17.r = skullR6;
				i2_skull.GetComponent<SpriteRenderer>().color = skullTempCol17;
				
				var skullG6 = skullColorMiniboss.g;
				var skullTempCol18 = i2_skull.GetComponent<SpriteRenderer>().color;
				skullTempCol18.g = skullG6;
				i2_skull.GetComponent<SpriteRenderer>().color = skullTempCol18;
				
				var skullB6 = skullColorMiniboss.b;
				var skullTempCol19 = i2_skull.GetComponent<SpriteRenderer>().color;
				skullTempCol19.b = skullB6;
				i2_skull.GetComponent<SpriteRenderer>().color = skullTempCol19;
				
				
				// no icons for miniboss
				i2_skull.SetActive(true);
				i2_HeadIcons[0].SetActive(false);
			}
			
			if (startFromStage > 0) i2_medalFront.GetComponent<SpriteRenderer>().sprite = iconsArra[0];
			    
			// Compares item2's index, startFromStage - 1, with the completed mark. In the
			// completed case only the two info objects are toggled, and the medal colour stays as
			// it already was.
			if (startFromStage-1 >= currBiggestCompleatedStage) {
				var i2MedTempCol = i2_medalFront.GetComponent<SpriteRenderer>().color;
				i2MedTempCol.r = 0;
				i2_medalFront.GetComponent<SpriteRenderer>().color = i2MedTempCol;
				
				var i2MedTempCol2 = i2_medalFront.GetComponent<SpriteRenderer>().color;
				i2MedTempCol2.g = 0;
				i2_medalFront.GetComponent<SpriteRenderer>().color = i2MedTempCol2;
				
				var i2MedTempCol3 = i2_medalFront.GetComponent<SpriteRenderer>().color;
				i2MedTempCol3.b = 0;
				i2_medalFront.GetComponent<SpriteRenderer>().color = i2MedTempCol3;
				i2_compleatedInfo.SetActive(false);
				i2_collectNum_go.SetActive(true);
			} else {
				i2_compleatedInfo.SetActive(true);
				i2_collectNum_go.SetActive(false);
			}
			
			// medals collected num
			i2_collectNum_go.GetComponent<TextMesh>().text = ""+ secretStageCollectNum2*6;
			// Overwrites the shared area fields that item1's part set. This part never touches the
			// large glow or background.
			tempArray = GetAreaColor(startFromStage-1);
			backgroundControllNum = System.Convert.ToInt32(tempArray[0]);
			backgroundAreaNumber = System.Convert.ToInt32(tempArray[1]);
			showNightmareIcons_bol =  System.Convert.ToBoolean(tempArray[2]);
			showCosmicIcon_bol =  System.Convert.ToBoolean(tempArray[3]);
			if (showCosmicIcon_bol) i2_cosmic.SetActive(true); else i2_cosmic.SetActive(false);
			
			if (showNightmareIcons_bol) {
				i2_nightmare.SetActive(true);
				i2_HeadIcons[0].GetComponent<SpriteRenderer>().sprite = headNightmareIcons_spra[backgroundControllNum];
			} else {
				i2_nightmare.SetActive(false);
				i2_HeadIcons[0].GetComponent<SpriteRenderer>().sprite = headIcons_spra[backgroundControllNum];
			}
			
			// Head, substage backgrounds and crystal are tinted from item2's own area row, keeping
			// each sprite's alpha.
			var i2HeadR = stageColors[backgroundControllNum].r;
			var i2HeadTempCol =i2_HeadColors[0].GetComponent<SpriteRenderer>().color;
			i2HeadTempCol.r = i2HeadR;
			i2_HeadColors[0].GetComponent<SpriteRenderer>().color = i2HeadTempCol;
			
			var i2HeadG = stageColors[backgroundControllNum].g;
			var i2HeadTempCol2 =i2_HeadColors[0].GetComponent<SpriteRenderer>().color;
			i2HeadTempCol2.g = i2HeadG;
			i2_HeadColors[0].GetComponent<SpriteRenderer>().color = i2HeadTempCol2;
			
			var i2HeadB =  stageColors[backgroundControllNum].b;
			var i2HeadTempCol3 =i2_HeadColors[0].GetComponent<SpriteRenderer>().color;
			i2HeadTempCol3.b = i2HeadB;
			i2_HeadColors[0].GetComponent<SpriteRenderer>().color = i2HeadTempCol3;
			
			var i2SubBg1R = stageColors[backgroundControllNum].r;
			var i2SubBg1TempCol = i2_substageBg.GetComponent<SpriteRenderer>().color;
			i2SubBg1TempCol.r = i2SubBg1R;
			i2_substageBg.GetComponent<SpriteRenderer>().color = i2SubBg1TempCol;
			
			var i2SubBg1G = stageColors[backgroundControllNum].g;
			var i2SubBg1TempCol2 = i2_substageBg.GetComponent<SpriteRenderer>().color;
			i2SubBg1TempCol2.g = i2SubBg1G;
			i2_substageBg.GetComponent<SpriteRenderer>().color = i2SubBg1TempCol2;
			
			var i2SubBg1B = stageColors[backgroundControllNum].b;
			var i2SubBg1TempCol3 = i2_substageBg.GetComponent<SpriteRenderer>().color;
			i2SubBg1TempCol3.b = i2SubBg1B;
			i2_substageBg.GetComponent<SpriteRenderer>().color = i2SubBg1TempCol3;
			
			var i2SubBg2R = stageColors[backgroundControllNum].r;
			var i2SubBg2TempCol = i2_substageBg2.GetComponent<SpriteRenderer>().color;
			i2SubBg2TempCol.r = i2SubBg2R;
			i2_substageBg2.GetComponent<SpriteRenderer>().color = i2SubBg2TempCol;
			
			var i2SubBg2G = stageColors[backgroundControllNum].g;
			var i2SubBg2TempCol2 = i2_substageBg2.GetComponent<SpriteRenderer>().color;
			i2SubBg2TempCol2.g = i2SubBg2G;
			i2_substageBg2.GetComponent<SpriteRenderer>().color = i2SubBg2TempCol2;
			
			var i2SubBg2B= stageColors[backgroundControllNum].b;
			var i2SubBg2TempCol3 = i2_substageBg2.GetComponent<SpriteRenderer>().color;
			i2SubBg2TempCol3.b = i2SubBg2B;
			i2_substageBg2.GetComponent<SpriteRenderer>().color = i2SubBg2TempCol3;
			
			var i2CrystR = stageColors[backgroundControllNum].r;
			var i2CrystTempCol = i2_crystal.GetComponent<SpriteRenderer>().color;
			i2CrystTempCol.r = i2CrystR;
			i2_crystal.GetComponent<SpriteRenderer>().color = i2CrystTempCol;
			
			var i2CrystG = stageColors[backgroundControllNum].g;
			var i2CrystTempCol2 = i2_crystal.GetComponent<SpriteRenderer>().color;
			i2CrystTempCol2.g = i2CrystG;
			i2_crystal.GetComponent<SpriteRenderer>().color = i2CrystTempCol2;
			
			var i2CrystB = stageColors[backgroundControllNum].b;
			var i2CrystTempCol3 = i2_crystal.GetComponent<SpriteRenderer>().color;
			i2CrystTempCol3.b = i2CrystB;
			i2_crystal.GetComponent<SpriteRenderer>().color = i2CrystTempCol3;
			
			// Shares the per-area description rule with item1.
			i2_descTxt.GetComponent<TextMesh>().text = levelDescriptions[backgroundControllNum];
			
		} else {
			// With no earlier stage (startFromStage 0), item2 is only moved to local y -5. None of
			// its other objects are updated, so they keep whatever they showed before.
			Vector3 i2HiddenPos = item2.transform.localPosition;
			i2HiddenPos.y = -5;
			item2.transform.localPosition = i2HiddenPos;
			
		}
		//End of Level 2 Part 
		
		// ==============================================================================================================
		// Third part
		if ((startFromStage-2) >= 0) {
			// item3 needs startFromStage of at least 2. Its index is startFromStage - 2 and its
			// displayed number is startFromStage - 1.
			Vector3 i3TPos = item3.transform.localPosition;
			i3TPos.y = item3LocalPos.y;
			item3.transform.localPosition = i3TPos;
			
			// Replaces item2's rules in ar2. Element 8 again supplies the count.
			ar2 = ChallengeManager.GetChallengeRules(startFromStage-2);
			secretStageCollectNum3 =System.Convert.ToInt32(ar2[8]);
			i3_Title_go.GetComponent<TextMesh>().text = stage_str+" "+(startFromStage-1);
			i3_Title2_go.GetComponent<TextMesh>().text =  stage_str+" "+(startFromStage-1);
			// Slot 3 is checked with item3's 1-based number.
			unlockIcoCheck (3, startFromStage-1);
			
			if (i3_unlockCatIco.activeSelf){
				i3_skull.SetActive(true);
				
				var skullR7 = skullColorBoss.r;
				var skullTempCol20 = i3_skull.GetComponent<SpriteRenderer>().color;
				skullTempCol20.r = skullR7;
				i3_skull.GetComponent<SpriteRenderer>().color = skullTempCol20;
				
				var skullG7 = skullColorBoss.g;
				var skullTempCol21 = i3_skull.GetComponent<SpriteRenderer>().color;
				skullTempCol21.g = skullG7;
				i3_skull.GetComponent<SpriteRenderer>().color = skullTempCol21;
				
				var skullB7 = skullColorBoss.b;
				var skullTempCol22 = i3_skull.GetComponent<SpriteRenderer>().color;
				skullTempCol22.b = skullB7;
				i3_skull.GetComponent<SpriteRenderer>().color = skullTempCol22;
				
				i3_HeadIcons[0].SetActive(false);
			} else {
				// Example: startFromStage 118 gives 117 here, which is a boss stage under the same
				// > 108 and % 9 rule.
				if ((startFromStage-1) > 108 && (startFromStage-1)%9 == 0) {
					
					i3_skull.SetActive(true);
					var skullR8 = skullColorBoss.r;
					var skullTempCol23 = i3_skull.GetComponent<SpriteRenderer>().color;
					skullTempCol23.r = skullR8;
					i3_skull.GetComponent<SpriteRenderer>().color = skullTempCol23;
					
					var skullG8 = skullColorBoss.g;
					var skullTempCol24 = i3_skull.GetComponent<SpriteRenderer>().color;
					skullTempCol24.g = skullG8;
					i3_skull.GetComponent<SpriteRenderer>().color = skullTempCol24;
					
					var skullB8 = skullColorBoss.b;
					var skullTempCol25 = i3_skull.GetComponent<SpriteRenderer>().color;
					skullTempCol25.b = skullB8;
					i3_skull.GetComponent<SpriteRenderer>().color = skullTempCol25;
					
					i3_HeadIcons[0].SetActive(false);
				} else {
					//icons on
					i3_skull.SetActive(false);
					
					i3_HeadIcons[0].SetActive(true);
				}
			}
			
			// The miniboss check again runs last, so it wins over the unlock and boss cases above.
			isI3LevelInMiniboss = CheckForMiniboss(startFromStage-1);
			
			if (isI3LevelInMiniboss) {
				var skullR9 = skullColorMiniboss.r;
				var skullTempCol26 = i3_skull.GetComponent<SpriteRenderer>().color;
				skullTempCol26.r = skullR9;
				i3_skull.GetComponent<SpriteRenderer>().color = skullTempCol26;
				
				var skullG9 = skullColorMiniboss.g;
				var skullTempCol27 = i3_skull.GetComponent<SpriteRenderer>().color;
				skullTempCol27.g = skullG9;
				i3_skull.GetComponent<SpriteRenderer>().color = skullTempCol27;
				
				var skullB9 = skullColorMiniboss.b;
				var skullTempCol28 = i3_skull.GetComponent<SpriteRenderer>().color;
				skullTempCol28.b = skullB9;
				i3_skull.GetComponent<SpriteRenderer>().color = skullTempCol28;
				
				
				// no icons for miniboss
				i3_skull.SetActive(true);
				i3_HeadIcons[0].SetActive(false);
			}
			
			
			if ((startFromStage-1) > 0) i3_medalFront.GetComponent<SpriteRenderer>().sprite = iconsArra[0];
			    
			
			// Same completed test, using item3's index startFromStage - 2. As in item2, the
			// completed case leaves the medal colour untouched.
			if ((startFromStage-2) >= currBiggestCompleatedStage) {
				var i3MedTempCol = i3_medalFront.GetComponent<SpriteRenderer>().color;
				i3MedTempCol.r = 0;
				i3_medalFront.GetComponent<SpriteRenderer>().color = i3MedTempCol;
				
				var i3MedTempCol2 = i3_medalFront.GetComponent<SpriteRenderer>().color;
				i3MedTempCol2.g = 0;
				i3_medalFront.GetComponent<SpriteRenderer>().color = i3MedTempCol2;
				
				var i3MedTempCol3 = i3_medalFront.GetComponent<SpriteRenderer>().color;
				i3MedTempCol3.b = 0;
				i3_medalFront.GetComponent<SpriteRenderer>().color = i3MedTempCol3;
				i3_compleatedInfo.SetActive(false);
				i3_collectNum_go.SetActive(true);
			} else {
				i3_compleatedInfo.SetActive(true);
				i3_collectNum_go.SetActive(false);}
			
			// medals collected num
			i3_collectNum_go.GetComponent<TextMesh>().text = ""+ secretStageCollectNum3*6;
			
			    
			// When item3 is shown, this is the last write to the shared area fields. After the
			// call they therefore describe item3's stage; otherwise they describe the last entry
			// that was shown.
			tempArray = GetAreaColor(startFromStage-2);
			backgroundControllNum = System.Convert.ToInt32(tempArray[0]);
			backgroundAreaNumber = System.Convert.ToInt32(tempArray[1]);
			showNightmareIcons_bol =  System.Convert.ToBoolean(tempArray[2]);
			showCosmicIcon_bol =  System.Convert.ToBoolean(tempArray[3]);
			if (showCosmicIcon_bol) i3_cosmic.SetActive(true); else i3_cosmic.SetActive(false);
			if (showNightmareIcons_bol) {
				i3_nightmare.SetActive(true);
				i3_HeadIcons[0].GetComponent<SpriteRenderer>().sprite = headNightmareIcons_spra[backgroundControllNum];
			} else {
				i3_nightmare.SetActive(false);
				i3_HeadIcons[0].GetComponent<SpriteRenderer>().sprite = headIcons_spra[backgroundControllNum];
			}
			
			// item3's head, substage backgrounds and crystal take the rgb of its own area row.
			var i3HeadR = stageColors[backgroundControllNum].r;
			var i3HeadTempCol =i3_HeadColors[0].GetComponent<SpriteRenderer>().color;
			i3HeadTempCol.r = i3HeadR;
			i3_HeadColors[0].GetComponent<SpriteRenderer>().color = i3HeadTempCol;
			
			var i3HeadG = stageColors[backgroundControllNum].g;
			var i3HeadTempCol2 =i3_HeadColors[0].GetComponent<SpriteRenderer>().color;
			i3HeadTempCol2.g = i3HeadG;
			i3_HeadColors[0].GetComponent<SpriteRenderer>().color = i3HeadTempCol2;
			
			var i3HeadB =  stageColors[backgroundControllNum].b;
			var i3HeadTempCol3 =i3_HeadColors[0].GetComponent<SpriteRenderer>().color;
			i3HeadTempCol3.b = i3HeadB;
			i3_HeadColors[0].GetComponent<SpriteRenderer>().color = i3HeadTempCol3;
			
			var i3SubBg1R = stageColors[backgroundControllNum].r;
			var i3SubBg1TempCol = i3_substageBg.GetComponent<SpriteRenderer>().color;
			i3SubBg1TempCol.r = i3SubBg1R;
			i3_substageBg.GetComponent<SpriteRenderer>().color = i3SubBg1TempCol;
			
			var i3SubBg1G = stageColors[backgroundControllNum].g;
			var i3SubBg1TempCol2 = i3_substageBg.GetComponent<SpriteRenderer>().color;
			i3SubBg1TempCol2.g = i3SubBg1G;
			i3_substageBg.GetComponent<SpriteRenderer>().color = i3SubBg1TempCol2;
			
			var i3SubBg1B = stageColors[backgroundControllNum].b;
			var i3SubBg1TempCol3 = i3_substageBg.GetComponent<SpriteRenderer>().color;
			i3SubBg1TempCol3.b = i3SubBg1B;
			i3_substageBg.GetComponent<SpriteRenderer>().color = i3SubBg1TempCol3;
			
			var i3SubBg2R = stageColors[backgroundControllNum].r;
			var i3SubBg2TempCol = i3_substageBg2.GetComponent<SpriteRenderer>().color;
			i3SubBg2TempCol.r = i3SubBg2R;
			i3_substageBg2.GetComponent<SpriteRenderer>().color = i3SubBg2TempCol;
			
			var i3SubBg2G = stageColors[backgroundControllNum].g;
			var i3SubBg2TempCol2 = i3_substageBg2.GetComponent<SpriteRenderer>().color;
			i3SubBg2TempCol2.g = i3SubBg2G;
			i3_substageBg2.GetComponent<SpriteRenderer>().color = i3SubBg2TempCol2;
			
			var i3SubBg2B= stageColors[backgroundControllNum].b;
			var i3SubBg2TempCol3 = i3_substageBg2.GetComponent<SpriteRenderer>().color;
			i3SubBg2TempCol3.b = i3SubBg2B;
			i3_substageBg2.GetComponent<SpriteRenderer>().color = i3SubBg2TempCol3;
			
			var i3CrystR = stageColors[backgroundControllNum].r;
			var i3CrystTempCol = i3_crystal.GetComponent<SpriteRenderer>().color;
			i3CrystTempCol.r = i3CrystR;
			i3_crystal.GetComponent<SpriteRenderer>().color = i3CrystTempCol;
			
			var i3CrystG = stageColors[backgroundControllNum].g;
			var i3CrystTempCol2 = i3_crystal.GetComponent<SpriteRenderer>().color;
			i3CrystTempCol2.g = i3CrystG;
			i3_crystal.GetComponent<SpriteRenderer>().color = i3CrystTempCol2;
			
			var i3CrystB = stageColors[backgroundControllNum].b;
			var i3CrystTempCol3 = i3_crystal.GetComponent<SpriteRenderer>().color;
			i3CrystTempCol3.b = i3CrystB;
			i3_crystal.GetComponent<SpriteRenderer>().color = i3CrystTempCol3;
			
			// The description again comes from the area row, not the stage.
			i3_descTxt.GetComponent<TextMesh>().text = levelDescriptions[backgroundControllNum];
			
			
		} else {
			// When startFromStage is below 2, item3 is only moved to local y -5, and its other
			// objects keep their earlier contents.
			Vector3 i3HiddenPos = item3.transform.localPosition;
			i3HiddenPos.y = -5;
			item3.transform.localPosition = i3HiddenPos;
			;
		}
	}
}
