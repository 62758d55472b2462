// The shop scene: what its scene file would have held.
using System.Reflection;
using UnityEngine;

public static partial class Scenes
{
    public const string Shop = "shop";

    static void BuildShop()
    {
        Persistent();
        var main = MakeCamera("Main Camera", "MainCamera");
        main.transform.position = new Vector3(0, 2.11f, -10);
        made["mainCamera"] = main;
        var guiCam = GuiCamera();
        made["cameraGUIObj"] = guiCam;
        Obj("UnityHelper", typeof(JsCallUnityHelperCs));

        // Tap targets seen by the GUI camera, apart from each other and from the stage in the middle.
        made["moneyCountObj_go"] = made["moneyCounterTxt"] = made["globalCoinsCounterTxt"] = Art("SCORE");
        made["buyBtn_go"] = made["buyBtn"] = made["shopBuyRollBtn_go"] = GuiButton("buyBtn", "buyBtn", 3, -3);
        made["globalCoinsCounter"] = (GameObject)Make("coinsCounter_go", typeof(GameObject));
        made["playBtn"] = GuiButton("playBtn", "play_btn", -1.843f, -4);
        GuiButton("rollSecBtn", "rollSecBtn", -1.843f, -2.5f);
        GuiButton("buySecBtn", "buySecBtn", -1.843f, -1);
        GuiButton("skipBtn_go", "skipBtn", 8, -1);
        GuiButton(null, "shop-btn-right", 6, -1);
        GuiButton(null, "shop-btn-left", 4, -1);
        GuiButton(null, "exit-icon", -7, 4);
        GuiButton(null, "closebtnskinpop", 7, 3);
        // The reveal popup's buttons: the cutscene turns them on.
        GuiButton("bpopSelectBtn", "bpop_selectbtn", 3, -2).GetComponent<BoxCollider2D>().enabled = false;
        GuiButton("bpopBackBtn", "backBtn2", -3, -2).GetComponent<BoxCollider2D>().enabled = false;

        // The exit popup: its close button comes with it.
        var exitPopup = Art("guiPopup");
        var close = Button("close_suare");
        close.transform.position = new Vector3(-5, 2, 0);
        close.transform.parent = exitPopup.transform;
        Engine.MakeAsset(exitPopup);
        made["guiPopup"] = exitPopup;

        // The stage icons are seen by the main camera, which stands at y 1.72 when each one is
        // ready; the taps are aimed through the GUI camera, and both meet here.
        foreach (var icon in new[] { "endicon:end-icon", "torch_icon:torch-icon", "hammer_icon:hammer-icon", "alchemyicon:alchemy-icon", "courtainsicon:courtin-icon" })
        {
            var parts = icon.Split(':');
            var go = GuiButton(parts[0], parts[1], 0, 2.3f);
            go.AddComponent<Animation>();
            // The cutscene turns each stage's icon on; the end icon is on from the start.
            go.GetComponent<BoxCollider2D>().enabled = parts[1] == "end-icon";
        }
        foreach (var n in new[] { "vendorAnimation_obj", "torchLight_obj" }) ((GameObject)Make(n, typeof(GameObject))).AddComponent<Animation>();

        // The props the cutscene builds afresh each time and finds by name.
        made["table_pefab"] = Prop("table", "crystal-melting", "bowl-front*", "table-bowl-back*", "rurki*", "naczynie*");
        made["anivil_prefab"] = Prop("anvil", "naczynie2*", "spark");
        made["alchemytable_pefab"] = Prop("alchemytable", "alchemycloud");
        made["courtains_pefab"] = Prop("courtains", "ti_object");
        Prefab("goldensphere_prefab").AddComponent<ParticleSystem>();
        foreach (var n in new[] { "coinPrefab", "starPrefab", "fxYellowStar_prefab", "fxRedStar_prefab", "fxBlueStar_prefab", "fxShieldStar_prefab" })
            Prefab(n).AddComponent<Rigidbody2D>();

        var skinMenu = ShopSkinMenu();
        made["skinBuyBigObj"] = made["SkinMenuObj"] = made["skinMenu"] = skinMenu.gameObject;

        var moneyPlus = Obj("moneyPlusBtn", typeof(MoneybuypopupBtn));
        made["moneyPlusBtn"] = moneyPlus;
        Fill(moneyPlus.GetComponent<MoneybuypopupBtn>()).PopupPrefab = CoinShopPopup();

        for (int i = 1; i <= 3; i++)
        {
            var b = Art("butterfly" + i);
            b.tag = "Butterfly";
            b.transform.position = new Vector3(-5 + 2 * i, 3.5f, 0);
            b.AddComponent<ButterflyController>();
        }

        var cam = main.gameObject;
        var scripts = new[] { typeof(ShopControll), typeof(VendorCutsceneController), typeof(ButterflyManager), typeof(MoneyBoostPopup),
            typeof(ElementFocusController), typeof(CSVReader), typeof(TranslationManager), typeof(CampaingUnlocksManager),
            typeof(AnalyticsStandIn), typeof(NetworkCheckStandIn) };
        foreach (var t in scripts) cam.AddComponent(t);
        cam.GetComponent<TranslationManager>().csv = DataFile("translations.csv");
        var shop = cam.GetComponent<ShopControll>();
        shop.skinSpritesArray = new[] { new Sprite(), new Sprite(), new Sprite() };
        shop.skinNamesArray = new[] { "skin 1", "skin 2", "skin 3" };
        shop.skinDescriptionsArray = new[] { "", "", "" };
        var vendor = cam.GetComponent<VendorCutsceneController>();
        vendor.skyColor = new[] { new Color(1, 1, 1, 1), new Color(0, 1, 1, 1), new Color(1, 0, 0, 1), new Color(1, 0.92f, 0.016f, 1), new Color(0, 0, 1, 1) };
        vendor.starsColors = new[] { new Color(1, 1, 1, 1), new Color(1, 0.92f, 0.016f, 1) };
        vendor.startSpawnDelayFast = 0.1f;
        vendor.sphere2FractureSprites = new[] { new Sprite(), new Sprite(), new Sprite() };
        foreach (var t in scripts) Fill((MonoBehaviour)cam.GetComponent(t));
        vendor.torchLight_obj.SetActive(false);
    }

    // A tap target (for the field, if any) under the name the code looks for, at its own place.
    static GameObject GuiButton(string field, string name, float x, float y)
    {
        var go = Button(name);
        go.transform.position = new Vector3(x, y, 0);
        if (field != null) made[field] = go;
        return go;
    }

    static GameObject Prefab(string field)
    {
        var go = (GameObject)Make(field, typeof(GameObject));
        Engine.MakeAsset(go);
        return go;
    }

    // A prop prefab with the named parts ("*": animated).
    static GameObject Prop(string name, params string[] parts)
    {
        var root = Art(name);
        foreach (var p in parts)
        {
            var part = Art(p.TrimEnd('*'));
            if (p.EndsWith("*")) part.AddComponent<Animation>();
            part.transform.parent = root.transform;
        }
        Engine.MakeAsset(root);
        return root;
    }

    // The skin popup beside the shop: its table, and the parts of its cats the shop finds.
    static SkinMenuPopupController ShopSkinMenu()
    {
        var skins = SkinTable(Obj("SKIN_MENU"));
        foreach (var cat in skins.catPrefabs)
        {
            var head = Art("cat_head");
            head.tag = "catHeadAnimator";
            head.transform.parent = cat.transform;
            Art("laserMask").transform.parent = cat.transform;
        }
        return Fill(skins);
    }

    // The skin table, one for the level6 menu's popup and the shop's: per skin a cat prefab, a
    // name, a rarity (the base cat 0, the others 1..4) and a store product for each cat the menu
    // sells (all but the base cat and the campaign cats of CampaingUnlocksManager.Start).
    static SkinMenuPopupController SkinTable(GameObject popup)
    {
        var skins = popup.AddComponent<SkinMenuPopupController>();
        int[] campaign = { 5, 16, 17, 18, 20, 21, 24, 25, 27, 28, 32, 34 };
        Sized(skins, SkinCount, "skinNames_sta", "skinDescriptions_sta", "skinSpecialTxt_sta", "skinColors_cla", "skinIcons_spa",
            "skinRarity_inta", "skinProductIds_sta");
        skins.catPrefabs = new GameObject[SkinCount];
        skins.skCatRarityColor = new[] { new Color(1, 1, 1, 1), new Color(0, 1, 0, 1), new Color(0, 0, 1, 1), new Color(1, 0, 1, 1), new Color(1, 0.92f, 0.016f, 1) };
        for (int i = 0; i < SkinCount; i++)
        {
            var cat = Art("cat" + i);
            cat.AddComponent<V_Pos_Cycler>();
            Engine.MakeAsset(cat);
            skins.catPrefabs[i] = cat;
            skins.skinNames_sta[i] = "cat " + i;
            skins.skinRarity_inta[i] = i == 0 ? 0 : 1 + i % 4;
            if (i > 0 && System.Array.IndexOf(campaign, i) < 0) skins.skinProductIds_sta[i] = "cat" + i;
        }
        return skins;
    }

    // The coin shop popup (a prefab): its parts are its children, so that each copy has its own.
    static GameObject CoinShopPopup()
    {
        var root = Obj("popupGUI", typeof(popupMoneyBuyController));
        var popup = root.GetComponent<popupMoneyBuyController>();
        popup.priceButtons_goa = Parts(root, "priceBtn", 7);
        popup.loadersIcons_goa = Parts(root, "loader", 8);
        popup.titlesTxt_goa = Parts(root, "titleTxt", 7);
        popup.itemsBuy_arr = Parts(root, "itemBuy", 5);
        popup.itemsBig_arr = Parts(root, "itemBig", 3);
        var fields = new System.Collections.Generic.List<FieldInfo>();
        foreach (var f in typeof(popupMoneyBuyController).GetFields(BindingFlags.Public | BindingFlags.Instance))
            if (f.FieldType == typeof(GameObject) && f.GetValue(popup) == null && !f.Name.Contains("prefab")) fields.Add(f);
        foreach (var f in fields)
        {
            var part = Art(f.Name);
            part.transform.parent = root.transform;
            f.SetValue(popup, part);
        }
        popup.closeBtn.AddComponent<BoxCollider2D>();
        popup.closeBtn.transform.position = new Vector3(6, 4, 0);
        popup.itemRestoreBtnTxt.AddComponent<BoxCollider2D>();
        popup.itemRestoreBtnTxt.transform.position = new Vector3(6, -4, 0);
        popup.likeUsBtn.AddComponent<BoxCollider2D>();
        popup.likeUsBtn.SetActive(false);
        Fill(popup);
        popup.starTransition_prefab.AddComponent<DestroyAfterTime>();
        popup.starTransitionSpawnTime = 0.5f;
        Engine.MakeAsset(root);
        return root;
    }

    static GameObject[] Parts(GameObject root, string name, int count)
    {
        var parts = new GameObject[count];
        for (int i = 0; i < count; i++)
        {
            parts[i] = Art(name + i);
            parts[i].transform.parent = root.transform;
        }
        return parts;
    }
}
