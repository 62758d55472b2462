/*
 * Plays a timed intro cutscene and then loads the "main-menu2" scene; a tap or click on an object
 * named "skip" cuts it short. Start sets the four cameras to the start zoom, pushes the two enemy
 * groups outward and launches PlaySpaceSeq. PlaySpaceSeq drives every stage (stars in space, two
 * landscapes, an eye, then enemies around a heart) by chaining WaitForSeconds delays with calls on
 * TransitionManager, EnemyManager, TentacleManager, Animator and AudioSourceController components.
 * Each stage swap happens while blackTop covers the screen. Update watches for a press and hands
 * its screen position to checkTouch, which hit-tests it through guiCamera.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class IntroManager_slow : MonoBehaviour
{

	/// <summary>
	/// Orthographic sizes. Start applies sceneStartZoom to all four cameras, and each stage's
	/// CameraZoomAnimation runs toward sceneEndZoom (plus 0.2 for the eye and enemy cameras) over
	/// sceneLentgh seconds.
	/// </summary>
	public float sceneStartZoom;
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
	/// <summary>
	/// Created from the prefabs below in PlaySpaceSeq for the landscape stage and destroyed under
	/// the black cover before the eye stage, so they are null outside that window.
	/// </summary>
	private GameObject gameplayParticlesSmaller_go;
	private GameObject gameplayParticlesBigger_go;
	public GameObject gameplayParticlesSmaller_prefab;
	public GameObject gameplayParticlesBigger_prefab;
	public Color landscapeColors1;
	public Color landscapeColors2;
	/// <summary>
	/// Same lifetime pattern as the landscape particles, but for the eye stage: created after the
	/// landscapes are removed and destroyed when the enemy stage begins.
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

	/// <summary>
	/// Activated with SetActive(true) near the end of the sequence, so they must start inactive in
	/// the scene to appear late.
	/// </summary>
	public GameObject crystal1, crystal2, crystal3, crystal4;
	public GameObject landscapeHolder1;
	/// <summary>
	/// Destroyed together with landscapeHolder1 and eyeHolder when the enemy stage starts.
	/// </summary>
	public GameObject landscaleHolder2;
	public GameObject eyeHolder;
	public GameObject alignObject;
	public GameObject enemiesLeft;
	public GameObject enemiesRight;
	/// <summary>
	/// Horizontal offset used twice. Start moves enemiesLeft left and enemiesRight right by this
	/// amount, the enemy stage slides them back, and later they move outward by half of it.
	/// </summary>
	public float enemiesDistance;
	public Color clouds2color;
	public GameObject shapesObject;
	/// <summary>
	/// Read once when the component is created. Update and checkTouch use it to choose between
	/// touch and mouse handling.
	/// </summary>
	RuntimePlatform platform = Application.platform;
	public GameObject explosion_obj;
	public GameObject explosion_obj2;
	public GameObject explosion_obj3;
	public GameObject audioController;
	public GameObject blackTop2;
	public Camera guiCamera;

	/// <summary>
	/// Faded in to a partial opacity of 0.65 near the end of the sequence, after the heart begins
	/// shaking.
	/// </summary>
	public GameObject obe1;
	public GameObject obe2;
	public GameObject obe3;
	public GameObject obe4;
	public GameObject obe5;
	public GameObject obe6;

	/// <summary>
	/// Duration, in seconds, of each stage's camera zoom. Only the final zoom to 1.3 uses its own
	/// fixed 6 seconds.
	/// </summary>
	public float sceneLentgh;
	public float fadeTime;

	// Use this for initialization
	void Start ()
	{
		// All four cameras start from the same size, and each later zooms on its own timeline as
		// its stage begins.
		Camera.main.orthographicSize = sceneStartZoom;
		cameraLand.orthographicSize = sceneStartZoom;
		eyeCamera.orthographicSize = sceneStartZoom;
		enemiesCamera.orthographicSize = sceneStartZoom;
		// Starts fully opaque black; the first step of PlaySpaceSeq fades it to transparent over 4
		// seconds.
		blackSpace.GetComponent<SpriteRenderer> ().color = new Color (0, 0, 0, 1f);
		// StartCoroutine runs PlaySpaceSeq up to its first yield right away. The enemy offsets
		// below still land long before the enemy stage reads those positions.
		StartCoroutine (PlaySpaceSeq ());
		// Offsets the left group away from its placed position, e.g. x = -2 with enemiesDistance 3
		// gives -5. The enemy stage's Move1Transition brings it back to -2.
		var enemiesLeftTempX = enemiesLeft.transform.position.x - enemiesDistance;
		var enemiesLeftTemp = enemiesLeft.transform.position;
		enemiesLeftTemp.x = enemiesLeftTempX;
		enemiesLeft.transform.position = enemiesLeftTemp;

		// Mirror of the left group: the right group moves right by the same distance and is moved
		// back left later.
		var enemiesRightTempX = enemiesRight.transform.position.x + enemiesDistance;
		var enemiesRightTemp = enemiesRight.transform.position;
		enemiesRightTemp.x = enemiesRightTempX;
		enemiesRight.transform.position = enemiesRightTemp;
	}

	// Update is called once per frame
	void Update ()
	{
		// On Android and iOS only the first touch is checked, and only on the frame it begins;
		// everywhere else a left mouse press is used. Each press starts its own checkTouch
		// coroutine.
		if (platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer) {
			if (Input.touchCount > 0) {
				Vector3 pos;
				if (Input.GetTouch (0).phase == TouchPhase.Began) {
					pos = Input.GetTouch (0).position;
					StartCoroutine (checkTouch (pos));
				}
			}
		} else if (Input.GetMouseButtonDown (0)) {
			StartCoroutine (checkTouch (Input.mousePosition));
		}
	}

	/// <summary>
	/// Runs the whole cutscene as one coroutine. Most transition calls start in the background, so
	/// the WaitForSeconds values set the timing, and several are chosen so a fade ends exactly as
	/// the next step begins.
	/// </summary>
	public IEnumerator PlaySpaceSeq ()
	{
		// The main camera zoom spans sceneLentgh and keeps running through the waits that follow.
		Camera.main.GetComponent<TransitionManager> ().CameraZoomAnimation (sceneLentgh, Camera.main, sceneEndZoom);

		blackSpace.GetComponent<TransitionManager> ().Opacity1Transition (4, blackSpace, 0f);
		// All six stars move to the same y over 6 seconds, matching the 6-second wait below.
		blueStar.GetComponent<TransitionManager> ().Movesingley1Transition (6, blueStar, 2.144711f);
		violetStar.GetComponent<TransitionManager> ().Movesingley1Transition (6, violetStar, 2.144711f);
		yellowStar.GetComponent<TransitionManager> ().Movesingley1Transition (6, yellowStar, 2.144711f);
		greenStar.GetComponent<TransitionManager> ().Movesingley1Transition (6, greenStar, 2.144711f);
		redStar.GetComponent<TransitionManager> ().Movesingley1Transition (6, redStar, 2.144711f);
		darkStar.GetComponent<TransitionManager> ().Movesingley1Transition (6, darkStar, 2.144711f);

		yield return new WaitForSeconds (6);

		// The scale takes 2.5 seconds, but only 2 seconds pass before blackTop starts covering the
		// screen, so the last half second happens during the fade.
		alignObject.GetComponent<TransitionManager> ().Scale1Transition (2.5f, alignObject, new Vector3 (1, 1, 1));
		yield return new WaitForSeconds (2);

		// Fades the cover to opaque over 2 seconds; the 2-second wait lets it finish before the
		// stage swap below.
		blackTop.GetComponent<TransitionManager> ().Opacity1Transition (2, blackTop, 1f);
		yield return new WaitForSeconds (2);

		// Copies are placed at each prefab's own position and rotation, tinted with the first
		// landscape colour and put on layer 4.
		gameplayParticlesSmaller_go = Instantiate (gameplayParticlesSmaller_prefab, gameplayParticlesSmaller_prefab.transform.position, gameplayParticlesSmaller_prefab.transform.rotation);
		gameplayParticlesBigger_go = Instantiate (gameplayParticlesBigger_prefab, gameplayParticlesBigger_prefab.transform.position, gameplayParticlesBigger_prefab.transform.rotation);
			
		gameplayParticlesSmaller_go.GetComponent<ParticleSystem> ().startColor = landscapeColors1;
		gameplayParticlesBigger_go.GetComponent<ParticleSystem> ().startColor = landscapeColors1;

		gameplayParticlesSmaller_go.layer = 4;
		gameplayParticlesBigger_go.layer = 4;

		blackSpace.GetComponent<TransitionManager> ().Opacity1Transition (1.5f, blackSpace, 0f);
		// The first landscape's sprites turn opaque instantly, unseen because blackTop is fully
		// opaque at this moment.
		var bg1color3 = bg1.GetComponent<SpriteRenderer> ().color;
		var bg1color3a = 1f;
		bg1color3.a = bg1color3a;
		bg1.GetComponent<SpriteRenderer> ().color = bg1color3;

		var land1color3 = land1.GetComponent<SpriteRenderer> ().color;
		var land1color3a = 1f;
		land1color3.a = land1color3a;
		land1.GetComponent<SpriteRenderer> ().color = land1color3;

		var land2color3 = land2.GetComponent<SpriteRenderer> ().color;
		var land2color3a = 1f;
		land2color3.a = land2color3a;
		land2.GetComponent<SpriteRenderer> ().color = land2color3;

		var latern1color3 = latern1.GetComponent<SpriteRenderer> ().color;
		var latern1color3a = 1f;
		latern1color3.a = latern1color3a;
		latern1.GetComponent<SpriteRenderer> ().color = latern1color3;

		var latern2color3 = latern2.GetComponent<SpriteRenderer> ().color;
		var latern2color3a = 1f;
		latern2color3.a = latern2color3a;
		latern2.GetComponent<SpriteRenderer> ().color = latern2color3;

		var latern3color3 = latern3.GetComponent<SpriteRenderer> ().color;
		var latern3color3a = 1f;
		latern3color3.a = latern3color3a;
		latern3.GetComponent<SpriteRenderer> ().color = latern3color3;

		var latern4color3 = latern4.GetComponent<SpriteRenderer> ().color;
		var latern4color3a = 1f;
		latern4color3.a = latern4color3a;
		latern4.GetComponent<SpriteRenderer> ().color = latern4color3;

		var latern5color3 = latern5.GetComponent<SpriteRenderer> ().color;
		var latern5color3a = 1f;
		latern5color3.a = latern5color3a;
		latern5.GetComponent<SpriteRenderer> ().color = latern5color3;

		var latern6color3 = latern6.GetComponent<SpriteRenderer> ().color;
		var latern6color3a = 1f;
		latern6color3.a = latern6color3a;
		latern6.GetComponent<SpriteRenderer> ().color = latern6color3;

		var clouds1color3 = clouds1.GetComponent<SpriteRenderer> ().color;
		var clouds1color3a = 1f;
		clouds1color3.a = clouds1color3a;
		clouds1.GetComponent<SpriteRenderer> ().color = clouds1color3;

		// Uncovers the first landscape over 2 seconds while the landscape camera starts its own
		// zoom.
		blackTop.GetComponent<TransitionManager> ().Opacity1Transition (2, blackTop, 0f);

		cameraLand.GetComponent<TransitionManager> ().CameraZoomAnimation (sceneLentgh, cameraLand, sceneEndZoom);
		yield return new WaitForSeconds (2);

		// The second landscape fades in over 4 seconds on top of the first, and clouds1 shifts to
		// clouds2color over the same time.
		bg1_2.GetComponent<TransitionManager> ().Opacity1Transition (4, bg1_2, 1f);
		land1_2.GetComponent<TransitionManager> ().Opacity1Transition (4, land1_2, 1f);
		land2_2.GetComponent<TransitionManager> ().Opacity1Transition (4, land2_2, 1f);
		latern1_2.GetComponent<TransitionManager> ().Opacity1Transition (4, latern1_2, 1f);
		latern2_2.GetComponent<TransitionManager> ().Opacity1Transition (4, latern2_2, 1f);
		latern3_2.GetComponent<TransitionManager> ().Opacity1Transition (4, latern3_2, 1f);
		latern4_2.GetComponent<TransitionManager> ().Opacity1Transition (4, latern4_2, 1f);
		latern5_2.GetComponent<TransitionManager> ().Opacity1Transition (4, latern5_2, 1f);
		latern6_2.GetComponent<TransitionManager> ().Opacity1Transition (4, latern6_2, 1f);
		clouds1.GetComponent<TransitionManager> ().Color1Transition (4, clouds1, clouds2color);
		// startColor affects only newly emitted particles, so the tint changes gradually as old
		// particles die off.
		gameplayParticlesSmaller_go.GetComponent<ParticleSystem> ().startColor = landscapeColors2;
		gameplayParticlesBigger_go.GetComponent<ParticleSystem> ().startColor = landscapeColors2;

		// Together with the 2-second fade below, this wait makes the screen turn black exactly as
		// the 4-second landscape crossfade ends.
		yield return new WaitForSeconds (2);

		blackTop.GetComponent<TransitionManager> ().Opacity1Transition (2, blackTop, 1f);
		yield return new WaitForSeconds (2);

		// Landscape particles are removed under full cover, before the eye stage's particles are
		// created.
		Destroy (gameplayParticlesSmaller_go);
		Destroy (gameplayParticlesBigger_go);

		eyeParticleRenderer_go = Instantiate (eyeParticleRenderer_prefab, eyeParticleRenderer_prefab.transform.position, eyeParticleRenderer_prefab.transform.rotation);
		eyeParticleRenderer_go.GetComponent<ParticleSystem> ().startColor = eyeParticleRenderer_Color;
		eyeParticleBigRenderer_go = Instantiate (eyeParticleBigRenderer_prefab, eyeParticleBigRenderer_prefab.transform.position, eyeParticleBigRenderer_prefab.transform.rotation);
		eyeParticleBigRenderer_go.GetComponent<ParticleSystem> ().startColor = eyeParticleBigRenderer_Color;
		// The eye-stage particles go on layer 8, unlike the landscape particles on layer 4.
		eyeParticleRenderer_go.layer = 8;
		eyeParticleBigRenderer_go.layer = 8;

		//eye, cam
		eyeCamera.GetComponent<TransitionManager> ().CameraZoomAnimation (sceneLentgh, eyeCamera, sceneEndZoom + 0.2f);

		// Sets the eye, its background and the four ten objects while the screen is black. The eye
		// becomes opaque and the ten objects fully transparent.
		var eyecolor3 = eye.GetComponent<SpriteRenderer> ().color;
		float eyecolor3a = 1;
		eyecolor3.a = eyecolor3a;
		eye.GetComponent<SpriteRenderer> ().color = eyecolor3;

		var ten1color3 = ten1.GetComponent<SpriteRenderer> ().color;
		var ten1color3a = 0f;
		ten1color3.a = ten1color3a;
		ten1.GetComponent<SpriteRenderer> ().color = ten1color3;

		var ten2color3 = ten2.GetComponent<SpriteRenderer> ().color;
		var ten2color3a = 0f;
		ten2color3.a = ten2color3a;
		ten2.GetComponent<SpriteRenderer> ().color = ten2color3;

		var ten3color3 = ten3.GetComponent<SpriteRenderer> ().color;
		var ten3color3a = 0f;
		ten3color3.a = ten3color3a;
		ten3.GetComponent<SpriteRenderer> ().color = ten3color3;

		var ten4color3 = ten4.GetComponent<SpriteRenderer> ().color;
		var ten4color3a = 0f;
		ten4color3.a = ten4color3a;
		ten4.GetComponent<SpriteRenderer> ().color = ten4color3;

		var eyeBgcolor3 = eyeBg.GetComponent<SpriteRenderer> ().color;
		var eyeBgcolor3a = 1f;
		eyeBgcolor3.a = eyeBgcolor3a;
		eyeBg.GetComponent<SpriteRenderer> ().color = eyeBgcolor3;
		// Uncovers the eye stage. The eye shifts toward eyeEndColor over 4 seconds, and the ten
		// objects start MenuIdleMoving.
		blackTop.GetComponent<TransitionManager> ().Opacity1Transition (2, blackTop, 0f);
		eye.GetComponent<TransitionManager> ().Color1Transition (4, eye, eyeEndColor);
		ten1.GetComponent<TentacleManager> ().MenuIdleMoving ();
		ten2.GetComponent<TentacleManager> ().MenuIdleMoving ();
		ten3.GetComponent<TentacleManager> ().MenuIdleMoving ();
		ten4.GetComponent<TentacleManager> ().MenuIdleMoving ();

		// The eye's Animator is enabled only after its 4-second colour change has ended. The
		// "forceBlink" trigger fires 2 seconds after that.
		yield return new WaitForSeconds (4);
		eye.GetComponent<Animator> ().enabled = true;

		yield return new WaitForSeconds (2);
		eye.GetComponent<Animator> ().SetTrigger ("forceBlink");

		yield return new WaitForSeconds (1);
		blackTop.GetComponent<TransitionManager> ().Opacity1Transition (2, blackTop, 1f);

		// This wait is 1.9 seconds against a 2-second fade, so the cleanup below starts about 0.1
		// seconds before the cover is fully opaque.
		yield return new WaitForSeconds (1.9f);
		// WaitForSeconds runs on scaled time, so every remaining wait in this sequence depends on
		// this scale.
		Time.timeScale = 1f;
		enemiesCamera.GetComponent<TransitionManager> ().CameraZoomAnimation (sceneLentgh, enemiesCamera, sceneEndZoom + 0.2f);
		// Removes all objects from the earlier stages. They are not used again in the remaining
		// steps.
		Destroy (eyeParticleRenderer_go);
		Destroy (eyeParticleBigRenderer_go);
		Destroy (landscaleHolder2);
		Destroy (landscapeHolder1);
		Destroy (eyeHolder);
		Destroy (alignObject);
		Destroy (blueStar);
		Destroy (violetStar);
		Destroy (yellowStar);
		Destroy (greenStar);
		Destroy (redStar);
		Destroy (darkStar);


		// Each enemy fades from transparent to opaque in 0.1 seconds, and the 0.1-second wait
		// before the reveal gives the fade time to finish.
		nin1.GetComponent<EnemyManager> ().ChangeColorOverTimeAttr (new Color (1, 1, 1, 0f), new Color (1, 1, 1, 1), 0.1f);
		nin2.GetComponent<EnemyManager> ().ChangeColorOverTimeAttr (new Color (1, 1, 1, 0f), new Color (1, 1, 1, 1), 0.1f);
		nin3.GetComponent<EnemyManager> ().ChangeColorOverTimeAttr (new Color (1, 1, 1, 0f), new Color (1, 1, 1, 1), 0.1f);
		nin4.GetComponent<EnemyManager> ().ChangeColorOverTimeAttr (new Color (1, 1, 1, 0f), new Color (1, 1, 1, 1), 0.1f);
		nin5.GetComponent<EnemyManager> ().ChangeColorOverTimeAttr (new Color (1, 1, 1, 0f), new Color (1, 1, 1, 1), 0.1f);
		nin6.GetComponent<EnemyManager> ().ChangeColorOverTimeAttr (new Color (1, 1, 1, 0f), new Color (1, 1, 1, 1), 0.1f);

		samurai1.GetComponent<EnemyManager> ().ChangeColorOverTimeAttr (new Color (1, 1, 1, 0f), new Color (1, 1, 1, 1), 0.1f);
		samurai2.GetComponent<EnemyManager> ().ChangeColorOverTimeAttr (new Color (1, 1, 1, 0f), new Color (1, 1, 1, 1), 0.1f);
		samurai3.GetComponent<EnemyManager> ().ChangeColorOverTimeAttr (new Color (1, 1, 1, 0f), new Color (1, 1, 1, 1), 0.1f);
		samurai4.GetComponent<EnemyManager> ().ChangeColorOverTimeAttr (new Color (1, 1, 1, 0f), new Color (1, 1, 1, 1), 0.1f);
		samurai5.GetComponent<EnemyManager> ().ChangeColorOverTimeAttr (new Color (1, 1, 1, 0f), new Color (1, 1, 1, 1), 0.1f);
		samurai6.GetComponent<EnemyManager> ().ChangeColorOverTimeAttr (new Color (1, 1, 1, 0f), new Color (1, 1, 1, 1), 0.1f);
		
		runner1.GetComponent<EnemyManager> ().ChangeColorOverTimeAttr (new Color (1, 1, 1, 0f), new Color (1, 1, 1, 1), 0.1f);
		runner2.GetComponent<EnemyManager> ().ChangeColorOverTimeAttr (new Color (1, 1, 1, 0f), new Color (1, 1, 1, 1), 0.1f);
		runner3.GetComponent<EnemyManager> ().ChangeColorOverTimeAttr (new Color (1, 1, 1, 0f), new Color (1, 1, 1, 1), 0.1f);
		runner4.GetComponent<EnemyManager> ().ChangeColorOverTimeAttr (new Color (1, 1, 1, 0f), new Color (1, 1, 1, 1), 0.1f);
		runner5.GetComponent<EnemyManager> ().ChangeColorOverTimeAttr (new Color (1, 1, 1, 0f), new Color (1, 1, 1, 1), 0.1f);
		runner6.GetComponent<EnemyManager> ().ChangeColorOverTimeAttr (new Color (1, 1, 1, 0f), new Color (1, 1, 1, 1), 0.1f);

		// Slides both groups back by enemiesDistance over 6 seconds, undoing the offset from
		// Start. The target is computed from the position at this moment.
		enemiesLeft.GetComponent<TransitionManager> ().Move1Transition (6, enemiesLeft, new Vector3 (enemiesLeft.transform.position.x + enemiesDistance, enemiesLeft.transform.position.y, enemiesLeft.transform.position.z));
		enemiesRight.GetComponent<TransitionManager> ().Move1Transition (6, enemiesRight, new Vector3 (enemiesRight.transform.position.x - enemiesDistance, enemiesRight.transform.position.y, enemiesRight.transform.position.z));
		var heartcolor3 = heart.GetComponent<SpriteRenderer> ().color;
		var heartcolor3a = 1f;
		heartcolor3.a = heartcolor3a;
		heart.GetComponent<SpriteRenderer> ().color = heartcolor3;
		enemiesBg.GetComponent<SpriteRenderer> ().color = enemiesBgColor1;
		// The enemy background gets enemiesBgColor1 instantly, and the cover fades out over 2
		// seconds after this short wait.
		yield return new WaitForSeconds (0.1f);
		blackTop.GetComponent<TransitionManager> ().Opacity1Transition (2, blackTop, 0f);

		yield return new WaitForSeconds (5);

		shapesObject.GetComponent<Animator> ().enabled = true;

		yield return new WaitForSeconds (1);

		// The three explosion Animators are started one after another, 0.5, 0.5 and then 0.7
		// seconds apart.
		explosion_obj.GetComponent<Animator> ().SetBool ("explode", true);
		yield return new WaitForSeconds (0.5f);

		explosion_obj2.GetComponent<Animator> ().SetBool ("explode", true);
		yield return new WaitForSeconds (0.5f);

		explosion_obj3.GetComponent<Animator> ().SetBool ("explode", true);
		yield return new WaitForSeconds (0.7f);

		// The shapes Animator gets its "end" trigger, and the three cat parts become opaque in 0.1
		// seconds.
		shapesObject.GetComponent<Animator> ().SetTrigger ("end");
		catHead.GetComponent<TransitionManager> ().Opacity1Transition (0.1f, catHead, 1);
		catCloud.GetComponent<TransitionManager> ().Opacity1Transition (0.1f, catCloud, 1);
		catBody.GetComponent<TransitionManager> ().Opacity1Transition (0.1f, catBody, 1);


		yield return new WaitForSeconds (0.1f);
		// By now 7.9 seconds have passed since the 6-second inward slide began, so it has ended.
		// Each group now moves outward by half the distance over 4 seconds, e.g. 2 units when
		// enemiesDistance is 4.
		enemiesLeft.GetComponent<TransitionManager> ().Move1Transition (4, enemiesLeft, new Vector3 (enemiesLeft.transform.position.x - enemiesDistance / 2, enemiesLeft.transform.position.y, enemiesLeft.transform.position.z));
		enemiesRight.GetComponent<TransitionManager> ().Move1Transition (4, enemiesRight, new Vector3 (enemiesRight.transform.position.x + enemiesDistance / 2, enemiesRight.transform.position.y, enemiesRight.transform.position.z));


		// All enemies fade out over 3 seconds while switching to their danger pose.
		float enemiesFadeTime = 3;

		nin1.GetComponent<EnemyManager> ().ChangeColorOverTimeAttr (new Color (1, 1, 1, 1f), new Color (1, 1, 1, 0), enemiesFadeTime);
		nin2.GetComponent<EnemyManager> ().ChangeColorOverTimeAttr (new Color (1, 1, 1, 1f), new Color (1, 1, 1, 0), enemiesFadeTime);
		nin3.GetComponent<EnemyManager> ().ChangeColorOverTimeAttr (new Color (1, 1, 1, 1f), new Color (1, 1, 1, 0), enemiesFadeTime);
		nin4.GetComponent<EnemyManager> ().ChangeColorOverTimeAttr (new Color (1, 1, 1, 1f), new Color (1, 1, 1, 0), enemiesFadeTime);
		nin5.GetComponent<EnemyManager> ().ChangeColorOverTimeAttr (new Color (1, 1, 1, 1f), new Color (1, 1, 1, 0), enemiesFadeTime);
		nin6.GetComponent<EnemyManager> ().ChangeColorOverTimeAttr (new Color (1, 1, 1, 1f), new Color (1, 1, 1, 0), enemiesFadeTime);

		samurai1.GetComponent<EnemyManager> ().ChangeColorOverTimeAttr (new Color (1, 1, 1, 1f), new Color (1, 1, 1, 0), enemiesFadeTime);
		samurai2.GetComponent<EnemyManager> ().ChangeColorOverTimeAttr (new Color (1, 1, 1, 1f), new Color (1, 1, 1, 0), enemiesFadeTime);
		samurai3.GetComponent<EnemyManager> ().ChangeColorOverTimeAttr (new Color (1, 1, 1, 1f), new Color (1, 1, 1, 0), enemiesFadeTime);
		samurai4.GetComponent<EnemyManager> ().ChangeColorOverTimeAttr (new Color (1, 1, 1, 1f), new Color (1, 1, 1, 0), enemiesFadeTime);
		samurai5.GetComponent<EnemyManager> ().ChangeColorOverTimeAttr (new Color (1, 1, 1, 1f), new Color (1, 1, 1, 0), enemiesFadeTime);
		samurai6.GetComponent<EnemyManager> ().ChangeColorOverTimeAttr (new Color (1, 1, 1, 1f), new Color (1, 1, 1, 0), enemiesFadeTime);
		
		runner1.GetComponent<EnemyManager> ().ChangeColorOverTimeAttr (new Color (1, 1, 1, 1f), new Color (1, 1, 1, 0), enemiesFadeTime);
		runner2.GetComponent<EnemyManager> ().ChangeColorOverTimeAttr (new Color (1, 1, 1, 1f), new Color (1, 1, 1, 0), enemiesFadeTime);
		runner3.GetComponent<EnemyManager> ().ChangeColorOverTimeAttr (new Color (1, 1, 1, 1f), new Color (1, 1, 1, 0), enemiesFadeTime);
		runner4.GetComponent<EnemyManager> ().ChangeColorOverTimeAttr (new Color (1, 1, 1, 1f), new Color (1, 1, 1, 0), enemiesFadeTime);
		runner5.GetComponent<EnemyManager> ().ChangeColorOverTimeAttr (new Color (1, 1, 1, 1f), new Color (1, 1, 1, 0), enemiesFadeTime);
		runner6.GetComponent<EnemyManager> ().ChangeColorOverTimeAttr (new Color (1, 1, 1, 1f), new Color (1, 1, 1, 0), enemiesFadeTime);

		nin1.GetComponent<EnemyManager> ().AnimationDangerPose ();
		nin2.GetComponent<EnemyManager> ().AnimationDangerPose ();
		nin3.GetComponent<EnemyManager> ().AnimationDangerPose ();
		nin4.GetComponent<EnemyManager> ().AnimationDangerPose ();
		nin5.GetComponent<EnemyManager> ().AnimationDangerPose ();
		nin6.GetComponent<EnemyManager> ().AnimationDangerPose ();

		samurai1.GetComponent<EnemyManager> ().AnimationDangerPose ();
		samurai2.GetComponent<EnemyManager> ().AnimationDangerPose ();
		samurai3.GetComponent<EnemyManager> ().AnimationDangerPose ();
		samurai4.GetComponent<EnemyManager> ().AnimationDangerPose ();
		samurai5.GetComponent<EnemyManager> ().AnimationDangerPose ();
		samurai6.GetComponent<EnemyManager> ().AnimationDangerPose ();
		
		runner1.GetComponent<EnemyManager> ().AnimationDangerPose ();
		runner2.GetComponent<EnemyManager> ().AnimationDangerPose ();
		runner3.GetComponent<EnemyManager> ().AnimationDangerPose ();
		runner4.GetComponent<EnemyManager> ().AnimationDangerPose ();
		runner5.GetComponent<EnemyManager> ().AnimationDangerPose ();
		runner6.GetComponent<EnemyManager> ().AnimationDangerPose ();
		// Two seconds into the enemy fade-out, the background starts a 2-second shift to
		// enemiesBgColor2.
		yield return new WaitForSeconds (2);
		enemiesBg.GetComponent<TransitionManager> ().Color1Transition (2, enemiesBg, enemiesBgColor2);


		yield return new WaitForSeconds (3.5f);
		// The position is read before V_Pos_Cycler is disabled and then written back unchanged, so
		// heartParent stays wherever the cycler left it. The heart is then shaken through
		// heartParent's TransitionManager.
		float tempX = heartParent.transform.position.x;
		float tempY = heartParent.transform.position.y;
		heartParent.GetComponent<V_Pos_Cycler> ().enabled = false;

		float heartParentTempX = tempX;
		var heartParentTemp = heartParent.transform.position;
		heartParentTemp.x = heartParentTempX;
		heartParent.transform.position = heartParentTemp;
		float heartParentTempY = tempY;
		var heartParentTemp2 = heartParent.transform.position;
		heartParentTemp2.y = heartParentTempY;
		heartParent.transform.position = heartParentTemp2;
		heartParent.GetComponent<TransitionManager> ().ShakeObject (heart, 0.03f, 0.00012f);
		obe1.GetComponent<TransitionManager> ().Opacity1Transition (2, obe1, 0.65f);
		obe2.GetComponent<TransitionManager> ().Opacity1Transition (2, obe2, 0.65f);
		obe3.GetComponent<TransitionManager> ().Opacity1Transition (2, obe3, 0.65f);
		obe4.GetComponent<TransitionManager> ().Opacity1Transition (2, obe4, 0.65f);
		obe5.GetComponent<TransitionManager> ().Opacity1Transition (2, obe5, 0.65f);
		obe6.GetComponent<TransitionManager> ().Opacity1Transition (2, obe6, 0.65f);


		yield return new WaitForSeconds (1);

		crystal1.SetActive (true);
		crystal2.SetActive (true);
		crystal3.SetActive (true);
		crystal4.SetActive (true);

		yield return new WaitForSeconds (1);
		// The only zoom with fixed values: the enemy camera moves to size 1.3 over 6 seconds.
		enemiesCamera.GetComponent<TransitionManager> ().CameraZoomAnimation (6f, enemiesCamera, 1.3f);


		yield return new WaitForSeconds (2);

		// Timing of the ending, counted from the start of this 4-second fade: audio fades from 1 s
		// to 4 s, loadingInfo appears from 3 s to 4 s, and the scene loads at 4.5 s.
		blackTop.GetComponent<TransitionManager> ().Opacity1Transition (4, blackTop, 1f);

		yield return new WaitForSeconds (1);
		audioController.GetComponent<AudioSourceController> ().FadeOutVolume (3f);

		yield return new WaitForSeconds (2);
		loadingInfo.GetComponent<TransitionManager> ().Opacity1Transition (1, loadingInfo, 1f);

		yield return new WaitForSeconds (1.5f);
		// Loading the menu ends this sequence, since loading the new scene destroys this object
		// and stops its coroutines.
		SceneManager.LoadScene ("main-menu2");
	}

	/// <summary>
	/// pos arrives boxed. Both callers in Update pass a Vector3 (the touch position is converted
	/// when assigned to a Vector3 local), so the unboxing cast below works. A boxed Vector2 would
	/// throw an InvalidCastException.
	/// </summary>
	public IEnumerator checkTouch (object pos)
	{

		var wp3 = new Vector3 ();
		var wp2 = new Vector2 ();
		var touchPos = new Vector2 ();
		// Both branches convert the screen point through guiCamera the same way and keep only x
		// and y for the 2D query.
		if (platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer) {
			wp3 = guiCamera.ScreenToWorldPoint (((Vector3)pos));
			touchPos = new Vector2 (wp3.x, wp3.y);
		} else {
			wp3 = guiCamera.ScreenToWorldPoint ((Vector3)pos);
			touchPos = new Vector2 (wp3.x, wp3.y);
		}
		// OverlapPoint finds a 2D collider at the world point or returns null. Only a collider on
		// an object named exactly "skip" cuts the intro short.
		var hit = Physics2D.OverlapPoint (touchPos);
		if (hit && hit.transform.gameObject.name == "skip") {
			// The skip path uses its own 0.5-second fades on blackTop2 and loadingInfo, then loads
			// the same menu scene. PlaySpaceSeq keeps running meanwhile until the load replaces
			// the scene.
			audioController.GetComponent<AudioSourceController> ().FadeOutVolume (0.5f); 
			blackTop2.GetComponent<TransitionManager> ().Opacity1Transition (0.5f, blackTop2, 1);
			loadingInfo.GetComponent<TransitionManager> ().Opacity1Transition (0.5f, loadingInfo, 1);
			yield return new WaitForSeconds (0.5f);
			SceneManager.LoadScene ("main-menu2");
		}
	}
}
