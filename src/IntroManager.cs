/*
 * Plays a timed intro cut-scene and then loads the main-menu2 scene; a tap or click on a collider
 * named skip goes there early. Start resets four cameras to sceneStartZoom, pushes the two enemy
 * groups outward, starts PlaySpaceSeq and starts the music. PlaySpaceSeq then steps through a
 * space section, two landscape sections, an eye section and an enemy section, hiding each cut
 * behind blackTop fading in and out. Most motion and fading is handed to TransitionManager,
 * EnemyManager and TentacleManager components on the targets, so this class mainly orders calls
 * and waits between them. Update and checkTouch run alongside the sequence and both branch on the
 * platform value read in the constructor.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

[Serializable]
public class IntroManager : MonoBehaviour
{
	/// <summary>
	/// Orthographic size that all four cameras are set to in Start; each later zooms from it toward
	/// sceneEndZoom or a value derived from it.
	/// </summary>
	public float sceneStartZoom;

	/// <summary>
	/// Zoom target for the main and land cameras; the eye and enemies cameras aim at this plus 0.2.
	/// </summary>
	public float sceneEndZoom;

	public GameObject blackSpace;

	public GameObject blueStar;

	public GameObject violetStar;

	public GameObject yellowStar;

	public GameObject greenStar;

	public GameObject redStar;

	public GameObject darkStar;

	public Camera cameraLand;

	public GameObject bg1;

	public GameObject land1;

	public GameObject land2;

	public GameObject latern1;

	public GameObject latern2;

	public GameObject latern3;

	public GameObject latern4;

	public GameObject latern5;

	public GameObject latern6;

	public GameObject clouds1;

	public GameObject bg1_2;

	public GameObject land1_2;

	public GameObject land2_2;

	public GameObject latern1_2;

	public GameObject latern2_2;

	public GameObject latern3_2;

	public GameObject latern4_2;

	public GameObject latern5_2;

	public GameObject latern6_2;

	public GameObject clouds1_2;

	public Camera eyeCamera;

	public GameObject eye;

	public GameObject ten1;

	public GameObject ten2;

	public GameObject ten3;

	public GameObject ten4;

	public GameObject eyeBg;

	public GameObject blackTop;

	public GameObject loadingInfo;

	private FMOD.Studio.Bank fmodBank;

	/// <summary>
	/// Runtime copies of the gameplay particle prefabs; they are created when the first landscape
	/// appears and destroyed at the cut to the eye section.
	/// </summary>
	private GameObject gameplayParticlesSmaller_go;

	private GameObject gameplayParticlesBigger_go;

	public GameObject gameplayParticlesSmaller_prefab;

	public GameObject gameplayParticlesBigger_prefab;

	/// <summary>
	/// Start colour given to both landscape particle systems in the first landscape section;
	/// landscapeColors2 replaces it when the second landscape fades in.
	/// </summary>
	public Color landscapeColors1;

	public Color landscapeColors2;

	/// <summary>
	/// Eye-section particle instances; they are created at the cut to the eye and destroyed at the
	/// cut to the enemies.
	/// </summary>
	private GameObject eyeParticleRenderer_go;

	private GameObject eyeParticleBigRenderer_go;

	public GameObject eyeParticleRenderer_prefab;

	public GameObject eyeParticleBigRenderer_prefab;

	public Color eyeParticleRenderer_Color;

	public Color eyeParticleBigRenderer_Color;

	public Color eyeEndColor;

	public Camera enemiesCamera;

	public GameObject nin1;

	public GameObject nin2;

	public GameObject nin3;

	public GameObject nin4;

	public GameObject nin5;

	public GameObject nin6;

	public GameObject samurai1;

	public GameObject samurai2;

	public GameObject samurai3;

	public GameObject samurai4;

	public GameObject samurai5;

	public GameObject samurai6;

	public GameObject runner1;

	public GameObject runner2;

	public GameObject runner3;

	public GameObject runner4;

	public GameObject runner5;

	public GameObject runner6;

	public GameObject heart;

	public GameObject heartParent;

	public GameObject catHead;

	public GameObject catCloud;

	public GameObject catBody;

	public GameObject enemiesBg;

	public Color enemiesBgColor1;

	public Color enemiesBgColor2;

	public GameObject crystal1;

	public GameObject crystal2;

	public GameObject crystal3;

	public GameObject crystal4;

	public GameObject landscapeHolder1;

	public GameObject landscaleHolder2;

	public GameObject eyeHolder;

	public GameObject alignObject;

	public GameObject enemiesLeft;

	public GameObject enemiesRight;

	/// <summary>
	/// Horizontal offset for the enemy groups: Start moves the left group out by this amount and
	/// the right group out by the same amount, and the sequence later moves them back. For example,
	/// with the left group at x = 0 and a distance of 5, Start puts it at -5 and the later move
	/// targets 0.
	/// </summary>
	public float enemiesDistance;

	public Color clouds2color;

	public GameObject shapesObject;

	public GameObject fx_start_yellow;

	public GameObject explosion_obj;

	public GameObject explosion_obj2;

	public GameObject explosion_obj3;

	public GameObject audioController;

	public GameObject blackTop2;

	public Camera guiCamera;

	public GameObject obe1;

	public GameObject obe2;

	public GameObject obe3;

	public GameObject obe4;

	public GameObject obe5;

	public GameObject obe6;

	/// <summary>
	/// Read once at construction; Update and checkTouch use it to choose between touch and mouse
	/// input.
	/// </summary>
	private RuntimePlatform platform;

	public IntroManager()
	{
		platform = Application.platform;
	}

	/// <summary>
	/// Unity runs an IEnumerator Start as a coroutine, so the half-second wait below delays only
	/// the music, not the scene setup or PlaySpaceSeq.
	/// </summary>
	public virtual IEnumerator Start()
	{
		Camera.main.orthographicSize = sceneStartZoom;
		cameraLand.orthographicSize = sceneStartZoom;
		eyeCamera.orthographicSize = sceneStartZoom;
		enemiesCamera.orthographicSize = sceneStartZoom;
		// blackSpace begins fully opaque black; PlaySpaceSeq's first step fades it to transparent
		// over 4 seconds.
		blackSpace.GetComponent<SpriteRenderer>().color = new Color(0f, 0f, 0f, 1f);
		// Started before the enemy offsets below, but in the same frame, so the enemies are
		// already displaced before anything is drawn.
		StartCoroutine(PlaySpaceSeq());
		// Each group is moved away from the centre by enemiesDistance, the left one to the left
		// and the right one to the right. The reverse move in PlaySpaceSeq reads the position at
		// that moment, so it only returns them to their original place if nothing else moves them
		// in between.
		float leftX = enemiesLeft.transform.position.x - enemiesDistance;
		Vector3 position = enemiesLeft.transform.position;
		position.x = leftX;
		enemiesLeft.transform.position = position;
		float rightX = enemiesRight.transform.position.x + enemiesDistance;
		Vector3 position2 = enemiesRight.transform.position;
		position2.x = rightX;
		enemiesRight.transform.position = position2;
		yield return new WaitForSeconds(0.5f);
		audioController.GetComponent<AudioSource>().Play();
	}

	/// <summary>
	/// Runs the whole cut-scene as one chain of timed steps. At a time scale of 1, the waits add up
	/// to about 69.3 seconds: the landscape appears at 14 s, the eye at 26.5 s, the enemies at 36.4
	/// s, the bursts at 46 to 47.2 s, the fade to black at 61.8 s and the scene load at 69.3 s.
	/// Transitions run on their own, so a wait shorter than a transition lets the next step overlap
	/// it.
	/// </summary>
	public virtual IEnumerator PlaySpaceSeq()
	{
		// Each star gets the same duration and target value, so all six move together for the 8
		// seconds the next wait covers.
		Camera.main.GetComponent<TransitionManager>().CameraZoomAnimation(15f, Camera.main, sceneEndZoom);
		blackSpace.GetComponent<TransitionManager>().Opacity1Transition(4f, blackSpace, 0f);
		blueStar.GetComponent<TransitionManager>().Movesingley1Transition(8f, blueStar, 2.144711f);
		violetStar.GetComponent<TransitionManager>().Movesingley1Transition(8f, violetStar, 2.144711f);
		yellowStar.GetComponent<TransitionManager>().Movesingley1Transition(8f, yellowStar, 2.144711f);
		greenStar.GetComponent<TransitionManager>().Movesingley1Transition(8f, greenStar, 2.144711f);
		redStar.GetComponent<TransitionManager>().Movesingley1Transition(8f, redStar, 2.144711f);
		darkStar.GetComponent<TransitionManager>().Movesingley1Transition(8f, darkStar, 2.144711f);
		yield return new WaitForSeconds(8f);

		// Takes 3.5 seconds but is given a 4-second wait, which leaves half a second before
		// blackTop starts covering the screen.
		alignObject.GetComponent<TransitionManager>().Scale1Transition(3.5f, alignObject, new Vector3(1f, 1f, 1f));
		yield return new WaitForSeconds(4f);

		// Screen goes to black over 2 seconds, and the wait matches, so the landscape objects
		// below are switched on unseen.
		blackTop.GetComponent<TransitionManager>().Opacity1Transition(2f, blackTop, 1f);
		yield return new WaitForSeconds(2f);

		// Instantiated at the prefab's own position and rotation; the instances are kept in fields
		// so the eye section can destroy them.
		gameplayParticlesSmaller_go = UnityEngine.Object.Instantiate(gameplayParticlesSmaller_prefab, gameplayParticlesSmaller_prefab.transform.position, gameplayParticlesSmaller_prefab.transform.rotation);
		gameplayParticlesBigger_go = UnityEngine.Object.Instantiate(gameplayParticlesBigger_prefab, gameplayParticlesBigger_prefab.transform.position, gameplayParticlesBigger_prefab.transform.rotation);
		gameplayParticlesSmaller_go.GetComponent<ParticleSystem>().startColor = landscapeColors1;
		gameplayParticlesBigger_go.GetComponent<ParticleSystem>().startColor = landscapeColors1;
		gameplayParticlesSmaller_go.layer = 4;
		gameplayParticlesBigger_go.layer = 4;
		blackSpace.GetComponent<TransitionManager>().Opacity1Transition(1.5f, blackSpace, 0f);
		cameraLand.GetComponent<TransitionManager>().CameraZoomAnimation(15f, cameraLand, sceneEndZoom);
		// The landscape sprites are made fully opaque at once, not faded in, because blackTop
		// still hides them; only their alpha changes, so each keeps its RGB.
		Color color = bg1.GetComponent<SpriteRenderer>().color;
		color.a = 1f;
		bg1.GetComponent<SpriteRenderer>().color = color;
		color = land1.GetComponent<SpriteRenderer>().color;
		color.a = 1f;
		land1.GetComponent<SpriteRenderer>().color = color;
		color = land2.GetComponent<SpriteRenderer>().color;
		color.a = 1f;
		land2.GetComponent<SpriteRenderer>().color = color;
		color = latern1.GetComponent<SpriteRenderer>().color;
		color.a = 1f;
		latern1.GetComponent<SpriteRenderer>().color = color;
		color = latern2.GetComponent<SpriteRenderer>().color;
		color.a = 1f;
		latern2.GetComponent<SpriteRenderer>().color = color;
		color = latern3.GetComponent<SpriteRenderer>().color;
		color.a = 1f;
		latern3.GetComponent<SpriteRenderer>().color = color;
		color = latern4.GetComponent<SpriteRenderer>().color;
		color.a = 1f;
		latern4.GetComponent<SpriteRenderer>().color = color;
		color = latern5.GetComponent<SpriteRenderer>().color;
		color.a = 1f;
		latern5.GetComponent<SpriteRenderer>().color = color;
		color = latern6.GetComponent<SpriteRenderer>().color;
		color.a = 1f;
		latern6.GetComponent<SpriteRenderer>().color = color;
		color = clouds1.GetComponent<SpriteRenderer>().color;
		color.a = 1f;
		clouds1.GetComponent<SpriteRenderer>().color = color;
		// The reveal fades blackTop out over 4 seconds; the 4.5-second wait leaves half a second
		// at full view before the second landscape starts.
		blackTop.GetComponent<TransitionManager>().Opacity1Transition(4f, blackTop, 0f);
		yield return new WaitForSeconds(4.5f);

		// The _2 layers fade in over the first landscape, and clouds1 changes colour in place
		// rather than having a second copy.
		bg1_2.GetComponent<TransitionManager>().Opacity1Transition(4f, bg1_2, 1f);
		land1_2.GetComponent<TransitionManager>().Opacity1Transition(4f, land1_2, 1f);
		land2_2.GetComponent<TransitionManager>().Opacity1Transition(4f, land2_2, 1f);
		latern1_2.GetComponent<TransitionManager>().Opacity1Transition(4f, latern1_2, 1f);
		latern2_2.GetComponent<TransitionManager>().Opacity1Transition(4f, latern2_2, 1f);
		latern3_2.GetComponent<TransitionManager>().Opacity1Transition(4f, latern3_2, 1f);
		latern4_2.GetComponent<TransitionManager>().Opacity1Transition(4f, latern4_2, 1f);
		latern5_2.GetComponent<TransitionManager>().Opacity1Transition(4f, latern5_2, 1f);
		latern6_2.GetComponent<TransitionManager>().Opacity1Transition(4f, latern6_2, 1f);
		clouds1.GetComponent<TransitionManager>().Color1Transition(4f, clouds1, clouds2color);
		// A zero wait still gives up control until a later frame, so the particle colour change
		// comes at least one frame after the fades start.
		yield return new WaitForSeconds(0f);

		gameplayParticlesSmaller_go.GetComponent<ParticleSystem>().startColor = landscapeColors2;
		gameplayParticlesBigger_go.GetComponent<ParticleSystem>().startColor = landscapeColors2;
		yield return new WaitForSeconds(6f);

		blackTop.GetComponent<TransitionManager>().Opacity1Transition(2f, blackTop, 1f);
		yield return new WaitForSeconds(2f);

		// Destroyed while blackTop is fully opaque, so the switch from landscape particles to eye
		// particles cannot be seen.
		UnityEngine.Object.Destroy(gameplayParticlesSmaller_go);
		UnityEngine.Object.Destroy(gameplayParticlesBigger_go);
		eyeParticleRenderer_go = UnityEngine.Object.Instantiate(eyeParticleRenderer_prefab, eyeParticleRenderer_prefab.transform.position, eyeParticleRenderer_prefab.transform.rotation);
		eyeParticleRenderer_go.GetComponent<ParticleSystem>().startColor = eyeParticleRenderer_Color;
		eyeParticleBigRenderer_go = UnityEngine.Object.Instantiate(eyeParticleBigRenderer_prefab, eyeParticleBigRenderer_prefab.transform.position, eyeParticleBigRenderer_prefab.transform.rotation);
		eyeParticleBigRenderer_go.GetComponent<ParticleSystem>().startColor = eyeParticleBigRenderer_Color;
		eyeParticleRenderer_go.layer = 8;
		eyeParticleBigRenderer_go.layer = 8;
		// Zooms toward sceneEndZoom + 0.2, slightly wider than the landscape cameras. For example,
		// an end zoom of 5 gives a target of 5.2.
		eyeCamera.GetComponent<TransitionManager>().CameraZoomAnimation(15f, eyeCamera, sceneEndZoom + 0.2f);
		color = eye.GetComponent<SpriteRenderer>().color;
		color.a = 1f;
		eye.GetComponent<SpriteRenderer>().color = color;
		// The four ten objects start fully transparent, while eye and eyeBg are made opaque. Any
		// fade-in of the ten sprites is left to TentacleManager.
		color = ten1.GetComponent<SpriteRenderer>().color;
		color.a = 0f;
		ten1.GetComponent<SpriteRenderer>().color = color;
		color = ten2.GetComponent<SpriteRenderer>().color;
		color.a = 0f;
		ten2.GetComponent<SpriteRenderer>().color = color;
		color = ten3.GetComponent<SpriteRenderer>().color;
		color.a = 0f;
		ten3.GetComponent<SpriteRenderer>().color = color;
		color = ten4.GetComponent<SpriteRenderer>().color;
		color.a = 0f;
		ten4.GetComponent<SpriteRenderer>().color = color;
		color = eyeBg.GetComponent<SpriteRenderer>().color;
		color.a = 1f;
		eyeBg.GetComponent<SpriteRenderer>().color = color;
		blackTop.GetComponent<TransitionManager>().Opacity1Transition(4f, blackTop, 0f);
		eye.GetComponent<TransitionManager>().Color1Transition(6f, eye, eyeEndColor);
		ten1.GetComponent<TentacleManager>().MenuIdleMoving();
		ten2.GetComponent<TentacleManager>().MenuIdleMoving();
		ten3.GetComponent<TentacleManager>().MenuIdleMoving();
		ten4.GetComponent<TentacleManager>().MenuIdleMoving();
		yield return new WaitForSeconds(4f);

		// The Animator is enabled only after the 4-second fade from black, so the eye's own
		// animation doesn't begin while the screen is still dark. The forceBlink trigger 3 seconds
		// later needs the Animator to be enabled.
		eye.GetComponent<Animator>().enabled = true;
		yield return new WaitForSeconds(3f);

		eye.GetComponent<Animator>().SetTrigger("forceBlink");
		yield return new WaitForSeconds(1f);

		blackTop.GetComponent<TransitionManager>().Opacity1Transition(2f, blackTop, 1f);
		// 1.9 seconds is a little less than the 2-second fade, so the switch to the enemies
		// section happens just before blackTop reaches full opacity.
		yield return new WaitForSeconds(1.9f);

		// WaitForSeconds counts scaled time, so the waits that follow run at normal speed from
		// here on.
		Time.timeScale = 1f;
		enemiesCamera.GetComponent<TransitionManager>().CameraZoomAnimation(15f, enemiesCamera, sceneEndZoom + 0.2f);
		UnityEngine.Object.Destroy(eyeParticleRenderer_go);
		UnityEngine.Object.Destroy(eyeParticleBigRenderer_go);
		// Removes the earlier sections' holders, the stars and alignObject now that the screen is
		// dark. The fields still refer to destroyed objects, so later code must not use them.
		UnityEngine.Object.Destroy(landscaleHolder2);
		UnityEngine.Object.Destroy(landscapeHolder1);
		UnityEngine.Object.Destroy(eyeHolder);
		UnityEngine.Object.Destroy(alignObject);
		UnityEngine.Object.Destroy(blueStar);
		UnityEngine.Object.Destroy(violetStar);
		UnityEngine.Object.Destroy(yellowStar);
		UnityEngine.Object.Destroy(greenStar);
		UnityEngine.Object.Destroy(redStar);
		UnityEngine.Object.Destroy(darkStar);
		// Fades each enemy from transparent white to opaque white over 0.1 seconds, which keeps
		// the enemies hidden until the cut.
		nin1.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1f, 1f, 1f, 0f), new Color(1f, 1f, 1f, 1f), 0.1f);
		nin2.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1f, 1f, 1f, 0f), new Color(1f, 1f, 1f, 1f), 0.1f);
		nin3.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1f, 1f, 1f, 0f), new Color(1f, 1f, 1f, 1f), 0.1f);
		nin4.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1f, 1f, 1f, 0f), new Color(1f, 1f, 1f, 1f), 0.1f);
		nin5.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1f, 1f, 1f, 0f), new Color(1f, 1f, 1f, 1f), 0.1f);
		nin6.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1f, 1f, 1f, 0f), new Color(1f, 1f, 1f, 1f), 0.1f);
		samurai1.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1f, 1f, 1f, 0f), new Color(1f, 1f, 1f, 1f), 0.1f);
		samurai2.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1f, 1f, 1f, 0f), new Color(1f, 1f, 1f, 1f), 0.1f);
		samurai3.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1f, 1f, 1f, 0f), new Color(1f, 1f, 1f, 1f), 0.1f);
		samurai4.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1f, 1f, 1f, 0f), new Color(1f, 1f, 1f, 1f), 0.1f);
		samurai5.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1f, 1f, 1f, 0f), new Color(1f, 1f, 1f, 1f), 0.1f);
		samurai6.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1f, 1f, 1f, 0f), new Color(1f, 1f, 1f, 1f), 0.1f);
		runner1.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1f, 1f, 1f, 0f), new Color(1f, 1f, 1f, 1f), 0.1f);
		runner2.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1f, 1f, 1f, 0f), new Color(1f, 1f, 1f, 1f), 0.1f);
		runner3.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1f, 1f, 1f, 0f), new Color(1f, 1f, 1f, 1f), 0.1f);
		runner4.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1f, 1f, 1f, 0f), new Color(1f, 1f, 1f, 1f), 0.1f);
		runner5.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1f, 1f, 1f, 0f), new Color(1f, 1f, 1f, 1f), 0.1f);
		runner6.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1f, 1f, 1f, 0f), new Color(1f, 1f, 1f, 1f), 0.1f);
		// The target is the current position shifted back toward the centre by enemiesDistance,
		// undoing the offset from Start.
		enemiesLeft.GetComponent<TransitionManager>().Move1Transition(10, enemiesLeft, new Vector3(enemiesLeft.transform.position.x + enemiesDistance, enemiesLeft.transform.position.y, enemiesLeft.transform.position.z));
		enemiesRight.GetComponent<TransitionManager>().Move1Transition(10, enemiesRight, new Vector3(enemiesRight.transform.position.x - enemiesDistance, enemiesRight.transform.position.y, enemiesRight.transform.position.z));
		color = heart.GetComponent<SpriteRenderer>().color;
		color.a = 1f;
		heart.GetComponent<SpriteRenderer>().color = color;
		enemiesBg.GetComponent<SpriteRenderer>().color = enemiesBgColor1;
		// Short pause so the enemies' 0.1-second fade-in is done before the screen is uncovered.
		yield return new WaitForSeconds(0.1f);

		blackTop.GetComponent<TransitionManager>().Opacity1Transition(2f, blackTop, 0f);
		yield return new WaitForSeconds(8f);

		shapesObject.GetComponent<Animator>().enabled = true;
		yield return new WaitForSeconds(1f);

		explosion_obj.GetComponent<Animator>().SetBool("explode", true);
		yield return new WaitForSeconds(0.5f);

		// Bursts grow in count, force and spread: 16, 32, 64 and 124 sparks, with base force 100,
		// 200, 300 and 400. That is 236 sparks in all, each centred on heart.
		FxBurst(fx_start_yellow, 16, heart, 100f, 50f);
		explosion_obj2.GetComponent<Animator>().SetBool("explode", true);
		FxBurst(fx_start_yellow, 32, heart, 200f, 80f);
		yield return new WaitForSeconds(0.5f);

		FxBurst(fx_start_yellow, 64, heart, 300f, 80f);
		explosion_obj3.GetComponent<Animator>().SetBool("explode", true);
		yield return new WaitForSeconds(0.7f);

		FxBurst(fx_start_yellow, 124, heart, 400f, 100f);
		shapesObject.GetComponent<Animator>().SetTrigger("end");
		// The three cat sprites go to full opacity in 0.1 seconds, which the following wait
		// covers.
		catHead.GetComponent<TransitionManager>().Opacity1Transition(0.1f, catHead, 1f);
		catCloud.GetComponent<TransitionManager>().Opacity1Transition(0.1f, catCloud, 1f);
		catBody.GetComponent<TransitionManager>().Opacity1Transition(0.1f, catBody, 1f);
		yield return new WaitForSeconds(0.1f);

		// Moves each group outward by half of enemiesDistance from its current position while the
		// enemies fade from opaque to transparent over 4 seconds.
		enemiesLeft.GetComponent<TransitionManager>().Move1Transition(4, enemiesLeft, new Vector3(enemiesLeft.transform.position.x - enemiesDistance / 2f, enemiesLeft.transform.position.y, enemiesLeft.transform.position.z));
		enemiesRight.GetComponent<TransitionManager>().Move1Transition(4, enemiesRight, new Vector3(enemiesRight.transform.position.x + enemiesDistance / 2f, enemiesRight.transform.position.y, enemiesRight.transform.position.z));
		nin1.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1f, 1f, 1f, 1f), new Color(1f, 1f, 1f, 0f), 4f);
		nin2.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1f, 1f, 1f, 1f), new Color(1f, 1f, 1f, 0f), 4f);
		nin3.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1f, 1f, 1f, 1f), new Color(1f, 1f, 1f, 0f), 4f);
		nin4.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1f, 1f, 1f, 1f), new Color(1f, 1f, 1f, 0f), 4f);
		nin5.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1f, 1f, 1f, 1f), new Color(1f, 1f, 1f, 0f), 4f);
		nin6.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1f, 1f, 1f, 1f), new Color(1f, 1f, 1f, 0f), 4f);
		samurai1.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1f, 1f, 1f, 1f), new Color(1f, 1f, 1f, 0f), 4f);
		samurai2.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1f, 1f, 1f, 1f), new Color(1f, 1f, 1f, 0f), 4f);
		samurai3.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1f, 1f, 1f, 1f), new Color(1f, 1f, 1f, 0f), 4f);
		samurai4.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1f, 1f, 1f, 1f), new Color(1f, 1f, 1f, 0f), 4f);
		samurai5.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1f, 1f, 1f, 1f), new Color(1f, 1f, 1f, 0f), 4f);
		samurai6.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1f, 1f, 1f, 1f), new Color(1f, 1f, 1f, 0f), 4f);
		runner1.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1f, 1f, 1f, 1f), new Color(1f, 1f, 1f, 0f), 4f);
		runner2.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1f, 1f, 1f, 1f), new Color(1f, 1f, 1f, 0f), 4f);
		runner3.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1f, 1f, 1f, 1f), new Color(1f, 1f, 1f, 0f), 4f);
		runner4.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1f, 1f, 1f, 1f), new Color(1f, 1f, 1f, 0f), 4f);
		runner5.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1f, 1f, 1f, 1f), new Color(1f, 1f, 1f, 0f), 4f);
		runner6.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1f, 1f, 1f, 1f), new Color(1f, 1f, 1f, 0f), 4f);
		nin1.GetComponent<EnemyManager>().AnimationDangerPose();
		nin2.GetComponent<EnemyManager>().AnimationDangerPose();
		nin3.GetComponent<EnemyManager>().AnimationDangerPose();
		nin4.GetComponent<EnemyManager>().AnimationDangerPose();
		nin5.GetComponent<EnemyManager>().AnimationDangerPose();
		nin6.GetComponent<EnemyManager>().AnimationDangerPose();
		samurai1.GetComponent<EnemyManager>().AnimationDangerPose();
		samurai2.GetComponent<EnemyManager>().AnimationDangerPose();
		samurai3.GetComponent<EnemyManager>().AnimationDangerPose();
		samurai4.GetComponent<EnemyManager>().AnimationDangerPose();
		samurai5.GetComponent<EnemyManager>().AnimationDangerPose();
		samurai6.GetComponent<EnemyManager>().AnimationDangerPose();
		runner1.GetComponent<EnemyManager>().AnimationDangerPose();
		runner2.GetComponent<EnemyManager>().AnimationDangerPose();
		runner3.GetComponent<EnemyManager>().AnimationDangerPose();
		runner4.GetComponent<EnemyManager>().AnimationDangerPose();
		runner5.GetComponent<EnemyManager>().AnimationDangerPose();
		runner6.GetComponent<EnemyManager>().AnimationDangerPose();
		yield return new WaitForSeconds(2f);

		enemiesBg.GetComponent<TransitionManager>().Color1Transition(4f, enemiesBg, enemiesBgColor2);
		yield return new WaitForSeconds(3.5f);

		// Saves heartParent's x and y, turns off V_Pos_Cycler, and writes those same values back,
		// so the heart stays where the cycler left it before the shake starts.
		float heartX = heartParent.transform.position.x;
		float heartY = heartParent.transform.position.y;
		heartParent.GetComponent<V_Pos_Cycler>().enabled = false;
		Vector3 heartPosition = heartParent.transform.position;
		heartPosition.x = heartX;
		heartParent.transform.position = heartPosition;
		heartPosition = heartParent.transform.position;
		heartPosition.y = heartY;
		heartParent.transform.position = heartPosition;
		// The shake is driven by heartParent's TransitionManager but applied to heart.
		heartParent.GetComponent<TransitionManager>().ShakeObject(heart, 0.03f, 0.00012f);
		// The obe objects fade to 0.65 opacity, not to full, over 3 seconds, matching the wait
		// that follows.
		obe1.GetComponent<TransitionManager>().Opacity1Transition(3f, obe1, 0.65f);
		obe2.GetComponent<TransitionManager>().Opacity1Transition(3f, obe2, 0.65f);
		obe3.GetComponent<TransitionManager>().Opacity1Transition(3f, obe3, 0.65f);
		obe4.GetComponent<TransitionManager>().Opacity1Transition(3f, obe4, 0.65f);
		obe5.GetComponent<TransitionManager>().Opacity1Transition(3f, obe5, 0.65f);
		obe6.GetComponent<TransitionManager>().Opacity1Transition(3f, obe6, 0.65f);
		yield return new WaitForSeconds(3f);

		// Crystals are shown by activating their GameObjects, not by fading them.
		crystal1.SetActive(true);
		crystal2.SetActive(true);
		crystal3.SetActive(true);
		crystal4.SetActive(true);
		yield return new WaitForSeconds(3f);

		// This zoom targets a fixed orthographic size of 1.3, not a value derived from
		// sceneEndZoom.
		enemiesCamera.GetComponent<TransitionManager>().CameraZoomAnimation(8f, enemiesCamera, 1.3f);
		yield return new WaitForSeconds(3f);

		// The 6-second fade-to-black overlaps the music fade, which starts 3 seconds later and
		// lasts 4 seconds. loadingInfo appears 3 seconds after that, and the scene loads 1.5
		// seconds later.
		blackTop.GetComponent<TransitionManager>().Opacity1Transition(6f, blackTop, 1f);
		yield return new WaitForSeconds(3f);

		audioController.GetComponent<AudioSourceController>().FadeOutVolume(4f);
		yield return new WaitForSeconds(3f);

		loadingInfo.GetComponent<TransitionManager>().Opacity1Transition(1f, loadingInfo, 1f);
		yield return new WaitForSeconds(1.5f);

		// Loads by scene name, which must match a scene in the build settings; this is the same
		// target as the skip path.
		SceneManager.LoadScene("main-menu2");
	}

	/// <summary>
	/// On Android and iPhone only touch index 0 counts, and only in its Began phase, so each new
	/// press starts checkTouch once. On other platforms the left mouse button counts on the frame
	/// it is pressed.
	/// </summary>
	public virtual void Update()
	{
		if (platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer)
		{
			if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began)
			{
				Vector3 position = Input.GetTouch(0).position;
				StartCoroutine(checkTouch(position));
			}
		}
		else if (Input.GetMouseButtonDown(0))
		{
			StartCoroutine(checkTouch(Input.mousePosition));
		}
	}

	/// <summary>
	/// pos arrives as object and is cast to Vector3, so callers must pass a boxed Vector3 in screen
	/// coordinates; any other type throws at the cast.
	/// </summary>
	public virtual IEnumerator checkTouch(object pos)
	{
		Vector3 vector = default(Vector3);
		Vector2 touchPos = default(Vector2);
		if (platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer)
		{
			// Screen coordinates are converted with guiCamera, not the scene cameras, so the skip
			// collider must sit in the world space that guiCamera views.
			vector = guiCamera.ScreenToWorldPoint((Vector3)pos);
			touchPos = new Vector2(vector.x, vector.y);
		}
		else
		{
			vector = guiCamera.ScreenToWorldPoint((Vector3)pos);
			touchPos = new Vector2(vector.x, vector.y);
		}
		// OverlapPoint returns a single collider at the point; the skip acts only if that
		// collider's GameObject is named exactly skip. A press anywhere else does nothing, and the
		// coroutine ends at once.
		Collider2D hit = Physics2D.OverlapPoint(touchPos);
		if (hit && hit.transform.gameObject.name == "skip")
		{
			// Fades the music out and covers the screen with blackTop2, so it works even while
			// PlaySpaceSeq is fading blackTop. The main sequence keeps running during the
			// half-second wait, until the scene load replaces it.
			audioController.GetComponent<AudioSourceController>().FadeOutVolume(0.5f);
			blackTop2.GetComponent<TransitionManager>().Opacity1Transition(0.5f, blackTop2, 1f);
			loadingInfo.GetComponent<TransitionManager>().Opacity1Transition(0.5f, loadingInfo, 1f);
			yield return new WaitForSeconds(0.5f);
			SceneManager.LoadScene("main-menu2");
		}
	}

	/// <summary>
	/// Spawns iterations copies of prefab at focusObj and pushes each outward; zero or a negative
	/// count spawns nothing. Each copy must have a Rigidbody2D, because GetComponent is
	/// dereferenced without a check.
	/// </summary>
	public virtual void FxBurst(GameObject prefab, int iterations, GameObject focusObj, float force, float forceRandomModifier)
	{
		int num = 0;
		while (num < iterations)
		{
			// A random point inside the unit circle supplies the x and y parts of the rotation,
			// and the copy's transform.right, which depends on that rotation, gives the push
			// direction.
			Vector2 insideUnitCircle = UnityEngine.Random.insideUnitCircle;
			// Placed at focusObj's x and y with z lowered by 0.1, and put on focusObj's layer so
			// that whatever camera renders focusObj also renders the sparks.
			GameObject gameObject = UnityEngine.Object.Instantiate(prefab, new Vector3(focusObj.transform.position.x, focusObj.transform.position.y, focusObj.transform.position.z - 0.1f), new Quaternion(insideUnitCircle.x, insideUnitCircle.y, 0f, 0f));
			gameObject.layer = focusObj.layer;
			// Each spark's force is force plus a random value between -forceRandomModifier and
			// +forceRandomModifier. For example, force 100 with modifier 50 gives a magnitude
			// between 50 and 150 along transform.right.
			gameObject.GetComponent<Rigidbody2D>().AddForce(gameObject.transform.right * (force + UnityEngine.Random.Range(-forceRandomModifier, forceRandomModifier)));
			num++;
		}
	}
}
