/*
 * Sets up and tears down the game manager's tutorial runs, plus a few small runtime helpers.
 * PrepareTutorial and PrepareTutorialAfterAutomode are coroutines that run their body only while
 * objectsAreSet_bol is false. Each moves HUD pieces according to the scenario and
 * LevelProgressManager.currentLevel, plays intro effects, then fades in the tutorial controls icon
 * and enables its collider. TutorialStart readies the GUI and hands the scenario to
 * TutorialManager, and CleanAfterTutorial restores gameplay values and HUD positions afterwards.
 * ShowStartUI2 sets reflex charges by level before the start cutscene, and the remaining methods
 * freeze time, count skin-skill taps, store an exit flag and react to app pause.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityScript.Lang;
using Boo.Lang;
using UnityEngine;
using UnityEngine.SceneManagement;

using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Events;

public partial class GameManager : MonoBehaviour
{
	/// <summary>
	/// Coroutine that runs the full tutorial intro: a zoom-out with stars and ultra effects for 1.5
	/// s, a 0.5 s zoom back, then a 0.5 s fade-in of the controls icon, about 2.5 s in total.
	/// objectsAreSet_bol is only set at the very end, so a second start during those waits passes
	/// the guard again. Later level checks run after the scenario blocks and can overwrite their
	/// positions. For example, scenario 2 at level 3 first places the crystal counter at orgpos.y -
	/// 5, then the level &gt;= 2 block moves it to orgpos.y - 1.
	/// </summary>
	public virtual IEnumerator PrepareTutorial( int scenario )
	{
		// Stores the tutorial pause flag and saves it immediately, so the value is on disk before
		// the first yield.
		PlayerPrefs.SetInt( "TutorialPause", 1 );
		PlayerPrefs.Save();
		awardManager.ClearSpawning();
		// Looks up the options button by name and then deactivates it. It must be active in the
		// scene at this point, because GameObject.Find does not return inactive objects.
		pauseBtn_go = GameObject.Find( "btnOptions" );
		pauseBtn_go.SetActive( false );
		if ( !objectsAreSet_bol )
		{
			this.SetObjectOnEdges();
			tutorialCurrScenario = scenario;
			// Scenario 1 starts with no reflex charges and clears all three reflex icons.
			if ( scenario == 1 )
			{
				reflexAmount = 0;
				( ( SpriteRenderer )reflexIcon1_go.GetComponent( ( typeof( SpriteRenderer ) ) ) ).sprite = ( Sprite )null;
				( ( SpriteRenderer )reflexIcon2_go.GetComponent( ( typeof( SpriteRenderer ) ) ) ).sprite = ( Sprite )null;
				( ( SpriteRenderer )reflexIcon3_go.GetComponent( ( typeof( SpriteRenderer ) ) ) ).sprite = ( Sprite )null;
				// The left GUI shift is relative to its current position, while the crystal and
				// score offsets are measured from stored original positions. If scenario 1 and
				// level below 1 both apply, the left panel therefore rises 4 units in total, but
				// the crystal counter only lands once at orgpos.y - 5.
				float leftGuiY = leftGuiPart_go.transform.position.y + 2;
				var leftGuiPosition = leftGuiPart_go.transform.position;
				leftGuiPosition.y = leftGuiY;
				leftGuiPart_go.transform.position = leftGuiPosition;
				float crystalCountY = crystalCountBot_orgpos.y - 5;
				var crystalCountPosition = crystalCountBot_go.transform.position;
				crystalCountPosition.y = crystalCountY;
				crystalCountBot_go.transform.position = crystalCountPosition;
				float totalScoreY = totalScoreText_orgpo.y - 5.5f;
				var totalScorePosition = totalScoreText_obj.transform.position;
				totalScorePosition.y = totalScoreY;
				totalScoreText_obj.transform.position = totalScorePosition;
			}
			if ( scenario == 2 )
			{
				// Saves the current reflex duration before multiplying it by 80 for this scenario.
				// For example, 0.5 becomes 40.
				reflexDurationBeforeTutorial = reflexDuration;
				reflexDuration *= 80;
				float crystalCountY = crystalCountBot_orgpos.y - 5;
				var crystalCountPosition = crystalCountBot_go.transform.position;
				crystalCountPosition.y = crystalCountY;
				crystalCountBot_go.transform.position = crystalCountPosition;
				float totalScoreY = totalScoreText_orgpo.y - 5.5f;
				var totalScorePosition = totalScoreText_obj.transform.position;
				totalScorePosition.y = totalScoreY;
				totalScoreText_obj.transform.position = totalScorePosition;
			}
			// At level 0 and below, the reflex, left-panel and HUD adjustments of scenario 1 are
			// applied whatever the scenario.
			if ( ( ( LevelProgressManager )this.gameObject.GetComponent( ( typeof( LevelProgressManager ) ) ) ).currentLevel < 1 )
			{
				reflexAmount = 0;
				( ( SpriteRenderer )reflexIcon1_go.GetComponent( ( typeof( SpriteRenderer ) ) ) ).sprite = ( Sprite )null;
				( ( SpriteRenderer )reflexIcon2_go.GetComponent( ( typeof( SpriteRenderer ) ) ) ).sprite = ( Sprite )null;
				( ( SpriteRenderer )reflexIcon3_go.GetComponent( ( typeof( SpriteRenderer ) ) ) ).sprite = ( Sprite )null;
				float leftGuiY = leftGuiPart_go.transform.position.y + 2;
				var leftGuiPosition = leftGuiPart_go.transform.position;
				leftGuiPosition.y = leftGuiY;
				leftGuiPart_go.transform.position = leftGuiPosition;
				float crystalCountY = crystalCountBot_orgpos.y - 5;
				var crystalCountPosition = crystalCountBot_go.transform.position;
				crystalCountPosition.y = crystalCountY;
				crystalCountBot_go.transform.position = crystalCountPosition;
				float totalScoreY = totalScoreText_orgpo.y - 5.5f;
				var totalScorePosition = totalScoreText_obj.transform.position;
				totalScorePosition.y = totalScoreY;
				totalScoreText_obj.transform.position = totalScorePosition;
			}
			if ( ( ( LevelProgressManager )this.gameObject.GetComponent( ( typeof( LevelProgressManager ) ) ) ).currentLevel < 2 )
			{
				// The power meter is raised by 2 for levels below 2, relative to where it
				// currently sits.
				float powerMeterY = leftGuiPowerMeter_go.transform.position.y + 2;
				var powerMeterPosition = leftGuiPowerMeter_go.transform.position;
				powerMeterPosition.y = powerMeterY;
				leftGuiPowerMeter_go.transform.position = powerMeterPosition;
			}
			if ( ( ( LevelProgressManager )this.gameObject.GetComponent( ( typeof( LevelProgressManager ) ) ) ).currentLevel >= 2 )
			{
				// This block runs after the scenario blocks, so for any level of 2 and above the
				// crystal and score positions end at orgpos.y - 1 and orgpos.y - 1.5.
				float crystalCountY = crystalCountBot_orgpos.y - 1;
				var crystalCountPosition = crystalCountBot_go.transform.position;
				crystalCountPosition.y = crystalCountY;
				crystalCountBot_go.transform.position = crystalCountPosition;
				float totalScoreY = totalScoreText_orgpo.y - 1.5f;
				var totalScorePosition = totalScoreText_obj.transform.position;
				totalScorePosition.y = totalScoreY;
				totalScoreText_obj.transform.position = totalScorePosition;
				reflexAmount = 1;
				( ( SpriteRenderer )reflexIcon2_go.GetComponent( ( typeof( SpriteRenderer ) ) ) ).sprite = ( Sprite )null;
				( ( SpriteRenderer )reflexIcon3_go.GetComponent( ( typeof( SpriteRenderer ) ) ) ).sprite = ( Sprite )null;
				// Only level 2 keeps this speed. For levels above 2, the check after
				// PlayStartMusic resets it to 1.5.
				awardFlySpeed = 3.7f;
			}
			PlayStartMusic();
			if ( ( ( LevelProgressManager )this.gameObject.GetComponent( ( typeof( LevelProgressManager ) ) ) ).currentLevel != 2 )
				awardFlySpeed = 1.5f;
			( ( TransitionManager )whiteObject2.GetComponent( ( typeof( TransitionManager ) ) ) ).Opacity1Transition( 0.44f, whiteObject2, 1 );
			( ( TransitionManager )backgroundGroundLeft.GetComponent( ( typeof( TransitionManager ) ) ) ).Opacity1Transition( 0.44f, backgroundGroundLeft, 0 );
			( ( TransitionManager )backgroundGroundRight.GetComponent( ( typeof( TransitionManager ) ) ) ).Opacity1Transition( 0.44f, backgroundGroundRight, 0 );
			// Zooms the camera out while the ground sprites fade and star and ultra effects run
			// for the 1.5 s wait below.
			CameraZoomAnimation( 3.2f, 1.3f );
			( ( AudioSourceController )audioSourceObj.GetComponent( ( typeof( AudioSourceController ) ) ) ).PlaySpaceWorldZoom();
			StarsTransitionsSpawnStart();
			UltraPlayPow();
			ultraOn_bol = true;
			apocalipseCatShapeSpawning_bol = true;
			( ( AudioSourceController )audioSourceObj.GetComponent( ( typeof( AudioSourceController ) ) ) ).PlaySpaceLevelStart();
			// The lines after this wait end the intro effects, then bring the camera back to the
			// game zoom and its original position.
			yield return new WaitForSeconds( 1.5f );
			var catHeadPosition = catHead.transform.position;
			// Only the cat head's z is changed. x and y keep their current values.
			catHeadPosition.z = 0.611f;
			catHead.transform.position = catHeadPosition;
			apocalipseCatShapeSpawning_bol = false;
			StarsTransitionsSpawnStop();
			( ( TransitionManager )whiteObject2.GetComponent( ( typeof( TransitionManager ) ) ) ).Opacity1Transition( 0.5f, whiteObject2, 0 );
			( ( TransitionManager )backgroundGroundLeft.GetComponent( ( typeof( TransitionManager ) ) ) ).Color1Transition( 0.5f, backgroundGroundLeft, new Color( 1, 1, 1, 1 ) );
			( ( TransitionManager )backgroundGroundRight.GetComponent( ( typeof( TransitionManager ) ) ) ).Color1Transition( 0.5f, backgroundGroundRight, new Color( 1, 1, 1, 1 ) );
			// Zooms and moves the camera to y = 2 over 0.5 s, matching the wait that follows,
			// before UltraStop and the final return to cameraMainOrgPos.
			CameraZoomAnimation( 1, 0.5f );
			CameraMoveToPosition( new Vector3( this.gameObject.transform.position.x, 2, this.gameObject.transform.position.z ), new Vector3( 0, 0, 0 ), 0.5f );
			yield return new WaitForSeconds( 0.5f );
			UltraStop();
			CameraZoomAnimation( cameraGameZoomInPos, 1 );
			CameraMoveToPosition( cameraMainOrgPos, new Vector3( 0, 0, 0 ), 1 );
			( ( AudioSourceController )audioSourceObj.GetComponent( ( typeof( AudioSourceController ) ) ) ).PlayWooshZoomOut();
			// Destroys the start menu holder without checking whether it still exists. The
			// automode variant checks first.
			UnityEngine.Object.Destroy( HeadStartMenuHolder );
			( ( TransitionManager )tutorialControllsIcon.GetComponent( ( typeof( TransitionManager ) ) ) ).Opacity1Transition( 0.5f, tutorialControllsIcon, 1 );
			( ( TransitionManager )tutorialControllsIcoBg.GetComponent( ( typeof( TransitionManager ) ) ) ).Opacity1Transition( 0.5f, tutorialControllsIcoBg, 0.95f );
			( ( TransitionManager )tutorialControllsIconTxt_go.GetComponent( ( typeof( TransitionManager ) ) ) ).TextMesh1TransitionOpacity( 0.35f, tutorialControllsIconTxt_go, 1 );
			// Waits for the icon fades to finish before enabling input on the controls icon.
			yield return new WaitForSeconds( 0.5f );
			standardButtonsOn = true;
			( ( BoxCollider2D )tutorialControllsIcon.GetComponent( ( typeof( BoxCollider2D ) ) ) ).enabled = true;
			// Marks setup as done, so later calls to either prepare coroutine skip their whole
			// body.
			objectsAreSet_bol = true;
		}
	}
	/// <summary>
	/// Coroutine variant used after automode. It does not write the pause preference or hide the
	/// options button, and it replaces the zoom intro with the cinema bars sliding out over 1.5 s.
	/// Every crystal and score offset here is orgpos.y - 1 and - 1.5, and the level block matches
	/// level 2 only. The reveal follows after a 1 s wait plus 0.5 s, and objectsAreSet_bol guards
	/// the body as in PrepareTutorial.
	/// </summary>
	public virtual IEnumerator PrepareTutorialAfterAutomode( int scenario )
	{
		awardManager.ClearSpawning();
		if ( !objectsAreSet_bol )
		{
			this.SetObjectOnEdges();
			tutorialCurrScenario = scenario;
			if ( scenario == 1 )
			{
				reflexAmount = 0;
				( ( SpriteRenderer )reflexIcon1_go.GetComponent( ( typeof( SpriteRenderer ) ) ) ).sprite = ( Sprite )null;
				( ( SpriteRenderer )reflexIcon2_go.GetComponent( ( typeof( SpriteRenderer ) ) ) ).sprite = ( Sprite )null;
				( ( SpriteRenderer )reflexIcon3_go.GetComponent( ( typeof( SpriteRenderer ) ) ) ).sprite = ( Sprite )null;
				float leftGuiY = leftGuiPart_go.transform.position.y + 2;
				var leftGuiPosition = leftGuiPart_go.transform.position;
				leftGuiPosition.y = leftGuiY;
				leftGuiPart_go.transform.position = leftGuiPosition;
				float crystalCountY = crystalCountBot_orgpos.y - 1;
				var crystalCountPosition = crystalCountBot_go.transform.position;
				crystalCountPosition.y = crystalCountY;
				crystalCountBot_go.transform.position = crystalCountPosition;
				float totalScoreY = totalScoreText_orgpo.y - 1.5f;
				var totalScorePosition = totalScoreText_obj.transform.position;
				totalScorePosition.y = totalScoreY;
				totalScoreText_obj.transform.position = totalScorePosition;
			}
			if ( scenario == 2 )
			{
				reflexDurationBeforeTutorial = reflexDuration;
				reflexDuration *= 80;
				float crystalCountY = crystalCountBot_orgpos.y - 1;
				var crystalCountPosition = crystalCountBot_go.transform.position;
				crystalCountPosition.y = crystalCountY;
				crystalCountBot_go.transform.position = crystalCountPosition;
				float totalScoreY = totalScoreText_orgpo.y - 1.5f;
				var totalScorePosition = totalScoreText_obj.transform.position;
				totalScorePosition.y = totalScoreY;
				totalScoreText_obj.transform.position = totalScorePosition;
			}
			if ( ( ( LevelProgressManager )this.gameObject.GetComponent( ( typeof( LevelProgressManager ) ) ) ).currentLevel < 1 )
			{
				reflexAmount = 0;
				( ( SpriteRenderer )reflexIcon1_go.GetComponent( ( typeof( SpriteRenderer ) ) ) ).sprite = ( Sprite )null;
				( ( SpriteRenderer )reflexIcon2_go.GetComponent( ( typeof( SpriteRenderer ) ) ) ).sprite = ( Sprite )null;
				( ( SpriteRenderer )reflexIcon3_go.GetComponent( ( typeof( SpriteRenderer ) ) ) ).sprite = ( Sprite )null;
				float leftGuiY = leftGuiPart_go.transform.position.y + 2;
				var leftGuiPosition = leftGuiPart_go.transform.position;
				leftGuiPosition.y = leftGuiY;
				leftGuiPart_go.transform.position = leftGuiPosition;
				float crystalCountY = crystalCountBot_orgpos.y - 1;
				var crystalCountPosition = crystalCountBot_go.transform.position;
				crystalCountPosition.y = crystalCountY;
				crystalCountBot_go.transform.position = crystalCountPosition;
				float totalScoreY = totalScoreText_orgpo.y - 1.5f;
				var totalScorePosition = totalScoreText_obj.transform.position;
				totalScorePosition.y = totalScoreY;
				totalScoreText_obj.transform.position = totalScorePosition;
			}
			if ( ( ( LevelProgressManager )this.gameObject.GetComponent( ( typeof( LevelProgressManager ) ) ) ).currentLevel < 2 )
			{
				float powerMeterY = leftGuiPowerMeter_go.transform.position.y + 2;
				var powerMeterPosition = leftGuiPowerMeter_go.transform.position;
				powerMeterPosition.y = powerMeterY;
				leftGuiPowerMeter_go.transform.position = powerMeterPosition;
			}
			// Unlike PrepareTutorial, only level exactly 2 gets one reflex charge and the 3.7
			// award speed.
			if ( ( ( LevelProgressManager )this.gameObject.GetComponent( ( typeof( LevelProgressManager ) ) ) ).currentLevel == 2 )
			{
				float crystalCountY = crystalCountBot_orgpos.y - 1;
				var crystalCountPosition = crystalCountBot_go.transform.position;
				crystalCountPosition.y = crystalCountY;
				crystalCountBot_go.transform.position = crystalCountPosition;
				float totalScoreY = totalScoreText_orgpo.y - 1.5f;
				var totalScorePosition = totalScoreText_obj.transform.position;
				totalScorePosition.y = totalScoreY;
				totalScoreText_obj.transform.position = totalScorePosition;
				reflexAmount = 1;
				( ( SpriteRenderer )reflexIcon2_go.GetComponent( ( typeof( SpriteRenderer ) ) ) ).sprite = ( Sprite )null;
				( ( SpriteRenderer )reflexIcon3_go.GetComponent( ( typeof( SpriteRenderer ) ) ) ).sprite = ( Sprite )null;
				awardFlySpeed = 3.7f;
			}
			PlayStartMusic();
			CameraZoomAnimation( cameraGameZoomInPos, 1 );
			( ( MoveManager )cinemaBlockTop.GetComponent( ( typeof( MoveManager ) ) ) ).Move1Transition( 1.5f, new Vector3( cinemaBlockTop.transform.position.x, 8.28f, cinemaBlockTop.transform.position.z ) );
			( ( MoveManager )cinemaBlockBot.GetComponent( ( typeof( MoveManager ) ) ) ).Move1Transition( 1.5f, new Vector3( cinemaBlockBot.transform.position.x, -4, cinemaBlockBot.transform.position.z ) );
			if ( ( ( LevelProgressManager )this.gameObject.GetComponent( ( typeof( LevelProgressManager ) ) ) ).currentLevel != 2 )
				awardFlySpeed = 1.5f;
			yield return new WaitForSeconds( 1 );
			var catHeadPosition = catHead.transform.position;
			catHeadPosition.z = 0.611f;
			catHead.transform.position = catHeadPosition;
			// The holder may already be destroyed, so Unity's object check is used before
			// destroying it.
			if ( HeadStartMenuHolder && HeadStartMenuHolder != null )
				UnityEngine.Object.Destroy( HeadStartMenuHolder );
			( ( TransitionManager )tutorialControllsIcon.GetComponent( ( typeof( TransitionManager ) ) ) ).Opacity1Transition( 0.5f, tutorialControllsIcon, 1 );
			( ( TransitionManager )tutorialControllsIcoBg.GetComponent( ( typeof( TransitionManager ) ) ) ).Opacity1Transition( 0.5f, tutorialControllsIcoBg, 0.95f );
			( ( TransitionManager )tutorialControllsIconTxt_go.GetComponent( ( typeof( TransitionManager ) ) ) ).TextMesh1TransitionOpacity( 0.35f, tutorialControllsIconTxt_go, 1 );
			yield return new WaitForSeconds( 0.5f );
			standardButtonsOn = true;
			( ( BoxCollider2D )tutorialControllsIcon.GetComponent( ( typeof( BoxCollider2D ) ) ) ).enabled = true;
			objectsAreSet_bol = true;
		}
	}
	/// <summary>
	/// Restores gameplay values after a tutorial: combo level 1, award speed 6, enemy skins for
	/// level 0 in the current nightmare setting, bullet time re-enabled, and the score reset
	/// through GUIManager. For scenario 2 only, one reflex charge is given back and only the first
	/// icon shows its sprite.
	/// </summary>
	public virtual void CleanAfterTutorial( int scenario )
	{
		comboSequenceLevel = 1;
		awardFlySpeed = 6;
		GetEnemySkinsLevel( 0, nightmareModeOn_bol );
		if ( scenario == 2 )
		{
			reflexAmount = 1;
			( ( SpriteRenderer )reflexIcon1_go.GetComponent( ( typeof( SpriteRenderer ) ) ) ).sprite = reflexIconSprite;
			( ( SpriteRenderer )reflexIcon3_go.GetComponent( ( typeof( SpriteRenderer ) ) ) ).sprite = ( Sprite )null;
			( ( SpriteRenderer )reflexIcon2_go.GetComponent( ( typeof( SpriteRenderer ) ) ) ).sprite = ( Sprite )null;
		}
		ResetBulletTimeDistance();
		bulletTimePossible_bol = true;
		cutsceneOn_bol = false;
		gameTapVisible_bol = false;
		tapInfoPossible_bol = true;
		// The stored original y values are written into localPosition here, whereas the prepare
		// coroutines offset them in world position.
		float crystalCountY = crystalCountBot_orgpos.y;
		var crystalCountPosition = crystalCountBot_go.transform.localPosition;
		crystalCountPosition.y = crystalCountY;
		crystalCountBot_go.transform.localPosition = crystalCountPosition;
		float totalScoreY = totalScoreText_orgpo.y;
		var totalScorePosition = totalScoreText_obj.transform.localPosition;
		totalScorePosition.y = totalScoreY;
		totalScoreText_obj.transform.localPosition = totalScorePosition;
		( ( GUIManager )this.gameObject.GetComponent( ( typeof( GUIManager ) ) ) ).ResetScore();
	}
	/// <summary>
	/// Coroutine that enters tutorial mode. It writes and saves the pause preference, closes the
	/// home pause and options boxes, hides the tap buttons and sets the GUI colour. After a 0.5 s
	/// wait it gives the scenario to TutorialManager, which must receive SetScenario before
	/// SequenceExecute.
	/// </summary>
	public virtual IEnumerator TutorialStart( int scenario )
	{
		PlayerPrefs.SetInt( "TutorialPause", 1 );
		PlayerPrefs.Save();
		GetIsOpenHomePause( false );
		GetIsOpenOptionsBox2D( false );
		tutorialMode_global = true;
		SetGameBtns1();
		// Hides the sprite of each object tagged TapBtn. If none exist, the loop does nothing.
		var btns = GameObject.FindGameObjectsWithTag( "TapBtn" );
		int i = 0;
		for ( ;
		i < btns.Length;
		i++ )
		( ( SpriteRenderer )btns[ i ].GetComponent( ( typeof( SpriteRenderer ) ) ) ).enabled = false;
		beforeGameStart = false;
		( ( GUIManager )this.gameObject.GetComponent( ( typeof( GUIManager ) ) ) ).SendMessage( "changeGUIColor", new UnityScript.Lang.Array( new float[] { 1.5f, 1 } ), SendMessageOptions.DontRequireReceiver );
		// Crystal icon counts by scenario: 1 gives 3, 2 and 3 give 2, and 4 gives 1. Any other
		// scenario places no icons.
		if ( scenario == 1 )
			( ( GUIManager )this.gameObject.GetComponent( ( typeof( GUIManager ) ) ) ).SendMessage( "PlaceCrystalGUIIcons", 3, SendMessageOptions.DontRequireReceiver );
		if ( scenario == 2 )
			( ( GUIManager )this.gameObject.GetComponent( ( typeof( GUIManager ) ) ) ).SendMessage( "PlaceCrystalGUIIcons", 2, SendMessageOptions.DontRequireReceiver );
		if ( scenario == 3 )
			( ( GUIManager )this.gameObject.GetComponent( ( typeof( GUIManager ) ) ) ).SendMessage( "PlaceCrystalGUIIcons", 2, SendMessageOptions.DontRequireReceiver );
		if ( scenario == 4 )
			( ( GUIManager )this.gameObject.GetComponent( ( typeof( GUIManager ) ) ) ).SendMessage( "PlaceCrystalGUIIcons", 1, SendMessageOptions.DontRequireReceiver );
		// This sets GameManager's own currentLevel field, not the LevelProgressManager value that
		// the other methods read.
		currentLevel = 1;
		yield return new WaitForSeconds( 0.5f );
		( ( TutorialManager )this.gameObject.GetComponent( ( typeof( TutorialManager ) ) ) ).SetScenario( scenario );
		( ( TutorialManager )this.gameObject.GetComponent( ( typeof( TutorialManager ) ) ) ).SequenceExecute();
	}
	/// <summary>
	/// Picks reflex charges from LevelProgressManager.currentLevel by running overlapping checks in
	/// order, so the last matching one wins. Level 25 gets 3 and level 15 gets 2. Level 5 first
	/// gets 2, then 1. Level 0 passes through 2, then 1, then 0 and loses all icons. It then sets
	/// the level cap, loads spike difficulty and starts the start cutscene.
	/// </summary>
	public virtual void ShowStartUI2()
	{
		if ( ( ( LevelProgressManager )this.gameObject.GetComponent( ( typeof( LevelProgressManager ) ) ) ).currentLevel >= 20 )
			reflexAmount = 3;
		if ( ( ( LevelProgressManager )this.gameObject.GetComponent( ( typeof( LevelProgressManager ) ) ) ).currentLevel < 20 )
		{
			reflexAmount = 2;
			( ( SpriteRenderer )reflexIcon3_go.GetComponent( ( typeof( SpriteRenderer ) ) ) ).sprite = ( Sprite )null;
		}
		if ( ( ( LevelProgressManager )this.gameObject.GetComponent( ( typeof( LevelProgressManager ) ) ) ).currentLevel < 11 )
		{
			reflexAmount = 1;
			( ( SpriteRenderer )reflexIcon2_go.GetComponent( ( typeof( SpriteRenderer ) ) ) ).sprite = ( Sprite )null;
			( ( SpriteRenderer )reflexIcon3_go.GetComponent( ( typeof( SpriteRenderer ) ) ) ).sprite = ( Sprite )null;
		}
		float powerMeterY = default( float );
		Vector3 powerMeterPosition = default( Vector3 );
		if ( ( ( LevelProgressManager )this.gameObject.GetComponent( ( typeof( LevelProgressManager ) ) ) ).currentLevel < 2 )
		{
			// As in the prepare coroutines, the power meter moves up 2 from its current position,
			// so repeated calls at level below 2 keep raising it.
			powerMeterY = leftGuiPowerMeter_go.transform.position.y + 2;
			powerMeterPosition = leftGuiPowerMeter_go.transform.position;
			powerMeterPosition.y = powerMeterY;
			leftGuiPowerMeter_go.transform.position = powerMeterPosition;
		}
		if ( ( ( LevelProgressManager )this.gameObject.GetComponent( ( typeof( LevelProgressManager ) ) ) ).currentLevel < 1 )
		{
			reflexAmount = 0;
			( ( SpriteRenderer )reflexIcon1_go.GetComponent( ( typeof( SpriteRenderer ) ) ) ).sprite = ( Sprite )null;
			( ( SpriteRenderer )reflexIcon2_go.GetComponent( ( typeof( SpriteRenderer ) ) ) ).sprite = ( Sprite )null;
			( ( SpriteRenderer )reflexIcon3_go.GetComponent( ( typeof( SpriteRenderer ) ) ) ).sprite = ( Sprite )null;
			float leftGuiY = leftGuiPart_go.transform.position.y + 2;
			var leftGuiPosition = leftGuiPart_go.transform.position;
			leftGuiPosition.y = leftGuiY;
			leftGuiPart_go.transform.position = leftGuiPosition;
		}
		SetLevelCap();
		// DataManager's result for GameManager's currentLevel field is coerced into a UnityScript
		// Array before it is stored.
		spikesGameDifficulty_arr = ( ( UnityScript.Lang.Array )( Boo.Lang.Runtime.RuntimeServices.Coerce( ( ( DataManager )this.gameObject.GetComponent( ( typeof( DataManager ) ) ) ).SetDifficultySpikes( ( int )currentLevel ), ( typeof( UnityScript.Lang.Array ) ) ) ) );
		StartCoroutine( StartGameCutscene() );
	}
	/// <summary>
	/// Coroutine that pauses game time for a given number of real seconds. A realtime wait is
	/// needed because a scaled wait would never finish while timeScale is 0. On resume, timeScale
	/// is set to 1 regardless of its value before the call, and freezeTimeReal tells other code
	/// when the freeze is active.
	/// </summary>
	public virtual IEnumerator FreezeTimeReal( float time )
	{
		freezeTimeReal = true;
		Time.timeScale = 0;
		yield return new WaitForSecondsRealtime( time );
		Time.timeScale = 1;
		freezeTimeReal = false;
	}
	public virtual void FixedUpdate()
	{
	}
	/// <summary>
	/// Argument 1 counts a tap and argument 0 resets the count, and any other value is ignored. The
	/// counter is not cleared when the skill fires. With taps 1, 1, 1, SkinSkillFire runs on the
	/// second and again on the third until a 0 arrives.
	/// </summary>
	public virtual void SkinSkillTapCount( int number )
	{
		if ( number == 1 )
		{
			skinSkilTouchControllNum_int++;
			if ( skinSkilTouchControllNum_int >= 2 )
				SkinSkillFire();
		}
		if ( number == 0 )
			skinSkilTouchControllNum_int = 0;
	}
	/// <summary>
	/// Stores the given exit flag and saves PlayerPrefs straight away so it survives the app
	/// closing.
	/// </summary>
	public virtual void SetExitGamePlayerPrefas( int tmp )
	{
		PlayerPrefs.SetInt( "UnityHelperExitGame", tmp );
		PlayerPrefs.Save();
	}
	/// <summary>
	/// Unity calls this with true when the app goes to the background and false when it returns.
	/// The options popup is closed only on pause and only if it is currently open.
	/// </summary>
	public virtual void OnApplicationPause( bool pause )
	{
		MonoBehaviour.print( "点击home暂停了：" + pause + " ,IsOpenOptions :" + IsOpenOptions );
		if ( pause && IsOpenOptions )
			( ( GUIManager )this.gameObject.GetComponent( ( typeof( GUIManager ) ) ) ).ShowOptionsPopMenu( false );
	}
}
