using UnityEngine;
using Xunit;

public class RulesTests
{
    // GameManager reads a level's spawn chances from DataManager's endless rules through
    // UnityScript's Array; levels past the sixth set keep the last rules.
    [Fact]
    public void SpawnRulesComeFromTheEndlessTable()
    {
        Engine.Reset();
        var go = new GameObject("Main Camera");
        var data = go.AddComponent<DataManager>();
        var game = go.AddComponent<GameManager>();
        Fields.Set(game, "comboSequenceLevel", 27);
        game.GetEnemySpawnRules();
        var last = (UnityScript.Lang.Array)data.SetEndlessLevelRules(19);
        Assert.Equal(Boo.Lang.Runtime.RuntimeServices.UnboxSingle(last[0]), Fields.Get<float>(game, "ninjaSpawnChance"));
        Assert.Equal(Boo.Lang.Runtime.RuntimeServices.UnboxSingle(last[5]), Fields.Get<float>(game, "samuraiSpecialSpawnChance"));
        Assert.True(Fields.Get<float>(game, "ninjaSpawnChance") + Fields.Get<float>(game, "runnerSpawnChane") + Fields.Get<float>(game, "samuraiSpawnChance") > 0);
    }
}
