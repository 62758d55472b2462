/*
 * Runs a countdown each frame and drops one sprite at this position whenever it passes below zero.
 * Each sprite gets an ExplosionSmokeControll that takes over its movement and scaling, using this
 * component's speed ranges.
 */
using UnityEngine;

/// <summary>
/// While enabled, spawns a sprite every spawnDelay seconds at this object, tinted
/// spriteShapesColor. Each sprite rises and shrinks away through ExplosionSmokeControll.
/// </summary>
[System.Serializable]
public partial class SpriteSpawner : MonoBehaviour {
	public Sprite spriteShape;
	public Color spriteShapesColor = new Color(1, 1, 1, 1);
	public float spawnDelay = 0.1f;
	public float flightMinSpeed = 0.005f;
	public float flightMaxSpeed = 0.01f;
	public float scaleMinSpeed = 0.02f;
	public float scaleMaxSpeed = 0.04f;
	private float spawnDelayCurr;

	public virtual void Update() {
		// The countdown starts at 0, so the first sprite appears on the first frame.
		spawnDelayCurr -= Time.deltaTime;
		if (spawnDelayCurr < 0) {
			SpawnOnce();
			// The overshoot below zero is dropped, so sprites come at most once per frame and a
			// little later than spawnDelay on average.
			spawnDelayCurr = spawnDelay;
		}
	}

	public virtual void SpawnOnce() {
		GameObject shape = new GameObject("spriteShape");
		shape.transform.position = gameObject.transform.position;
		SpriteRenderer shapeRenderer = (SpriteRenderer)shape.AddComponent(typeof(SpriteRenderer));
		shapeRenderer.sprite = spriteShape;
		shapeRenderer.color = spriteShapesColor;
		ExplosionSmokeControll shapeMove = (ExplosionSmokeControll)shape.AddComponent(typeof(ExplosionSmokeControll));
		shapeMove.flightMinSpeed = flightMinSpeed;
		shapeMove.flightMaxSpeed = flightMaxSpeed;
		shapeMove.scaleMinSpeed = scaleMinSpeed;
		shapeMove.scaleMaxSpeed = scaleMaxSpeed;
	}
}
