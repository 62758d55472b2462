/*
 * Unit tests that attach the game's own components to GameObjects built by hand, advance the
 * engine by frames or by Run, then check prefs, fields and texts. FreshPrefs gives each test a
 * reset engine, an emptied log and a prefs file of its own, so no test reads another's saved
 * values. NoErrors fails a test when a logged line mentions an exception. AdScene builds the
 * shared camera for the video and purchase tests, its scripts disabled. Static flags on
 * JsCallUnityHelperCs are switched on inside try and switched off in finally, because every later
 * test shares them.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The classes written for the game, driven through their own code on a few objects made here.
public class ClassesTests
{
    /// <summary>
    /// Collects the engine's log lines for the current test; FreshPrefs clears it and points
    /// Engine.Log at its Add.
    /// </summary>
    readonly System.Collections.Generic.List<string> log = new System.Collections.Generic.List<string>();

    /// <summary>
    /// Engine.Reset comes first, so the log hook and prefs path are set on the reset engine. A new
    /// GUID in the name keeps each call's file apart from every other test's. The path is returned
    /// so a test can point a second engine at the same file.
    /// </summary>
    string FreshPrefs()
    {
        Engine.Reset();
        log.Clear();
        Engine.Log = log.Add;
        Engine.PrefsFile = Path.Combine(Path.GetTempPath(), "classes-" + Guid.NewGuid().ToString("N") + ".prefs");
        return Engine.PrefsFile;
    }

    /// <summary>
    /// Only exceptions that reach the log as text containing "Exception" are caught; anything
    /// logged in other words passes.
    /// </summary>
    void NoErrors()
    {
        Assert.DoesNotContain(log, l => l.Contains("Exception"));
    }

    [Fact]
    public void PlayerLevelSurvivesAReload()
    {
        // First run on a new file: level 0 and every before-flag true. One flag is cleared and
        // LevelUp is called before the engine is reset.
        string file = FreshPrefs();
        var progress = new GameObject("Main Camera").AddComponent<LevelProgressManager>();
        Engine.Frame();
        Assert.Equal(0, progress.currentLevel);
        Assert.True(progress.beforeFirstInfo && progress.beforeSkill1Tutorial && progress.beforeSkill3Tutorial
            && progress.beforeSkill1Focus && progress.beforeSkill9Focus);
        progress.beforeFirstInfo = false;
        progress.LevelUp();

        // A second engine on the same file can only see what went through PlayerPrefs. So level 1
        // and beforeFirstInfo false show that LevelUp saved both, while beforeSkill1Tutorial keeps
        // its true.
        Engine.Reset();
        Engine.PrefsFile = file;
        var reloaded = new GameObject("Main Camera").AddComponent<LevelProgressManager>();
        Engine.Frame();
        Assert.Equal(1, reloaded.currentLevel);
        Assert.False(reloaded.beforeFirstInfo);
        Assert.True(reloaded.beforeSkill1Tutorial);
        NoErrors();
    }

    [Fact]
    public void WinningTheNewestStageUnlocksTheNext()
    {
        FreshPrefs();
        // ChallengeIteration 2 makes stage 2 the newest stage. The assert below expects
        // challengeStage to be entry 8 of that stage's rules.
        PlayerPrefs.SetInt("ChallengeIteration", 2);
        PlayerPrefs.SetInt("CurrentLevel", 3);
        var go = new GameObject("Main Camera");
        go.AddComponent<DataManager>();
        var gui = go.AddComponent<GUIManager>();
        // The GUI script is off but still gets a crystal counter text, and the achievements script
        // gets an empty goals array.
        gui.enabled = false;
        gui.crystalCountChallTxt1_go = Scenes.Obj("crystals", typeof(TextMesh));
        go.AddComponent<AchievmentsManager>().goalsArray_inta = new int[0];
        var challenges = go.AddComponent<ChallengeSystemManager>();
        challenges.challengePopup_prefab = Scenes.Obj("challenge popup", typeof(ChallengePopupController));
        Engine.MakeAsset(challenges.challengePopup_prefab);
        Engine.Frame();
        Assert.Equal(challenges.GetChallengeRules(2)[8], challenges.challengeStage);

        // Trace: winning stage 2, the newest, raises ChallengeIteration to 3. After
        // ChangeStage(0), winning the older stage leaves it at 3, while stagescompleatedCounter
        // reaches 2 and challengeStage follows stage 0's rules.
        challenges.ChallengeComplete();
        Assert.Equal(3, PlayerPrefs.GetInt("ChallengeIteration"));
        challenges.ChangeStage(0);
        challenges.ChallengeComplete();
        Assert.Equal(3, PlayerPrefs.GetInt("ChallengeIteration"));
        // A won replay of an older stage counts as a stage won too.
        Assert.Equal(2, PlayerPrefs.GetInt("stagescompleatedCounter"));
        Assert.Equal(challenges.GetChallengeRules(0)[8], challenges.challengeStage);
        NoErrors();
    }

    [Fact]
    public void LanguageTableIsReadAtStart()
    {
        FreshPrefs();
        var go = new GameObject("Main Camera");
        var translations = go.AddComponent<TranslationManager>();
        // The CSVReader goes on the same object as TranslationManager, and the frame below must
        // turn csv into csvGrid.
        go.AddComponent<CSVReader>();
        translations.csv = Scenes.DataFile("translations.csv");
        Engine.Frame();
        // The first index runs over 12 columns and the second over rows, so [11, 174] is the last
        // column, far down the table.
        Assert.Equal(12, translations.csvGrid.GetLength(0));
        Assert.Equal("fr 5", translations.csvGrid[3, 5]);
        Assert.Equal("pl 174", translations.csvGrid[11, 174]);
        NoErrors();
    }

    /// <summary>
    /// Receives the coin total in place of the camera's real script; -1 means SetCoinFromLoad was
    /// never called.
    /// </summary>
    class CoinCounter : MonoBehaviour
    {
        public int shown = -1;
        public virtual void SetCoinFromLoad(int coins) { shown = coins; }
    }

    [Fact]
    public void SavedCoinsAreAnsweredAndAddedTo()
    {
        FreshPrefs();
        PlayerPrefs.SetString("TotalCoin2", "120");
        var cam = Scenes.MakeCamera("Main Camera", "MainCamera");
        var counter = cam.gameObject.AddComponent<CoinCounter>();
        var save = new GameObject("SaveLoadHq").AddComponent<SaveManager>();
        Engine.Frame();
        // Trace: "120" saved plus 30 gives 150, both as the stored string and as the value
        // GetCoinsNumCall hands to the camera's counter.
        save.SaveCoinsPlus(30);
        save.GetCoinsNumCall();
        Assert.Equal(150, counter.shown);
        Assert.Equal("150", PlayerPrefs.GetString("TotalCoin2"));
        NoErrors();
    }

    // The level6 camera with the receivers of the video and purchase answers, their scripts off.
    JsCallUnityHelperCs AdScene(out ShopMenuControll menu)
    {
        FreshPrefs();
        PlayerPrefs.SetString("TotalCoin2", "100");
        Scenes.Persistent();
        var cam = Scenes.MakeCamera("Main Camera", "MainCamera").gameObject;
        // The three scripts are present for lookups but disabled. Only the fields set below and
        // the helper's answers drive these tests.
        foreach (var t in new[] { typeof(GameManager), typeof(ShopMenuControll), typeof(ShopControll) })
            ((Behaviour)cam.AddComponent(t)).enabled = false;
        menu = cam.GetComponent<ShopMenuControll>();
        menu.FreeMoney_obj = Scenes.Button("FreeMoney");
        menu.rewardChestGlow_go = Scenes.Art("rewardChestGlow");
        var boost = Scenes.Fill(cam.AddComponent<MoneyBoostPopup>());
        // The boost popup's coin and star prefabs get bodies, and its counter text starts at "100"
        // to match TotalCoin2.
        boost.coinPrefab.AddComponent<Rigidbody2D>();
        boost.starPrefab.AddComponent<Rigidbody2D>();
        boost.globalCoinsCounterTxt.GetComponent<TextMesh>().text = "100";
        return new GameObject("UnityHelper").AddComponent<JsCallUnityHelperCs>();
    }

    [Fact]
    public void NoVideoIsReadyAndNothingIsPaid()
    {
        // VideoReady and Paid are not set here. Asking for a video and a coin purchase must
        // disable the FreeMoney collider and leave the 100 coins.
        var helper = AdScene(out var menu);
        Engine.Frame();
        helper.SetShowPlayVideo("1|PlayADCoin");
        helper.GetUnityHelperplayVideoAD("PlayADCoin");
        helper.GetUnityBilling("lkpp_coins1");
        Engine.Run(4);
        Assert.False(menu.FreeMoney_obj.GetComponent<BoxCollider2D>().enabled);
        Assert.Equal("100", PlayerPrefs.GetString("TotalCoin2"));
        NoErrors();
    }

    [Fact]
    public void AWatchedVideoPaysTheCoins()
    {
        var helper = AdScene(out var menu);
        Engine.Frame();
        try
        {
            // The flag is static, so finally clears it even if playing throws; the assembly turns
            // off parallel tests, so no other test sees it set meanwhile.
            JsCallUnityHelperCs.VideoReady = true;
            helper.GetUnityHelperplayVideoAD("PlayADCoin");
            Engine.Run(4);
        }
        finally
        {
            JsCallUnityHelperCs.VideoReady = false;
        }
        int coins = int.Parse(PlayerPrefs.GetString("TotalCoin2"));
        // The reward is random within a span: starting from 100, the total must land on 300 to
        // 549, so the video pays 200 to 449.
        Assert.InRange(coins, 300, 549);
        NoErrors();
    }

    [Fact]
    public void SplicedTextHoldsThatManyWordsALine()
    {
        // No FreshPrefs: this test touches no prefs and checks no log.
        Engine.Reset();
        var splitter = new GameObject("popup").AddComponent<StringBreak>();
        // The second argument is words per line. 1 puts each word on its own line; 3 splits seven
        // words as 3, 3, 1; 7 is more than the three words, so no break is added.
        Assert.Equal("DOUBLE\nYOUR\nCOINS", splitter.SpliceText("DOUBLE YOUR COINS", 1));
        Assert.Equal("A B C\nD E F\nG", splitter.SpliceText("A B C D E F G", 3));
        Assert.Equal("WATCH A VIDEO", splitter.SpliceText("WATCH A VIDEO", 7));
    }

    // The level6 camera's GameManager with what the reflex minigame's opening touches; the scripts
    // stay off so that only the killing blow runs.
    [Fact]
    public void AKillingBlowWithReflexesLeftStartsTheReflexMinigame()
    {
        FreshPrefs();
        Scenes.Persistent();
        var cam = Scenes.MakeCamera("Main Camera", "MainCamera").gameObject;
        var game = cam.AddComponent<GameManager>();
        game.enabled = false;
        foreach (var t in new[] { typeof(GUIManager), typeof(AwardManager) })
            ((Behaviour)cam.AddComponent(t)).enabled = false;
        cam.AddComponent<LevelProgressManager>();
        // After Fill, the test reads game's object fields (the enemy, catHead, the buttons) and
        // sets private ones by name through Fields.Set.
        Scenes.Fill(game);
        Scenes.Fill(cam.GetComponent<GUIManager>());
        Fields.Set(game, "guiManager", cam.GetComponent<GUIManager>());
        Fields.Set(game, "awardManager", cam.GetComponent<AwardManager>());
        var enemy = game.enemyKillingBlowGuy_obj;
        enemy.AddComponent<Rigidbody2D>();
        enemy.AddComponent<Animation>();
        enemy.AddComponent<EnemyManager>().enabled = false;
        // One empty clip serves as both the move and the danger animation.
        enemy.GetComponent<EnemyManager>().moveAnimation = enemy.GetComponent<EnemyManager>().dangerAnimation = new AnimationClip();
        Fields.Set(game, "catHeadAnimator", Scenes.Art("catHead").GetComponent<Animator>());
        Fields.Set(game, "laserMask", Scenes.Art("laserMask"));
        game.catHead.AddComponent<Rigidbody2D>();
        Fields.Set(game, "catHeadLineRenderersObjL", new GameObject[0]);
        Fields.Set(game, "catHeadLineRenderersObj", new GameObject[0]);
        Fields.Set(game, "catEyeR", new[] { Scenes.Art("eyeR") });
        Fields.Set(game, "catEyeL", new[] { Scenes.Art("eyeL") });
        foreach (var button in new[] { game.optionsBtn, game.btnR_GObj, game.btnL_GObj }) button.AddComponent<BoxCollider2D>();
        // The second reflex icon gets a sprite so the assert can see it cleared.
        game.reflexIcon2_go.GetComponent<SpriteRenderer>().sprite = new Sprite();
        game.reflexAmount = 2;
        Engine.Frame();
        // Started by hand, as the disabled GameManager starts nothing here.
        game.StartCoroutine(game.EnemyKillRange());
        Engine.Run(2);
        // Trace: two reflexes become one. Icon 2 loses its sprite, and the private
        // reflexEventOn_bol that ShootUntil watches for the minigame is set.
        Assert.Equal(1, game.reflexAmount);
        Assert.Null(game.reflexIcon2_go.GetComponent<SpriteRenderer>().sprite);
        Assert.True(Fields.Get<bool>(game, "reflexEventOn_bol"));
        NoErrors();
    }
}
