// The level6 menu's economy: the skill shop, the coin shop, the skin popup, the out-of-stamina
// popup and the way to the vendor (what the scene file held for them).
using UnityEngine;

public static partial class Scenes
{
    static void Level6Economy()
    {
        var cam = ((Camera)made["mainCamera"]).gameObject;
        var menu = cam.GetComponent<ShopMenuControll>();

        // Skill shop: the eight skill buttons, shut until the player's level opens them, and the
        // buy button, found by name.
        for (int i = 0; i < 8; i++)
        {
            MakeTap(menu.skillBtns_goa[i]).name = "sic_skillbtn" + (i + 1);
            menu.skillBtns_goa[i].GetComponent<BoxCollider2D>().enabled = false;
        }
        MakeTap(menu.buyBtn).name = "buy_btn";
        // The coin and star bursts of a purchase are pushed by physics.
        var game = cam.GetComponent<GameManager>();
        foreach (var p in new[] { game.fxCoin_prefab, game.fxYellowStar_prefab, game.fxShieldStar_prefab, game.fxRedStar_prefab, game.fxBlueStar_prefab })
            if (p.GetComponent<Rigidbody2D>() == null) p.AddComponent<Rigidbody2D>();
        var lvlUp = Prefab("popupSkLvlUp_prefab", typeof(SkillLvlUpPopup));
        MakeTap(lvlUp.GetComponent<SkillLvlUpPopup>().okBtn);
        menu.popupSkLvlUp_prefab = lvlUp;

        // Coin shop: the plus button opens the store popup; seven products, the video coins.
        var shop = Prefab("popupMoneybuy", typeof(popupMoneyBuyController));
        var pm = shop.GetComponent<popupMoneyBuyController>();
        Sized(pm, 7, "priceButtons_goa", "titlesTxt_goa");
        Sized(pm, 8, "loadersIcons_goa");
        Sized(pm, 5, "itemsBuy_arr");
        Sized(pm, 3, "itemsBig_arr");
        foreach (var a in new[] { pm.priceButtons_goa, pm.titlesTxt_goa, pm.loadersIcons_goa, pm.itemsBuy_arr, pm.itemsBig_arr })
            foreach (var e in a) e.transform.parent = shop.transform;
        // The popup slides sideways when shown, so its buttons keep to a row of their own.
        var taps = new[] { pm.itemRestoreBtnTxt, pm.closeBtn, pm.likeUsBtn };
        for (int i = 0; i < 10; i++)
        {
            var b = i < 7 ? pm.priceButtons_goa[i] : taps[i - 7];
            b.AddComponent<BoxCollider2D>().size = new Vector2(0.2f, 0.2f);
            b.transform.position = new Vector3(-1f + 0.3f * i, -2.5f, 0);
        }
        var star = Art("starTransition_prefab");
        Engine.MakeAsset(star);
        star.AddComponent<DestroyAfterTime>().enabled = false;
        pm.starTransition_prefab = star;
        pm.starTransitionSpawnTime = 0.5f;
        var plus = menu.moneyPlusBtn.AddComponent<MoneybuypopupBtn>();
        plus.PopupPrefab = shop;

        // The skin popup's buttons, each with its own parts.
        var skins = menu.skinBuyBigObj.GetComponent<SkinMenuPopupController>();
        foreach (var b in skins.skinBtns_goa)
        {
            if (b.GetComponent<SkinBtn>() == null) Parts(b.AddComponent<SkinBtn>());
            MakeTap(b);
        }
        MakeTap(skins.randomCatBtn_go);
        MakeTap(skins.buyCatBtn_go);
        MakeTap(Child(menu.skinBuyBigObj, "vendorBtnSkinpopup"));

        // Out of stamina: its video, change-cat, close and vendor buttons.
        var nostamina = Prefab("nostaminaPopup", typeof(NostaminaPopup), typeof(StringBreak));
        var np = nostamina.GetComponent<NostaminaPopup>();
        np.animTime = 0.4f;
        MakeTap(np.addBtn_go).name = "staminaAdd";
        MakeTap(np.closeBtnNostaminaPop);
        MakeTap(np.okBtn);
        MakeTap(Child(nostamina, "changeCatStaminaBtn"));
        MakeTap(Child(nostamina, "staminavendorBtn"));
        menu.nostaminaPopup = nostamina;

        // The vendor: the menu's button and the loading screen shown on the way; the coins saved
        // on leaving are read from the "SCORE" counter.
        TapTarget("menuGuiBtnTimmy");
        menu.moneyCounterTxt = menu.globalMoneyCount_txt;
        var loading = Prefab("loadingScreenPrefab", typeof(LoadingScreen));
        Sized(loading.GetComponent<LoadingScreen>(), 3, "dots_arr", "eyes");
        menu.loadingScreenPrefab = loading;
    }
}
