// The level6 scene, the space portal and the evil eye: the portal prefab, the space stage's floor,
// crystals and timings, and the level list that ends in the apocalypse.
using UnityEngine;

public static partial class Scenes
{
    static void Level6Portal()
    {
        var cam = Camera.main.gameObject;
        var game = cam.GetComponent<GameManager>();
        var award = cam.GetComponent<AwardManager>();
        // The portal: entered when the cat head comes as near as it must to a crystal.
        Fill(award.spacePortal_pref.AddComponent<portalController>()).rangeDistance = 1f;
        // The space stage: the cat stands on the floor and jumps (300, then 450) over the enemies
        // that scroll in from the right with the crystals, one pair a second.
        var floor = game.spaceFloor_pref;
        Engine.MakeAsset(floor);
        floor.transform.position = new Vector3(0, -1f, 0);
        floor.AddComponent<spaceFloorController>().catHeadOffsetY = 0.3f;
        game.spJump_forceUp = 300;
        // The cat's spot in the space stage: this far in from the left edge of the view.
        game.spacePortalCatHeadPosXOffset_fl = 1f;
        var space = cam.GetComponent<SpacePortalLevelController>();
        Crystal(space.crystalPrefab);
        space.enemyPosY = -0.7f;
        space.crystalPosYMin = -0.6f;
        space.crystalPosYMax = 0.2f;
        space.spawnDelay = 0.5f;
        space.moveSpeed = 0.05f;
    }
}
