using UnityEngine;
using System.Collections;

/// <summary>
/// The cat (skin) collection popup. All skin tables are indexed by skin id; skin 0 is the base cat
/// and is always owned. Owned skins are saved as "SkinOwned" + id = 1, the selected one as
/// "SelectedSkin", and its name as "SetCatName" for the share text. A campaign cat counts as owned
/// once CampaingUnlocksManager (on the main camera) reports its stage block unlocked.
/// </summary>
[System.Serializable]
public partial class SkinMenuPopupController : MonoBehaviour
{
	public GameObject[] catPrefabs;
	public string[] skinNames_sta;
	// Filled from the translation grid: the upper-cased rarity label (columns 10-14) of each skin.
	public string[] skinDescriptions_sta;
	public string[] skinSpecialTxt_sta;
	public Color[] skinColors_cla;
	// One colour per rarity tier, 0 basic to 4 legendary.
	public Color[] skCatRarityColor;
	public Sprite[] skinIcons_spa;
	// Rarity tier of each skin, 0 basic to 4 legendary.
	public int[] skinRarity_inta;
	// Store product id of each skin, "" when the skin is not sold.
	public string[] skinProductIds_sta;
	// Experience and coin bonus in percent, indexed by rarity tier.
	public int[] skinBonusExp_inta = new int[] { 0, 5, 10, 15, 20 };
	public int[] skinBonusCoins_inta = new int[] { 0, 5, 10, 15, 20 };
	public int selectedSkinId;
	public bool randomSkinSelectionOn_bol;

	public GameObject popupHolder_go;
	// Grid buttons, each with a SkinBtn and its own collider. A page shows skinBtns_goa.Length skins.
	public GameObject[] skinBtns_goa;
	public GameObject nextPageBtn_go;
	public GameObject prevPageBtn_go;
	public GameObject randomCatBtn_go;
	public GameObject buyCatBtn_go;
	public GameObject buyCatPriceTxt_go;

	private int[] ownedSkins_inta;
	private string[] skinPrices_sta;
	private int currPage;
	private int buySkinId;
	private bool randomCatVideoReady_bol;
	private bool popupOn_bol;
	private bool buttonsActive_bol;
	private string[,] csvGrid;
	private int languageNumber;
	private Camera cameraGUIObj;
	private GameObject audioSourceObj;
	private GameObject unityHelperObj;
	private ShopMenuControll menuControll;
	private RuntimePlatform platform = Application.platform;

	public virtual void Awake()
	{
		ownedSkins_inta = new int[catPrefabs.Length];
		for (int i = 0; i < catPrefabs.Length; i++) ownedSkins_inta[i] = PlayerPrefs.GetInt("SkinOwned" + i);
		ownedSkins_inta[0] = 1;
		selectedSkinId = PlayerPrefs.GetInt("SelectedSkin");
	}

	public virtual void Start()
	{
		cameraGUIObj = (Camera)GameObject.Find("GuiCamera").GetComponent(typeof(Camera));
		audioSourceObj = GameObject.Find("AudioSource");
		unityHelperObj = GameObject.Find("UnityHelper");
		// Only the level6 menu has a ShopMenuControll; in the shop the vendor drives this popup.
		menuControll = Camera.main.GetComponent<ShopMenuControll>();
		// The menu shows the saved cat, which also sets the stamina rules for it.
		if (menuControll != null && menuControll.skinBuyBigObj == gameObject) menuControll.PlaceSkinPrefab(catPrefabs[selectedSkinId]);
	}

	public virtual void Update()
	{
		if (buttonsActive_bol == true) {
			if (platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer) {
				if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began) {
					Vector3 pos = Input.GetTouch(0).position;
					checkTouch(pos);
				}
			} else {
				if (Input.GetMouseButtonDown(0)) checkTouch(Input.mousePosition);
			}
		}
	}

	public virtual void checkTouch(object pos)
	{
		Vector3 wp = cameraGUIObj.ScreenToWorldPoint((Vector3)pos);
		Collider2D hit = Physics2D.OverlapPoint(new Vector2(wp.x, wp.y));
		if (hit) {
			GameObject hitObj = hit.transform.gameObject;
			for (int i = 0; i < skinBtns_goa.Length; i++) {
				if (hitObj == skinBtns_goa[i]) SkinBtnClick(skinBtns_goa[i].GetComponent<SkinBtn>().id);
			}
			if (hitObj == nextPageBtn_go) ChangePage(1);
			if (hitObj == prevPageBtn_go) ChangePage(-1);
			if (hitObj == randomCatBtn_go) unityHelperObj.GetComponent<JsCallUnityHelperCs>().GetUnityHelperplayVideoAD("PlayADRandomCat");
			if (hitObj == buyCatBtn_go) unityHelperObj.GetComponent<JsCallUnityHelperCs>().GetUnityBilling(skinProductIds_sta[buySkinId]);
			// The menu owns the close buttons; in the shop ShopControll handles its own.
			if (menuControll != null && (hitObj == menuControll.skinPopupCloseBtn || hitObj == menuControll.skinPopupCloseBtn2)) {
				menuControll.StartCoroutine(menuControll.HidePopupSkins());
			}
		}
	}

	public virtual void SkinBtnClick(int id)
	{
		audioSourceObj.GetComponent<AudioSourceController>().PlayClick();
		if (GetSkinOwned(id) == 1) {
			buyCatBtn_go.SetActive(false);
			selectedSkinId = id;
			SetSelected();
		} else if (menuControll != null && IsCampaingSkin(id) == false && skinProductIds_sta[id] != "") {
			// A locked campaign cat comes only from its stage block; the others can be bought.
			buySkinId = id;
			buyCatBtn_go.SetActive(true);
			SetBuyPrice();
		}
	}

	public virtual IEnumerator ShowPopup()
	{
		popupHolder_go.SetActive(true);
		popupOn_bol = true;
		buyCatBtn_go.SetActive(false);
		randomCatBtn_go.SetActive(randomCatVideoReady_bol);
		currPage = selectedSkinId / skinBtns_goa.Length;
		RefreshSkinButtons();
		if (menuControll != null) {
			unityHelperObj.GetComponent<JsCallUnityHelperCs>().SetShowPlayVideo("1|PlayADRandomCat");
			unityHelperObj.GetComponent<JsCallUnityHelperCs>().GetUnityBillingOrder("SkinMenuPopupCatSkinBuy");
		}
		// Taps wait for the 0.3 s fade of the close buttons, so the opening tap is not taken here.
		yield return new WaitForSeconds(0.3f);
		buttonsActive_bol = true;
	}

	public virtual IEnumerator HidePopup()
	{
		buttonsActive_bol = false;
		CloseRandomCat(false);
		yield return new WaitForSeconds(0.3f);
		popupOn_bol = false;
		popupHolder_go.SetActive(false);
	}

	/// <summary>
	/// Saves selectedSkinId (set by the caller) and shows it in the grid and on the menu pedestal.
	/// </summary>
	public virtual void SetSelected()
	{
		randomSkinSelectionOn_bol = false;
		SaveSkinData();
		if (popupOn_bol == true) RefreshSkinButtons();
		if (menuControll != null) menuControll.PlaceSkinPrefab(catPrefabs[selectedSkinId]);
	}

	public virtual void RefreshSkinButtons()
	{
		for (int i = 0; i < skinBtns_goa.Length; i++) {
			int id = currPage * skinBtns_goa.Length + i;
			if (id < catPrefabs.Length) {
				skinBtns_goa[i].SetActive(true);
				skinBtns_goa[i].GetComponent<SkinBtn>().SetSkin(skinIcons_spa[id], id, skinColors_cla[id], GetSkinOwned(id), selectedSkinId, skCatRarityColor[skinRarity_inta[id]]);
			} else skinBtns_goa[i].SetActive(false);
		}
	}

	public virtual void ChangePage(int direction)
	{
		int pages = (catPrefabs.Length + skinBtns_goa.Length - 1) / skinBtns_goa.Length;
		if (currPage + direction < 0 || currPage + direction >= pages) return;
		audioSourceObj.GetComponent<AudioSourceController>().PlayClick();
		currPage += direction;
		buyCatBtn_go.SetActive(false);
		for (int i = 0; i < skinBtns_goa.Length; i++) {
			int id = currPage * skinBtns_goa.Length + i;
			if (id < catPrefabs.Length) {
				skinBtns_goa[i].SetActive(true);
				StartCoroutine(skinBtns_goa[i].GetComponent<SkinBtn>().ChangeSkin(i * 0.03f, id, skinIcons_spa[id], skinColors_cla[id], GetSkinOwned(id), selectedSkinId, skCatRarityColor[skinRarity_inta[id]]));
			} else skinBtns_goa[i].SetActive(false);
		}
	}

	/// <summary>
	/// 1 when the skin is owned. Campaign cats follow their stage block, so CampaingUnlocksManager
	/// must have run its Start.
	/// </summary>
	public virtual int GetSkinOwned(int id)
	{
		UnityScript.Lang.Array lockInfo = Camera.main.GetComponent<CampaingUnlocksManager>().CheckForLock(id);
		if (lockInfo != null) return 1 - (int)lockInfo[0];
		return ownedSkins_inta[id];
	}

	public virtual bool IsCampaingSkin(int id)
	{
		return Camera.main.GetComponent<CampaingUnlocksManager>().CheckForLock(id) != null;
	}

	public virtual void SaveSkinData()
	{
		for (int i = 0; i < ownedSkins_inta.Length; i++) PlayerPrefs.SetInt("SkinOwned" + i, ownedSkins_inta[i]);
		PlayerPrefs.SetInt("SelectedSkin", selectedSkinId);
		PlayerPrefs.SetString("SetCatName", skinNames_sta[selectedSkinId]);
		PlayerPrefs.Save();
	}

	public virtual GameObject GetRandomAvailableSkin()
	{
		ArrayList owned = new ArrayList();
		for (int i = 0; i < catPrefabs.Length; i++) {
			if (GetSkinOwned(i) == 1) owned.Add(i);
		}
		return catPrefabs[(int)owned[Random.Range(0, owned.Count)]];
	}

	/// <summary>
	/// [0] the experience bonus list, [1] the coin bonus list, each indexed by rarity tier.
	/// </summary>
	public virtual UnityScript.Lang.Array GetSkinBonus()
	{
		return new UnityScript.Lang.Array(new object[] { new UnityScript.Lang.Array(skinBonusExp_inta), new UnityScript.Lang.Array(skinBonusCoins_inta) });
	}

	public virtual string GetOwnedNumberString()
	{
		int owned = 0;
		for (int i = 0; i < catPrefabs.Length; i++) owned += GetSkinOwned(i);
		return owned + "/" + catPrefabs.Length;
	}

	/// <summary>
	/// Skins other than the base cat and the campaign cats; the vendor and the video unlock from these.
	/// </summary>
	public virtual ArrayList GetUnlockableSkins(bool notOwnedOnly)
	{
		ArrayList ids = new ArrayList();
		for (int i = 1; i < catPrefabs.Length; i++) {
			if (IsCampaingSkin(i) == false && (notOwnedOnly == false || ownedSkins_inta[i] == 0)) ids.Add(i);
		}
		return ids;
	}

	/// <summary>
	/// The vendor's roll: any unlockable cat, so a duplicate is possible (the vendor pays coins for it).
	/// </summary>
	public virtual void SkinUnlockFromRoll()
	{
		ArrayList ids = GetUnlockableSkins(false);
		int id = (int)ids[Random.Range(0, ids.Count)];
		bool alreadyOwned = ownedSkins_inta[id] == 1;
		ownedSkins_inta[id] = 1;
		SaveSkinData();
		Camera.main.SendMessage("SetUnlockedSkin", id);
		Camera.main.SendMessage("SkinAlreadyOwned", alreadyOwned);
	}

	public virtual void SkinUnlockBuyCat()
	{
		ownedSkins_inta[buySkinId] = 1;
		SaveSkinData();
		buyCatBtn_go.SetActive(false);
		if (popupOn_bol == true) RefreshSkinButtons();
	}

	public virtual void PlayADRamdomUnlockCat()
	{
		CloseRandomCat(true);
		ArrayList ids = GetUnlockableSkins(true);
		if (ids.Count == 0) return;
		ownedSkins_inta[(int)ids[Random.Range(0, ids.Count)]] = 1;
		SaveSkinData();
		if (popupOn_bol == true) RefreshSkinButtons();
	}

	// "2" means a video is ready.
	public virtual void GetPlayADIsLoadingSuccend(string tmp)
	{
		randomCatVideoReady_bol = tmp == "2";
		if (popupOn_bol == true) randomCatBtn_go.SetActive(randomCatVideoReady_bol);
	}

	/// <summary>
	/// Hides the random-cat video button; true also drops the last "video ready" answer.
	/// </summary>
	public virtual void CloseRandomCat(bool forgetVideo)
	{
		if (forgetVideo == true) randomCatVideoReady_bol = false;
		if (randomCatBtn_go) randomCatBtn_go.SetActive(false);
	}

	/// <summary>
	/// Prices joined by "|", one per entry of skinProductIds_sta.
	/// </summary>
	public virtual void ReceiveProductPrices(string strParam)
	{
		skinPrices_sta = strParam.Split("|"[0]);
		if (buyCatBtn_go.activeSelf == true) SetBuyPrice();
	}

	public virtual void SetBuyPrice()
	{
		string price = "";
		if (skinPrices_sta != null && buySkinId < skinPrices_sta.Length) price = skinPrices_sta[buySkinId];
		buyCatPriceTxt_go.GetComponent<TextMesh>().text = price;
	}

	public virtual void LanguageGridReceived(UnityScript.Lang.Array arr)
	{
		csvGrid = (string[,])arr[1];
		languageNumber = (int)arr[0];
		for (int i = 0; i < skinRarity_inta.Length; i++) skinDescriptions_sta[i] = csvGrid[languageNumber, 10 + skinRarity_inta[i]].ToUpper();
	}

	public virtual void SkinRestoredAdd(string productId)
	{
		for (int i = 0; i < skinProductIds_sta.Length; i++) {
			if (skinProductIds_sta[i] == productId) ownedSkins_inta[i] = 1;
		}
	}

	public virtual void SkinRestoredSave()
	{
		SaveSkinData();
		if (popupOn_bol == true) RefreshSkinButtons();
	}
}
