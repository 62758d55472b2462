/// <summary>
/// Gives the player level at which the skin skill unlocks. Read once, by GameManager's Awake, so
/// it must not touch the scene.
/// </summary>
public static class AD5LevelScaling {

	// Skins open at level 3 (the skins shop lock), and tutorial 4, which teaches the skin skill,
	// runs only at a level of 3 or more that equals skinSkillLevel.
	private const int firstSkinLevel = 3;

	/// <summary>
	/// savedLevel is the stored "skinSkillLevel" as text; an unset key gives "0", which means
	/// the skin skill comes with the skins, at level 3.
	/// </summary>
	public static int giveMeNumber (string savedLevel) {
		return System.Math.Max(int.Parse(savedLevel), firstSkinLevel);
	}
}
