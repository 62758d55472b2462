/// <summary>
/// Loads a CSV of interface strings, keeps the chosen language code in PlayerPrefs, and pushes the
/// matching text and fonts into the scene. Start reads the stored code and sends the CSV text to
/// another component on the same GameObject through SendMessage. The parsed grid comes back through
/// ReturnCsvGrid, which runs SetAvaiableTxt. SetAvaiableTxt turns the code into a row index, swaps
/// TextMesh fonts, broadcasts the index, grid and both fonts to listeners, then fills named labels
/// from that row. ChangeLanguage records the outgoing language's index before storing the new code,
/// and SwapFont reads that index to decide whether fonts must be replaced.
/// </summary>
[System.Serializable]
public class TranslationManager : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Short language code such as "en", "fr" or "jp". Any code outside the twelve handled ones is
    /// treated as English (index 0) everywhere it is mapped.
    /// </summary>
    public string language;
    /// <summary>
    /// Parsed string table: the first index is the language row (languageNumber) and the second is
    /// the string entry, so csvGrid[3, 1] is entry 1 in French. It stays null until ReturnCsvGrid
    /// runs, and SetAvaiableTxt reads it.
    /// </summary>
    public string[,] csvGrid;
    public UnityEngine.TextAsset csv;
    /// <summary>
    /// Row index derived from language by SetAvaiableTxt, in the range 0 to 11.
    /// </summary>
    public int languageNumber;
    /// <summary>
    /// Font applied to labels when the language is English.
    /// </summary>
    public UnityEngine.Font fontFile;
    /// <summary>
    /// Font applied to labels for every non-English language, with bold style.
    /// </summary>
    public UnityEngine.Font fontFileUniversal;
    /// <summary>
    /// Per-instance flag so that the first non-English SwapFont after startup or after English
    /// still replaces fonts, even when PrevSelectedLanguage is not 0. It starts false.
    /// </summary>
    private bool universalFontApplied;
    public virtual void Start()
    {
        // With no stored choice the manager starts in English.
        if (UnityEngine.PlayerPrefs.HasKey("SelectedLanguage")) language = UnityEngine.PlayerPrefs.GetString("SelectedLanguage"); else language = "en";
        UnityEngine.MonoBehaviour.print(Boo.Lang.Runtime.RuntimeServices.op_Addition("lg is:", UnityEngine.PlayerPrefs.GetString("SelectedLanguage")));
        // Only requests parsing; labels are filled later, when the grid arrives through
        // ReturnCsvGrid.
        SendForGrid();
    }
    public virtual void Update() {}
    /// <summary>
    /// Switches to the language code passed in, stores it and refreshes every label and font. It
    /// relies on csvGrid already being filled, because SetAvaiableTxt indexes it.
    /// </summary>
    public virtual void  ChangeLanguage( string @string)
    {
        // Re-reads the stored code so that the previous index below reflects what was last saved,
        // not only this instance's field.
        if (UnityEngine.PlayerPrefs.HasKey("SelectedLanguage")) language = UnityEngine.PlayerPrefs.GetString("SelectedLanguage");
        // registering Prev Language -- for system font change
        int prevLanguage = 0;
        // Same code-to-index table as in SetAvaiableTxt. For example, switching from "fr" to "jp"
        // stores 3 here, and SwapFont then leaves the universal font in place if it was already
        // applied.
        if (language == "en") prevLanguage = 0; else if (language == "ch1") prevLanguage = 1; else if (language == "ch2") prevLanguage = 2; else if (language == "fr") prevLanguage = 3; else if (language == "gr") prevLanguage = 4; else if (language == "ita") prevLanguage = 5; else if (language == "jp") prevLanguage = 6; else if (language == "sk") prevLanguage = 7; else if (language == "pr") prevLanguage = 8; else if (language == "ru") prevLanguage = 9; else if (language == "sp") prevLanguage = 10; else if (language == "pl") prevLanguage = 11; else prevLanguage = 0;
        // Must be written before SetAvaiableTxt runs, because SwapFont reads this key to choose
        // its branch.
        UnityEngine.PlayerPrefs.SetInt("PrevSelectedLanguage", prevLanguage);
        UnityEngine.PlayerPrefs.SetString("SelectedLanguage", @string);
        // Flushes both keys to disk so the choice survives a restart.
        UnityEngine.PlayerPrefs.Save();
        // Set only after the old value has been mapped above, since both steps read the same
        // field.
        language = @string;
        SetAvaiableTxt();
    }
    public virtual void  SendForGrid()
    {
        // Hands the raw CSV text to whichever component on this GameObject handles ReadAndReturn.
        // With Unity's default SendMessage options, a missing receiver logs an error.
        gameObject.SendMessage("ReadAndReturn", (object)csv.text);
    }
    /// <summary>
    /// Entry point for the parsed grid. Storing it and then refreshing text is what completes the
    /// startup sequence begun in Start.
    /// </summary>
    public virtual void  ReturnCsvGrid( string[,] grid)
    {
        csvGrid = grid;
        SetAvaiableTxt();
    }
    // requesting for language version from other script
    public virtual void  CallForLanguageVersion( UnityEngine.GameObject callbackobj)
    {
        // Receivers read the payload by position: language index, grid, default font, universal
        // font.
        UnityScript.Lang.Array data = (UnityScript.Lang.Array)(System.Array)new object[] {languageNumber, csvGrid, fontFile, fontFileUniversal};
        callbackobj.SendMessage("LanguageGridReceived", (object)data);
    }
    /// <summary>
    /// Same payload as CallForLanguageVersion, delivered to a differently named handler on the
    /// caller.
    /// </summary>
    public virtual void  CallForLanguageVersionSave( UnityEngine.GameObject callbackobj)
    {
        UnityScript.Lang.Array data = (UnityScript.Lang.Array)(System.Array)new object[] {languageNumber, csvGrid, fontFile, fontFileUniversal};
        callbackobj.SendMessage("LanguageGridReceivedSave", (object)data);
    }
    public virtual void  SendLanguageGridToAll()
    {
        // Built once and shared by every SendMessage call below.
        UnityScript.Lang.Array data = (UnityScript.Lang.Array)(System.Array)new object[] {languageNumber, csvGrid, fontFile, fontFileUniversal};
        // register for all possible target
        if ((UnityEngine.Object)(GameManager)gameObject.GetComponent(typeof(GameManager)) != (UnityEngine.Object)null || (UnityEngine.Object)(ShopControll)gameObject.GetComponent(typeof(ShopControll)) != (UnityEngine.Object)null) gameObject.SendMessage("LanguageGridReceived", (object)data);
        // GameObject.Find matches by name and only finds active objects, so an inactive menu
        // misses this update.
        UnityEngine.GameObject skinMenu = UnityEngine.GameObject.Find("SKIN_MENU");
        if ((UnityEngine.Object)skinMenu != (UnityEngine.Object)null) skinMenu.SendMessage("LanguageGridReceived", (object)data);
        // "(Clone)" is the suffix Unity adds to instantiated prefabs, so this targets a spawned
        // popup instance.
        UnityEngine.GameObject popup = UnityEngine.GameObject.Find("popupGUI(Clone)");
        if ((UnityEngine.Object)popup != (UnityEngine.Object)null) popup.SendMessage("LanguageGridReceived", (object)data);
    }
    /// <summary>
    /// Central refresh: maps the code to a row, swaps fonts, notifies listeners, then overwrites
    /// known labels. Fonts are swapped before text is set, and listeners receive the grid before
    /// the labels here are written.
    /// </summary>
    public virtual void  SetAvaiableTxt()
    {
        // Unknown codes fall back to row 0, so a bad stored value shows English text.
        if (language == "en") languageNumber = 0; else if (language == "ch1") languageNumber = 1; else if (language == "ch2") languageNumber = 2; else if (language == "fr") languageNumber = 3; else if (language == "gr") languageNumber = 4; else if (language == "ita") languageNumber = 5; else if (language == "jp") languageNumber = 6; else if (language == "sk") languageNumber = 7; else if (language == "pr") languageNumber = 8; else if (language == "ru") languageNumber = 9; else if (language == "sp") languageNumber = 10; else if (language == "pl") languageNumber = 11; else languageNumber = 0;
        SwapFont();
        SendLanguageGridToAll();
        UnityEngine.MonoBehaviour.print(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("setting av txt to lan no: ", language), " no is:"), (object)languageNumber));
        // Each label below is looked up by exact name and skipped when absent or inactive. A pair
        // of labels can share one entry, as playTxt_1 and playTxt_2 both take entry 1.
        UnityEngine.GameObject playTxt1 = UnityEngine.GameObject.Find("playTxt_1");
        // Each value is uppercased before display, and the second index picks the string entry
        // within the language row.
        if ((UnityEngine.Object)playTxt1 != (UnityEngine.Object)null) ((UnityEngine.TextMesh) playTxt1.GetComponent(typeof(UnityEngine.TextMesh))).text = csvGrid[languageNumber, 1].ToUpper();
        UnityEngine.GameObject playTxt2 = UnityEngine.GameObject.Find("playTxt_2");
        if ((UnityEngine.Object)playTxt2 != (UnityEngine.Object)null) ((UnityEngine.TextMesh) playTxt2.GetComponent(typeof(UnityEngine.TextMesh))).text = csvGrid[languageNumber, 1].ToUpper();
        UnityEngine.GameObject skinMenuTxt1 = UnityEngine.GameObject.Find("skinmenutxt1");
        if ((UnityEngine.Object)skinMenuTxt1 != (UnityEngine.Object)null) ((UnityEngine.TextMesh) skinMenuTxt1.GetComponent(typeof(UnityEngine.TextMesh))).text = csvGrid[languageNumber, 49].ToUpper();
        UnityEngine.GameObject skinMenuTxt2 = UnityEngine.GameObject.Find("skinmenutxt2");
        if ((UnityEngine.Object)skinMenuTxt2 != (UnityEngine.Object)null) ((UnityEngine.TextMesh) skinMenuTxt2.GetComponent(typeof(UnityEngine.TextMesh))).text = csvGrid[languageNumber, 49].ToUpper();
        UnityEngine.GameObject skillsTxt1 = UnityEngine.GameObject.Find("Skillstxt1");
        if ((UnityEngine.Object)skillsTxt1 != (UnityEngine.Object)null) ((UnityEngine.TextMesh) skillsTxt1.GetComponent(typeof(UnityEngine.TextMesh))).text = csvGrid[languageNumber, 22].ToUpper();
        UnityEngine.GameObject skillsTxt2 = UnityEngine.GameObject.Find("Skillstxt2");
        if ((UnityEngine.Object)skillsTxt2 != (UnityEngine.Object)null) ((UnityEngine.TextMesh) skillsTxt2.GetComponent(typeof(UnityEngine.TextMesh))).text = csvGrid[languageNumber, 22].ToUpper();
        UnityEngine.GameObject vendorBtn1 = UnityEngine.GameObject.Find("Vendorbtn1");
        if ((UnityEngine.Object)vendorBtn1 != (UnityEngine.Object)null) ((UnityEngine.TextMesh) vendorBtn1.GetComponent(typeof(UnityEngine.TextMesh))).text = csvGrid[languageNumber, 24].ToUpper();
        UnityEngine.GameObject vendorBtn2 = UnityEngine.GameObject.Find("Vendorbtn2");
        if ((UnityEngine.Object)vendorBtn2 != (UnityEngine.Object)null) ((UnityEngine.TextMesh) vendorBtn2.GetComponent(typeof(UnityEngine.TextMesh))).text = csvGrid[languageNumber, 24].ToUpper();
        UnityEngine.GameObject collectionTxt = UnityEngine.GameObject.Find("CatscollectionTxt");
        if ((UnityEngine.Object)collectionTxt != (UnityEngine.Object)null) ((UnityEngine.TextMesh) collectionTxt.GetComponent(typeof(UnityEngine.TextMesh))).text = csvGrid[languageNumber, 4].ToUpper();
        UnityEngine.GameObject paginDescTxt = UnityEngine.GameObject.Find("paginDESCTxt");
        if ((UnityEngine.Object)paginDescTxt != (UnityEngine.Object)null) ((UnityEngine.TextMesh) paginDescTxt.GetComponent(typeof(UnityEngine.TextMesh))).text = csvGrid[languageNumber, 5].ToUpper();
        UnityEngine.GameObject selectBtnTxt = UnityEngine.GameObject.Find("selectbtnTxt");
        if ((UnityEngine.Object)selectBtnTxt != (UnityEngine.Object)null) ((UnityEngine.TextMesh) selectBtnTxt.GetComponent(typeof(UnityEngine.TextMesh))).text = csvGrid[languageNumber, 6].ToUpper();
        UnityEngine.GameObject rechargeTxt = UnityEngine.GameObject.Find("rechargetxt");
        if ((UnityEngine.Object)rechargeTxt != (UnityEngine.Object)null) ((UnityEngine.TextMesh) rechargeTxt.GetComponent(typeof(UnityEngine.TextMesh))).text = csvGrid[languageNumber, 8].ToUpper();
        UnityEngine.GameObject powerTxt = UnityEngine.GameObject.Find("powertxt");
        if ((UnityEngine.Object)powerTxt != (UnityEngine.Object)null) ((UnityEngine.TextMesh) powerTxt.GetComponent(typeof(UnityEngine.TextMesh))).text = csvGrid[languageNumber, 9].ToUpper();
        UnityEngine.GameObject specialAttackTxt = UnityEngine.GameObject.Find("specialattacktxt");
        if ((UnityEngine.Object)specialAttackTxt != (UnityEngine.Object)null) ((UnityEngine.TextMesh) specialAttackTxt.GetComponent(typeof(UnityEngine.TextMesh))).text = csvGrid[languageNumber, 7].ToUpper();
        UnityEngine.GameObject levelDesc4 = UnityEngine.GameObject.Find("levelDesc4");
        if ((UnityEngine.Object)levelDesc4 != (UnityEngine.Object)null) ((UnityEngine.TextMesh) levelDesc4.GetComponent(typeof(UnityEngine.TextMesh))).text = csvGrid[languageNumber, 61].ToUpper();
        UnityEngine.GameObject popupSelectTxt = UnityEngine.GameObject.Find("bpop_selectTXT");
        if ((UnityEngine.Object)popupSelectTxt != (UnityEngine.Object)null) ((UnityEngine.TextMesh) popupSelectTxt.GetComponent(typeof(UnityEngine.TextMesh))).text = csvGrid[languageNumber, 6].ToUpper();
        UnityEngine.GameObject popupSelectTxt2 = UnityEngine.GameObject.Find("bpop_selectTXT2");
        if ((UnityEngine.Object)popupSelectTxt2 != (UnityEngine.Object)null) ((UnityEngine.TextMesh) popupSelectTxt2.GetComponent(typeof(UnityEngine.TextMesh))).text = csvGrid[languageNumber, 6].ToUpper();
        UnityEngine.GameObject lockedSkinTitle = UnityEngine.GameObject.Find("lockedskintitle");
        if ((UnityEngine.Object)lockedSkinTitle != (UnityEngine.Object)null) ((UnityEngine.TextMesh) lockedSkinTitle.GetComponent(typeof(UnityEngine.TextMesh))).text = csvGrid[languageNumber, 144].ToUpper();
        UnityEngine.GameObject ownedInfo1 = UnityEngine.GameObject.Find("ownedinfo1");
        if ((UnityEngine.Object)ownedInfo1 != (UnityEngine.Object)null) ((UnityEngine.TextMesh) ownedInfo1.GetComponent(typeof(UnityEngine.TextMesh))).text = csvGrid[languageNumber, 149].ToUpper();
        UnityEngine.GameObject ownedInfo2 = UnityEngine.GameObject.Find("ownedinfo2");
        // ownedinfo2 takes entry 148 while ownedinfo1 takes 149, so the numbering of this pair is
        // not sequential.
        if ((UnityEngine.Object)ownedInfo2 != (UnityEngine.Object)null) ((UnityEngine.TextMesh) ownedInfo2.GetComponent(typeof(UnityEngine.TextMesh))).text = csvGrid[languageNumber, 148].ToUpper();
    }
    /// <summary>
    /// Fonts change only across a script boundary. English puts fontFile back, and a non-English
    /// choice switches to fontFileUniversal only when the previous language was English (index 0)
    /// or this instance has not applied fontFileUniversal yet.
    /// Moving between two non-English languages leaves fonts as they are. If PrevSelectedLanguage
    /// was never written, PlayerPrefs.GetInt returns 0, so a stored non-English choice still gets
    /// the universal font at startup.
    /// </summary>
    public virtual void  SwapFont()
    {
        // English always re-applies the default font, whatever the previous language was.
        if (language == "en")
        {
            // Cleared so the next non-English choice forces a universal font swap.
            universalFontApplied = false;
            // FindObjectsOfType returns active objects only, so inactive TextMeshes keep their
            // current font.
            UnityEngine.GameObject[] objects = (UnityEngine.GameObject[]) UnityEngine.Object.FindObjectsOfType(typeof(UnityEngine.GameObject));
            {
                int index = 0;
                UnityEngine.GameObject[] list = objects;
                for (; index < list.Length; index++)
                {
                    UnityEngine.GameObject obj = list[index];
                    // Unity's overloaded bool check skips objects destroyed since the array was
                    // built.
                    if (obj)
                    {
                        // Objects whose name contains "_noswap" keep their font in the English
                        // branch only. The universal branch below has no such check.
                        if ((UnityEngine.Object)((UnityEngine.TextMesh) obj.GetComponent(typeof(UnityEngine.TextMesh))) != (UnityEngine.Object)null && !obj.name.Contains("_noswap"))
                        {
                            ((UnityEngine.TextMesh) obj.GetComponent(typeof(UnityEngine.TextMesh))).font = fontFile;
                            UnityEngine.Renderer objRenderer = (UnityEngine.Renderer) obj.GetComponent(typeof(UnityEngine.Renderer));
                            // The renderer's material carries the font texture, so it is switched
                            // along with the font so glyphs draw from the new atlas.
                            objRenderer.sharedMaterial = fontFile.material;
                            ((UnityEngine.TextMesh) obj.GetComponent(typeof(UnityEngine.TextMesh))).fontStyle = UnityEngine.FontStyle.Normal;
                        }
                    }
                }
            }
        }
        else if (UnityEngine.PlayerPrefs.GetInt("PrevSelectedLanguage") == 0 || !universalFontApplied)
        {
            // For example, moving from "en" to "ru" passes here because the stored previous index
            // is 0, while moving from "fr" to "ru" after a swap skips the block.
            universalFontApplied = true;
            UnityEngine.GameObject[] objects = (UnityEngine.GameObject[]) UnityEngine.Object.FindObjectsOfType(typeof(UnityEngine.GameObject));
            {
                int index = 0;
                UnityEngine.GameObject[] list = objects;
                for (; index < list.Length; index++)
                {
                    UnityEngine.GameObject obj = list[index];
                    if (obj)
                    {
                        if ((UnityEngine.Object)((UnityEngine.TextMesh) obj.GetComponent(typeof(UnityEngine.TextMesh))) != (UnityEngine.Object)null)
                        {
                            ((UnityEngine.TextMesh) obj.GetComponent(typeof(UnityEngine.TextMesh))).font = fontFileUniversal;
                            UnityEngine.Renderer objRenderer = (UnityEngine.Renderer) obj.GetComponent(typeof(UnityEngine.Renderer));
                            // Same font-and-material pairing as the English branch, followed by
                            // bold style for the universal font.
                            objRenderer.sharedMaterial = fontFileUniversal.material;
                            ((UnityEngine.TextMesh) obj.GetComponent(typeof(UnityEngine.TextMesh))).fontStyle = UnityEngine.FontStyle.Bold;
                        }
                    }
                }
            }
        }
    }
}
