/*
 * Plays a fixed, timed intro cutscene and then loads the scene named main-menu2. A tap or click on
 * a collider named skip loads that scene sooner. Start sets four cameras to sceneStartZoom, pushes
 * the two enemy groups apart and launches PlaySpaceSeq. PlaySpaceSeq is one coroutine that walks
 * through space, landscape, eye and enemy stages by starting effects on TransitionManager,
 * EnemyManager, TentacleManager and Animator components and then waiting with WaitForSeconds.
 * Update checks input every frame and starts a checkTouch coroutine for each press, which runs
 * beside the main sequence without stopping it. Particle clones made partway through are kept in
 * four private fields until their stage ends and they are destroyed.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
/// <summary>
/// Every public reference is assigned in the Inspector. PlaySpaceSeq calls GetComponent on these
/// objects without null checks, so a missing object or component throws and ends the coroutine at
/// that step.
/// </summary>
[System.Serializable]
public class IntroManager_fast : MonoBehaviour
{
	// landscape pre-prerender z kad je prerender
	public float sceneStartZoom;
	// landscape prerender animaciz do
	public float sceneEndZoom;
	// space
	public GameObject blackSpace;
	public GameObject blueStar;
	public GameObject violetStar;
	public GameObject yellowStar;
	public GameObject greenStar;
	public GameObject redStar;
	public GameObject darkStar;
	// Landscape 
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
	// takodje i u pre-prerender sceni
	public GameObject clouds1;

	// Landscape pre-prepared
	public GameObject bg1_2;
	public GameObject land1_2;
	public GameObject land2_2;
	public GameObject latern1_2;
	public GameObject latern2_2;
	public GameObject latern3_2;
	public GameObject latern4_2;
	public GameObject latern5_2;
	public GameObject latern6_2;
	// takodje i u posle-prerender sceni
	public GameObject clouds1_2;

	// eye
	public Camera eyeCamera;
	public GameObject eye;
	// tentacles
	public GameObject ten1;
	public GameObject ten2;
	public GameObject ten3;
	public GameObject ten4;
	public GameObject eyeBg;
	public GameObject blackTop;
	public GameObject loadingInfo;
	
	// gameplay particles over landscape scene
	private GameObject gameplayParticlesSmaller_go;
	private GameObject gameplayParticlesBigger_go;
	public GameObject gameplayParticlesSmaller_prefab;
	public GameObject gameplayParticlesBigger_prefab;
	public Color landscapeColors1;
	public Color landscapeColors2;
	
	// gameplay particles over eye scene
	private GameObject eyeParticleRenderer_go;
	private GameObject eyeParticleBigRenderer_go;
	public GameObject eyeParticleRenderer_prefab;
	public GameObject eyeParticleBigRenderer_prefab;
	public Color eyeParticleRenderer_Color;
	public Color eyeParticleBigRenderer_Color;
	public Color eyeEndColor;
	
	// enemies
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


	// helper stuff
	public GameObject landscapeHolder1;
	public GameObject landscaleHolder2;
	public GameObject eyeHolder;
	public GameObject alignObject;
	public GameObject enemiesLeft;
	public GameObject enemiesRight;
	/// <summary>
	/// Start shifts enemiesLeft left and enemiesRight right by this amount. The scatter step sends
	/// each group back inward by it, and the regroup step sends them outward again by half of it.
	/// For example, with 4, a left group at x 0 goes to -4, is sent toward 0, and then toward -2 if
	/// it has reached 0 by then.
	/// </summary>
	public float enemiesDistance;
	public Color clouds2color;
	public GameObject shapesObject;
	/// <summary>
	/// Read once when the component is created. Update and checkTouch compare against it to choose
	/// between touch and mouse input.
	/// </summary>
	private RuntimePlatform platform = Application.platform;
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
	/// First argument of each CameraZoomAnimation call that targets sceneEndZoom or sceneEndZoom +
	/// 0.2, for the main, landscape, eye and enemies cameras.
	/// </summary>
	public float sceneLentgh;
	// transition
	public float fadeTime;

	// Use this for initialization
	public virtual void Start () {
		// set zoom for landscape
		Camera.main.orthographicSize = sceneStartZoom;
		// All four cameras start at the same size, so each later zoom begins from sceneStartZoom
		// whichever stage it belongs to.
		cameraLand.orthographicSize = sceneStartZoom;
		eyeCamera.orthographicSize = sceneStartZoom;
		enemiesCamera.orthographicSize = sceneStartZoom;
		// add black to space images
		blackSpace.GetComponent<SpriteRenderer>().color = new Color(0f, 0f, 0f, 1.0f);
		// play sequence

		StartCoroutine( PlaySpaceSeq() );

		// aling enemies
		float newx;
		Vector3 pos;
		// StartCoroutine has already run PlaySpaceSeq up to its first WaitForSeconds. The enemy
		// moves it starts come about 25 seconds later, so they read these shifted positions.
		newx = enemiesLeft.transform.position.x - enemiesDistance;
		pos = enemiesLeft.transform.position;
		// transform.position returns a copy, so a new Vector3 is written back with only x changed
		// and y and z kept.
		enemiesLeft.transform.position = pos = new Vector3(newx = newx, pos.y, pos.z);
		
		newx = enemiesRight.transform.position.x + enemiesDistance;
		pos = enemiesRight.transform.position;
		enemiesRight.transform.position = pos = new Vector3(newx = newx, pos.y, pos.z);
		
	}


	public virtual void Update()
	{
		// Mobile builds use only the first touch and only its Began phase, so a held finger
		// triggers checkTouch once. Every other platform uses the left mouse button press.
		if(platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer)
		{
			if (Input.touchCount > 0)
			{
				if (Input.GetTouch(0).phase == TouchPhase.Began)
				{
			
					Vector3 pos;
					// The touch position is a Vector2. Assigning it to a Vector3 gives z = 0, and
					// that Vector3 is then boxed into checkTouch's object parameter.
					pos = (Input.GetTouch(0).position);
					StartCoroutine(checkTouch(pos));
				}
			}
		} 
		else {
			if(Input.GetMouseButtonDown(0))
			{
				// mousePosition is already a Vector3 and is boxed the same way. checkTouch unboxes
				// with a Vector3 cast, so only a boxed Vector3 may be passed here.
				StartCoroutine(checkTouch(Input.mousePosition));
			}
		}
	}

	// Space Sequence
	public virtual IEnumerator PlaySpaceSeq()
	{
		// start zooming and start fading out black space images
		Camera.main.GetComponent <TransitionManager> ().CameraZoomAnimation (sceneLentgh, Camera.main, sceneEndZoom);
		// None of the manager calls in this coroutine is yielded, so each returns and the sequence
		// moves on at once. All timing comes from the WaitForSeconds lines, which add up to 46.8
		// seconds from Start to LoadScene. WaitForSeconds counts scaled time, and Time.timeScale
		// is set to 1 only near the end, so a different scale before that stretches or shrinks the
		// early stages.
		blackSpace.GetComponent <TransitionManager> ().Opacity1Transition (4.0f, blackSpace, 0.0f);
	
	
		// spin planets outside of the frame
		blueStar.GetComponent <TransitionManager> ().Movesingley1Transition (6, blueStar, 2.144711f);
		// All six stars get identical arguments and start in the same frame. The 6 passed here
		// equals the wait that follows.
		violetStar.GetComponent <TransitionManager> ().Movesingley1Transition (6, violetStar, 2.144711f);
		yellowStar.GetComponent <TransitionManager> ().Movesingley1Transition (6, yellowStar, 2.144711f);
		greenStar.GetComponent <TransitionManager> ().Movesingley1Transition (6, greenStar, 2.144711f);
		redStar.GetComponent <TransitionManager> ().Movesingley1Transition (6, redStar, 2.144711f);
		darkStar.GetComponent <TransitionManager> ().Movesingley1Transition (6, darkStar , 2.144711f);
		
		// Resumes at t = 6 s.
		yield return new WaitForSeconds(6.0f);
		
		// start melting
		alignObject.gameObject.GetComponent <TransitionManager> ().Scale1Transition (2.5f, alignObject, new Vector3(1,1,1));
		
		// Resumes at t = 8. blackTop is started toward opacity 1 with a 2.0 argument, and the wait
		// after it is also 2, so the landscape set-up below runs at t = 10.
		yield return new WaitForSeconds(2f);
		blackTop.GetComponent <TransitionManager> ().Opacity1Transition (2.0f, blackTop, 1.0f);
		
		yield return new WaitForSeconds(2);
		
		// instanciraj particles over landscape
		gameplayParticlesSmaller_go = (GameObject)Instantiate(gameplayParticlesSmaller_prefab, gameplayParticlesSmaller_prefab.transform.position, gameplayParticlesSmaller_prefab.transform.rotation );
		gameplayParticlesBigger_go = (GameObject)Instantiate(gameplayParticlesBigger_prefab, gameplayParticlesBigger_prefab.transform.position, gameplayParticlesBigger_prefab.transform.rotation );
		
		// startColor sets the colour of particles emitted from now on. Particles already alive
		// keep theirs, so the switch to landscapeColors2 at t = 12 affects only later emissions.
		gameplayParticlesSmaller_go.GetComponent<ParticleSystem>().startColor = landscapeColors1;
		gameplayParticlesBigger_go.GetComponent<ParticleSystem>().startColor = landscapeColors1;
		
		// Only each clone's root object gets this layer; child objects keep the layer they had in
		// the prefab.
		gameplayParticlesSmaller_go.layer = 4;
		gameplayParticlesBigger_go.layer = 4;

		// black out the space
		blackSpace.GetComponent <TransitionManager> ().Opacity1Transition (1.5f, blackSpace, 0.0f);
		
		// make sure landscape and clouds are visible.
		float alpha;
		// SpriteRenderer.color returns a copy, so each sprite is read, given alpha 1 and written
		// back, leaving its RGB as authored. The eye, tentacles, eyeBg and heart below use the
		// same read-modify-write.
		Color buffed;
		alpha = 1;
		buffed = bg1.GetComponent<SpriteRenderer>().color;
		buffed.a = alpha;
		bg1.GetComponent<SpriteRenderer>().color = buffed;
		
		alpha = 1;
		buffed = land1.GetComponent<SpriteRenderer>().color;
		buffed.a = alpha;
		land1.GetComponent<SpriteRenderer>().color = buffed;
		
		alpha = 1;
		buffed = land2.GetComponent<SpriteRenderer>().color;
		buffed.a = alpha;
		land2.GetComponent<SpriteRenderer>().color = buffed;

		alpha = 1;
		buffed = latern1.GetComponent<SpriteRenderer>().color;
		buffed.a = alpha;
		latern1.GetComponent<SpriteRenderer>().color = buffed;

		alpha = 1;
		buffed = latern2.GetComponent<SpriteRenderer>().color;
		buffed.a = alpha;
		latern2.GetComponent<SpriteRenderer>().color = buffed;
		
		alpha = 1;
		buffed = latern3.GetComponent<SpriteRenderer>().color;
		buffed.a = alpha;
		latern3.GetComponent<SpriteRenderer>().color = buffed;
		
		alpha = 1;
		buffed = latern4.GetComponent<SpriteRenderer>().color;
		buffed.a = alpha;
		latern4.GetComponent<SpriteRenderer>().color = buffed;
		
		alpha = 1;
		buffed = latern5.GetComponent<SpriteRenderer>().color;
		buffed.a = alpha;
		latern5.GetComponent<SpriteRenderer>().color = buffed;
		
		alpha = 1;
		buffed = latern6.GetComponent<SpriteRenderer>().color;
		buffed.a = alpha;
		latern6.GetComponent<SpriteRenderer>().color = buffed;
		
		alpha = 1;
		buffed = clouds1.GetComponent<SpriteRenderer>().color;
		buffed.a = alpha;
		clouds1.GetComponent<SpriteRenderer>().color = buffed;
		
		// release black from top of the screen to transfer back to black space
		blackTop.GetComponent <TransitionManager> ().Opacity1Transition (2.0f, blackTop, 0.0f);
		
		// and zoom forward landscape
		cameraLand.GetComponent <TransitionManager> ().CameraZoomAnimation (sceneLentgh, cameraLand, sceneEndZoom);
		
		
		// Resumes at t = 12. The pre-prepared landscape copies start fading in while cameraLand is
		// still zooming.
		yield return new WaitForSeconds(2);
		// fade in new landscape for 4 sec
		bg1_2.GetComponent <TransitionManager> ().Opacity1Transition (4, bg1_2, 1.0f);
		land1_2.GetComponent <TransitionManager> ().Opacity1Transition (4, land1_2, 1.0f);
		land2_2.GetComponent <TransitionManager> ().Opacity1Transition (4, land2_2, 1.0f);
		latern1_2.GetComponent <TransitionManager> ().Opacity1Transition (4, latern1_2, 1.0f);
		latern2_2.GetComponent <TransitionManager> ().Opacity1Transition (4, latern2_2, 1.0f);
		latern3_2.GetComponent <TransitionManager> ().Opacity1Transition (4, latern3_2, 1.0f);
		latern4_2.GetComponent <TransitionManager> ().Opacity1Transition (4, latern4_2, 1.0f);
		latern5_2.GetComponent <TransitionManager> ().Opacity1Transition (4, latern5_2, 1.0f);
		latern6_2.GetComponent <TransitionManager> ().Opacity1Transition (4, latern6_2, 1.0f);
		

		// change color of old landscapes

		
		///       END OF FIRST PART

		// Changing landscape colors
		clouds1.GetComponent <TransitionManager> ().Color1Transition (4, clouds1, clouds2color);

		// Both particle clones still exist here because they are destroyed only at t = 16.
		gameplayParticlesSmaller_go.GetComponent<ParticleSystem>().startColor = landscapeColors2;
		gameplayParticlesBigger_go.GetComponent<ParticleSystem>().startColor = landscapeColors2;
		
		
		// Resumes at t = 14.
		yield return new WaitForSeconds(2);
		
		// close it with blackTop
		
		blackTop.GetComponent <TransitionManager> ().Opacity1Transition (2.0f, blackTop, 1.0f);
		
		// Resumes at t = 16, two seconds after blackTop was started toward opacity 1. The switch
		// from landscape to eye is built from here on.
		yield return new WaitForSeconds(2);
		
		// destroy landscape particles
			Destroy (gameplayParticlesSmaller_go);
			// Destroy takes effect at the end of this frame. The fields still hold the destroyed
			// objects, and nothing later reads them.
			Destroy (gameplayParticlesBigger_go);
		
		// instanciraj particles over eye
		eyeParticleRenderer_go = (GameObject)Instantiate(eyeParticleRenderer_prefab, eyeParticleRenderer_prefab.transform.position, eyeParticleRenderer_prefab.transform.rotation );
		eyeParticleRenderer_go.GetComponent<ParticleSystem>().startColor = eyeParticleRenderer_Color;
		
		eyeParticleBigRenderer_go = (GameObject)Instantiate(eyeParticleBigRenderer_prefab, eyeParticleBigRenderer_prefab.transform.position, eyeParticleBigRenderer_prefab.transform.rotation );
		eyeParticleBigRenderer_go.GetComponent<ParticleSystem>().startColor = eyeParticleBigRenderer_Color;
		
		
		
		// Zoom in
		eyeParticleRenderer_go.layer = 8;
		// As with the landscape clones, only the roots are moved to this layer.
		eyeParticleBigRenderer_go.layer = 8;
		
		// The eye and enemies cameras are given 0.2 above sceneEndZoom, while the main and
		// landscape cameras get sceneEndZoom itself. For example, with sceneEndZoom 3 the eye
		// camera's target is 3.2.
		eyeCamera.GetComponent <TransitionManager> ().CameraZoomAnimation (sceneLentgh, eyeCamera, (sceneEndZoom + 0.2f));
		
		
		// show the eye
		alpha = 1;
		buffed = eye.GetComponent<SpriteRenderer>().color;
		buffed.a = alpha;
		eye.GetComponent<SpriteRenderer>().color = buffed;
		

		// Set the tentacles to hidden
		alpha = 0;
		// The tentacles are set to alpha 0 before MenuIdleMoving starts on them below.
		buffed = ten1.GetComponent<SpriteRenderer>().color;
		buffed.a = alpha;
		ten1.GetComponent<SpriteRenderer>().color = buffed;

		alpha = 0;
		buffed = ten2.GetComponent<SpriteRenderer>().color;
		buffed.a = alpha;
		ten2.GetComponent<SpriteRenderer>().color = buffed;

		alpha = 0;
		buffed = ten3.GetComponent<SpriteRenderer>().color;
		buffed.a = alpha;
		ten3.GetComponent<SpriteRenderer>().color = buffed;
		alpha = 0;
		buffed = ten4.GetComponent<SpriteRenderer>().color;
		buffed.a = alpha;
		ten4.GetComponent<SpriteRenderer>().color = buffed;
		
		
		alpha = 1;
		buffed = eyeBg.GetComponent<SpriteRenderer>().color;
		buffed.a = alpha;
		eyeBg.GetComponent<SpriteRenderer>().color = buffed;
		
		
		
		// turn back the visibility
		blackTop.GetComponent <TransitionManager> ().Opacity1Transition (2.0f, blackTop, 0.0f);


		// run eye

		eye.GetComponent <TransitionManager> ().Color1Transition (4, eye, eyeEndColor);
		// All four tentacles start in the same frame as the eye's colour change at t = 16. The
		// eye's Animator stays disabled until t = 20, so it does not update before then.
		ten1.GetComponent <TentacleManager> ().MenuIdleMoving();
		ten2.GetComponent <TentacleManager> ().MenuIdleMoving();
		ten3.GetComponent <TentacleManager> ().MenuIdleMoving();
		ten4.GetComponent <TentacleManager> ().MenuIdleMoving();
		
		yield return new WaitForSeconds(4);
		
		// puste se oci
		eye.GetComponent<Animator>().enabled = true;
		
		
		yield return new WaitForSeconds(2);
		
			// Resumes at t = 22, two seconds after the Animator was enabled.
			eye.GetComponent<Animator>().SetTrigger("forceBlink");

		yield return new WaitForSeconds(1);
		
			// close it with blackTop
		
			blackTop.GetComponent <TransitionManager> ().Opacity1Transition (2.0f, blackTop, 1.0f);
			
			// Waits 1.9 rather than 2, so the enemy stage is set up at t = 24.9 and the reopening
			// call below comes at t = 25.
			yield return new WaitForSeconds(1.9f);
			
			// destroy landscape holder and instancianize next scene
			
		// izmeni trajanje u bilo kom slucaju
		Time.timeScale = 1;
		// zoom
		enemiesCamera.GetComponent <TransitionManager> ().CameraZoomAnimation (sceneLentgh, enemiesCamera, (sceneEndZoom + 0.2f));
		
		// srusiti sve stare scene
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
		
		// Every enemy gets the same call, from alpha 0 to alpha 1 with 0.1 as the third argument,
		// in the frame before blackTop starts reopening.
		nin1.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1,1,1,0),new Color(1,1,1,1), 0.1f);
		nin2.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1,1,1,0),new Color(1,1,1,1), 0.1f);
		nin3.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1,1,1,0),new Color(1,1,1,1), 0.1f);
		nin4.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1,1,1,0),new Color(1,1,1,1), 0.1f);
		nin5.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1,1,1,0),new Color(1,1,1,1), 0.1f);
		nin6.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1,1,1,0),new Color(1,1,1,1), 0.1f);
		
		samurai1.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1,1,1,0),new Color(1,1,1,1), 0.1f);
		samurai2.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1,1,1,0),new Color(1,1,1,1), 0.1f);
		samurai3.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1,1,1,0),new Color(1,1,1,1), 0.1f);
		samurai4.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1,1,1,0),new Color(1,1,1,1), 0.1f);
		samurai5.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1,1,1,0),new Color(1,1,1,1), 0.1f);
		samurai6.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1,1,1,0),new Color(1,1,1,1), 0.1f);

		runner1.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1,1,1,0),new Color(1,1,1,1), 0.1f);
		runner2.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1,1,1,0),new Color(1,1,1,1), 0.1f);
		runner3.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1,1,1,0),new Color(1,1,1,1), 0.1f);
		runner4.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1,1,1,0),new Color(1,1,1,1), 0.1f);
		runner5.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1,1,1,0),new Color(1,1,1,1), 0.1f);
		runner6.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1,1,1,0),new Color(1,1,1,1), 0.1f);
		
		//satterEnemies !
		enemiesLeft.GetComponent<TransitionManager>().Move1Transition(6, enemiesLeft, new Vector3(enemiesLeft.transform.position.x + enemiesDistance, enemiesLeft.transform.position.y, enemiesLeft.transform.position.z));
		enemiesRight.GetComponent<TransitionManager>().Move1Transition(6, enemiesRight, new Vector3(enemiesRight.transform.position.x - enemiesDistance, enemiesRight.transform.position.y, enemiesRight.transform.position.z));
		
		// The heart gets only its alpha set to 1; its colour stays as authored.
		alpha = 1;
		buffed = heart.GetComponent<SpriteRenderer>().color;
		buffed.a = alpha;
		heart.GetComponent<SpriteRenderer>().color = buffed;
		
		enemiesBg.GetComponent<SpriteRenderer>().color = enemiesBgColor1;
		
		
		// Resumes at t = 25.
		yield return new WaitForSeconds(0.1f);
		// open it with blackTop
		
		blackTop.GetComponent <TransitionManager> ().Opacity1Transition (2.0f, blackTop, 0.0f);
		
		// After this wait it is t = 30.
		yield return new WaitForSeconds(5);
		
		shapesObject.GetComponent<Animator>().enabled = true;
		yield return new WaitForSeconds(1.0f);
		
		// eksplozije
		explosion_obj.GetComponent<Animator>().SetBool("explode", true);
		yield return new WaitForSeconds(0.5f);
		explosion_obj2.GetComponent<Animator>().SetBool("explode", true);
		yield return new WaitForSeconds(0.5f);
		explosion_obj3.GetComponent<Animator>().SetBool("explode", true);
		
		yield return new WaitForSeconds(0.7f);
		
		shapesObject.GetComponent<Animator>().SetTrigger("end");
		catHead.GetComponent<TransitionManager>().Opacity1Transition(0.1f, catHead, 1);
		catCloud.GetComponent<TransitionManager>().Opacity1Transition(0.1f, catCloud, 1);
		catBody.GetComponent<TransitionManager>().Opacity1Transition(0.1f, catBody, 1);
		
		yield return new WaitForSeconds(0.1f);
		// regroup enemies friends
		enemiesLeft.GetComponent<TransitionManager>().Move1Transition(4, enemiesLeft, new Vector3(enemiesLeft.transform.position.x - enemiesDistance/2, enemiesLeft.transform.position.y, enemiesLeft.transform.position.z));
		enemiesRight.GetComponent<TransitionManager>().Move1Transition(4, enemiesRight, new Vector3(enemiesRight.transform.position.x + enemiesDistance/2, enemiesRight.transform.position.y, enemiesRight.transform.position.z));
		float timeFast;
		
		// timeFast is the third argument of the fade from alpha 1 back to 0. It is thirty times
		// the 0.1 used for the fade-in at t = 24.9.
		timeFast = 3;
		
		nin1.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1,1,1,1),new Color(1,1,1,0), timeFast);
		nin2.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1,1,1,1),new Color(1,1,1,0), timeFast);
		nin3.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1,1,1,1),new Color(1,1,1,0), timeFast);
		nin4.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1,1,1,1),new Color(1,1,1,0), timeFast);
		nin5.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1,1,1,1),new Color(1,1,1,0), timeFast);
		nin6.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1,1,1,1),new Color(1,1,1,0), timeFast);
		
		samurai1.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1,1,1,1),new Color(1,1,1,0), timeFast);
		samurai2.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1,1,1,1),new Color(1,1,1,0), timeFast);
		samurai3.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1,1,1,1),new Color(1,1,1,0), timeFast);
		samurai4.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1,1,1,1),new Color(1,1,1,0), timeFast);
		samurai5.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1,1,1,1),new Color(1,1,1,0), timeFast);
		samurai6.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1,1,1,1),new Color(1,1,1,0), timeFast);
		
		runner1.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1,1,1,1),new Color(1,1,1,0), timeFast);
		runner2.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1,1,1,1),new Color(1,1,1,0), timeFast);
		runner3.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1,1,1,1),new Color(1,1,1,0), timeFast);
		runner4.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1,1,1,1),new Color(1,1,1,0), timeFast);
		runner5.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1,1,1,1),new Color(1,1,1,0), timeFast);
		runner6.GetComponent<EnemyManager>().ChangeColorOverTimeAttr(new Color(1,1,1,1),new Color(1,1,1,0), timeFast);

		// Every enemy gets AnimationDangerPose in the same frame as its fade-out starts.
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
		
		yield return new WaitForSeconds(2);
		// Resumes at t = 34.8.
		enemiesBg.GetComponent<TransitionManager>().Color1Transition(2, enemiesBg, enemiesBgColor2);
		
		yield return new WaitForSeconds(3.5f);
		
		float posx;
		float posy;
		Vector3 pos;
		
		// Resumes at t = 38.3. The cycler on heartParent is disabled, and the two writes below
		// store back the x and y just read. heartParent therefore stays where the cycler last left
		// it before ShakeObject starts on heart.
		posx = heartParent.transform.position.x;
		posy = heartParent.transform.position.y;
		heartParent.GetComponent<V_Pos_Cycler>().enabled = false;
		pos = heartParent.transform.position;
		heartParent.transform.position = pos = new Vector3(posx = posx, pos.y, pos.z);
		pos = heartParent.transform.position;
		heartParent.transform.position = pos = new Vector3(pos.x, posy = posy, pos.z);
		

		// Pokucavanje srcem
		heartParent.GetComponent<TransitionManager> ().ShakeObject (heart, .03f, 0.00012f);
		
		// The six obe objects are all started toward 0.65 opacity, not full opacity.
		obe1.GetComponent<TransitionManager>().Opacity1Transition(2f, obe1, 0.65f);
		obe2.GetComponent<TransitionManager>().Opacity1Transition(2f, obe2, 0.65f);
		obe3.GetComponent<TransitionManager>().Opacity1Transition(2f, obe3, 0.65f);
		obe4.GetComponent<TransitionManager>().Opacity1Transition(2f, obe4, 0.65f);
		obe5.GetComponent<TransitionManager>().Opacity1Transition(2f, obe5, 0.65f);
		obe6.GetComponent<TransitionManager>().Opacity1Transition(2f, obe6, 0.65f);
		
		yield return new WaitForSeconds(1);
		
		// Resumes at t = 39.3. The crystals are activated directly rather than faded in.
		crystal1.SetActive(true);
		crystal2.SetActive(true);
		crystal3.SetActive(true);
		crystal4.SetActive(true);
		
		yield return new WaitForSeconds(1);
		
		// phase keszt
		enemiesCamera.GetComponent<TransitionManager>().CameraZoomAnimation(6, enemiesCamera, 1.3f);
		
		// The enemies camera zoom started at t = 40.3 uses the fixed arguments 6 and 1.3 instead
		// of sceneLentgh and sceneEndZoom. After this wait it is t = 42.3.
		yield return new WaitForSeconds(2);
		
		// This closing blackTop call gets 4f, twice the 2.0 used for the earlier closes.
		blackTop.GetComponent<TransitionManager>().Opacity1Transition(4f, blackTop, 1);
		
		yield return new WaitForSeconds(1);
		
		// Resumes at t = 43.3.
		audioController.GetComponent<AudioSourceController>().FadeOutVolume(3);
		
		yield return new WaitForSeconds(2);
		
		// Resumes at t = 45.3.
		loadingInfo.GetComponent<TransitionManager>().Opacity1Transition(1, loadingInfo, 1.0f);
		
		yield return new WaitForSeconds(1.5f);
		
		// Resumes at t = 46.8. LoadScene replaces the current scene, which destroys this component
		// and ends any of its coroutines still running, including a waiting checkTouch.
		SceneManager.LoadScene("main-menu2");
		
		
	}

	public virtual IEnumerator checkTouch(object pos)
	{

		// Converts the boxed screen position to world space through guiCamera and tests that point
		// against 2D colliders. Both platform branches do the same conversion. Only a collider on
		// a GameObject named exactly skip acts; any other hit, or no hit, ends the coroutine at
		// once.
		Vector3 wp3; 
		Vector2 wp2;
		Vector2 touchPos;
		wp3 = default(Vector3);
		wp2 = default(Vector2);
		touchPos = default(Vector2);
		
		if(platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer)
		{
			// (Vector3)pos is an unboxing cast, so it throws InvalidCastException for anything but
			// a boxed Vector3, including a boxed Vector2.
			wp3 = guiCamera.ScreenToWorldPoint((Vector3)pos);
			touchPos = new Vector2(wp3.x, wp3.y);
		} else {
			wp3 = guiCamera.ScreenToWorldPoint((Vector3)pos);
			touchPos = new Vector2(wp3.x, wp3.y);
		}

		// OverlapPoint returns a single collider even when several overlap the point, so the name
		// test sees only that one. Unity's bool conversion makes a null hit false.
		Collider2D hit = Physics2D.OverlapPoint (touchPos);
		if(hit && hit.transform.gameObject.name == "skip"){

			// The skip path fades audio, blackTop2 and loadingInfo with 0.5, waits 0.5, and then
			// loads the same main-menu2 scene as the end of PlaySpaceSeq. The main sequence keeps
			// running during that half second. Each further tap on skip starts its own coroutine.
			audioController.GetComponent<AudioSourceController>().FadeOutVolume(0.5f);

			blackTop2.GetComponent <TransitionManager> ().Opacity1Transition (0.5f, blackTop2, 1.0f);
			loadingInfo.GetComponent<TransitionManager>().Opacity1Transition(0.5f, loadingInfo, 1.0f);

			yield return new WaitForSeconds(0.5f);

			SceneManager.LoadScene("main-menu2");
		}
	}

}
