/*
 * Animates a menu between its home view and a skill-shop view, and runs the post-load flow that
 * may show a rate-us popup before the menu appears. Both transition coroutines clear
 * swipePossible_bol and buttonsActive_bol first and set them again only on their last step, so
 * input stays blocked while fades and moves run in phases timed by WaitForSeconds on multiples of
 * sectionAnimTim1. ShowMenuAfterChest leads to CheckForRateUs, which either builds and shows the
 * popup or calls CheckMenuAfterLoad to set the info fishes and start ShowMenuAfterLoad.
 * PlaceSkinPrefab builds a preview cat and stores the "cathead" object that CatSleepy and CatAwake
 * later drive.
 */
using UnityEngine;
using System;
using System.Collections;

public partial class ShopMenuControll : MonoBehaviour
{	
	/// <summary>
	/// Runs in three phases: home buttons and exp info fade out over sectionAnimTim1, then the menu
	/// holder and cat slide over twice that, then the back button fades in. With sectionAnimTim1 =
	/// 0.5 the back button starts fading after 0.5 + 1.0 = 1.5 seconds, and the tutorial callback
	/// adds another 0.5.
	/// </summary>
	public virtual IEnumerator AnimateToSkillshop()
	{
		// If the coroutine is stopped before it finishes, both flags stay false, because only the
		// final steps restore them.
		swipePossible_bol = false;
		audioSourceObj.GetComponent<AudioSourceController>().PlayClick();
		
		buttonsActive_bol = false;
		
		skillBtn_go.GetComponent<TransitionManager>().Opacity1Transition(sectionAnimTim1,skillBtn_go,0f);
		skillBtnTxt1_go.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(sectionAnimTim1,skillBtnTxt1_go,0);
		skillBtnTxt2_go.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(sectionAnimTim1,skillBtnTxt2_go,0);	
		
		shopBtn_go.GetComponent<TransitionManager>().Opacity1Transition(sectionAnimTim1,shopBtn_go,0f);
		shopBtnTxt1_go.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(sectionAnimTim1,shopBtnTxt1_go,0);
		shopBtnTxt2_go.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(sectionAnimTim1,shopBtnTxt2_go,0);	
		
		// The lock info hub is hidden only when it is currently shown.
		if(lockHubInfo.activeSelf == true) HideLockInfoHub();
		
		// The info fishes are set to alpha 0 at once rather than faded; only alpha changes and RGB
		// is kept. GetComponentsInChildren also returns a TextMesh on the root object itself.
		Color color = vendorInfoFish_go.GetComponent<SpriteRenderer>().color;
		color.a = 0;
		vendorInfoFish_go.GetComponent<SpriteRenderer>().color = color;
		foreach(TextMesh textMesh in vendorInfoFish_go.GetComponentsInChildren<TextMesh>())
		{
			Color color2 = textMesh.color;
			color2.a = 0;
			textMesh.color = color2;
		}
		
		Color color1 = skillInfoFish_go.GetComponent<SpriteRenderer>().color;
		color1.a = 0;
		skillInfoFish_go.GetComponent<SpriteRenderer>().color = color1;
		foreach(TextMesh textMesh in skillInfoFish_go.GetComponentsInChildren<TextMesh>())
		{
			Color color2 = textMesh.color;
			color2.a = 0;
			textMesh.color = color2;
		}
		
		// The bottom menu keeps x and z and moves to local y -4.83; AnimateToHome moves it back to
		// topY.
		bottomMenuHolder_holder.GetComponent<TransitionManager>().Movelocal1Transition(sectionAnimTim1,bottomMenuHolder_holder,new Vector3(bottomMenuHolder_holder.transform.localPosition.x,-4.83f,bottomMenuHolder_holder.transform.localPosition.z));
		
		// The holder itself is among the Transforms returned, and every object here with a
		// SpriteRenderer or TextMesh must also carry a TransitionManager.
		foreach(Transform t in expInfoHolder_holder.GetComponentsInChildren<Transform>())
		{
			GameObject go = t.gameObject;
			if(go.GetComponent<SpriteRenderer>()) go.GetComponent<TransitionManager>().Opacity1Transition(sectionAnimTim1,go,0f);
			if(go.GetComponent<TextMesh>()) go.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(sectionAnimTim1,go,0);
		}
		yield return new WaitForSeconds(sectionAnimTim1);
		
		
		
		// The holder moves in world space while the cat moves in local space; AnimateToHome uses
		// -1.987 and 0.21 to undo these positions.
		MenuHolderMoving.GetComponent<TransitionManager>().Move1Transition(sectionAnimTim1*2,MenuHolderMoving,new Vector3(2.15f,MenuHolderMoving.transform.position.y,MenuHolderMoving.transform.position.z));
		masterCat_go.GetComponent<TransitionManager>().Movelocal1Transition(sectionAnimTim1*2,masterCat_go,new Vector3(-0.442f,masterCat_go.transform.localPosition.y,masterCat_go.transform.localPosition.z));
		
		yield return new WaitForSeconds(sectionAnimTim1*2);
		
		
		backToHomeBtn_go.GetComponent<TransitionManager>().Opacity1Transition(sectionAnimTim1,backToHomeBtn_go,1f);
		// The collider is enabled as the fade starts, so the back button can be clicked before it
		// is fully visible.
		backToHomeBtn_go.GetComponent<BoxCollider2D>().enabled = true;
		
		// The tutorial callback runs half a second after the slide ends, before buttons and swipes
		// are enabled again.
		if(skillTutCallbackOn_bol == true)
		{
			yield return new WaitForSeconds(0.5f);
			SetSkillTutCutsceneCallback(skillTutId);
		}
		
		buttonsActive_bol = true;
		
		swipePossible_bol = true;
	}
	
	/// <summary>
	/// Reverses the skill-shop transition: the back button fades out first, then the holder and cat
	/// slide back, then the home elements fade in, and only after that do the info fishes reappear.
	/// </summary>
	public virtual IEnumerator AnimateToHome()
	{
		swipePossible_bol = false;
		audioSourceObj.GetComponent<AudioSourceController>().PlayClick();
		
		buttonsActive_bol = false;
		
		backToHomeBtn_go.GetComponent<TransitionManager>().Opacity1Transition(sectionAnimTim1,backToHomeBtn_go,0f);
		backToHomeBtn_go.GetComponent<BoxCollider2D>().enabled = false;
		yield return new WaitForSeconds(sectionAnimTim1);
		
		MenuHolderMoving.GetComponent<TransitionManager>().Move1Transition(sectionAnimTim1*2,MenuHolderMoving,new Vector3(-1.987f,MenuHolderMoving.transform.position.y,MenuHolderMoving.transform.position.z));
		masterCat_go.GetComponent<TransitionManager>().Movelocal1Transition(sectionAnimTim1*2,masterCat_go,new Vector3(0.21f,masterCat_go.transform.localPosition.y,masterCat_go.transform.localPosition.z));
		
		yield return new WaitForSeconds(sectionAnimTim1*2);
		
		// Buttons return according to level: the skill button at level 2 or above, the shop button
		// at 3 or above. At level 2 only the skill button fades in, and the shop button stays at
		// the alpha 0 it had before.
		if(playerCurrLevel >= 2)
		{
			skillBtn_go.GetComponent<TransitionManager>().Opacity1Transition(sectionAnimTim1,skillBtn_go,1f);
			skillBtnTxt1_go.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(sectionAnimTim1,skillBtnTxt1_go,1);
			skillBtnTxt2_go.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(sectionAnimTim1,skillBtnTxt2_go,1);	
		}
		
		if(playerCurrLevel >= 3)
		{
			shopBtn_go.GetComponent<TransitionManager>().Opacity1Transition(sectionAnimTim1,shopBtn_go,1f);
			shopBtnTxt1_go.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(sectionAnimTim1,shopBtnTxt1_go,1);
			shopBtnTxt2_go.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(sectionAnimTim1,shopBtnTxt2_go,1);	
		}
		
		
		bottomMenuHolder_holder.GetComponent<TransitionManager>().Movelocal1Transition(sectionAnimTim1,bottomMenuHolder_holder,new Vector3(bottomMenuHolder_holder.transform.localPosition.x,topY,bottomMenuHolder_holder.transform.localPosition.z));
		
		foreach(Transform t in expInfoHolder_holder.GetComponentsInChildren<Transform>())
		{
			GameObject go = t.gameObject;
			if(go.GetComponent<SpriteRenderer>())	go.GetComponent<TransitionManager>().Opacity1Transition(sectionAnimTim1,go,1f);
			if(go.GetComponent<TextMesh>()) go.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(sectionAnimTim1,go,1);
		}
		
		yield return new WaitForSeconds(sectionAnimTim1);
		
		
		// The fish alphas go back to 1 only after the exp info fade has finished, so they appear
		// at full opacity in a single step.
		Color color = vendorInfoFish_go.GetComponent<SpriteRenderer>().color;
		color.a = 1;
		vendorInfoFish_go.GetComponent<SpriteRenderer>().color = color;
		foreach(TextMesh textMesh in vendorInfoFish_go.GetComponentsInChildren<TextMesh>())
		{
			Color color2 = textMesh.color;
			color2.a = 1;
			textMesh.color = color2;
		}
		
		Color color1 = skillInfoFish_go.GetComponent<SpriteRenderer>().color;
		color1.a = 1;
		skillInfoFish_go.GetComponent<SpriteRenderer>().color = color1;
		foreach(TextMesh textMesh in skillInfoFish_go.GetComponentsInChildren<TextMesh>())
		{
			Color color2 = textMesh.color;
			color2.a = 1;
			textMesh.color = color2;
		}
		
		buttonsActive_bol = true;
		
		swipePossible_bol = true;
	}
	
	
	public virtual void ShowMenu()
	{
		this.gameObject.GetComponent<LevelProgressManager>().LoadDataBeforeStart();
	}	
	public virtual void ShowMenuAfterChest()
	{
		// The chest flag is cleared before the rate-us check, which may or may not lead on to
		// showing the menu.
		showingDailyChest_bol = false;
		StartCoroutine(CheckForRateUs());
	}	
	public virtual void CheckMenuAfterLoad()
	{
		// The info fishes are set before ShowMenuAfterLoad starts, so that coroutine sees their
		// values.
		SetShopInfoFishes();
		StartCoroutine(ShowMenuAfterLoad());
	}	
	public virtual IEnumerator CheckForRateUs()
	{	
		// The manager is looked up by name on each call, and the code requires an object with that
		// exact name to exist.
		rateusManagerObj = GameObject.Find("rateusmanager");
		bool showrateusBol = false;
		showrateusBol = rateusManagerObj.GetComponent<RateUsManager>().CheckForShow();
		if(showrateusBol == true)
		{
			rateUsPopup_go = (GameObject) Instantiate(rateUsPopup,rateUsPopup.transform.position,new Quaternion(0,0,0,0));
			// SetPopup gets 2 when the manager's waitingToShow is true and 1 otherwise.
			if(rateusManagerObj.GetComponent<RateUsManager>().waitingToShow == true)	rateUsPopup_go.SendMessage("SetPopup",2);
			else rateUsPopup_go.SendMessage("SetPopup",1);
			// The short wait keeps the new popup alive at least one frame before ShowPopup is
			// sent. On this path CheckMenuAfterLoad is not called here.
			yield return new WaitForSeconds(0.01f);
			rateUsPopup_go.SendMessage("ShowPopup");
		}
		else CheckMenuAfterLoad();
	}
	
	public virtual void PlaceSkinPrefab(GameObject prefab)
	{
		// The previous preview is destroyed, so only the newest one is kept in popupCatTempObj.
		if(popupCatTempObj && popupCatTempObj != null) Destroy(popupCatTempObj);
		popupCatTempObj = (GameObject) Instantiate(prefab,skinPrefabHolder_go.transform.position,new Quaternion(0,0,0,0));
		popupCatTempObj.name = "menuSkinPrefabTempObj";
		popupCatTempObj.transform.parent = wrapper_go.transform;
		popupCatTempObj.GetComponent<V_Pos_Cycler>().enabled = true;
		// Layer 14 is set on the root and, in the loop, on every child.
		popupCatTempObj.layer = 14;
		foreach(Transform t in popupCatTempObj.GetComponentsInChildren<Transform>())
		{
			GameObject go = t.gameObject;
			go.layer = 14;
			// Destroy takes effect later, but the Transform array was built in full before the
			// loop, so iteration still visits every child.
			if(go.name == "cloudMain") Destroy(go);
			// If several children are named "cathead", the last one visited is the one kept.
			if(go.name == "cathead") popupCatTempAnimatorObj = go;
		}
		
		int selectedSkinId = 0;
		if(skinBuyBigObj.GetComponent<SkinMenuPopupController>().randomSkinSelectionOn_bol == false)
		{
			selectedSkinId = skinBuyBigObj.GetComponent<SkinMenuPopupController>().selectedSkinId;	
			selectedSkinGObj_go = skinBuyBigObj.GetComponent<SkinMenuPopupController>().catPrefabs[selectedSkinId];
		}
		else
		{
			selectedSkinGObj_go = skinBuyBigObj.GetComponent<SkinMenuPopupController>().GetRandomAvailableSkin();
			// IndexOf gives -1 when the returned prefab is not in catPrefabs, while the array
			// lookups below require a valid index.
			selectedSkinId = System.Array.IndexOf(skinBuyBigObj.GetComponent<SkinMenuPopupController>().catPrefabs, selectedSkinGObj_go);
		}
		
		
		// When random selection is on, selectedSkinId is the index of the skin GetRandomAvailableSkin
		// returned, so the rarity, colour, icon and stamina rules below come from that skin.
		rarityString = skinBuyBigObj.GetComponent<SkinMenuPopupController>().skinDescriptions_sta[selectedSkinId];
		rarityColor = skinBuyBigObj.GetComponent<SkinMenuPopupController>().skinColors_cla[selectedSkinId];
		selectedskinIco = skinBuyBigObj.GetComponent<SkinMenuPopupController>().skinIcons_spa[selectedSkinId];
		
		// The rarity string selects one of ss_btnColors[0..4]; if no string matches, the crystal
		// keeps its current colour.
		if(rarityString == basicRarity_str)			rarityCrystalColor_go.GetComponent<SpriteRenderer>().color = this.gameObject.GetComponent<GameManager>().ss_btnColors[0];
		if(rarityString == commonRarity_str)			rarityCrystalColor_go.GetComponent<SpriteRenderer>().color = this.gameObject.GetComponent<GameManager>().ss_btnColors[1];
		if(rarityString == rareRarity_str)				rarityCrystalColor_go.GetComponent<SpriteRenderer>().color = this.gameObject.GetComponent<GameManager>().ss_btnColors[2];
		if(rarityString == epicRarity_str)				rarityCrystalColor_go.GetComponent<SpriteRenderer>().color = this.gameObject.GetComponent<GameManager>().ss_btnColors[3];
		if(rarityString == legendaryRarity_str)		rarityCrystalColor_go.GetComponent<SpriteRenderer>().color = this.gameObject.GetComponent<GameManager>().ss_btnColors[4];
		
		StartCoroutine(this.gameObject.GetComponent<StaminaManager>().SetStaminaRules(selectedSkinId));
	}
	
	/// <summary>
	/// Spawns one fish per skin index in dataArray, 0.2 seconds apart and 2 units above the prefab,
	/// with xpos cycling through 0–4. Seven entries give xpos 0,1,2,3,4,0,1.
	/// </summary>
	public virtual IEnumerator ShowStaminaFish(UnityScript.Lang.Array dataArray)
	{
		int xpos = 0;
		for(int i=0;i<dataArray.length;i++)
		{
			print("0 "+xpos);
			print("0 "+skinBuyBigObj.GetComponent<SkinMenuPopupController>().skinIcons_spa[(int) (dataArray[i])]);
			print("0 "+skinBuyBigObj.GetComponent<SkinMenuPopupController>().skinColors_cla[(int) (dataArray[i])]);
			
			// staminaFish_go is overwritten on each pass, so afterwards it refers only to the last
			// fish spawned.
			staminaFish_go = (GameObject) Instantiate(staminaFishPrefab_go,new Vector3(staminaFishPrefab_go.transform.position.x,staminaFishPrefab_go.transform.position.y+2,staminaFishPrefab_go.transform.position.z),new Quaternion(0,0,0,0));
			
			StartCoroutine(staminaFish_go.GetComponent<fullInfoFishController>().Show(xpos,skinBuyBigObj.GetComponent<SkinMenuPopupController>().skinIcons_spa[(int) (dataArray[i])],skinBuyBigObj.GetComponent<SkinMenuPopupController>().skinColors_cla[(int) (dataArray[i])]));
			
			xpos++;
			if(xpos > 4) xpos = 0;
			yield return new WaitForSeconds(0.2f);
		}
	}
	
	public virtual void CatSleepy()
	{
		// Depends on PlaceSkinPrefab having run and having found a "cathead" child with an
		// Animator.
		popupCatTempAnimatorObj.GetComponent<Animator>().SetBool("sleepy",true);
	}
	public virtual void CatAwake()
	{
		popupCatTempAnimatorObj.GetComponent<Animator>().SetBool("sleepy",false);
	}
}
