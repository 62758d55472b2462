/*
 * Runs the shop's vendor cutscene that ends by revealing a cat skin. SetUpStage slides the shop
 * away. The torch, hammer, alchemy and curtain stages then run as coroutines. SetUpStage and the
 * first three stages each end by fading in the icon for the next stage. ResetObjects rebuilds the
 * props from prefabs and looks their parts up by name, and later stages use objects made by
 * earlier ones, such as the golden sphere from HammerSequence and the prize cat from
 * CourtainSequence. Moves, fades and colour changes go through ten single-slot tweens that Update
 * advances, alongside a position shake and a timed star spawner.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class VendorCutsceneController : MonoBehaviour {

	/// <summary>
	/// When true, SetUpStage and the torch, hammer and alchemy stages call
	/// ShopControll.SkipSequenceBtnClick with the next stage's name as soon as its icon appears,
	/// instead of waiting for a click.
	/// </summary>
	public bool skipIsOn_bol;
	public GameObject owlObj;

	public GameObject playBtn,rollSecBtn,buySecBtn;
	public GameObject vendor_obj, owl_obj, vendorAnimation_obj;
	/// <summary>
	/// Clips are played by name through the vendorAnimation_obj Animation component, so each clip
	/// must also be added to that component.
	/// </summary>
	public AnimationClip animationTorchShow_anim, animationTorchHide_anim, animationHammerSequence_anim, animationAlchemySequence_anim, idleVendor_anim;
	public GameObject  audioSourceObj;
	public GameObject house_obj,shopgui_obj,table_obj;
	public GameObject torch_icon;
	public AnimationClip torchicon_anim;
	public GameObject hammer_icon;
	public GameObject torchFlame_obj, torchLight_obj; public AnimationClip torchLight_anim;
	public GameObject crystalMelt_obj, sphere_obj, rurki_obj; 
	public AnimationClip spherered_anim, spherebounce_anim, rurki_anim;
	public GameObject bowlfront_obj,bowlback_obj; 
	public AnimationClip bowlfront_anim, bowlb_anim;
	/// <summary>
	/// HammerSequence sets sphere2FractureSprites entries 0, 1 and 2, one per hit, so the array
	/// needs at least three sprites.
	/// </summary>
	public GameObject anvil_obj, sphere2_obj; public AnimationClip sphere2bounce_anim; public Sprite[] sphere2FractureSprites;
	public GameObject spark_obj;
	/// <summary>
	/// goldensphere_obj is created by HammerSequence and then read by AlchemySequence and
	/// SwapCloudColors. It is null before that and again after ResetObjects.
	/// </summary>
	public GameObject goldensphere_prefab; private GameObject goldensphere_obj;
	public GameObject alchemytable_obj,alchemyicon, alchemyliquid_obj,alchemybottle_obj;
	public GameObject cloud_obj,courtains_obj;
	public GameObject courtainsicon;
	/// <summary>
	/// Filled by ResetObjects from the object named "ti_object" in the rebuilt props;
	/// CourtainSequence sets its "explode" bool.
	/// </summary>
	private GameObject explosion_obj;
	/// <summary>
	/// Shuffled on every reset. The stages read indices 1 to 4 and nothing else, so the array needs
	/// at least five entries, and the sky colour of each stage changes from run to run.
	/// </summary>
	public Color[] skyColor;
	public GameObject skybg_obj;
	public GameObject particlesEnd1_obj,particlesEnd2_obj,particlesEnd3_obj;
    /// <summary>
    /// The particle loops in BackToShop and CourtainSequence leave the last system found under each
    /// end object in these fields.
    /// </summary>
    private ParticleSystem particlesEnd1, particlesEnd2, particlesEnd3;
	public GameObject endicon;
	public GameObject buyBtn;

	/// <summary>
	/// Prefabs for the props that ResetObjects destroys and rebuilds. Each copy is placed at the
	/// position stored on its prefab.
	/// </summary>
	public GameObject anivil_prefab;
	public GameObject courtains_pefab;
	public GameObject alchemytable_pefab ;
	public GameObject table_pefab ;

    bool freezeTimeReal;
    /// <summary>
    /// Set to 0 while the torch, hammer or alchemy stage plays. It is then set to 1, 2, 3 or 4 once
    /// the torch, hammer, alchemy or curtain icon is waiting; SkipButtonsAutoClick reads it.
    /// </summary>
    int skipWaitingForSequence;


    public GameObject courtainsicon2, courtainsicon3;

	/// <summary>
	/// Set through SkinAlreadyOwned. When true, CourtainSequence locks the popup buttons, shows
	/// alreadyOwnedInfoGuy_go and adds 350 coins before unlocking.
	/// </summary>
	private bool alreadyOwned_bol;
	public GameObject alreadyOwnedInfoGuy_go;

    bool waitingForSelectBtn_bol;
    /// <summary>
    /// Cleared at the end of the curtain reveal or in BackToShop, so a tutorial run affects only
    /// one cutscene.
    /// </summary>
    public bool tutorialSequenceOn_bol;


    /// <summary>
    /// Holds the last particle system under the golden sphere; SwapCloudColors recolours only this
    /// one.
    /// </summary>
    private ParticleSystem particlesOnGlobe;

    /// <summary>
    /// Each row is one tween slot: start time, active flag, eased fraction, start and end values,
    /// target object and duration. A slot holds one tween at a time. Starting another tween on the
    /// same slot takes over the slot, and the first object stops wherever it was.
    /// </summary>
    private float color1StartTime; private bool color1_bol; private float color1_t; private Color color1EndPos, color1StartPos; private GameObject color1Obj; private float color1Duration;
    private float color2StartTime; private bool color2_bol; private float color2_t; private Color color2EndPos, color2StartPos; private GameObject color2Obj; private float color2Duration;
    private float color3StartTime; private bool color3_bol; private float color3_t; private Color color3EndPos, color3StartPos; private GameObject color3Obj; private float color3Duration;
    private float opacity1StartTime; private bool opacity1_bol; private float opacity1_t; private float opacity1EndPos, opacity1StartPos; private GameObject opacity1Obj; private float opacity1Duration;
    private float move1StartTime; private bool move1_bol; private float move1_t; private Vector3 move1EndPos, move1StartPos; private GameObject move1Obj; private float move1Duration;
    private float move3StartTime; private bool move3_bol; private float move3_t; private Vector3 move3EndPos, move3StartPos; private GameObject move3Obj; private float move3Duration;
    private float move4StartTime; private bool move4_bol; private float move4_t; private Vector3 move4EndPos, move4StartPos; private GameObject move4Obj; private float move4Duration;
    private float move5StartTime; private bool move5_bol; private float move5_t; private Vector3 move5EndPos, move5StartPos; private GameObject move5Obj; private float move5Duration;
    private float move6StartTime; private bool move6_bol; private float move6_t; private Vector3 move6EndPos, move6StartPos; private GameObject move6Obj; private float move6Duration;
    private float move2StartTime; private bool move2_bol; private float move2_t; private Vector3 move2EndPos, move2StartPos; private GameObject move2Obj; private float move2Duration;

    private Vector3 originPosition;
    private Quaternion originRotation;
    public float shake_decay, shake_intensity;
    public float shake_decayDeath, shake_intensityDeath;
    /// <summary>
    /// Working copies of the shake settings, taken from the normal or the Death pair by Shake or
    /// ShakeSmall.
    /// </summary>
    private float shake_decay_curr, shake_intensity_curr;
    private bool camera_shake_bool;

    public GameObject startAnim_prefab;
    public float startSpawnDelayFast;
    private bool startsSpawning_bol;
    /// <summary>
    /// starstSpawnCount is the interval between stars; starstSpawnCountCurr counts down to the next
    /// spawn in Update.
    /// </summary>
    private float starstSpawnCount, starstSpawnCountCurr;
    private GameObject starsSpawnTarget_obj;
    public Vector3 starsSpawnOffset_vec3;
    public Color[] starsColors;

    /// <summary>
    /// catHeadAnimator, catHeadAnimatorObj and laserMask are found inside the spawned prize cat by
    /// SpawnPrizeCat. DoCutscenePows and SkinSelectBtnClick use them, so they must run after it.
    /// </summary>
    private Animator catHeadAnimator;
    private GameObject catHeadAnimatorObj;
    private GameObject catHeadPrize_obj;
    public GameObject[] catHeadPrefabs_arr;
    public GameObject SkinMenuObj;
    /// <summary>
    /// Index into the skin arrays, set by SetUpStage's caller through SetUnlockedSkin before the
    /// curtain stage spawns the cat.
    /// </summary>
    private int unlockedSkinId;
    /// <summary>
    /// Copied from SkinMenuPopupController each time SpawnPrizeCat runs. SetRewardPopup reads these
    /// copies, so it depends on the cat having been spawned first.
    /// </summary>
    public string[] skinNames_sta_This;
    public string[] skinDescriptions_sta_This;
    public string[] skinSpecialTxt_sta_This;
    public Color[] skinColors_cla_This;
    public GameObject[] catPrefabs_This;
    private GameObject laserMask;
    public int randomPrefabNum;

    public GameObject bpopTopInfo, bpopBotObject, bpopName, bpopDesc, bpopBg, bpopRarity, bpopGlowObj, bpopSelectBtn, bpopSelectBtnTxt, bpopBackBtn;

    /// <summary>
    /// Filled by LanguageGridReceived. The rarity strings are upper-cased cells from the chosen
    /// language row and are compared with skin descriptions in SpawnPrizeCat.
    /// </summary>
    private string[,] csvGrid;
    private int languageNumber;
    private string basicRarity_str, commonRarity_str, rareRarity_str, epicRarity_str, legendaryRarity_str;
    /// <summary>
    /// Rarity colour chosen in SpawnPrizeCat and painted onto courtainsicon3 during the curtain
    /// stage.
    /// </summary>
    private Color rarityColorRoll_col;

    public GameObject fxYellowStar_prefab, fxRedStar_prefab, fxBlueStar_prefab, fxShieldStar_prefab;

    public GameObject SkinRewardPopup_go;
    public GameObject srp_Bg, srp_Name, srp_Desc, srp_Skill, srp_PrefabHolder, srp_selectBtn, srp_backBtn, srp_CloseBtn, srp_InnerHolder;
    private GameObject srp_CatObj;
    public float ShowPopupAnimDuration;

    /// <summary>
    /// Finds the shared audio object by name before any sequence plays sounds through it, then
    /// builds the props.
    /// </summary>
    public virtual void Start()
    {
        audioSourceObj = GameObject.Find("AudioSource");
        StartCoroutine(ResetObjects());
    }

    /// <summary>
    /// Puts the props back to their starting layout. It shuffles the sky colours, stops every tween
    /// slot, destroys the spawned and table props, and instantiates fresh copies from prefabs. One
    /// frame later it finds the parts of the new copies by name. Start and BackToShop both run it.
    /// </summary>
    public IEnumerator ResetObjects()
    {
		// Reshuffled here so that skyColor[1] to skyColor[4], used by the stages, come out in a
		// new order each run.
		RandomizeBuiltinArray(skyColor);

		// CourtainSequence moves the animated vendor onto the curtains' z plane less 0.2; this
		// puts it back at z -1.4.
		float tempVol = -1.4f;


		Vector3 tempPos = vendorAnimation_obj.transform.position;
		tempPos.z = tempVol;
		vendorAnimation_obj.transform.position = tempPos;

		// Clearing the flags stops any tween mid-way; its object keeps the position or colour
		// reached so far.
		color1_bol = false;
		color2_bol = false;
		color3_bol = false;
		opacity1_bol = false;
		
		move1_bol = false;
		move2_bol = false;
		move3_bol = false;
		move4_bol = false;
		move5_bol = false;
		move6_bol = false;     
		
		// Each reference is copied out and its field cleared before the Destroy calls, so the
		// fields read null until the Find calls below refill them. catHeadPrize_obj and
		// goldensphere_obj are not refound and stay null.
		GameObject catHeadPrize_obj_temp = catHeadPrize_obj;
		GameObject crystalMelt_obj_temp = crystalMelt_obj;
		GameObject bowlfront_obj_temp = bowlfront_obj;
		GameObject bowlback_obj_temp = bowlback_obj;
		GameObject rurki_obj_temp = rurki_obj;
		GameObject sphere_obj_temp = sphere_obj;
		GameObject sphere2_obj_temp = sphere2_obj;
		GameObject cloud_obj_temp = cloud_obj;
		GameObject explosion_obj_temp = explosion_obj;
		GameObject spark_obj_temp = spark_obj;
		GameObject goldensphere_obj_temp = goldensphere_obj;

		catHeadPrize_obj = null;
		crystalMelt_obj = null; 
		bowlfront_obj = null; 
		bowlback_obj = null; 
		rurki_obj = null; 
		sphere_obj = null; 
		sphere2_obj = null; 
		cloud_obj = null; 
		explosion_obj = null; 
		spark_obj = null; 
		goldensphere_obj = null;
		Destroy(catHeadPrize_obj_temp);

		Destroy(crystalMelt_obj_temp);  
		Destroy(bowlfront_obj_temp);  
		Destroy(bowlback_obj_temp);  
		Destroy(rurki_obj_temp);
		Destroy(sphere_obj_temp); 
		Destroy(sphere2_obj_temp); 
		Destroy(cloud_obj_temp);
		Destroy(explosion_obj_temp); 
		Destroy(spark_obj_temp); 
		Destroy(goldensphere_obj_temp);

		// The four table props are rebuilt from prefabs so that positions changed by the stage
		// tweens start over.
		Destroy(alchemytable_obj);  
		Destroy(table_obj);  
		Destroy(anvil_obj);  
		Destroy(courtains_obj);  
		
		
		alchemytable_obj = (GameObject)Instantiate(alchemytable_pefab, new Vector3( alchemytable_pefab.transform.position.x, alchemytable_pefab.transform.position.y, alchemytable_pefab.transform.position.z), new Quaternion(0,0,0,0)); 
		table_obj = (GameObject)Instantiate(table_pefab, new Vector3( table_pefab.transform.position.x, table_pefab.transform.position.y, table_pefab.transform.position.z), new Quaternion(0,0,0,0));  
		
		anvil_obj = (GameObject)Instantiate(anivil_prefab, new Vector3(anivil_prefab.transform.position.x,anivil_prefab.transform.position.y,anivil_prefab.transform.position.z), new Quaternion(0,0,0,0));  

		
		courtains_obj = (GameObject)Instantiate(courtains_pefab, new Vector3( courtains_pefab.transform.position.x, courtains_pefab.transform.position.y, courtains_pefab.transform.position.z), new Quaternion(0,0,0,0));  
       
        // Destroy takes effect at the end of the frame, so the old copies with the same names
        // still exist now. Waiting lets GameObject.Find return parts of the new instances instead.
        yield return new WaitForSeconds(0.01f);
        // Every name must exist in the new props; each print below reads the found object's
        // transform, and a missing one stops the coroutine there.
        crystalMelt_obj = GameObject.Find("crystal-melting"); 
		bowlfront_obj = GameObject.Find("bowl-front"); 
		bowlback_obj = GameObject.Find("table-bowl-back"); 
		rurki_obj = GameObject.Find("rurki"); 
		sphere_obj = GameObject.Find("naczynie"); 
		sphere2_obj = GameObject.Find("naczynie2"); 
		cloud_obj = GameObject.Find("alchemycloud"); 
		explosion_obj = GameObject.Find("ti_object"); 
		spark_obj = GameObject.Find("spark");

		print(crystalMelt_obj);
		print(crystalMelt_obj.transform.localPosition.x);
		print(bowlback_obj.transform.position.x);
		print(rurki_obj.transform.position.x);
		print(sphere_obj.transform.position.x);
		print(sphere2_obj.transform.position.x);
		print(cloud_obj.transform.position.x);
		print(explosion_obj.transform.position.x);
		print(spark_obj.transform.position.x);
		
		// The hammer-stage sphere stays hidden until TorchSequence swaps it in at its end.
		sphere2_obj.SetActive(false);


        // Puts the alchemy bottle animator into the same "end" state that AlchemySequence leaves
        // it in.
        alchemybottle_obj.GetComponent<Animator>().SetBool("end", true);
		alchemybottle_obj.GetComponent<Animator>().SetBool("reset", false);
    } 
  
    /// <summary>
    /// Plays the cheer, waits 0.5 s at the current time scale, then sets Time.timeScale to 2.5 and
    /// starts SetUpStage. The stage coroutines here don't change the scale until CourtainSequence,
    /// so their waits and the Time.time-based tweens run 2.5 times faster. For example,
    /// SetUpStage's 1.5 s wait lasts 0.6 s of real time.
    /// </summary>
    public IEnumerator StartSequence()
    {
		audioSourceObj.GetComponent<AudioSourceController>().PlayVendorCheer();
		vendor_obj.GetComponent<Animator>().SetTrigger("cheer");
		owl_obj.GetComponent<Animator>().SetTrigger("cheer");

		yield return new WaitForSeconds(0.5f);


		Time.timeScale = 2.5f;
      
		StartCoroutine(SetUpStage());


    }

    public virtual void FreezeTimeReal(float time)
    {
    }

    /// <summary>
    /// Reverses SetUpStage over 0.5 s. The shop, buttons and vendor slide back, the prize cat
    /// slides off, the camera returns to zoom 1.6 and height 2.11, and the sky goes back to a fixed
    /// colour. It then destroys the cat, rebuilds the props and re-enables the buy and play buttons
    /// after another 0.5 s.
    /// </summary>
    public IEnumerator BackToShop()
    {

		// The cast truncates 0.5f, so PlaceButterflyies3 receives 0.
		float severFlyingCoef = 0.5f;

		owlObj.GetComponent<TransitionManager>().Movelocal1Transition(0.2f, owlObj, new Vector3(0.957f, 0.054f, owlObj.transform.position.z));
		gameObject.GetComponent<ButterflyManager>().PlaceButterflyies3((int)severFlyingCoef);


		// The end icon stops animating and loses its collider first, so it can't be pressed again
		// while it fades out.
		endicon.GetComponent<Animation>().Stop();
		endicon.GetComponent<BoxCollider2D>().enabled = false;
		Opacity1Transition(0.5f, endicon, 0);

		// These tweens use separate slots (Move1, Move2, Move3, Move4, Move6 and Color3), so they
		// run together. Sharing a slot would cut one of them short.
		Move1Transition(0.5f, house_obj, new Vector3(-2.14f, house_obj.transform.position.y, house_obj.transform.position.z));
		Move2Transition(0.5f, shopgui_obj, new Vector3(0.582f, shopgui_obj.transform.position.y, shopgui_obj.transform.position.z));

		playBtn.GetComponent<TransitionManager>().Move1Transition(0.5f, playBtn, new Vector3(-1.843f, playBtn.transform.position.y, playBtn.transform.position.z));
		rollSecBtn.GetComponent<TransitionManager>().Move1Transition(0.5f, rollSecBtn, new Vector3(-1.843f, rollSecBtn.transform.position.y, rollSecBtn.transform.position.z));
		buySecBtn.GetComponent<TransitionManager>().Move1Transition(0.5f, buySecBtn, new Vector3(-1.843f, buySecBtn.transform.position.y, buySecBtn.transform.position.z));

		Move3Transition(0.5f, vendor_obj, new Vector3(-1.96f, vendor_obj.transform.position.y, vendor_obj.transform.position.z));
		Move4Transition(0.5f, vendorAnimation_obj, new Vector3(-1.96f, vendorAnimation_obj.transform.position.y, vendorAnimation_obj.transform.position.z));

		// The cat slides to x 4.2 over the same 0.5 s that the coroutine waits before destroying
		// it.
		Move6Transition(0.5f, catHeadPrize_obj, new Vector3(4.2f, catHeadPrize_obj.transform.position.y, catHeadPrize_obj.transform.position.z));
		gameObject.GetComponent<ShopControll>().CameraZoomAnimation(1.6f, 0.5f);
		gameObject.GetComponent<ShopControll>().CameraMoveToCoordinate(new Vector3(Camera.main.transform.position.x, 2.11f, Camera.main.transform.position.z), 0.5f);
		Color3Transition(0.5f, skybg_obj, new Color32(69, 238, 208, 255));


        // Setting startLifetime to 0 on every child system of the three end objects makes newly
        // emitted particles vanish at once; CourtainSequence sets it back to 5.
        Component[] particlesSystemsInparticlesEnd1_obj = null;
        particlesSystemsInparticlesEnd1_obj = particlesEnd1_obj.GetComponentsInChildren(typeof(ParticleSystem));
        for (int i2 = 0, j2 = particlesSystemsInparticlesEnd1_obj.Length; i2 < j2; i2++)
        {
            particlesEnd1 = (ParticleSystem)particlesSystemsInparticlesEnd1_obj[i2];
            particlesSystemsInparticlesEnd1_obj[i2].GetComponent<ParticleSystem>().startLifetime = 0;
        }
        Component[] particlesSystemsInparticlesEnd2_obj = null;
        particlesSystemsInparticlesEnd2_obj = particlesEnd2_obj.GetComponentsInChildren(typeof(ParticleSystem));
        for (int i2 = 0, j2 = particlesSystemsInparticlesEnd2_obj.Length; i2 < j2; i2++)
        {
            particlesEnd2 = (ParticleSystem)particlesSystemsInparticlesEnd2_obj[i2];
            particlesSystemsInparticlesEnd2_obj[i2].GetComponent<ParticleSystem>().startLifetime = 0;
        }
        Component[] particlesSystemsInparticlesEnd3_obj = null;
        particlesSystemsInparticlesEnd3_obj = particlesEnd3_obj.GetComponentsInChildren(typeof(ParticleSystem));
        for (int i2 = 0, j2 = particlesSystemsInparticlesEnd3_obj.Length; i2 < j2; i2++)
        {
            particlesEnd3 = (ParticleSystem)particlesSystemsInparticlesEnd3_obj[i2];
            particlesSystemsInparticlesEnd3_obj[i2].GetComponent<ParticleSystem>().startLifetime = 0;
        }

        yield return new WaitForSeconds(0.5f);
		Destroy(catHeadPrize_obj);


		// Shows the static vendor and hides the animated one, the reverse of SetUpStage's swap.
		vendor_obj.SetActive(true); 
		vendorAnimation_obj.SetActive(false);
		// ResetObjects runs as its own coroutine; its name lookups finish about 0.01 s later, well
		// inside the 0.5 s wait below.
		StartCoroutine(ResetObjects()); 

		if (tutorialSequenceOn_bol)
		{
			tutorialSequenceOn_bol = false;
		}

		yield return new WaitForSeconds(0.5f);

		// The buy and play colliders come back last, after the reset has rebuilt the props.
		buyBtn.GetComponent<BoxCollider2D>().enabled = true;
		playBtn.GetComponent<BoxCollider2D>().enabled = true;

    }
	
	/// <summary>
	/// Clears the stage in one 1.5 s move. The shop slides off, the vendor and table slide in, the
	/// camera zooms to 1.2 at height 1.72, and the sky moves to skyColor[1]. It then swaps in the
	/// animated vendor and presents the torch icon.
	/// </summary>
	public IEnumerator SetUpStage()
	{
		

		audioSourceObj.GetComponent<AudioSourceController>().Playtabledrag();

		// Each scene object uses its own tween slot: Move1 for the house, Move2 for the shop GUI,
		// Move3 and Move4 for the two vendor objects, and Move5 for the table. The buttons and the
		// owl use their own TransitionManager.
		Move1Transition(1.5f, house_obj, new Vector3(-4.4f, house_obj.transform.position.y, house_obj.transform.position.z));
		Move2Transition(1.5f, shopgui_obj, new Vector3(5.8f, shopgui_obj.transform.position.y, shopgui_obj.transform.position.z));

		playBtn.GetComponent<TransitionManager>().Move1Transition(1.5f, playBtn, new Vector3(-4.4f, playBtn.transform.position.y, playBtn.transform.position.z));
		rollSecBtn.GetComponent<TransitionManager>().Move1Transition(1.5f, rollSecBtn, new Vector3(-4.4f, rollSecBtn.transform.position.y, rollSecBtn.transform.position.z));
		buySecBtn.GetComponent<TransitionManager>().Move1Transition(1.5f, buySecBtn, new Vector3(-4.4f, buySecBtn.transform.position.y, buySecBtn.transform.position.z));

		Move3Transition(1.5f, vendor_obj, new Vector3(-0.50f, vendor_obj.transform.position.y, vendor_obj.transform.position.z));
		Move4Transition(1.5f, vendorAnimation_obj, new Vector3(-0.50f, vendorAnimation_obj.transform.position.y, vendorAnimation_obj.transform.position.z));

		Move5Transition(1.5f, table_obj, new Vector3(-0.062f, table_obj.transform.position.y, table_obj.transform.position.z));

		gameObject.GetComponent<ShopControll>().CameraZoomAnimation(1.2f,1.5f);
		gameObject.GetComponent<ShopControll>().CameraMoveToCoordinate(new Vector3(Camera.main.transform.position.x, 1.72f, Camera.main.transform.position.z),1.5f);

		Color3Transition(1.5f,skybg_obj, skyColor[1]);
			
		owlObj.GetComponent<TransitionManager>().Movelocal1Transition(1.5f, owlObj, new Vector3(2.07f, 0.03f, owlObj.transform.position.z));

	
		yield return new WaitForSeconds(1.5f);

		// Both vendor objects were moved to x -0.5, so swapping their visibility here shows no
		// jump.
		vendor_obj.SetActive(false);
		vendorAnimation_obj.SetActive(true);
		
		// The collider is enabled and then turned off again under skip mode, so with skip on the
		// icon can't be clicked while the automatic skip runs.
		Opacity1Transition(0.3f, torch_icon, 1); 
		torch_icon.GetComponent<BoxCollider2D>().enabled = true;
		if (skipIsOn_bol)
		{
			torch_icon.GetComponent<BoxCollider2D>().enabled = false;
		}

		yield return new WaitForSeconds(0.3f);
		torch_icon.GetComponent<Animation>().Play(torchicon_anim.name);

		if (skipIsOn_bol)
		{
			gameObject.GetComponent<ShopControll>().SkipSequenceBtnClick("torch");
		}

		// Marks the torch icon as waiting, so SkipButtonsAutoClick will press "torch".
		skipWaitingForSequence = 1;

		
	}

    /// <summary>
    /// Presses the skip button of whichever stage icon is waiting. It does nothing when
    /// skipWaitingForSequence is 0, that is, while a stage is still playing.
    /// </summary>
    public virtual void SkipButtonsAutoClick()
    {
        if (skipWaitingForSequence == 1)
        {
            gameObject.GetComponent<ShopControll>().SkipSequenceBtnClick("torch");
        }

        if (skipWaitingForSequence == 2)
        {
            gameObject.GetComponent<ShopControll>().SkipSequenceBtnClick("hammer");
        }
        if (skipWaitingForSequence == 3)
        {
            gameObject.GetComponent<ShopControll>().SkipSequenceBtnClick("alchemy");
        }

        if (skipWaitingForSequence == 4)
        {
            gameObject.GetComponent<ShopControll>().SkipSequenceBtnClick("courtains");
        }
    }

	/// <summary>
	/// Restores sound and music after the mute in CourtainSequence. PlayerPrefs.GetInt returns 0
	/// for a missing key, so a player who never set the mute options gets both unmuted.
	/// </summary>
	public virtual void UnmuteSoundAdd()
	{
		if (PlayerPrefs.GetInt("MuteSound") == 0)
		{
			UnMuteSoundGlobal();
		}

		if (PlayerPrefs.GetInt("MuteMusic") == 0)
		{
			UnMuteMusicGlobal();
		}
	}
	/// <summary>
	/// The int argument is boxed and sent with the message as its value.
	/// </summary>
	public virtual void MuteSoundGlobal(){ audioSourceObj.SendMessage("MuteFx",1); }
	public virtual void MuteMusicGlobal(){ audioSourceObj.SendMessage("MuteMusic",1); }
	

	/// <summary>
	/// The cast to object is needed because a literal 0 converts implicitly to SendMessageOptions.
	/// Without it, the call would bind to the options overload and send no value.
	/// </summary>
	public virtual void UnMuteSoundGlobal(){ audioSourceObj.SendMessage("MuteFx",(object)0); }
	public virtual void UnMuteMusicGlobal(){audioSourceObj.SendMessage("MuteMusic",(object)0); }

	/// <summary>
	/// Reveals the prize. The cat is spawned behind the curtains, a 2 s snare roll plays with
	/// effects muted, then the icon bursts. The vendor moves in front of the curtains, which open
	/// and slide away, and the skin info popup and glow fade in. The buttons are finally unlocked,
	/// after the coin reward if the skin was already owned.
	/// </summary>
	public IEnumerator CourtainSequence(){

		// Drops the 2.5 time scale set by StartSequence, so the 2 s snare roll wait lasts 2 real
		// seconds.
		Time.timeScale = 1;
		gameObject.GetComponent<ShopControll>().DisableSkipBtn();
		courtainsicon.GetComponent<Animation>().Stop();
		courtainsicon.GetComponent<BoxCollider2D>().enabled = false;
        
		// Must come first: it sets catHeadPrize_obj, catHeadAnimator, laserMask and
		// rarityColorRoll_col, which everything below reads.
		SpawnPrizeCat();

		courtainsicon3.GetComponent<SpriteRenderer>().color = rarityColorRoll_col;
		
		gameObject.GetComponent<ShopControll>().CameraZoomAnimation(0.9f,2);
		gameObject.GetComponent<ShopControll>().CameraMoveToCoordinate(new Vector3(Camera.main.transform.position.x, 2.2f, Camera.main.transform.position.z),2);

        // Effects are muted for the roll and restored afterwards through UnmuteSoundAdd, which
        // respects the player's saved mute options.
        MuteSoundGlobal();
		audioSourceObj.GetComponent<AudioSourceController>().PlaySnareroll();

		yield return new WaitForSeconds(2.0f);
		
        UnmuteSoundAdd();
        // Hides courtainsicon2 at once by zeroing its alpha while keeping its RGB.
        Color32 thatColor = new Color32();
        thatColor = courtainsicon2.GetComponent<SpriteRenderer>().color;    
        thatColor.a = 0;
        courtainsicon2.GetComponent<SpriteRenderer>().color = thatColor;

		audioSourceObj.GetComponent<AudioSourceController>().PlayEndGuiExplosion();
		courtainsicon.GetComponent<TransitionManager>().ShakeObjectLocal(courtainsicon, 0.15f, 0.0045f);
		// The int arguments become FxBurst's force and random spread: 50 yellow stars each get a
		// force between 200 - 80 = 120 and 200 + 80 = 280.
		FxYellowBurst(50, courtainsicon, 200, 80, false);
		explosion_obj.GetComponent<Animator>().SetBool("explode", true);
        
        audioSourceObj.GetComponent<AudioSourceController>().PlayFanfare();

		yield return new WaitForSeconds(0.2f);

		audioSourceObj.GetComponent<AudioSourceController>().PlayVendorCheer();

		yield return new WaitForSeconds(1.4f);

		// From here the cutscene runs at 1.5 times speed until the branch at the end puts it back
		// to 1.
		Time.timeScale = 1.5f;

		Opacity1Transition(0.5f, courtainsicon,0); 
        courtainsicon3.GetComponent<TransitionManager>().Opacity1Transition(0.5f, courtainsicon3, 0);
        gameObject.GetComponent<ShopControll>().CameraZoomAnimation(0.8f,1);
		gameObject.GetComponent<ShopControll>().CameraMoveToCoordinate(new Vector3(Camera.main.transform.position.x, 1.44f, Camera.main.transform.position.z),1);
		
		
		// Places the animated vendor 0.2 less on z than the curtains. For example, curtains at z 0
		// put the vendor at z -0.2, which draws it on the curtains' side facing the reveal.
		float vendorOpendCourtain_num = courtains_obj.transform.position.z - 0.2f;
		Vector3 vendorAnimation_obj_temp = vendorAnimation_obj.transform.position;
		vendorAnimation_obj_temp.z = vendorOpendCourtain_num;
		vendorAnimation_obj.transform.position = vendorAnimation_obj_temp;

		// Move1 is free again by now: the alchemy stage's table move on this slot ended long
		// before.
		Move1Transition(1, vendorAnimation_obj, new Vector3(-1.33f, vendorAnimation_obj.transform.position.y, vendorAnimation_obj.transform.position.z));
		gameObject.GetComponent<ButterflyManager>().FlyButterflyies();

		yield return new WaitForSeconds(1.0f);

        print("wait 1");
  

        // startLifetime 5 restores the end particles that BackToShop shortened to 0.
        Component[] particlesSystemsInparticlesEnd1_obj = null;
        particlesSystemsInparticlesEnd1_obj = particlesEnd1_obj.GetComponentsInChildren(typeof(ParticleSystem));
        for (int i2 = 0, j2 = particlesSystemsInparticlesEnd1_obj.Length; i2 < j2; i2++)
        {
            particlesEnd1 = (ParticleSystem)particlesSystemsInparticlesEnd1_obj[i2];
            particlesSystemsInparticlesEnd1_obj[i2].GetComponent<ParticleSystem>().startLifetime = 5;
        }
        Component[] particlesSystemsInparticlesEnd2_obj = null;
        particlesSystemsInparticlesEnd2_obj = particlesEnd2_obj.GetComponentsInChildren(typeof(ParticleSystem));
        for (int i2 = 0, j2 = particlesSystemsInparticlesEnd2_obj.Length; i2 < j2; i2++)
        {
            particlesEnd2 = (ParticleSystem)particlesSystemsInparticlesEnd2_obj[i2];
            particlesSystemsInparticlesEnd2_obj[i2].GetComponent<ParticleSystem>().startLifetime = 5;
        }
        Component[] particlesSystemsInparticlesEnd3_obj = null;
        particlesSystemsInparticlesEnd3_obj = particlesEnd3_obj.GetComponentsInChildren(typeof(ParticleSystem));
        for (int i2 = 0, j2 = particlesSystemsInparticlesEnd3_obj.Length; i2 < j2; i2++)
        {
            particlesEnd3 = (ParticleSystem)particlesSystemsInparticlesEnd3_obj[i2];
            particlesSystemsInparticlesEnd3_obj[i2].GetComponent<ParticleSystem>().startLifetime = 5;
        }

        courtains_obj.GetComponent<Animator>().SetBool("active", true);

		yield return new WaitForSeconds(1.2f);


        print("wait 0.5");

		gameObject.GetComponent<ShopControll>().CameraZoomAnimation(0.6f, 0.4f);
		gameObject.GetComponent<ShopControll>().CameraMoveToCoordinate(new Vector3(Camera.main.transform.position.x, 1.675785f, Camera.main.transform.position.z), 0.4f);
		
		// The curtains leave on Move2 over 0.4 s, while the camera zooms to 0.6 at the same time.
		Move2Transition(0.4f, courtains_obj, new Vector3(-4.5f, courtains_obj.transform.position.y, courtains_obj.transform.position.z));
        
				gameObject.GetComponent<ShopControll>().SkipOnSeuquenceEnd();

		
		// The popup background is placed at world x 0 and y 2.12, then faded to 0.95 alpha.
		float zeroPlex = 0;
		Vector3 bpopBg_temp = bpopBg.transform.position;
		bpopBg_temp.x = zeroPlex;
		bpopBg.transform.position = bpopBg_temp;

		float height = 2.12f;
		Vector3 bpopBg_temp2 = bpopBg.transform.position;
		bpopBg_temp2.y = height;
		bpopBg.transform.position = bpopBg_temp2;

		bpopBg.GetComponent<TransitionManager>().Opacity1Transition(0.4f, bpopBg, 0.95f);


		// The glow becomes a child of the prize cat so it follows the cat. The world x and y are
		// zeroed first, then the local ones, so the local zero wins and the glow sits on the cat's
		// own origin.
		bpopGlowObj.transform.parent = catHeadPrize_obj.transform;

		int xPlex = 0;
		Vector3 bpopGlowObj_temp = bpopGlowObj.transform.position;
		bpopGlowObj_temp.x = xPlex;
		bpopGlowObj.transform.position = bpopGlowObj_temp;
        

		int yPlex_dwn = 0;
		Vector3 bpopGlowObj_temp2 = bpopGlowObj.transform.position;
		bpopGlowObj_temp2.y = yPlex_dwn;
		bpopGlowObj.transform.position = bpopGlowObj_temp2;




		int xPlex2 = 0;
		Vector3 bpopGlowObj_temp3 = bpopGlowObj.transform.localPosition;
		bpopGlowObj_temp3.x = xPlex2;
		bpopGlowObj.transform.localPosition = bpopGlowObj_temp3;

		int yPlex_dwn2 = 0;
		Vector3 bpopGlowObj_temp4 = bpopGlowObj.transform.localPosition;
		bpopGlowObj_temp4.y = yPlex_dwn2;
		bpopGlowObj.transform.localPosition = bpopGlowObj_temp4;


		GameObject GameObj2 = null;
		// GetComponentsInChildren also returns bpopGlowObj itself. Parts without a SpriteRenderer
		// are skipped, and every part that has one must also carry a TransitionManager.
		Component[] childrensOfBpopGlowObj = bpopGlowObj.GetComponentsInChildren(typeof (Transform));
		foreach (Transform child in childrensOfBpopGlowObj) {
			GameObj2 = child.gameObject;
			
			if (GameObj2.GetComponent<SpriteRenderer>()){
				if (GameObj2.name == "bpop_lsuperglow")
				{
						GameObj2.GetComponent<TransitionManager>().Opacity1Transition(0.4f, GameObj2, 0.5f); 
				}else{
						GameObj2.GetComponent<TransitionManager>().Opacity1Transition(0.4f, GameObj2, 1); 
				}
			}
		}
		
		// The vendor moves 0.5 to the left of wherever it is now, using its own TransitionManager
		// rather than this class's slots.
		vendorAnimation_obj.GetComponent<TransitionManager>().Move1Transition(0.4f, vendorAnimation_obj, new Vector3(vendorAnimation_obj.transform.position.x - 0.5f, vendorAnimation_obj.transform.position.y, vendorAnimation_obj.transform.position.z));

		yield return new WaitForSeconds(0.4f);

        print("wait 4");

        // Runs alongside this coroutine, so the two shots overlap the camera move below.
        StartCoroutine(DoCutscenePows());


		yield return new WaitForSeconds(0.4f);

        print("wait 1");

		gameObject.GetComponent<ShopControll>().CameraZoomAnimation(1.5f, 0.4f);
		gameObject.GetComponent<ShopControll>().CameraMoveToCoordinate(new Vector3(Camera.main.transform.position.x, 1.72f, Camera.main.transform.position.z), 0.4f);
		Color3Transition(0.4f, skybg_obj, skyColor[4]);
        
		// The panel heights depend on ShopControll.aspectRatioMode: 3.19/0.56 by default,
		// 3.43/0.33 for mode 2 and 3.75/0.06 for mode 3. size1 becomes the top panel's y and posY
		// the bottom panel's y.
		float size1, posY, aspectRatioModex;

		size1 = 3.19f;
		posY = 0.56f;

		aspectRatioModex = gameObject.GetComponent<ShopControll>().aspectRatioMode;

        if(aspectRatioModex == 2) {
           size1 = 3.43f;
		   posY = 0.33f;
        } else if(aspectRatioModex == 3){
	   size1 = 3.75f;
		   posY = 0.06f;
		}


		// For an owned skin, both buttons and ShopControll's clicking2Possible_bol stay locked
		// until the coin reward below has been paid.
		if (alreadyOwned_bol)
		{
			bpopSelectBtn.GetComponent<BoxCollider2D>().enabled = false;
			bpopBackBtn.GetComponent<BoxCollider2D>().enabled = false;
			gameObject.GetComponent<ShopControll>().clicking2Possible_bol = false;
		}

		bpopTopInfo.GetComponent<TransitionManager>().Move1Transition(0.4f, bpopTopInfo, new Vector3(bpopTopInfo.transform.position.x, size1, bpopTopInfo.transform.position.z));
		bpopBotObject.GetComponent<TransitionManager>().Move1Transition(0.4f, bpopBotObject, new Vector3(bpopBotObject.transform.position.x, posY, bpopBotObject.transform.position.z));
		
		// Sets the select and back buttons and the select text fully opaque at once, undoing the
		// 0.5 dim that SkinSelectBtnClick leaves on them.
		int selectBtnOp = 1;
		Color tempColor = new Color();
		tempColor = bpopSelectBtn.GetComponent<SpriteRenderer>().color;
		tempColor.a = selectBtnOp;
		bpopSelectBtn.GetComponent<SpriteRenderer>().color = tempColor;
		
		int backBtnOp = 1;
		Color tempCol = new Color();
		tempCol= bpopBackBtn.GetComponent<SpriteRenderer>().color;
		tempCol.a = backBtnOp;
		bpopBackBtn.GetComponent<SpriteRenderer>().color = tempCol;

		int textOp = 1;
		Color tempColorTxt = new Color();
		tempColorTxt = bpopSelectBtnTxt.GetComponent<TextMesh>().color;
		tempColorTxt.a = textOp;
		bpopSelectBtnTxt.GetComponent<TextMesh>().color = tempColorTxt;


		yield return new WaitForSeconds(0.4f);
        
		// The tutorial check comes first. If a skin is both a tutorial prize and already owned, no
		// coins are paid. This branch enables only the select button and sets Time.timeScale back
		// to 1.
		if (tutorialSequenceOn_bol)
		{
			Time.timeScale = 1f;
			StartCoroutine(gameObject.GetComponent<ElementFocusController>().SetFocusElement(bpopSelectBtn, "right"));
			bpopSelectBtn.GetComponent<BoxCollider2D>().enabled = true;
			tutorialSequenceOn_bol = false;
		}else if (alreadyOwned_bol)
		{

			// The info panel rises to y 0.925, coins are added after 1.1 s, and after another 1.7
			// s the panel drops back to y -1.83 and input is unlocked.
			alreadyOwnedInfoGuy_go.GetComponent<TransitionManager>().Move1Transition(0.44f,alreadyOwnedInfoGuy_go,new Vector3(alreadyOwnedInfoGuy_go.transform.position.x,0.925f,alreadyOwnedInfoGuy_go.transform.position.z));
			audioSourceObj.GetComponent<AudioSourceController>().PlayCoinsMany();


			yield return new WaitForSeconds(1.1f);

			StartCoroutine(gameObject.GetComponent<MoneyBoostPopup>().CoinAdd(350));
		
			yield return new WaitForSeconds(1.7f);

			alreadyOwnedInfoGuy_go.GetComponent<TransitionManager>().Move1Transition(0.44f,alreadyOwnedInfoGuy_go,new Vector3(alreadyOwnedInfoGuy_go.transform.position.x,-1.83f,alreadyOwnedInfoGuy_go.transform.position.z));
			
			bpopSelectBtn.GetComponent<BoxCollider2D>().enabled = true;
			bpopBackBtn.GetComponent<BoxCollider2D>().enabled = true;
			gameObject.GetComponent<ShopControll>().clicking2Possible_bol = true;
			Time.timeScale = 1f;
		}else{
			Time.timeScale = 1f;
			bpopSelectBtn.GetComponent<BoxCollider2D>().enabled = true;
			bpopBackBtn.GetComponent<BoxCollider2D>().enabled = true;
			gameObject.GetComponent<ShopControll>().clicking2Possible_bol = true;
		}
        


    }
	
	/// <summary>
	/// Handles a press of the popup's select button. It dims both buttons to 0.5 alpha and locks
	/// them, and stores the unlocked skin as the selected one in the skin menu. It then plays a
	/// single 0.1 s shot on the prize cat and, 0.5 s later, sends BackAfterSelectClick to this
	/// GameObject's components.
	/// </summary>
	public IEnumerator SkinSelectBtnClick()
	{
		// The alpha is set to 0.5 directly, so the buttons dim without waiting for the
		// Opacity1Transition calls below that target the same value.
		float selectBtnOp = 0.5f, backBtnOp = 0.5f, textOp = 0.5f;

		Color tempColor = new Color();
		tempColor = bpopSelectBtn.GetComponent<SpriteRenderer>().color;
		tempColor.a = selectBtnOp;
		bpopSelectBtn.GetComponent<SpriteRenderer>().color = tempColor;

		Color tempCol = new Color();
		tempCol= bpopBackBtn.GetComponent<SpriteRenderer>().color;
		tempCol.a = backBtnOp;
		bpopBackBtn.GetComponent<SpriteRenderer>().color = tempCol;

		Color tempColorTxt = new Color();
		tempColorTxt = bpopSelectBtnTxt.GetComponent<TextMesh>().color;
		tempColorTxt.a = textOp;
		bpopSelectBtnTxt.GetComponent<TextMesh>().color = tempColorTxt;

        bpopSelectBtn.GetComponent<BoxCollider2D>().enabled = false;
		bpopBackBtn.GetComponent<BoxCollider2D>().enabled = false;

		// The laser mask is shown only for the 0.1 s that the cat's animator is in its "shoting"
		// state.
		laserMask.GetComponent<SpriteRenderer>().enabled = true;

		bpopSelectBtn.GetComponent<TransitionManager>().Opacity1Transition(0.4f, bpopSelectBtn, 0.5f);
		bpopSelectBtnTxt.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(0.4f, bpopSelectBtnTxt, 0.5f);
		
		// The id must be stored before SetSelected is called, since SetSelected runs on the skin
		// menu's selectedSkinId.
		SkinMenuObj.GetComponent<SkinMenuPopupController>().selectedSkinId = unlockedSkinId;
		SkinMenuObj.GetComponent<SkinMenuPopupController>().SetSelected();

        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/Pow", default(Vector3));

		catHeadAnimator.SetBool("idle", false);
		catHeadAnimator.SetBool("shoting", true);
		yield return new WaitForSeconds(0.1f);

		catHeadAnimator.SetBool("idle", true);
		catHeadAnimator.SetBool("shoting", false);
        laserMask.GetComponent<SpriteRenderer>().enabled = false;

		yield return new WaitForSeconds(0.5f);
		gameObject.SendMessage("BackAfterSelectClick");
			
		
	}

	/// <summary>
	/// Third stage. Needs goldensphere_obj, so HammerSequence must have run first. It plays the
	/// vendor's alchemy clip, fills the liquid, tints the golden sphere and cloud through a run of
	/// colours, and sparkles the cloud with stars. It then slides the alchemy table out and the
	/// curtains, vendor, sphere and cloud in, and presents the curtain icon.
	/// </summary>
	public IEnumerator AlchemySequence(){
	  skipWaitingForSequence = 0;
      alchemyicon.GetComponent<Animation>().Stop();
      alchemyicon.GetComponent<BoxCollider2D>().enabled = false;

      Opacity1Transition(0.5f, alchemyicon ,0);  
        
	  // FreezeTimeReal has an empty body, so this call leaves the time scale as it was.
	  FreezeTimeReal(1);
      gameObject.GetComponent<ShopControll>().CameraZoomAnimation(0.9f,1);
      gameObject.GetComponent<ShopControll>().CameraMoveToCoordinate(new Vector3(Camera.main.transform.position.x,1.44f, Camera.main.transform.position.z),1);

      vendorAnimation_obj.GetComponent<Animation>().Play(animationAlchemySequence_anim.name);
     
	  yield return new WaitForSeconds(1.5f);
	  
      alchemyliquid_obj.GetComponent<Animator>().SetBool("start", true);
      alchemyliquid_obj.GetComponent<Animator>().SetBool("reset", true);
      alchemyliquid_obj.GetComponent<Animator>().SetBool("end", false);

      yield return new WaitForSeconds(0.5f);

		// Golden-sphere particles get a 2 s lifetime. The loop leaves particlesOnGlobe pointing at
		// the last system found, which is the one SwapCloudColors recolours.
		Component[] particlesSystemsInGoldenGlobes = null;
		particlesSystemsInGoldenGlobes = goldensphere_obj.GetComponentsInChildren(typeof(ParticleSystem));
		for (int i2 = 0, j2 = particlesSystemsInGoldenGlobes.Length; i2 < j2; i2++){
		particlesOnGlobe = (ParticleSystem)particlesSystemsInGoldenGlobes[i2];
		particlesSystemsInGoldenGlobes[i2].GetComponent<ParticleSystem>().startLifetime = 2;
		}
        
		// Runs alongside for 4.75 s of scaled time: eight 0.5 s colour steps, the 0.25 s wait
		// before them and two extra 0.25 s waits.
		StartCoroutine(SwapCloudColors());
		 
		audioSourceObj.GetComponent<AudioSourceController>().PlayVendorAcidDrop();
		audioSourceObj.GetComponent<AudioSourceController>().PlayBubblesChem();

		yield return new WaitForSeconds(0.5f);

	    alchemybottle_obj.GetComponent<Animator>().SetBool("end", true);
		alchemybottle_obj.GetComponent<Animator>().SetBool("reset", false);

      yield return new WaitForSeconds(1f);

		alchemyliquid_obj.GetComponent<Animator>().SetBool("end", true);
      alchemyliquid_obj.GetComponent<Animator>().SetBool("reset", false);

      yield return new WaitForSeconds(1f);

	  cloud_obj.GetComponent<Animator>().SetBool("active", true);
	  // Stars spawn around the cloud every startSpawnDelayFast seconds until SpawnStartStop below,
	  // about 4.7 s of scaled time later.
	  SpawnStartStart(cloud_obj,startSpawnDelayFast);
      audioSourceObj.GetComponent<AudioSourceController>().PlayGlitter();

      yield return new WaitForSeconds(3.2f);

      vendorAnimation_obj.GetComponent<Animation>().Play(idleVendor_anim.name);
	  // Detached so that the cloud moves on its own Move5 slot instead of riding along with its
	  // parent.
	  cloud_obj.transform.parent = null;
      // Five slots (Move1 to Move5) move the table, curtains, vendor, sphere and cloud together
      // over 1.5 s; the curtains stop at x 0.023, in view.
      Move1Transition(1.5f, alchemytable_obj, new Vector3(-4, alchemytable_obj.transform.position.y, alchemytable_obj.transform.position.z));
      Move2Transition(1.5f, courtains_obj, new Vector3(0.023f, courtains_obj.transform.position.y, courtains_obj.transform.position.z));
	  Move3Transition(1.5f, vendorAnimation_obj, new Vector3(-1.72f, vendorAnimation_obj.transform.position.y, vendorAnimation_obj.transform.position.z));
	  Move4Transition(1.5f, goldensphere_obj, new Vector3(-3.0f, goldensphere_obj.transform.position.y, goldensphere_obj.transform.position.z));
      Move5Transition(1.5f, cloud_obj, new Vector3(0.010f, cloud_obj.transform.position.y, cloud_obj.transform.position.z));
      
      audioSourceObj.GetComponent<AudioSourceController>().Playalchemydrag();

      Color3Transition(1.5f, skybg_obj, skyColor[4]);

      gameObject.GetComponent<ShopControll>().CameraZoomAnimation(1.2f, 1.5f);
      gameObject.GetComponent<ShopControll>().CameraMoveToCoordinate(new Vector3(Camera.main.transform.position.x, 1.72f, Camera.main.transform.position.z), 1.5f);
      
	  yield return new WaitForSeconds(1.5f);

	 
	  cloud_obj.SetActive(false);
	  SpawnStartStop();

      // The curtain icon fades in, but its collider turns on only 0.3 s later, once it is visible.
      Opacity1Transition(0.3f, courtainsicon, 1);
      courtainsicon2.GetComponent<TransitionManager>().Opacity1Transition(0.3f, courtainsicon2, 1);
      courtainsicon.GetComponent<Animation>().Play();

      yield return new WaitForSeconds(0.3f);

      courtainsicon.GetComponent<BoxCollider2D>().enabled = true;


		if (skipIsOn_bol)
		{
			gameObject.GetComponent<ShopControll>().SkipSequenceBtnClick("courtains");
		}

		skipWaitingForSequence = 4;
	
    }
	
	/// <summary>
	/// Second stage. The vendor's hammer clip plays, and the sphere on the anvil takes three hits,
	/// each with a bounce, a spark, a sound and the next fracture sprite. It is then replaced by a
	/// golden sphere that opens and moves onto the incoming alchemy table, while the anvil slides
	/// out.
	/// </summary>
	public IEnumerator HammerSequence(){

	   skipWaitingForSequence = 0;

       hammer_icon.GetComponent<Animation>().Stop();
       hammer_icon.GetComponent<BoxCollider2D>().enabled = false;
       
       Opacity1Transition(0.5f, hammer_icon ,0);  

        
	   FreezeTimeReal(1);
       gameObject.GetComponent<ShopControll>().CameraZoomAnimation(0.9f,1);
       gameObject.GetComponent<ShopControll>().CameraMoveToCoordinate(new Vector3(Camera.main.transform.position.x,1.44f, Camera.main.transform.position.z),1);

       vendorAnimation_obj.GetComponent<Animation>().Play(animationHammerSequence_anim.name);
       
	   // The two inventory sounds run as separate coroutines, 0.2 s and 4.12 s after the stage
	   // starts, independent of the waits below.
	   StartCoroutine(PlayInventorySound(0.2f));
	   StartCoroutine(PlayInventorySound(4.12f));


	   yield return new WaitForSeconds(1.75f);


	   
	   // The hits land 1.75 s, 2.37 s (1.75 + 0.62) and 2.97 s (2.37 + 0.6) into the stage, each
	   // showing the next fracture sprite.
	   sphere2_obj.GetComponent<Animation>().Play(sphere2bounce_anim.name);   
       sphere2_obj.GetComponent<SpriteRenderer>().sprite = sphere2FractureSprites[0];
	   spark_obj.GetComponent<Animator>().SetTrigger("trigger");
	   audioSourceObj.GetComponent<AudioSourceController>().PlayMetalHit1();
	   
		yield return new WaitForSeconds(0.62f);
		
		
		sphere2_obj.GetComponent<Animation>().Play(sphere2bounce_anim.name);   
		sphere2_obj.GetComponent<SpriteRenderer>().sprite = sphere2FractureSprites[1];
		spark_obj.GetComponent<Animator>().SetTrigger("trigger");
	   audioSourceObj.GetComponent<AudioSourceController>().PlayMetalHit2();
		

	    yield return new WaitForSeconds(0.6f);



	    sphere2_obj.GetComponent<Animation>().Play(sphere2bounce_anim.name);  
        sphere2_obj.GetComponent<SpriteRenderer>().sprite = sphere2FractureSprites[2];
	    spark_obj.GetComponent<Animator>().SetTrigger("trigger");
	   audioSourceObj.GetComponent<AudioSourceController>().PlayMetalHit1();
	   
		
		
		
	    yield return new WaitForSeconds(2.5f);
		
		
		
		// The golden sphere spawns where sphere2 is, 0.2 less on z, and stays in goldensphere_obj
		// for AlchemySequence. sphere2 is then hidden.
		goldensphere_obj = (GameObject)Instantiate(goldensphere_prefab, new Vector3(sphere2_obj.transform.position.x, sphere2_obj.transform.position.y , sphere2_obj.transform.position.z - 0.2f), new Quaternion(0,0,0,0));  
		goldensphere_obj.GetComponent<Animator>().SetTrigger("open");
	    
		audioSourceObj.GetComponent<AudioSourceController>().PlayVendorSphereOpen();
        sphere2_obj.SetActive(false); 

        // Move1 brings the alchemy table to x -0.157 while Move2 takes the anvil to x -3.5. Move3
        // lifts the golden sphere to (-0.137, 1.337), all over 1.5 s.
        Move1Transition(1.5f, alchemytable_obj, new Vector3(-0.157f, alchemytable_obj.transform.position.y, alchemytable_obj.transform.position.z));
		Move2Transition(1.5f, anvil_obj, new Vector3(-3.5f, anvil_obj.transform.position.y, anvil_obj.transform.position.z));
		Move3Transition(1.5f, goldensphere_obj, new Vector3(-0.137f, 1.337f, goldensphere_obj.transform.position.z));
		audioSourceObj.GetComponent<AudioSourceController>().Playalchemydrag();


		vendorAnimation_obj.GetComponent<Animation>().Play(idleVendor_anim.name);
        gameObject.GetComponent<ShopControll>().CameraZoomAnimation(1.2f,1.5f);
	    gameObject.GetComponent<ShopControll>().CameraMoveToCoordinate(new Vector3(Camera.main.transform.position.x, 1.72f, Camera.main.transform.position.z),1.5f);
	    Color3Transition(1.5f,skybg_obj, skyColor[3]);
        yield return new WaitForSeconds(1.5f);

        Opacity1Transition(0.3f, alchemyicon, 1);
        yield return new WaitForSeconds(0.3f);
		alchemyicon.GetComponent<Animation>().Play();
		alchemyicon.GetComponent<BoxCollider2D>().enabled = true;

		if (skipIsOn_bol)
		{
			gameObject.GetComponent<ShopControll>().SkipSequenceBtnClick("alchemy");
		}

		skipWaitingForSequence = 3;
    
    }

	/// <summary>
	/// Plays the inventory sound after delay seconds of scaled time, so several of these can be
	/// scheduled at once from one stage.
	/// </summary>
	public IEnumerator PlayInventorySound(float delay)
	{
	     yield return new WaitForSeconds(delay);
		audioSourceObj.GetComponent<AudioSourceController>().Playinventoryrach();
	}

	/// <summary>
	/// First stage. The vendor's torch clip plays, the flame and light turn on, and the crystal
	/// turns red and melts. The bowl, tubes and sphere animate, and then the table slides out while
	/// the anvil slides in with the sphere carried onto it. Finally sphere2 replaces the sphere and
	/// the hammer icon is presented.
	/// </summary>
	public IEnumerator TorchSequence()
	{
      skipWaitingForSequence = 0;
      torch_icon.GetComponent<Animation>().Stop();
      torch_icon.GetComponent<BoxCollider2D>().enabled = false;

      Opacity1Transition(0.5f, torch_icon ,0);        
      
	  FreezeTimeReal(1);
      gameObject.GetComponent<ShopControll>().CameraZoomAnimation(0.9f,1);
      gameObject.GetComponent<ShopControll>().CameraMoveToCoordinate(new Vector3(Camera.main.transform.position.x,1.44f, Camera.main.transform.position.z),1);

      vendorAnimation_obj.GetComponent<Animation>().Play(animationTorchShow_anim.name);
      
	  StartCoroutine(PlayInventorySound(0.2f));

      yield return new WaitForSeconds(2.3f);

      audioSourceObj.GetComponent<AudioSourceController>().PlayBlowtorch();
      // The torch light object is switched on only while the flame burns, from 2.3 s to 4.5 s into
      // the stage.
      torchLight_obj.SetActive(true);     
      torchFlame_obj.GetComponent<Animator>().SetBool("active", true);
      torchLight_obj.GetComponent<Animation>().Play(torchLight_anim.name);    
      
	  // Color1 tints the crystal red over 1.5 s; the same slot is reused later for the sphere,
	  // after this tween has finished.
	  Color1Transition(1.5f, crystalMelt_obj,  new Color32(255, 73, 73, 255));
      
      

      yield return new WaitForSeconds(1.0f);

      crystalMelt_obj.GetComponent<Animator>().SetBool("active", true);

      bowlfront_obj.GetComponent<Animation>().Play(bowlfront_anim.name);
      bowlback_obj.GetComponent<Animation>().Play(bowlb_anim.name);

      yield return new WaitForSeconds(0.5f);

      rurki_obj.GetComponent<Animation>().Play(rurki_anim.name);


      yield return new WaitForSeconds(0.5f);

      sphere_obj.GetComponent<Animation>().Play(spherered_anim.name);

      yield return new WaitForSeconds(0.2f);


      torchFlame_obj.GetComponent<Animator>().SetBool("active", false);
      torchLight_obj.GetComponent<Animation>().Stop();
      torchLight_obj.SetActive(false);

      yield return new WaitForSeconds(1.0f);

      vendorAnimation_obj.GetComponent<Animation>().Play(animationTorchHide_anim.name);
      
	  StartCoroutine(PlayInventorySound(0.5f));

      // Detached from its parent so the sphere can move on Move3 while the table leaves on Move1.
      sphere_obj.transform.parent = null;

      Move1Transition(1.5f, table_obj, new Vector3(-3.5f, table_obj.transform.position.y, table_obj.transform.position.z));
      Move2Transition(1.5f, anvil_obj, new Vector3(-0.058f, anvil_obj.transform.position.y, anvil_obj.transform.position.z));
      Move3Transition(1.5f, sphere_obj, new Vector3(-0.035f, 1.19f, sphere_obj.transform.position.z));
      // The Vector4 converts to opaque white, undoing the red tint on the sphere.
      Color1Transition(1.5f, sphere_obj, new Vector4(1,1,1,1));
      audioSourceObj.GetComponent<AudioSourceController>().Playanvildrag();

      Color3Transition(1.5f, skybg_obj, skyColor[2]);

      gameObject.GetComponent<ShopControll>().CameraZoomAnimation(1.2f,1.5f);
      gameObject.GetComponent<ShopControll>().CameraMoveToCoordinate(new Vector3(Camera.main.transform.position.x,1.72f, Camera.main.transform.position.z),1.5f);
      
	  yield return new WaitForSeconds(1.5f);


      // sphere2 takes the sphere's place on the anvil for HammerSequence.
      sphere2_obj.SetActive(true);     
      sphere_obj.SetActive(false);
      vendorAnimation_obj.GetComponent<Animation>().Play(idleVendor_anim.name);

      // As in SetUpStage, skip mode disables the icon's collider while it fades in; it is enabled
      // again after the 0.3 s wait.
      Opacity1Transition(0.3f, hammer_icon, 1); 
      if (skipIsOn_bol)
	    { 
		  hammer_icon.GetComponent<BoxCollider2D>().enabled = false;
	    }

      yield return new WaitForSeconds(0.3f);
      hammer_icon.GetComponent<Animation>().Play();
      hammer_icon.GetComponent<BoxCollider2D>().enabled = true;

		if (skipIsOn_bol)
		{
			gameObject.GetComponent<ShopControll>().SkipSequenceBtnClick("hammer");
		}

		skipWaitingForSequence = 2;
    
	}

    /// <summary>
    /// Records the tween and leaves the animation to Update. The start colour is read now from
    /// obj's SpriteRenderer, so obj must have one, and Update blends from it to endpos.
    /// </summary>
    public virtual void Color1Transition(float duration, GameObject obj, Color endpos)
	{
		color1StartTime = Time.time;
		color1StartPos = obj.GetComponent<SpriteRenderer>().color;
		color1Duration = duration;
		color1Obj = obj;
		color1EndPos = endpos;
		color1_bol = true;
	}

    /// <summary>
    /// Same as Color1Transition on a second slot; AlchemySequence and SwapCloudColors use it for
    /// the golden sphere while Color1 works on the cloud.
    /// </summary>
    public virtual void Color2Transition(float duration, GameObject obj, Color endpos)
	{
		color2StartTime = Time.time;
		color2StartPos = obj.GetComponent<SpriteRenderer>().color;
		color2Duration = duration;
		color2Obj = obj;
		color2EndPos = endpos;
		color2_bol = true;
	}

    /// <summary>
    /// Third colour slot; every sky background change in this class goes through it.
    /// </summary>
    public virtual void Color3Transition(float duration, GameObject obj, Color endpos)
	{
		color3StartTime = Time.time;
		color3StartPos = obj.GetComponent<SpriteRenderer>().color;
		color3Duration = duration;
		color3Obj = obj;
		color3EndPos = endpos;
		color3_bol = true;
	}

    /// <summary>
    /// Fades only the alpha of obj's SpriteRenderer, starting from its current alpha; Update keeps
    /// the RGB as it is on each frame.
    /// </summary>
    public virtual void Opacity1Transition(float duration, GameObject obj, float endpos)
	{
		opacity1StartTime = Time.time;
		opacity1StartPos = obj.GetComponent<SpriteRenderer>().color.a;
		opacity1Duration = duration;
		opacity1Obj = obj;
		opacity1EndPos = endpos;
		opacity1_bol = true;
	}

    /// <summary>
    /// Records a world-space move for Update to run. For example, Move1Transition(1.5f, obj, end)
    /// blends halfway at 0.75 s and is done at 1.5 s. A move started on Move1 while another is
    /// running takes over the slot.
    /// </summary>
    public virtual void Move1Transition(float duration, GameObject obj, Vector3 endpos)
	{
		move1StartTime = Time.time;
		move1StartPos = obj.transform.position;
		move1Duration = duration;
		move1Obj = obj;
		move1EndPos = endpos;
		move1_bol = true;
	}
    public virtual void Move3Transition(float duration, GameObject obj, Vector3 endpos)
	{
		move3StartTime = Time.time;
		move3StartPos = obj.transform.position;
		move3Duration = duration;
		move3Obj = obj;
		move3EndPos = endpos;
		move3_bol = true;
	}
    public virtual void Move4Transition(float duration, GameObject obj, Vector3 endpos)
	{
		move4StartTime = Time.time;
		move4StartPos = obj.transform.position;
		move4Duration = duration;
		move4Obj = obj;
		move4EndPos = endpos;
		move4_bol = true;
	}
    public virtual void Move5Transition(float duration, GameObject obj, Vector3 endpos)
	{
		move5StartTime = Time.time;
		move5StartPos = obj.transform.position;
		move5Duration = duration;
		move5Obj = obj;
		move5EndPos = endpos;
		move5_bol = true;
	}
    public virtual void Move6Transition(float duration, GameObject obj, Vector3 endpos)
	{
		move6StartTime = Time.time;
		move6StartPos = obj.transform.position;
		move6Duration = duration;
		move6Obj = obj;
		move6EndPos = endpos;
		move6_bol = true;
	}
    public virtual void Move2Transition(float duration, GameObject obj, Vector3 endpos)
	{
		move2StartTime = Time.time;
		move2StartPos = obj.transform.position;
		move2Duration = duration;
		move2Obj = obj;
		move2EndPos = endpos;
		move2_bol = true;
	}

    /// <summary>
    /// Advances every active slot each frame. The fraction is (Time.time - start) / duration, eased
    /// by SmoothStep. For a 1.5 s move at 0.375 s the fraction is 0.25, which eases to 0.25² × (3 -
    /// 2 × 0.25) = 0.15625 of the way. Time.time follows Time.timeScale, so the tweens speed up
    /// with it.
    /// </summary>
    public virtual void Update()
    {

        if(move1_bol){
			move1_t = Mathf.SmoothStep(0, 1, (Time.time - move1StartTime) / move1Duration);
			move1Obj.transform.position = Vector3.Lerp(move1StartPos, move1EndPos, move1_t);
			// The exact comparison works because SmoothStep clamps its fraction to 1 once the
			// duration has passed, so Lerp returns the end value exactly and the slot turns off.
			if(move1Obj.transform.position == move1EndPos){
            move1_bol = false; 
            }
		}
		if(move3_bol){
			move3_t = Mathf.SmoothStep(0, 1, (Time.time - move3StartTime) / move3Duration);
			move3Obj.transform.position = Vector3.Lerp(move3StartPos, move3EndPos, move3_t);
			if(move3Obj.transform.position == move3EndPos){
            move3_bol = false; 
            }
		}
		if(move4_bol){
			move4_t = Mathf.SmoothStep(0, 1, (Time.time - move4StartTime) / move4Duration);
			move4Obj.transform.position = Vector3.Lerp(move4StartPos, move4EndPos, move4_t);
			if(move4Obj.transform.position == move4EndPos){
            move4_bol = false; 
            }
		}
		if(move5_bol){
			move5_t = Mathf.SmoothStep(0, 1, (Time.time - move5StartTime) / move5Duration);
			move5Obj.transform.position = Vector3.Lerp(move5StartPos, move5EndPos, move5_t);
			if(move5Obj.transform.position == move5EndPos){
            move5_bol = false; 
            }
		}
		if(move6_bol){
			move6_t = Mathf.SmoothStep(0, 1, (Time.time - move6StartTime) / move6Duration);
			move6Obj.transform.position = Vector3.Lerp(move6StartPos, move6EndPos, move6_t);
			if(move6Obj.transform.position == move6EndPos){
            move6_bol = false; 
            }
		}


		// Each frame the current RGB is read back and only the alpha is replaced, so a colour slot
		// can act on the same object at the same time.
		if(opacity1_bol){
			opacity1_t = Mathf.SmoothStep(0, 1, (Time.time - opacity1StartTime) / opacity1Duration);
			float tempFloat = Mathf.Lerp(opacity1StartPos, opacity1EndPos, opacity1_t);

			Color tempCol = new Color();
			tempCol = opacity1Obj.GetComponent<SpriteRenderer>().color;
			tempCol.a = tempFloat;
		   opacity1Obj.GetComponent<SpriteRenderer>().color = tempCol;

			if (opacity1Obj.GetComponent<SpriteRenderer>().color.a == opacity1EndPos){
				opacity1_bol = false;
			}
		}
		if(color1_bol){
			color1_t = Mathf.SmoothStep(0, 1, (Time.time - color1StartTime) / color1Duration);
			color1Obj.GetComponent<SpriteRenderer>().color = Color.Lerp(color1StartPos, color1EndPos, color1_t);
			if(color1Obj.GetComponent<SpriteRenderer>().color == color1EndPos){
            	color1_bol = false; 
            }
		}

		if(color2_bol){
			color2_t = Mathf.SmoothStep(0, 1, (Time.time - color2StartTime) / color2Duration);
			color2Obj.GetComponent<SpriteRenderer>().color = Color.Lerp(color2StartPos, color2EndPos, color2_t);
			if(color2Obj.GetComponent<SpriteRenderer>().color == color2EndPos){
            	color2_bol = false; 
            }
		}

		if(color3_bol){
			color3_t = Mathf.SmoothStep(0, 1, (Time.time - color3StartTime) / color3Duration);
			color3Obj.GetComponent<SpriteRenderer>().color = Color.Lerp(color3StartPos, color3EndPos, color3_t);
			if(color3Obj.GetComponent<SpriteRenderer>().color == color3EndPos){
            color3_bol = false; 
            }
		}


		if(move2_bol){
			move2_t = Mathf.SmoothStep(0, 1, (Time.time - move2StartTime) / move2Duration);
			move2Obj.transform.position = Vector3.Lerp(move2StartPos, move2EndPos, move2_t);
			if(move2Obj.transform.position == move2EndPos){
            move2_bol = false; 
            }
		}

		// The shake moves this GameObject's own transform. Each frame it offsets the transform
		// randomly from originPosition by up to shake_intensity_curr, then lowers that by
		// shake_decay_curr. For example, intensity 0.1 with decay 0.02 shakes for about five
		// frames, then snaps back to the stored position and rotation.
		if (camera_shake_bool) 
		{
			if (shake_intensity_curr > 0) 
			{
				transform.position = originPosition + Random.insideUnitSphere * shake_intensity_curr;
				shake_intensity_curr -= shake_decay_curr;
			}

			if(shake_intensity_curr <= 0)
			{
				gameObject.transform.position = originPosition;
				gameObject.transform.rotation = originRotation;
				camera_shake_bool = false;
			}
		}

		if(startsSpawning_bol)
		{
			// Counts down in scaled time. SpawnStartStart sets the counter to 0, so the first star
			// appears on the next frame, and then one every starstSpawnCount seconds. An interval
			// of 0.1 gives about ten stars per scaled second.
			starstSpawnCountCurr -= 1 * Time.deltaTime;
			if(starstSpawnCountCurr < 0)
			{
				starstSpawnCountCurr = starstSpawnCount;
				SpawnStar();
			}
		}



    }

    /// <summary>
    /// Cycles the alchemy cloud and golden sphere through blue, red, pink and orange twice, then
    /// ends on white. Each colour blends over 0.25 s on Color1 and Color2 and is held for 0.25 s.
    /// The globe particles take each colour only when its blend has finished.
    /// </summary>
    public IEnumerator SwapCloudColors()
    {
        yield return new WaitForSeconds(0.25f);
        Color1Transition(0.25f, cloud_obj, new Color32(55, 111, 254, 255));
        Color2Transition(0.25f, goldensphere_obj, new Color32(55, 111, 254, 255));
        yield return new WaitForSeconds(0.25f);
		particlesOnGlobe.startColor = new Color32(55, 111, 254, 255);
        yield return new WaitForSeconds(0.25f);



        Color1Transition(0.25f, cloud_obj, new Color32(254, 55, 55, 255));
        Color2Transition(0.25f, goldensphere_obj, new Color32(254, 55, 55, 255));
        yield return new WaitForSeconds(0.25f);
		particlesOnGlobe.startColor = new Color32(254, 55, 55, 255);
        yield return new WaitForSeconds(0.25f);



        Color1Transition(0.25f, cloud_obj, new Color32(252, 111, 155, 255));
        Color2Transition(0.25f, goldensphere_obj, new Color32(252, 111, 155, 255));
        yield return new WaitForSeconds(0.25f);
		particlesOnGlobe.startColor = new Color32(252, 111, 155, 255);
		yield return new WaitForSeconds(0.25f);



        Color1Transition(0.25f, cloud_obj, new Color32(254, 191, 55, 255));
        Color2Transition(0.25f, goldensphere_obj, new Color32(254, 191, 55, 255));
        yield return new WaitForSeconds(0.25f);
		particlesOnGlobe.startColor = new Color32(254, 191, 55, 255);
		yield return new WaitForSeconds(0.25f);

        // This extra 0.25 s holds orange longer before the second round of colours.
        yield return new WaitForSeconds(0.25f);



        Color1Transition(0.25f, cloud_obj, new Color32(55, 111, 254, 255));
        Color2Transition(0.25f, goldensphere_obj, new Color32(55, 111, 254, 255));
        yield return new WaitForSeconds(0.25f);
		particlesOnGlobe.startColor = new Color32(55, 111, 254, 255);
        yield return new WaitForSeconds(0.25f);



        Color1Transition(0.25f, cloud_obj, new Color32(254, 55, 55, 255));
        Color2Transition(0.25f, goldensphere_obj, new Color32(254, 55, 55, 255));
        yield return new WaitForSeconds(0.25f);
		particlesOnGlobe.startColor = new Color32(254, 55, 55, 255);
		yield return new WaitForSeconds(0.25f);



        Color1Transition(0.25f, cloud_obj, new Color32(252, 111, 155, 255));
        Color2Transition(0.25f, goldensphere_obj, new Color32(252, 111, 155, 255));
        yield return new WaitForSeconds(0.25f);
		particlesOnGlobe.startColor = new Color32(252, 111, 155, 255);
		yield return new WaitForSeconds(0.25f);



        Color1Transition(0.25f, cloud_obj, new Color32(254, 191, 55, 255));
        Color2Transition(0.25f, goldensphere_obj, new Color32(254, 191, 55, 255));
        yield return new WaitForSeconds(0.25f);
		particlesOnGlobe.startColor = new Color32(254, 191, 55, 255);
		yield return new WaitForSeconds(0.25f);



        Color1Transition(0.25f, cloud_obj, new Color32(255, 255, 255, 255));
        Color2Transition(0.25f, goldensphere_obj, new Color32(255, 255, 255, 255));
        yield return new WaitForSeconds(0.25f);
		particlesOnGlobe.startColor = new Color32(255, 255, 255, 255);
	}

	/// <summary>
	/// Starts a shake from the current position with the normal intensity and decay; Update runs
	/// and ends it.
	/// </summary>
	public virtual void Shake() 
	{
		originPosition = gameObject.transform.position;
		shake_intensity_curr = shake_intensity;
		shake_decay_curr = shake_decay;
		camera_shake_bool = true;
		
	}

	/// <summary>
	/// Same as Shake but uses the Death intensity and decay pair.
	/// </summary>
	public virtual void ShakeSmall() 
	{
		originPosition = gameObject.transform.position;
		shake_intensity_curr = shake_intensityDeath;
		shake_decay_curr = shake_decayDeath;
		camera_shake_bool = true;
		
	}

	/// <summary>
	/// Shuffles the array in place, walking from the end. Each element is swapped with one at a
	/// lower index chosen by Random.Range(0, i), whose int form never returns i. For three colours,
	/// index 2 swaps with 0 or 1, then index 1 swaps with 0.
	/// </summary>
	public virtual void RandomizeBuiltinArray(Color[] arr)
	{
	    for (int i = arr.Length - 1; i > 0; i--) {
	        int r = Random.Range(0, i);
	        Color tmp = arr[i];
	        arr[i] = arr[r];
	        arr[r] = tmp;
	    }
	}


	/// <summary>
	/// Starts star spawning around obj. speed is unboxed straight to float, so it must hold a boxed
	/// float: a boxed int or double throws InvalidCastException.
	/// </summary>
	public virtual void SpawnStartStart(object obj, object speed)
	{
		starstSpawnCount = (float)speed;
		starstSpawnCountCurr = 0;
		starsSpawnTarget_obj = (GameObject)obj;
		startsSpawning_bol = true;
	}

	/// <summary>
	/// Places one star prefab at the target's x and y, plus a random offset within
	/// ±starsSpawnOffset_vec3 on each axis, and 0.02 less on z. It is tinted with a random entry of
	/// starsColors, so that array must not be empty.
	/// </summary>
	public virtual void SpawnStar()
	{
		float randomXforStarOffset = Random.Range(-starsSpawnOffset_vec3.x, starsSpawnOffset_vec3.x);
		float randomYforStarOffset = Random.Range(-starsSpawnOffset_vec3.y, starsSpawnOffset_vec3.y);
		float tempXpos = starsSpawnTarget_obj.transform.position.x + randomXforStarOffset;
		float tempYpos = starsSpawnTarget_obj.transform.position.y + randomYforStarOffset;
		float tempZpos = starsSpawnTarget_obj.transform.position.z - 0.02f;

		GameObject GameObj = (GameObject)Instantiate(startAnim_prefab, new Vector3(tempXpos, tempYpos, tempZpos), startAnim_prefab.transform.rotation);
		int randomColorNum = Random.Range(0, starsColors.Length);

		GameObj.GetComponent<SpriteRenderer>().color = starsColors[randomColorNum];
	}

	public  virtual void SpawnStartStop()
	{
		startsSpawning_bol = false;
	}

    /// <summary>
    /// Fires two 0.1 s shots on the prize cat, 0.1 to 0.5 s apart, each with the Pow sound and the
    /// laser mask. It relies on SpawnPrizeCat having found catHeadAnimator and laserMask.
    /// </summary>
    public virtual IEnumerator DoCutscenePows()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/Pow", default(Vector3));

		catHeadAnimator.SetBool("idle", false);
		catHeadAnimator.SetBool("shoting", true);
        laserMask.GetComponent<SpriteRenderer>().enabled = true;
        yield return new WaitForSeconds(0.1f);

		catHeadAnimator.SetBool("idle", true);
		catHeadAnimator.SetBool("shoting", false);
        laserMask.GetComponent<SpriteRenderer>().enabled = false;
        yield return new WaitForSeconds(Random.Range(0.1f, 0.5f));


        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/Pow", default(Vector3));

		catHeadAnimator.SetBool("idle", false);
		catHeadAnimator.SetBool("shoting", true);
        laserMask.GetComponent<SpriteRenderer>().enabled = true;
        yield return new WaitForSeconds(0.1f);

		catHeadAnimator.SetBool("idle", true);
		catHeadAnimator.SetBool("shoting", false);
        laserMask.GetComponent<SpriteRenderer>().enabled = false;
    }
	/// <summary>
	/// Read by CourtainSequence, so it must be set before that stage reaches its button handling.
	/// </summary>
	public virtual void SkinAlreadyOwned(bool bolvar){
		alreadyOwned_bol = bolvar;
	}
	
	/// <summary>
	/// Fades the skin info popup, glow and panels out over 0.4 s and locks both buttons. The glow
	/// is detached from the cat first; a child would be destroyed along with the cat when
	/// BackToShop destroys it.
	/// </summary>
	public virtual void HideSkinInfoPopup()
	{
		bpopBg.GetComponent<TransitionManager>().Opacity1Transition(0.4f, bpopBg, 0);
		
		bpopGlowObj.transform.parent = null;
		
		GameObject GameObj2 = null;
		Component[] childrensOfBpopGlowObj = bpopGlowObj.GetComponentsInChildren(typeof (Transform));
		foreach (Transform child in childrensOfBpopGlowObj) {
			GameObj2 = child.gameObject;
			
			if (GameObj2.GetComponent<SpriteRenderer>()){
				
				GameObj2.GetComponent<TransitionManager>().Opacity1Transition(0.4f, GameObj2, 0); 
				
			}
		}
		
		
		bpopTopInfo.GetComponent<TransitionManager>().Move1Transition(0.4f, bpopTopInfo, new Vector3(bpopTopInfo.transform.position.x, 5.18f, bpopTopInfo.transform.position.z));
		bpopBotObject.GetComponent<TransitionManager>().Move1Transition(0.4f, bpopBotObject, new Vector3(bpopBotObject.transform.position.x, -1.71f, bpopBotObject.transform.position.z));
		
	    	bpopSelectBtn.GetComponent<BoxCollider2D>().enabled = false;
	    	bpopBackBtn.GetComponent<BoxCollider2D>().enabled = false;
	}
	
   
    
    
    
    
    public virtual void SetUnlockedSkin(int unlockedskinId)
    {
        unlockedSkinId = unlockedskinId;
    }
    
    /// <summary>
    /// Expects arr[0] to be the language row as an int and arr[1] to be the string[,] grid. Columns
    /// 10 to 14 of that row are stored upper-cased as the basic, common, rare, epic and legendary
    /// labels.
    /// </summary>
    public virtual void LanguageGridReceived(UnityScript.Lang.Array arr)
	{
		csvGrid = (string[,])arr[1];
		languageNumber = ((int)(arr[0]));
		
		basicRarity_str = (csvGrid[languageNumber,10]).ToUpper();
		commonRarity_str = (csvGrid[languageNumber,11]).ToUpper();
		rareRarity_str = (csvGrid[languageNumber,12]).ToUpper();
		epicRarity_str = (csvGrid[languageNumber,13]).ToUpper();
		legendaryRarity_str = (csvGrid[languageNumber,14]).ToUpper();
	}

    /// <summary>
    /// Copies the skin data from the skin menu and colours the description by rarity. It sets the
    /// popup name and description, spawns the unlocked cat at (-0.0338, 1.66, -3.3), and finds its
    /// animator and laser mask.
    /// </summary>
    public virtual void SpawnPrizeCat()
    {
		
		skinNames_sta_This = SkinMenuObj.GetComponent<SkinMenuPopupController>().skinNames_sta;
		skinDescriptions_sta_This = SkinMenuObj.GetComponent<SkinMenuPopupController>().skinDescriptions_sta;
		skinSpecialTxt_sta_This = SkinMenuObj.GetComponent<SkinMenuPopupController>().skinSpecialTxt_sta;
		skinColors_cla_This = SkinMenuObj.GetComponent<SkinMenuPopupController>().skinColors_cla;
		catPrefabs_This = SkinMenuObj.GetComponent<SkinMenuPopupController>().catPrefabs;
		
		// The rarity comes from matching the skin's description text against the localised labels:
		// common, rare, epic and legendary use skCatRarityColor 1 to 4. A basic or unmatched
		// description has no branch, so both colours keep the values from the previous call.
		if(skinDescriptions_sta_This[unlockedSkinId] == commonRarity_str)
		{
			bpopDesc.GetComponent<TextMesh>().color = SkinMenuObj.GetComponent<SkinMenuPopupController>().skCatRarityColor[1];
			rarityColorRoll_col = SkinMenuObj.GetComponent<SkinMenuPopupController>().skCatRarityColor[1];
		}
		
		if(skinDescriptions_sta_This[unlockedSkinId] == rareRarity_str)
		{
			bpopDesc.GetComponent<TextMesh>().color = SkinMenuObj.GetComponent<SkinMenuPopupController>().skCatRarityColor[2];
            rarityColorRoll_col = SkinMenuObj.GetComponent<SkinMenuPopupController>().skCatRarityColor[2];
		}
		
		if(skinDescriptions_sta_This[unlockedSkinId] == epicRarity_str)
		{
			bpopDesc.GetComponent<TextMesh>().color = SkinMenuObj.GetComponent<SkinMenuPopupController>().skCatRarityColor[3];
            rarityColorRoll_col = SkinMenuObj.GetComponent<SkinMenuPopupController>().skCatRarityColor[3];
		}
		
		if(skinDescriptions_sta_This[unlockedSkinId] == legendaryRarity_str)
		{
			bpopDesc.GetComponent<TextMesh>().color = SkinMenuObj.GetComponent<SkinMenuPopupController>().skCatRarityColor[4];
            rarityColorRoll_col = SkinMenuObj.GetComponent<SkinMenuPopupController>().skCatRarityColor[4];
		}
		
		bpopName.GetComponent<TextMesh>().text = skinNames_sta_This[unlockedSkinId];
		bpopDesc.GetComponent<TextMesh>().text = skinDescriptions_sta_This[unlockedSkinId];
        
        
		catHeadPrize_obj = (GameObject)Instantiate(catPrefabs_This[unlockedSkinId], new Vector3(-0.0338f, 1.66f, -3.3f), new Quaternion(0,0,0,0));  
        
        GameObject GameObj = null;
		Component[] childrensOfCatHeadPrize_obj = catHeadPrize_obj.GetComponentsInChildren(typeof (Transform));
		foreach (Transform child in childrensOfCatHeadPrize_obj) {
			GameObj = child.gameObject;
			
			// Searches the whole cat hierarchy; if several parts carry the tag or the name, the
			// last one visited is kept.
			if (GameObj.tag == "catHeadAnimator"){
			    catHeadAnimatorObj = GameObj;
				catHeadAnimator = catHeadAnimatorObj.GetComponent<Animator>();
			}
			if (GameObj.name == "laserMask"){
			    laserMask = GameObj;
			}
			
		}
           
        

        catHeadPrize_obj.GetComponent<V_Pos_Cycler>().enabled = true;
    }
    
    
    /// <summary>
    /// These four wrappers differ only in the prefab passed on; FxPinkBurst uses the shield star
    /// prefab.
    /// </summary>
    public virtual void FxRedBurst(int amount, GameObject obj, int max, int min, bool samelayer)
    {
        FxBurst(fxRedStar_prefab, amount, obj, max, min, samelayer);
    }
    
    public virtual void FxPinkBurst(int amount, GameObject obj, int max, int min, bool samelayer)
    {
        FxBurst(fxShieldStar_prefab, amount, obj, max, min, samelayer);
    }
    
    public virtual void FxYellowBurst(int amount, GameObject obj, int max, int min, bool samelayer)
    {
        FxBurst(fxYellowStar_prefab, amount, obj , max, min, samelayer);
    }
    public virtual void FxBlueBurst(int amount, GameObject obj, int max, int min, bool samelayer)
    {
        FxBurst(fxBlueStar_prefab, amount, obj, max, min, samelayer);
    }

    /// <summary>
    /// Spawns iterations copies of prefab on focusObj, 0.2 less on z, each facing a random
    /// direction taken from a point in the unit circle. Each copy gets a push along its right axis
    /// of force ± forceRandomModifier. With sameLayer, the copies use focusObj's layer. Nothing
    /// happens when focusObj is null or destroyed.
    /// </summary>
    public virtual void FxBurst(GameObject prefab, int iterations, GameObject focusObj, float force, float forceRandomModifier, bool sameLayer)
    {

        if(focusObj && focusObj != null)
        {
            int i = 0;
            while (i < iterations)
            {
                i ++;
            
                Vector2 circle = Random.insideUnitCircle;
              
                GameObject GameObj;
                
                GameObj = (GameObject)Instantiate(prefab, new Vector3(focusObj.transform.position.x, focusObj.transform.position.y, focusObj.transform.position.z - 0.2f), new Quaternion(circle.x, circle.y, 0, 0));
                
                if (sameLayer){
                    
                    GameObj.layer = focusObj.layer;
                    
                }
                
                float randomForce = force + Random.Range(-forceRandomModifier, forceRandomModifier);
                GameObj.GetComponent<Rigidbody2D>().AddForce(GameObj.transform.right * randomForce);
            
            }
            
            
        }
    }
    /// <summary>
    /// Fills the reward popup for the unlocked skin from the arrays SpawnPrizeCat copied, so it has
    /// to run after that. A second cat is placed in the inner holder, and every part of it is put
    /// on layer 14. Any object named "cloudMain" is removed.
    /// </summary>
    public virtual void SetRewardPopup()
    {
		srp_CatObj = (GameObject)Instantiate(catPrefabs_This[unlockedSkinId], srp_PrefabHolder.transform.position, new Quaternion(0,0,0,0));  
		srp_CatObj.transform.parent = srp_InnerHolder.transform; 
        
        
        	srp_CatObj.layer = 14;
        
        GameObject GameObj2 = GameObject.Find("cloudMain");
        if (GameObj2 && GameObj2 != null)
        {
            Destroy(GameObj2);
        }
               
        GameObject GameObj = null;
		Component[] childrensOfSrp_CatObj = srp_CatObj.GetComponentsInChildren(typeof (Transform));
		foreach (Transform child in childrensOfSrp_CatObj) {
			GameObj = child.gameObject;

				
				GameObj.layer = 14;
				
			
		}
		
		
		srp_Bg.GetComponent<SpriteRenderer>().color = skinColors_cla_This[unlockedSkinId];
      
        
        srp_Name.GetComponent<TextMesh>().text = skinNames_sta_This[unlockedSkinId];
        srp_Desc.GetComponent<TextMesh>().text = skinDescriptions_sta_This[unlockedSkinId];
        srp_Skill.GetComponent<TextMesh>().text = skinSpecialTxt_sta_This[unlockedSkinId];
        srp_Skill.GetComponent<TextMesh>().color = skinColors_cla_This[unlockedSkinId];
        
    }
    
    /// <summary>
    /// Shows the reward popup in three steps, each lasting ShowPopupAnimDuration. It places the
    /// popup at x 1.4 and scales the background to (4, 4, 1), then moves the inner holder to its
    /// local origin, then fades in the three buttons. The button colliders turn on only after all
    /// three steps, so nothing can be pressed mid-animation.
    /// </summary>
    public IEnumerator ShowRewardPopup()
    {
        
        
        float zeroPlex = 1.4f;
        Vector3 SkinRewardPopup_go_temp = SkinRewardPopup_go.transform.position;
        SkinRewardPopup_go_temp.x = zeroPlex;
        SkinRewardPopup_go.transform.position = SkinRewardPopup_go_temp;
        
        
        srp_Bg.GetComponent<TransitionManager>().Scale1Transition(ShowPopupAnimDuration,srp_Bg,new Vector3(4,4,1));
        
        yield return new WaitForSeconds(ShowPopupAnimDuration); 
        
        srp_InnerHolder.GetComponent<TransitionManager>().Movelocal1Transition(ShowPopupAnimDuration,srp_InnerHolder,new Vector3(0,0,0));
        
        yield return new WaitForSeconds(ShowPopupAnimDuration); 
        
        
        
      
        
        srp_selectBtn.GetComponent<TransitionManager>().Opacity1Transition(ShowPopupAnimDuration,srp_selectBtn,1);
        srp_backBtn.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(ShowPopupAnimDuration, srp_backBtn, 1);
        srp_CloseBtn.GetComponent<TransitionManager>().Opacity1Transition(ShowPopupAnimDuration,srp_CloseBtn,1);
        
        yield return new WaitForSeconds(ShowPopupAnimDuration); 
        
        srp_selectBtn.GetComponent<BoxCollider2D>().enabled = true;
        srp_backBtn.GetComponent<BoxCollider2D>().enabled = true;
        srp_CloseBtn.GetComponent<BoxCollider2D>().enabled = true;
        
    }
    
    public virtual void HideRewardPopup()
	{
        
    }

    public virtual void Main()
    {
    }
}
