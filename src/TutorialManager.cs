/*
 * Runs scripted tutorials stored as lists of string steps. SetScenario picks one of four lists,
 * and SequenceExecute reads the step at the current index, matches it by substring against a fixed
 * set of tokens, runs the matching actions on GameManager, AwardManager, GUIManager and other
 * components, and moves to the next step. Steps that need no waiting chain straight into the next
 * step by recursion. Other steps pause the chain until Update's wait timer, TriggerDown,
 * TutorialButtonPressed, reflexCallbackFunction or another outside call runs SequenceExecute
 * again, and these entry points share the step index, the trigger count and the timer. Coroutines
 * add camera, flash and overlay effects, EndTutorial2 clears the saved progress flag of the
 * finished scenario, and a tap on an object named next_btn pages through the info screens.
 */
using UnityEngine;
using UnityScript.Lang;
using System.Collections;

[System.Serializable]
public class TutorialManager : MonoBehaviour
{
	/// <summary>
	/// Number of spawned trigger enemies still pending. Each spw_trigger step adds one, TriggerDown
	/// subtracts one, and the chain resumes only when the count reaches exactly 0.
	/// </summary>
	int triggersActive;
	/// <summary>
	/// Step list of the active scenario, set by SetScenario. It stays null until then, and
	/// SequenceExecute reads its length, so a scenario must be chosen before the first step runs.
	/// </summary>
	Array tutorialSequence;
	/// <summary>
	/// Scenario 1 steps. A common block is show finger, stop_time, showblack and enablesingle,
	/// which pauses on the single enabled button. After that come hide finger, hideblack,
	/// showwhite, disable_btns and start_time, which all run in one call. The list ends in end,
	/// stop, stop, and the final stop is never executed.
	/// </summary>
	Array tutorialSequence1 = new Array (
	"disable_btns",
	
	"spw_trigger_n_r","wait_0.6","wait_0.6",
	"show_finger_r",
	"stop_time",
	"showblack",
	"enablesingle_right_btn",
	"hide_finger_r",
	"hideblack",
	"showwhite",
	
	"disable_btns",
	"start_time",
	

	"spw_trigger_n_l","wait_0.6",
	"show_finger_l",
	"stop_time",
	"showblack",
	"enablesingle_left_btn",
	"hide_finger_l",
	"hideblack",
	"showwhite",
	"disable_btns",
	"start_time",
	

	"wait_2.0",
	"spawn_crys_normal_r",
	"stop",
	
	"disable_btns",
	"hide_finger_l",	
	
	"wait_1.0",
	"show_moviebg",
	"center_cat",
	"wait_0.8",
	"hide_moviebg",
	"wait_1.5",
	
	"spw_trigger_n_r","wait_0.4","spw_trigger_n_r","wait_0.6",
	"show_finger_r",
	"stop_time",
	"showblack",
	"enablesingle_right_btn",
	"hide_finger_r",
	"hideblack",
	"showwhite",
	"disable_btns",
	"start_time",

	"wait_0.2",
	"show_finger_r",
	"stop_time",
	"showblack",
	"enablesingle_right_btn",
	"disable_btns",
	"hide_finger_r",
	"hideblack",
	"showwhite",
	"start_time",
	
	"wait_2.0",
	"spawn_crys_normal_r",
	"stop",
	
	"show_finger_l",
	"enablesingle_left_btn",
	"hide_finger_l",
	"disable_btns",
	
	
	"wait_0.6",
	"show_finger_l",
	"enablesingle_left_btn",
	"disable_btns",
	"hide_finger_l",

	"wait_1.0",
	"show_moviebg",
	"center_cat",
	"wait_0.8",
	"hide_moviebg",
	"spw_trigger_n_l","spw_trigger_n_r","wait_0.2","spw_trigger_n_l","spw_trigger_n_r","wait_0.2","spw_trigger_n_l","spw_trigger_n_r","wait_0.2",
	"show_finger_l",
	"stop_time",
	"showblack",
	"enablesingle_left_btn",
	"disable_btns",
	"hide_finger_l",
	"hideblack",
	"showwhite",
	"start_time",
	
	"wait_0.2",
	"show_finger_r",
	"stop_time",
	"showblack",
	"enablesingle_right_btn",
	"hide_finger_r",
	"hideblack",
	"showwhite",
	"disable_btns",
	"start_time",
	
	"wait_0.2",
	"show_finger_l",
	"stop_time",
	"showblack",
	"enablesingle_left_btn",
	"disable_btns",
	"hide_finger_l",
	"hideblack",
	"showwhite",
	"start_time",
	
	"wait_0.2",
	"show_finger_r",
	"stop_time",
	"showblack",
	"enablesingle_right_btn",
	"hide_finger_r",
	"hideblack",
	"showwhite",
	"disable_btns",
	"start_time",
	
	"wait_0.2",
	"show_finger_l",
	"stop_time",
	"showblack",
	"enablesingle_left_btn",
	"disable_btns",
	"hide_finger_l",
	"hideblack",
	"showwhite",
	"start_time",
	
	"wait_0.2",
	"show_finger_r",
	"stop_time",
	"showblack",
	"enablesingle_right_btn",
	"hide_finger_r",
	"hideblack",
	"showwhite",
	"disable_btns",
	"start_time",
	
	"wait_2.0",
	"spawn_crys_normal_l",
	"stop",
	
	"disable_btns",
	"hide_finger_r",
	"wait_2.5",

	
	"center_cat",
	"wait_0.8",
	"end",
	"stop",
	"stop"
	);
	
	/// <summary>
	/// Scenario 2 steps. Each spw_n spawn is followed by reflexcallbackon, which sets
	/// GameManager.tutorialReflexCallback_bol and pauses the chain until an outside call.
	/// </summary>
	public Array tutorialSequence2 = new Array (
	"disable_btns",
	
	"show_finger_r",
	"enablesingle_right_btn",
	"disable_btns",
	"hide_finger_r",
	"wait_1.0",
	"spw_n_l",
	"disable_btns",
	"reflexcallbackon",
	"wait_0.5",
	"disable_btns",
	
	"spawn_crys_normal_r",

	"stop",
	
	"disable_btns",
	"wait_0.5",
	"show_moviebg",
	"center_cat",
	"wait_0.8",
	"hide_moviebg",
	"enable_btns",
	
	"disable_btns",
	"show_finger_l",
	"enablesingle_left_btn",
	"disable_btns",
	"hide_finger_l",
	
	"wait_1.0",
	"spw_n_r",
	"disable_btns",
	"reflexcallbackon",
	"wait_0.5",
	"disable_btns",
	
	"spawn_crys_normal_l",
	
	"stop",
	
	"disable_btns",
	"wait_2.5",

	
	"center_cat",
	"wait_0.8",
	"end",
	"stop",
	"stop"
	);
	
	/// <summary>
	/// Scenario 3 steps: enemy waves, then runs of alternating shot_r and shot_l steps 0.01 apart
	/// that press the game buttons, then killenemiesandzoom followed by wait_4.0, which covers the
	/// 3 seconds the cutscene coroutine yields.
	/// </summary>
	public Array tutorialSequence3 = new Array (
	"disable_btns",
	"showheart",
	"wait_1.0",
	"spw_n_r",
	"spw_n_l",
	"wait_0.2",
	"spw_n_r",
	"spw_n_l",
	"wait_0.2",
	
	"spw_n_r",
	"spw_n_l",
	"wait_0.1",
	
	"spw_n_r",
	"spw_n_l",
	"wait_0.1",
	
	"spw_n_r",
	"spw_n_l",
	"wait_0.2",
	
	"spw_n_r",
	"spw_n_l",
	
	"wait_0.6",
	
	"shot_r",
	"wait_0.01",
	"shot_l",
	"wait_0.01",
	"shot_r",
	"wait_0.01",
	"shot_l",
	"wait_0.01",
	"shot_r",
	"wait_0.01",
	"shot_l",
	"wait_0.01",
	"shot_r",
	"wait_0.01",
	"shot_l",
	"wait_0.01",
	"shot_r",
	"wait_0.01",
	"shot_l",
	"wait_0.01",
	"shot_r",
	"wait_0.01",
	"shot_l",
	"wait_0.01",
	
	
	"center_cat",
	"killenemiesandzoom",
	"wait_4.0",
	
	"spw_n_r",
	"spw_n_l",
	"wait_0.2",
	"spw_n_r",
	"spw_n_l",
	"spw_n_r",
	"spw_n_l",
	
	"wait_0.2",
	"spw_n_r",
	"spw_n_l",
	
	"wait_0.1",
	"spw_n_r",
	"spw_n_l",
	"wait_0.1",
	"spw_n_r",
	"spw_n_l",
	"spw_n_r",
	"spw_n_l",
	
	"wait_0.2",
	"spw_n_r",
	"spw_n_l",
	"wait_0.1",
	
	"wait_2.8",
	"spawn_crys_normal_l",
	
	"stop",
	
	"wait_0.8",
	
	"spw_n_r",
	"spw_n_l",
	"wait_0.2",
	"spw_n_r",
	"spw_n_l",
	
	"wait_0.2",
	"spw_n_r",
	"spw_n_l",
	"wait_0.1",
	"spw_n_r",
	"spw_n_l",
	"wait_0.1",
	"spw_n_r",
	"spw_n_l",
	
	"wait_0.2",
	"spw_n_r",
	"spw_n_l",
	"wait_0.6",

	"shot_r",
	"wait_0.01",
	"shot_l",
	"wait_0.01",
	"shot_r",
	"wait_0.01",
	"shot_l",
	"wait_0.01",
	"shot_r",
	"wait_0.01",
	"shot_l",
	"wait_0.01",
	"shot_r",
	"wait_0.01",
	"shot_l",
	"wait_0.01",
	"shot_r",
	"wait_0.01",
	"shot_l",
	"wait_0.01",
	"shot_r",
	"wait_0.01",
	"shot_l",
	"wait_0.01",
	
	"center_cat",
	"killenemiesandzoom",
	"wait_4.0",
	
	"spw_n_r",
	"spw_n_l",
	"wait_0.2",
	"spw_n_r",
	"spw_n_l",
	"spw_n_r",
	"spw_n_l",
	
	"wait_0.2",
	"spw_n_r",
	"spw_n_l",
	
	"wait_0.1",
	"spw_n_r",
	"spw_n_l",
	"wait_0.1",
	"spw_n_r",
	"spw_n_l",
	"spw_n_r",
	"spw_n_l",
	
	"wait_0.2",
	"spw_n_r",
	"spw_n_l",
	"wait_0.1",
	
	"wait_2.8",
	"spawn_crys_normal_l",
	
	"stop",

	"wait_0.8",
	"end",
	"stop",
	"stop"
	);
	
	/// <summary>
	/// Scenario 4 steps. After a wave, activeSkinSkill starts GameManager.SkinSkillActivate and
	/// sets globalDiable_convar, and enableSkinSkill clears it again. The stop that follows holds
	/// the chain until an outside call.
	/// </summary>
	public Array tutorialSequence4 = new Array (
	"disable_btns",
	
	"wait_1.5",
	"spw_n_r",
	"spw_n_l",
	"wait_0.2",
	"spw_n_r",
	"spw_n_l",
	"spw_n_r",
	"spw_n_l",
	"wait_0.2",
	"spw_n_r",
	"spw_n_l",
	"wait_0.1",
	"spw_n_r",
	"spw_n_l",
	"wait_0.1",
	"spw_n_r",
	"spw_n_l",
	"spw_n_r",
	"spw_n_l",
	"wait_0.2",
	"spw_n_r",
	"spw_n_l",
	
	"wait_0.9",
	
	"activeSkinSkill",
	"wait_1.0",
	"show_finger_l",
	"show_finger_r",
	"enableSkinSkill",
	"stop",
	
	"hide_finger_l",
	"hide_finger_r",
	"wait_2.0",
	
	"spawn_crys_normal_l",

	"stop",
	
	"wait_0.8",
	"end",
	"stop",
	"stop"
	);
	
	/// <summary>
	/// Holds the four step lists in order. Index 0 is scenario 1, which is why SetScenario
	/// subtracts one from its argument.
	/// </summary>
	public Array TutorialScenarios;
	/// <summary>
	/// 1-based scenario number. EndTutorial2 uses it to choose which progress flag to clear and
	/// passes it on to CleanAfterTutorial.
	/// </summary>
	private int activeTutorialScenario;
	/// <summary>
	/// Value passed to CatHeadtToCenter on every center_cat step.
	/// </summary>
	private float catToCenterTime = 1;
	public float idleTime = 2;
	/// <summary>
	/// Seconds left on the wait timer. Update counts it down while idleTimeOn_bol is set.
	/// </summary>
	private float idleTimeCurrent;
	private bool idleTimeOn_bol;
	/// <summary>
	/// Index of the next step to run. Only Start sets it to 0, so calling SetScenario does not
	/// restart a list from its first step.
	/// </summary>
	private int currentTutorialSequence;
	
	/// <summary>
	/// hour1 and hour2 fade in and out with the movie background, and DeleteMovieBg destroys all
	/// four hour objects.
	/// </summary>
	public GameObject hour1_gobj;
	public GameObject hour2_gobj;
	public GameObject hour3_gobj;
	public GameObject hour4_gobj;
	/// <summary>
	/// Shared by the movie background, which is taken to 0.95 opacity, and the black overlay, which
	/// is taken to 0.8. As a result, showblack and show_moviebg steps act on the same object.
	/// </summary>
	public GameObject movieBg;
	/// <summary>
	/// Tap hint objects. The show_tap and hide_tap steps drive them through the enable bool of
	/// their Animator.
	/// </summary>
	public GameObject tapInfoObj_right;
	public GameObject tapInfoObj_left;
	public GameObject tapInfoObj_attack;
	public GameObject tapInfoObj_slow;
	/// <summary>
	/// Count of executed steps. It is used only in the debug print.
	/// </summary>
	private int sequenceCount;
	
	/// <summary>
	/// Finger hint sprites. Only their SpriteRenderer is toggled, and the objects themselves stay
	/// in place.
	/// </summary>
	public GameObject finerLeft_gobj;
	public GameObject finerRight_gobj;
	public float fingerMoveTime;
	
	public GameObject bgObj;
	public GameObject icoObj;
	public GameObject fightIco;
	
	/// <summary>
	/// Blink area prefab. It is cloned at x -3.22 for the left side and at x 3.227 for the right
	/// side, keeping the prefab's own y and z.
	/// </summary>
	public GameObject blinkTapAreaInfo_prefab;
	/// <summary>
	/// Latest clone for each side. A Hide destroys only the clone stored here, so each Show on a
	/// side needs its Hide before the next Show on that side.
	/// </summary>
	GameObject blinkTapAreaInfoRight_go;
	GameObject blinkTapAreaInfoLeft_go;
	
	public GameObject groundLeft_go;
	public GameObject groundRight_go;
	/// <summary>
	/// Ground tint applied by ShowMovieBg. HideMovieBg applies groundCinemaTint2 instead of
	/// restoring an earlier color.
	/// </summary>
	public Color groundCinemaTint;
	public Color groundCinemaTint2;
	/// <summary>
	/// Text shown together with the movie background. It is moved to y 0.86 when shown and to y
	/// -0.9 before being hidden.
	/// </summary>
	public GameObject waitTutorialTxt;
	
	private int currentTutorialSequenceControllFix;
	/// <summary>
	/// Counts zoom cutscenes that have reached their end. The second one sets
	/// GameManager.awardFlySpeed to 1.5 after a further 2 second wait.
	/// </summary>
	private int zoomSequenceCount;
	
	public GameObject audioSourceObj;
	/// <summary>
	/// Info screen currently on show, 1-based. NextTutorialInfo slides in screen 2 from screen 1
	/// and screen 3 from screen 2, and from screen 3 it ends the tutorial.
	/// </summary>
	public int currTutorialInfoVisible = 1;
	public GameObject tutorialInfoScreen_1;
	public GameObject tutorialInfoScreen_2;
	public GameObject tutorialInfoScreen_3;
	public GameObject tutorialInfoScreen_4;
	/// <summary>
	/// Must be named next_btn in the scene, because checkTouch compares the GameObject name of the
	/// collider it hits.
	/// </summary>
	public GameObject next_btn;
	/// <summary>
	/// Converts tap positions in checkTouch. It is also zoomed and moved along with the main camera
	/// in the zoom cutscene.
	/// </summary>
	public Camera guiCamera;
	/// <summary>
	/// Read once when the component is constructed. Update uses it to choose between touch and
	/// mouse input.
	/// </summary>
	private RuntimePlatform platform = Application.platform;
	
	/// <summary>
	/// Field initializers run before this body, so the four step lists already exist when they are
	/// packed into TutorialScenarios.
	/// </summary>
	public TutorialManager ()
	{
		TutorialScenarios = new Array ( tutorialSequence1, tutorialSequence2, tutorialSequence3, tutorialSequence4 );
	}
	
	/// <summary>
	/// Starts at the first step. sequenceCount and triggersActive are not reset here.
	/// </summary>
	public virtual void Start ()
	{
		currentTutorialSequence = 0;
	}
	
	/// <summary>
	/// Chooses the step list by 1-based number, so SetScenario(1) loads TutorialScenarios[0]. The
	/// step index is left as it was.
	/// </summary>
	public virtual void SetScenario ( int selected  )
	{
		print ( "set turial scenario" );
		activeTutorialScenario = selected;
		tutorialSequence = ( Array ) TutorialScenarios [ selected - 1 ];
	}
	
	/// <summary>
	/// Called once for each finished trigger enemy. Example: scenario 1 runs spw_trigger_n_r,
	/// wait_0.4, spw_trigger_n_r, so triggersActive goes to 2; the first call leaves 1, and only
	/// the second call runs the next step.
	/// </summary>
	public virtual void TriggerDown ()
	{
		triggersActive--;
		if ( triggersActive == 0 )
		{
			SequenceExecute ();
		}
	}
	
	/// <summary>
	/// Arms the timer that Update counts down; when it drops below 0, IdleTimeOver runs the next
	/// step. A new call replaces any time still left.
	/// </summary>
	public virtual void StartIdleTime ( float timevar  )
	{
		idleTimeCurrent = timevar;
		idleTimeOn_bol = true;
	}
	
	public virtual void IdleTimeOver ()
	{
		SequenceExecute ();
	}
	
	/// <summary>
	/// Runs the next step. It is one of several outside entry points that resume a paused chain.
	/// </summary>
	public virtual void TutorialButtonPressed ()
	{
		SequenceExecute ();
	}
	
	/// <summary>
	/// Shows the left finger and adds a blinking tap area at x -3.22. It should be paired with
	/// HideFingerLeft, which removes only the latest clone.
	/// </summary>
	public virtual void ShowFingerLeft ()
	{
		( ( SpriteRenderer ) finerLeft_gobj.GetComponent ( typeof(SpriteRenderer) ) ).enabled = true;
		
		blinkTapAreaInfoLeft_go = ( GameObject ) GameObject.Instantiate ( blinkTapAreaInfo_prefab, new Vector3 ( -3.22f, blinkTapAreaInfo_prefab.transform.position.y, blinkTapAreaInfo_prefab.transform.position.z ), new Quaternion ( 0, 0, 0, 0 ) );
	}
	
	/// <summary>
	/// Hides the left finger and destroys the clone made by the last ShowFingerLeft.
	/// </summary>
	public virtual void HideFingerLeft ()
	{
		( ( SpriteRenderer ) finerLeft_gobj.GetComponent ( typeof(SpriteRenderer) ) ).enabled = false;
		GameObject.Destroy ( blinkTapAreaInfoLeft_go );
	}
	
	/// <summary>
	/// Mirror of ShowFingerLeft for the right side, with the blink area at x 3.227.
	/// </summary>
	public virtual void ShowFingerRight ()
	{
		( ( SpriteRenderer ) finerRight_gobj.GetComponent ( typeof(SpriteRenderer) ) ).enabled = true;
		blinkTapAreaInfoRight_go = ( GameObject ) GameObject.Instantiate ( blinkTapAreaInfo_prefab, new Vector3 ( 3.227f, blinkTapAreaInfo_prefab.transform.position.y, blinkTapAreaInfo_prefab.transform.position.z ), new Quaternion ( 0, 0, 0, 0 ) );
	}
	
	public virtual void HideFingerRight ()
	{
		( ( SpriteRenderer ) finerRight_gobj.GetComponent ( typeof(SpriteRenderer) ) ).enabled = false;
		GameObject.Destroy ( blinkTapAreaInfoRight_go );
	}
	
	/// <summary>
	/// Destroys the finger and tap hint objects and hour1 and hour2, and disables the
	/// TransitionManager on movieBg. The show and hide methods above use these objects, so they
	/// must not run after this.
	/// </summary>
	public virtual void DeleteTurorialObjects ()
	{
		GameObject.Destroy ( finerRight_gobj );
		GameObject.Destroy ( finerLeft_gobj );
		GameObject.Destroy ( hour1_gobj );
		GameObject.Destroy ( hour2_gobj );
		GameObject.Destroy ( tapInfoObj_attack );
		GameObject.Destroy ( tapInfoObj_right );
		GameObject.Destroy ( tapInfoObj_left );
		GameObject.Destroy ( tapInfoObj_attack );
		GameObject.Destroy ( tapInfoObj_slow );
		( ( TransitionManager ) movieBg.GetComponent ( typeof(TransitionManager) )).enabled = false;
	}
	/// <summary>
	/// Opens the cinematic look. It shows the wait text at y 0.86, fades hour1 and hour2 to 0.5,
	/// tints both grounds with groundCinemaTint and takes movieBg to 0.95 opacity.
	/// </summary>
	public virtual void ShowMovieBg ()
	{
		waitTutorialTxt.SetActive ( true );
		
		float y = 0.86f;
		
		Vector3 v = waitTutorialTxt.transform.position;
		
		v.y = y;
		
		waitTutorialTxt.transform.position = v;
		
		( ( TransitionManager ) hour1_gobj.GetComponent ( typeof(TransitionManager) )).Opacity1Transition ( 0.5f, hour1_gobj, 0.5f );
		( ( TransitionManager ) hour2_gobj.GetComponent ( typeof(TransitionManager) )).Opacity1Transition ( 0.5f, hour2_gobj, 0.5f );
		( ( TransitionManager ) groundRight_go.GetComponent ( typeof(TransitionManager) )).Color1Transition ( 1, groundRight_go, groundCinemaTint ); 
		( ( TransitionManager ) groundLeft_go.GetComponent ( typeof(TransitionManager) )).Color1Transition ( 1, groundLeft_go, groundCinemaTint );
		
		( ( TransitionManager ) movieBg.GetComponent ( typeof(TransitionManager) )).Opacity1Transition ( 1, movieBg, 0.95f );
	}
	
	/// <summary>
	/// Reverses ShowMovieBg. It moves the text to y -0.9 before deactivating it, fades the hour
	/// objects and movieBg to 0, and tints both grounds with groundCinemaTint2.
	/// </summary>
	public virtual void HideMovieBg ()
	{
		
		float y = -0.9f;
		
		Vector3 v = waitTutorialTxt.transform.position;
		
		v.y = y;
		
		waitTutorialTxt.transform.position = v;
		
		waitTutorialTxt.SetActive ( false );
		
		( ( TransitionManager ) hour1_gobj.GetComponent ( typeof(TransitionManager) )).Opacity1Transition ( 0.5f, hour1_gobj, 0 );
		( ( TransitionManager ) hour2_gobj.GetComponent ( typeof(TransitionManager) )).Opacity1Transition ( 0.5f, hour2_gobj, 0 );
		( ( TransitionManager ) groundRight_go.GetComponent ( typeof(TransitionManager) )).Color1Transition ( 1, groundRight_go, groundCinemaTint2 ); 
		( ( TransitionManager ) groundLeft_go.GetComponent ( typeof(TransitionManager) )).Color1Transition ( 1, groundLeft_go, groundCinemaTint2 ); 
		( ( TransitionManager ) movieBg.GetComponent ( typeof(TransitionManager) )).Opacity1Transition ( 1, movieBg, 0 );
	}
	
	/// <summary>
	/// Destroys all four hour objects and disables the TransitionManager on movieBg, so ShowMovieBg
	/// and HideMovieBg cannot be used after this.
	/// </summary>
	public virtual void DeleteMovieBg ()
	{
		GameObject.Destroy ( hour1_gobj );
		GameObject.Destroy ( hour2_gobj );
		GameObject.Destroy ( hour3_gobj );
		GameObject.Destroy ( hour4_gobj );
		( ( TransitionManager ) movieBg.GetComponent ( typeof(TransitionManager) )).enabled = false;
	}
	
	/// <summary>
	/// Sets the TutorialPause pref to 0, saves it, runs one step and shows the options button.
	/// After 6 seconds it calls GetIsOpenOptionsBox2D and GetIsOpenHomePause with true.
	/// </summary>
	public virtual IEnumerator SequenceExecuteOne ()
	{
		
		PlayerPrefs.SetInt ( "TutorialPause", 0 );
		
		PlayerPrefs.Save ();
		
		SequenceExecute ();
		
		( ( GameManager ) gameObject.GetComponent ( typeof(GameManager) ) ).ShowBtnOptions ();
		yield return new WaitForSeconds ( 6f );
		
		print ( "开始添加暂停面板了 333333《《《《" );
		
		( ( GameManager ) gameObject.GetComponent ( typeof(GameManager) ) ).GetIsOpenOptionsBox2D ( true );
		( ( GameManager ) gameObject.GetComponent ( typeof(GameManager) ) ).GetIsOpenHomePause ( true );
	}
	
	/// <summary>
	/// Runs the step at currentTutorialSequence and moves on. Steps are matched by substring, so
	/// one string can fire several branches, and any new step name that contains wait, spw, end or
	/// another token also runs that token's branch. Branches run in the order written here; then
	/// the index advances, and the step either chains into the next one or pauses the chain.
	/// </summary>
	public virtual void SequenceExecute ()
	{
		// Always true, so comparing Contains with it is the same as testing Contains alone.
		var desancation_bol = true;
	
		// Stops one short of the end, so the final entry of a list is never run; each list ends in
		// two stop entries.
		if ( currentTutorialSequence < tutorialSequence.length - 1 )
		{
			currentTutorialSequenceControllFix = currentTutorialSequence;
			string DeclarationInTheWebFcksIVeBeenPumpingThroughFor = ( string ) tutorialSequence [ currentTutorialSequence ];
			print ( sequenceCount + " : " + DeclarationInTheWebFcksIVeBeenPumpingThroughFor );
			
			// shot steps press the game's right or left button through buttonClicked, the same
			// call that click steps with rbtn or lbtn use.
			if ( DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "shot_r" ) == desancation_bol )
			{
				( ( GameManager ) gameObject.GetComponent ( typeof(GameManager) ) ).buttonClicked ( "right" );
			}
			if ( DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "shot_l" ) == desancation_bol )
			{
				( ( GameManager ) gameObject.GetComponent ( typeof(GameManager) ) ).buttonClicked ( "left" );
			}
			// The cutscene coroutine runs alongside the following steps. Because
			// killenemiesandzoom is in the chaining list, the next step, a wait in scenario 3,
			// starts at once.
			if ( DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "killenemiesandzoom" ) == desancation_bol )
			{
				StartCoroutine ( KillenemiesZoomCutscene () );
			}
			if ( DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "reflexcallbackon" ) == desancation_bol )
			{
				( ( GameManager ) gameObject.GetComponent ( typeof(GameManager) ) ).tutorialReflexCallback_bol = true;
			}
			
			if ( DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "show_finger_r" ) == desancation_bol )
			{
				ShowFingerRight ();
			}
			if ( DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "show_finger_l" ) == desancation_bol )
			{
				ShowFingerLeft ();
			}
			if ( DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "hide_finger_r" ) == desancation_bol )
			{
				HideFingerRight ();
			}
			if ( DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "hide_finger_l" ) == desancation_bol )
			{
				HideFingerLeft ();
			}
			if ( DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "show_moviebg" ) == desancation_bol )
			{
				ShowMovieBg ();
			}
			if ( DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "showblack" ) == desancation_bol )
			{
				ShowBlack ();
			}
			if ( DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "hideblack" ) == desancation_bol )
			{
				HideBlack ();
			}
			if ( DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "showwhite" ) == desancation_bol )
			{
				StartCoroutine ( ShowWhite () );
			}
			if ( DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "hide_moviebg" ) == desancation_bol )
			{
				HideMovieBg ();
			}
			
			// Starts GameManager.ShowHeartSolo as a coroutine owned by this component.
			if ( DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "showheart" ) == desancation_bol )
			{
				StartCoroutine ( ( ( GameManager ) gameObject.GetComponent ( typeof(GameManager) ) ).ShowHeartSolo () );
			}
			
			if ( DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "click" ) == desancation_bol )
			{
				if ( DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "rbtn" ) == desancation_bol )
				{
					( ( GameManager ) gameObject.GetComponent ( typeof(GameManager) ) ).buttonClicked ( "right" );
				}
				if ( DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "lbtn" ) == desancation_bol )
				{
					( ( GameManager ) gameObject.GetComponent ( typeof(GameManager) ) ).buttonClicked ( "left" );
				}
			}
			
			// Tentacle steps pick a corner from _tl, _tr, _bl or _br. If none matches, type stays
			// null and is still passed to Stage2Manager.
			if ( DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "tentacle" ) == desancation_bol )
			{
				string type = null;
				if ( DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "_tl" ) == desancation_bol )
				{
					type = "TL";
				}
				if ( DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "_tr" ) == desancation_bol )
				{
					type = "TR";
				}
				if ( DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "_bl" ) == desancation_bol )
				{
					type = "BL";
				}
				if ( DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "_br" ) == desancation_bol )
				{
					type = "BR";
				
				}
				
				( ( Stage2Manager ) gameObject.GetComponent ( typeof(Stage2Manager) ) ).AttackTentacleTutorial ( type );
			}
			
			// The crystal type is checked in the order normal, shield, laser, slow, and later
			// matches overwrite earlier ones. The side gives ratio -1.8 for _l, 1.8 for _r and 0
			// for neither. Example: spawn_crys_normal_r gives normal and 1.8.
			if ( DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "spawn_crys" ) == desancation_bol )
			{
				string typeCr = null;
				var ratio = ( float ) 0;
				if ( DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "normal" ) == desancation_bol )
				{
					typeCr = "normal";
				}
				if ( DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "shield" ) == desancation_bol )
				{
					typeCr = "shield";
				}
				if ( DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "laser" ) == desancation_bol )
				{
					typeCr = "laser";
				}
				if ( DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "slow" ) == desancation_bol )
				{
					typeCr = "slow";
				}
				if ( DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "_l" ) == desancation_bol )
				{
					ratio = -1.8f;
				}
				if ( DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "_r" ) == desancation_bol )
				{
					ratio = 1.8f;
				}
				( ( AwardManager ) gameObject.GetComponent ( typeof(AwardManager) ) ).SpawnTutorialCrystal ( typeCr, ratio );
				
				print ( "spawning tutorial crystal" );
			}
			
			
			// Tap hints only flip the enable bool of their Animator. The attack hint also turns on
			// its ColorSwapper, which hide_tap_attack leaves on.
			if ( DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "show_tap_rbtn" ) == desancation_bol )
			{
				( ( Animator ) tapInfoObj_right.GetComponent ( typeof(Animator) ) ).SetBool ( "enable", true );
			}
			if ( DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "show_tap_lbtn" ) == desancation_bol )
			{
				( ( Animator ) tapInfoObj_left.GetComponent ( typeof(Animator) ) ).SetBool ( "enable", true );
			}
			if ( DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "show_tap_attack" ) == desancation_bol )
			{
				( ( Animator ) tapInfoObj_attack.GetComponent ( typeof(Animator) ) ).SetBool ( "enable", true );
				( ( ColorSwapper ) tapInfoObj_attack.GetComponent ( typeof(ColorSwapper) ) ).enabled = true;
			}
			if ( DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "show_tap_slow" ) == desancation_bol )
			{
				( ( Animator ) tapInfoObj_slow.GetComponent ( typeof(Animator) ) ).SetBool ( "enable", true );
			}
			if ( DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "hide_tap_rbtn" ) == desancation_bol )
			{
				( ( Animator ) tapInfoObj_right.GetComponent ( typeof(Animator) ) ).SetBool ( "enable", false );
			}
			if ( DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "hide_tap_lbtn" ) == desancation_bol )
			{
				( ( Animator ) tapInfoObj_left.GetComponent ( typeof(Animator) ) ).SetBool ( "enable", false );
			}
			if ( DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "hide_tap_attack" ) == desancation_bol )
			{
				( ( Animator ) tapInfoObj_attack.GetComponent ( typeof(Animator) ) ).SetBool ( "enable", false );
			}
			if ( DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "hide_tap_slow" ) == desancation_bol )
			{
				( ( Animator ) tapInfoObj_slow.GetComponent ( typeof(Animator) ) ).SetBool ( "enable", false );
			}
			// Exact match, unlike most checks here, so only the step disable_btns itself disables
			// the buttons.
			if ( DeclarationInTheWebFcksIVeBeenPumpingThroughFor == "disable_btns" )
			{
				( ( GameManager ) gameObject.GetComponent ( typeof(GameManager) ) ).DisableGameButtons ();
			}
			// Also an exact match. enable_btns calls both EnableGameButtons and EnableGameBtns.
			if ( DeclarationInTheWebFcksIVeBeenPumpingThroughFor == "enable_btns" )
			{
				( ( GameManager ) gameObject.GetComponent ( typeof(GameManager) ) ).EnableGameButtons ();
				( ( GameManager ) gameObject.GetComponent ( typeof(GameManager) ) ).EnableGameBtns ();
			} 
			
			// Only the last three characters are parsed, using invariant culture so the dot reads
			// the same in every locale: wait_1.5 gives 1.5 s and wait_2.8 gives 2.8 s. Values
			// therefore need the form digit, dot, digit. wait_0.2 and wait_0.01 are mapped to 0.17
			// s and 0.04 s instead.
			if ( DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "wait" ) == desancation_bol )
			{
				if ( DeclarationInTheWebFcksIVeBeenPumpingThroughFor == "wait_0.2" || DeclarationInTheWebFcksIVeBeenPumpingThroughFor == "wait_0.01" )
				{
					if ( DeclarationInTheWebFcksIVeBeenPumpingThroughFor == "wait_0.01" )
					{
						StartIdleTime ( 0.04f );
					}
					else
					{
						StartIdleTime ( 0.17f );
					}
				}
				else
				{
					var time_ = float.Parse ( DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Substring ( DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Length - 3 ), System.Globalization.CultureInfo.InvariantCulture );
					
					StartIdleTime ( time_ );
				}
			}
			
			// The enemy name is built from the last three characters of the step. Example: spw_n_l
			// spawns tutorial_n_l, while spw_trigger_n_r spawns tutorial__triggern_r and adds one
			// to triggersActive.
			if ( DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "spw" ) == desancation_bol )
			{
				string name = null;
				if ( DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "trigger" ) == desancation_bol )
				{
					name = "tutorial" + "_" + "_trigger" + DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Substring ( DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Length - 3 );
					triggersActive += 1;
				}
				else
				{
					name = "tutorial" + "_" + DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Substring ( DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Length - 3 );
				}
				( ( GameManager ) gameObject.GetComponent ( typeof(GameManager) ) ).SpawnEnemy ( name ); 
			}
			
			// Enables one named game button. enablesingle is not in the chaining list, so the
			// chain pauses here until an outside call.
			if ( DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "enablesingle" ) == desancation_bol )
			{
				if ( DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "right_btn" ) )
				{
					( ( GameManager ) gameObject.GetComponent ( typeof(GameManager) ) ).EnableTutorialGameButton ( "right_btn" );
				}
				if ( DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "left_btn" ) )
				{
					( ( GameManager ) gameObject.GetComponent ( typeof(GameManager) ) ).EnableTutorialGameButton ( "left_btn" );
				}
				if ( DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "attack_btn" ) )
				{
					( ( GameManager ) gameObject.GetComponent ( typeof(GameManager) ) ).EnableTutorialGameButton ( "attack_btn" );
				}
				if ( DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "slow_btn" ) )
				{
					( ( GameManager ) gameObject.GetComponent ( typeof(GameManager) ) ).EnableTutorialGameButton ( "slow_btn" );
				}
				
			}
			// Handed to TutorialStopTime and TutorialStartTime on GameManager. Both steps chain
			// on, so a block such as stop_time, showblack, enablesingle runs in a single call.
			if ( DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "stop_time" ) )
			{
				( ( GameManager ) gameObject.GetComponent ( typeof(GameManager) ) ).TutorialStopTime ();
			}
			if ( DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "start_time" ) )
			{
				( ( GameManager ) gameObject.GetComponent ( typeof(GameManager) ) ).TutorialStartTime ();
			}
			// center_cat does not chain, so the step after it waits for an outside call.
			if ( DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "center_cat" ) )
			{
				( ( GameManager ) gameObject.GetComponent ( typeof(GameManager) ) ).CatHeadtToCenter ( catToCenterTime, true );
			}
			
			// Any step containing end stops the GUI play counter and starts EndTutorial2, and the
			// chain then pauses on that step.
			if ( DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "end" ) )
			{
				( ( GUIManager ) gameObject.GetComponent ( typeof(GUIManager) ) ).PlayCounterStop ();
				EndTutorial ();
			}
			if ( DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "fight_anim" ) )
			{
				StartCoroutine ( FightStartAnimation () );
			}
			// activeSkinSkill sets globalDiable_convar and enableSkinSkill clears it. Scenario 4
			// places a wait and both finger hints between the two steps.
			if ( DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "activeSkinSkill" ) )
			{
				StartCoroutine ( ( ( GameManager ) gameObject.GetComponent ( typeof(GameManager) ) ).SkinSkillActivate () );
				( ( GameManager ) gameObject.GetComponent ( typeof(GameManager) ) ).globalDiable_convar = true;
			}
			if ( DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "enableSkinSkill" ) )
			{
				( ( GameManager ) gameObject.GetComponent ( typeof(GameManager) ) ).globalDiable_convar = false;
			}
			
			
			// The index advances before the recursive call below so that the chained call reads
			// the following step.
			currentTutorialSequence++;
			sequenceCount++;
			
			
			// Steps listed here need no waiting, so the next step runs at once, in the same frame,
			// by recursion. Any other step, such as wait, stop, enablesingle, center_cat, end or
			// reflexcallbackon, pauses the chain until Update's timer or an outside caller runs
			// SequenceExecute again. Recursion depth grows with each unbroken run of chaining
			// steps.
			if ( DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "shot" ) == desancation_bol || DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "activeSkinSkill" ) == desancation_bol || DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "enableSkinSkill" ) == desancation_bol || DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "killenemiesandzoom" ) == desancation_bol || DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "showheart" ) == desancation_bol || DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "hide_finger_r" ) == desancation_bol || DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "hide_finger_l" ) == desancation_bol || DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "hideblack" ) == desancation_bol || DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "showblack" ) == desancation_bol || DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "showwhite" ) == desancation_bol || DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "fight_anim" ) || DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "enable_btns" ) || DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "show_finger" ) || DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "show_moviebg" ) || DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "hide_moviebg" ) || DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "click" ) || DeclarationInTheWebFcksIVeBeenPumpingThroughFor == "disable_btns" || DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "stop_time" ) || DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "spw" ) || DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "show_tap" ) || DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "start_time" ) || DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "hide_tap" ) || DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "spawn_crys" ) || DeclarationInTheWebFcksIVeBeenPumpingThroughFor.Contains ( "tentacle" ) )
			{
				SequenceExecute ();
			}
		}
	}
	
	/// <summary>
	/// Zooms both cameras toward a point set by GameManager.aspectRatioMode: (-2.02, 3.76) when it
	/// is 3, otherwise (-1.56, 3.02). It then waits 1 s, starts the soul power animation, waits 1
	/// s, pans, waits 1 s, and returns to the game view at (0, 2.117). GameManager's zoom call
	/// takes 0.7 as its first argument, while the GUI camera's TransitionManager takes it last.
	/// </summary>
	public virtual IEnumerator KillenemiesZoomCutscene ()
	{

		if ( ( ( GameManager ) gameObject.GetComponent ( typeof(GameManager) ) ).aspectRatioMode != 3 )
		{

			( ( GameManager ) gameObject.GetComponent ( typeof(GameManager) ) ).CameraZoomAnimation ( 0.7f, 1 );
			( ( GameManager ) gameObject.GetComponent ( typeof(GameManager) ) ).CameraMoveToPosition ( new Vector3 ( -1.56f, 3.02f, UnityEngine.Camera.main.transform.position.z ), new Vector3 ( 0, 0, 0 ), 1 );
			( ( TransitionManager ) guiCamera.GetComponent ( typeof(TransitionManager) ) ).CameraZoomAnimation ( 1, guiCamera, 0.7f );
			( ( TransitionManager ) guiCamera.GetComponent ( typeof(TransitionManager) ) ).CameraMoveToPosition ( new Vector3 ( -1.56f, 3.02f, guiCamera.transform.position.z ), 1 );


		}

		else
		{
			( ( GameManager ) gameObject.GetComponent ( typeof(GameManager) ) ).CameraZoomAnimation ( 0.7f, 1 );
			( ( GameManager ) gameObject.GetComponent ( typeof(GameManager) ) ).CameraMoveToPosition ( new Vector3 ( -2.02f, 3.76f, UnityEngine.Camera.main.transform.position.z ), new Vector3 ( 0, 0, 0 ), 1 );
			( ( TransitionManager ) guiCamera.GetComponent ( typeof(TransitionManager) ) ).CameraZoomAnimation ( 1, guiCamera, 0.7f );
			( ( TransitionManager ) guiCamera.GetComponent ( typeof(TransitionManager) ) ).CameraMoveToPosition ( new Vector3 ( -2.02f, 3.76f, guiCamera.transform.position.z ), 1 );
		}

		yield return new WaitForSeconds ( 1 );
		
		StartCoroutine ( ( ( GUIManager ) gameObject.GetComponent ( typeof(GUIManager) ) ).TutorialSoulPowerAnimation () );
		
		yield return new WaitForSeconds ( 1 );
		
		( ( GameManager ) gameObject.GetComponent ( typeof(GameManager) ) ).CameraMoveToPosition ( new Vector3 ( 2.1f, 2.1f, UnityEngine.Camera.main.transform.position.z ), new Vector3 ( 0, 0, 0 ), 1 );
		( ( TransitionManager ) guiCamera.GetComponent ( typeof(TransitionManager) ) ).CameraMoveToPosition ( new Vector3 ( 2.8f, 2.8f, guiCamera.transform.position.z ), 1 );
		
		yield return new WaitForSeconds ( 1 );
		
		( ( GameManager ) gameObject.GetComponent ( typeof(GameManager) ) ).CameraZoomAnimation ( ( ( GameManager ) gameObject.GetComponent ( typeof(GameManager) ) ).cameraGameZoomInPos, 1 );
		( ( GameManager ) gameObject.GetComponent ( typeof(GameManager) ) ).CameraMoveToPosition ( new Vector3 ( 0, 2.117f, UnityEngine.Camera.main.transform.position.z ), new Vector3 ( 0, 0, 0 ), 1 );
		( ( TransitionManager ) guiCamera.GetComponent ( typeof(TransitionManager) ) ).CameraZoomAnimation ( 1, guiCamera, ( ( ShopMenuControll ) gameObject.GetComponent ( typeof(ShopMenuControll) ) ).cameraGuiDynamicPos );
		( ( TransitionManager ) guiCamera.GetComponent ( typeof(TransitionManager) ) ).CameraMoveToPosition ( new Vector3 ( 0, 2.117f, guiCamera.transform.position.z ), 1 );
		
		// This class only ever increments the count, so the speed change happens only on the
		// second cutscene, which is the second killenemiesandzoom of scenario 3.
		zoomSequenceCount ++;
		if ( zoomSequenceCount == 2 )
		{
			yield return new WaitForSeconds ( 2 );
			( ( GameManager ) gameObject.GetComponent ( typeof(GameManager) ) ).awardFlySpeed = 1.5f;
		}
	}
	
	/// <summary>
	/// Resume hook whose name matches the reflexcallbackon step; it just runs the next step.
	/// </summary>
	public virtual void reflexCallbackFunction ()
	{
		
		SequenceExecute ();
	}
	
	/// <summary>
	/// White flash on bgObj: it is made transparent, pushed to 0.5 opacity almost at once, then
	/// faded back to 0 after 0.2 s. It runs as a coroutine, so the chain continues meanwhile.
	/// </summary>
	public virtual IEnumerator ShowWhite ()
	{
		( ( SpriteRenderer ) bgObj.GetComponent ( typeof(SpriteRenderer) ) ).color = new Color ( 1, 1, 1, 0 );
		
		( ( TransitionManager ) bgObj.GetComponent ( typeof(TransitionManager) ) ).Opacity1Transition ( 0.001f, bgObj, 0.5f );
		
		yield return new WaitForSeconds ( 0.2f );
		
		( ( TransitionManager ) bgObj.GetComponent ( typeof(TransitionManager) ) ).Opacity1Transition ( 0.2f, bgObj, 0 );
	}
	
	/// <summary>
	/// Dims the screen by taking movieBg to 0.8 opacity; HideBlack clears it to 0 almost at once.
	/// </summary>
	public virtual void ShowBlack ()
	{
		
		( ( TransitionManager ) movieBg.GetComponent ( typeof(TransitionManager) ) ).Opacity1Transition ( 0.2f, movieBg, 0.8f );
	}
	
	public virtual void HideBlack ()
	{
		( ( TransitionManager ) movieBg.GetComponent ( typeof(TransitionManager) ) ).Opacity1Transition ( 0.001f, movieBg, 0 );
	}
	
	/// <summary>
	/// Fight opening effect: camera zoom, a gong, and two flashes of bgObj. After 1.3 s it fires
	/// DoPow(100) twice, 0.3 s apart, then returns the camera at 1.9 s. Camera calls go to the
	/// GameManager on Camera.main, while DoPow and cameraGameZoomInPos come from the GameManager on
	/// this object.
	/// </summary>
	public virtual IEnumerator FightStartAnimation ()
	{
		( ( GameManager ) UnityEngine.Camera.main.GetComponent ( typeof(GameManager) ) ).CameraZoomAnimation ( 1.1f, 1.9f );
		( ( GameManager ) UnityEngine.Camera.main.GetComponent ( typeof(GameManager) ) ).CameraMoveToPosition ( new Vector3 ( UnityEngine.Camera.main.transform.position.x, 2.33f, UnityEngine.Camera.main.transform.position.z ), new Vector3 ( 0, 0, 0 ), 1.9f );
		
		( ( AudioSourceController ) audioSourceObj.GetComponent ( typeof(AudioSourceController) ) ).PlayGong ();
		
		( ( SpriteRenderer ) bgObj.GetComponent ( typeof(SpriteRenderer) ) ).color = new Color ( 1, 1, 1, 0 );
		
		( ( TransitionManager ) bgObj.GetComponent ( typeof(TransitionManager) ) ).Opacity1Transition ( 0.2f, bgObj, 0.5f );
		
		yield return new WaitForSeconds ( 0.2f );
		
		( ( TransitionManager ) bgObj.GetComponent ( typeof(TransitionManager) ) ).Opacity1Transition ( 0.4f, bgObj, 0 );
		
		yield return new WaitForSeconds ( 0.4f );

		( ( TransitionManager ) bgObj.GetComponent ( typeof(TransitionManager) ) ).Opacity1Transition ( 0.2f, bgObj, 0.5f );
		
		yield return new WaitForSeconds ( 0.2f );
		
		( ( TransitionManager ) bgObj.GetComponent ( typeof(TransitionManager) ) ).Opacity1Transition ( 0.4f, bgObj, 0 );
		
		yield return new WaitForSeconds ( 0.5f );

		StartCoroutine ( ( ( GameManager ) gameObject.GetComponent ( typeof(GameManager) ) ).DoPow ( 100 ) );
		
		yield return new WaitForSeconds ( 0.3f );
		
		StartCoroutine ( ( ( GameManager ) gameObject.GetComponent ( typeof(GameManager) ) ).DoPow ( 100 ) );
		
		yield return new WaitForSeconds ( 0.3f );
		
		( ( GameManager ) UnityEngine.Camera.main.GetComponent ( typeof(GameManager) ) ).CameraZoomAnimation ( ( ( GameManager ) gameObject.GetComponent ( typeof(GameManager) ) ).cameraGameZoomInPos, 0.4f );
		
		( ( GameManager ) UnityEngine.Camera.main.GetComponent ( typeof(GameManager) ) ).CameraMoveToPosition ( ( ( GameManager ) UnityEngine.Camera.main.GetComponent ( typeof(GameManager) ) ).cameraMainOrgPos, new Vector3 ( 0, 0, 0 ), 0.4f );
	}
	
	/// <summary>
	/// Starts EndTutorial2 as a coroutine so that its one second delay does not block the caller.
	/// </summary>
	public virtual void EndTutorial ()
	{
		StartCoroutine ( EndTutorial2 () );
	}
	
	/// <summary>
	/// Pages the info screens. The next button's collider is turned off and the button fades out
	/// while the next screen slides 7 units left; after 0.5 s it fades back in and becomes
	/// clickable again, which blocks double taps during the slide. On screen 3 the button is
	/// deactivated and the tutorial ends.
	/// </summary>
	public virtual IEnumerator NextTutorialInfo ()
	{
		( ( BoxCollider2D ) next_btn.GetComponent ( typeof(BoxCollider2D) ) ).enabled = false;
		( ( TransitionManager ) next_btn.GetComponent ( typeof(TransitionManager) ) ).Opacity1Transition ( 0.5f, next_btn, 0 );
		if ( currTutorialInfoVisible == 1 )
			( ( TransitionManager ) tutorialInfoScreen_2.GetComponent ( typeof(TransitionManager) ) ).Move1Transition ( 0.5f, tutorialInfoScreen_2, new Vector3 ( tutorialInfoScreen_2.transform.position.x - 7, tutorialInfoScreen_2.transform.position.y, tutorialInfoScreen_2.transform.position.z ) );
		if ( currTutorialInfoVisible == 2 )
			( ( TransitionManager ) tutorialInfoScreen_3.GetComponent ( typeof(TransitionManager) ) ).Move1Transition ( 0.5f, tutorialInfoScreen_3, new Vector3 ( tutorialInfoScreen_3.transform.position.x - 7, tutorialInfoScreen_3.transform.position.y, tutorialInfoScreen_3.transform.position.z ) );
		
		if ( currTutorialInfoVisible == 3 )
		{
			next_btn.SetActive ( false );
			StartCoroutine ( EndTutorial2 () );
		}
		
		// Incremented even on screen 3, so a later call with a value of 4 or more moves no screen.
		currTutorialInfoVisible++;
		
		( ( TransitionManager ) next_btn.GetComponent ( typeof(TransitionManager) ) ).Opacity1Transition ( 0.1f, next_btn, 0 );
		
		yield return new WaitForSeconds ( 0.5f );
		
		( ( TransitionManager ) next_btn.GetComponent ( typeof(TransitionManager) ) ).Opacity1Transition ( 0.5f, next_btn, 1 );
		( ( BoxCollider2D ) next_btn.GetComponent ( typeof(BoxCollider2D) ) ).enabled = true;

	}
	
	/// <summary>
	/// Only the flag for the active scenario is cleared and saved. Scenario 1 clears
	/// beforeFirstInfo and TutorialMode, and scenarios 2 to 4 clear beforeSkill1 to beforeSkill3.
	/// tutorialMode_global is cleared at once, while music, level and cleanup wait one second.
	/// </summary>
	public virtual IEnumerator EndTutorial2 ()
	{

		
		if ( activeTutorialScenario == 1 )
		{
			( ( LevelProgressManager ) gameObject.GetComponent ( typeof(LevelProgressManager) ) ).beforeFirstInfo = false;
			PlayerPrefs.SetInt ( "TutorialMode", 0 );
			( ( LevelProgressManager ) gameObject.GetComponent ( typeof(LevelProgressManager) ) ).SaveProgressState ();
		}
		if ( activeTutorialScenario == 2 )
		{
			( ( LevelProgressManager ) gameObject.GetComponent ( typeof(LevelProgressManager) ) ).beforeSkill1Tutorial = false;
			( ( LevelProgressManager ) gameObject.GetComponent ( typeof(LevelProgressManager) ) ).SaveProgressState ();
		}
		if ( activeTutorialScenario == 3 )
		{
			( ( LevelProgressManager ) gameObject.GetComponent ( typeof(LevelProgressManager) ) ).beforeSkill2Tutorial = false;
			( ( LevelProgressManager ) gameObject.GetComponent ( typeof(LevelProgressManager) ) ).SaveProgressState ();
		}
		if ( activeTutorialScenario == 4 )
		{
			( ( LevelProgressManager ) gameObject.GetComponent ( typeof(LevelProgressManager) ) ).beforeSkill3Tutorial = false;
			( ( LevelProgressManager ) gameObject.GetComponent ( typeof(LevelProgressManager) ) ).SaveProgressState ();
		}
		
		( ( GUIManager ) gameObject.GetComponent ( typeof(GUIManager) ) ).SendMessage ( "changeGUIColor", new Array ( new int[]{1, 0} ), SendMessageOptions.DontRequireReceiver );
		( ( GameManager ) gameObject.GetComponent ( typeof(GameManager) ) ).tutorialMode_global = false;
		
		// activeTutorialScenario is read again after this wait, so CleanAfterTutorial receives
		// whatever value it holds one second later.
		yield return new WaitForSeconds ( 1 );
		
		( ( GameManager ) gameObject.GetComponent ( typeof(GameManager) ) ).StopGameMusic ();
		( ( GameManager ) gameObject.GetComponent ( typeof(GameManager) ) ).currentLevel = 0;
		( ( GameManager ) gameObject.GetComponent ( typeof(GameManager) ) ).HeadStartCloseFirstGameStart ();
		
		( ( GameManager ) gameObject.GetComponent ( typeof(GameManager) ) ).CleanAfterTutorial ( activeTutorialScenario );
		
		( ( GUIManager ) gameObject.GetComponent ( typeof(GUIManager) ) ).CleanAfterTutorialGUI ();
		
		
	}
	
	/// <summary>
	/// Feeds taps into checkTouch and runs the wait timer. On iOS and Android it uses the Began
	/// phase of the first touch; on other platforms it uses the left mouse button.
	/// </summary>
	public virtual void Update ()
	{
		var desancation_bol = true;
		
		if ( platform == RuntimePlatform.IPhonePlayer || platform == RuntimePlatform.Android )
		{
			if ( Input.touchCount > 0 )
			{
				if ( Input.GetTouch ( 0 ).phase == TouchPhase.Began )
				{
					// The touch position is a Vector2, widened to a Vector3 with z 0 before
					// conversion.
					Vector3 position = ( Vector3 ) Input.GetTouch ( 0 ).position;
					checkTouch ( position );
				}
			}
		}
		else
		{
			if ( Input.GetMouseButtonDown ( 0 ) )
			{
				checkTouch ( Input.mousePosition );
			}
		}
		
		if ( idleTimeOn_bol == desancation_bol )
		{
			// Time.deltaTime follows Time.timeScale. Example: wait_0.6 at 60 frames per second
			// ends on about the 37th frame, when the value first drops below 0.
			idleTimeCurrent -= 1 * Time.deltaTime;
			
			if ( idleTimeCurrent < 0 )
			{
				// The flag is cleared before IdleTimeOver so that a wait step reached during that
				// call can arm the timer again.
				idleTimeOn_bol = false;
				IdleTimeOver ();
			}
		}
	}
	
	/// <summary>
	/// Converts a screen position to a world point with guiCamera and tests for a 2D collider at
	/// that point; both platform branches do the same conversion. Only a collider whose GameObject
	/// is named next_btn starts NextTutorialInfo.
	/// </summary>
	public virtual void checkTouch ( object pos  )
	{
		Vector3 wp = Vector3.zero;
		Vector2 touchPos = Vector2.zero;
		if ( platform == RuntimePlatform.IPhonePlayer || platform == RuntimePlatform.Android )
		{
			wp = guiCamera.ScreenToWorldPoint ( ( Vector3 ) pos );
			touchPos = new Vector2 ( wp.x, wp.y );
		}
		else
		{
			wp = guiCamera.ScreenToWorldPoint ( ( Vector3 ) pos );
			touchPos = new Vector2 ( wp.x, wp.y );
		}
		
		Collider2D hit = Physics2D.OverlapPoint ( touchPos );
		
		if ( hit && hit.transform.gameObject.name == "next_btn" )
		{
			StartCoroutine ( NextTutorialInfo () );
		}
		
	}
	
	public virtual void Main ()
	{
	}
}
