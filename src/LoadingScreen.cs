/*
 * Runs a loading screen with animated dots and a looping cat animation. Start asks the main camera
 * for the language, and LanguageGridReceived later fills both captions from the text grid and, for
 * language 0, swaps the font on every child text mesh. Show raises the opacity of all child
 * sprites and text meshes over 0.33 seconds, then starts two independent loops. One highlights
 * dots 0, 1 and 2 in turn every dotTime seconds. The other plays the cat shot for 0.6 seconds,
 * then Update waits four dot periods before playing it again.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;
using System.Collections.Generic;

[Serializable]
public class LoadingScreen : MonoBehaviour
{
		public Color dotColor;
		public float dotTime;
		/// <summary>
		/// Index of the highlighted dot, kept in 0..2. DotsAnim2 increments it before use, so the
		/// first dot lit after Show is dot 1.
		/// </summary>
		private int dotIteration = 0;

		public GameObject[] dots_arr;

		public GameObject head;
		public GameObject[] eyes;
		public GameObject mask;

		private string[,] csvGrid;
		private int languageNumber;

		public GameObject txt1_go;
		public GameObject txt2_go;

		/// <summary>
		/// Countdown state for the cat loop: Update counts cattimerCurr down only while
		/// cattimer_bol is set.
		/// </summary>
		private bool cattimer_bol = false;
		private float cattimerCurr;
		
		public virtual void LanguageGridReceived(UnityScript.Lang.Array arr)
		{
				// The array must hold the language index at 0, the string grid at 1 and a Font at
				// 2. Rows are languages and column 20 holds the caption text.
				csvGrid = (string[,])arr[1];//CSV grid data with all the game texts
				languageNumber = ((int)arr[0]);//current language
				
				((TextMesh)txt1_go.GetComponent(typeof(TextMesh))).text = csvGrid[languageNumber,20].ToUpper() + "...";
				((TextMesh)txt2_go.GetComponent(typeof(TextMesh))).text = csvGrid[languageNumber,20].ToUpper() + "...";

				Font font = (Font)arr[2];
				
				// Only language 0 replaces the fonts; other languages keep the fonts already set
				// on the objects.
				if (languageNumber == 0)
				{
					// GetComponentsInChildren also returns this object's own Transform, so the
					// root is checked too.
					Component[] transforms = gameObject.GetComponentsInChildren(typeof(Transform));
					
					GameObject tempGO;
					Renderer renderer;
					
					for (int i = 0; i < transforms.Length; i++)
					{
						tempGO = transforms[i].gameObject;
						
						if (tempGO.GetComponent(typeof(TextMesh)))
						{
							((TextMesh)tempGO.GetComponent(typeof(TextMesh))).font = font;
							renderer = (Renderer)tempGO.GetComponent(typeof(Renderer));
							// The renderer must use the new font's material as well, or the glyphs
							// would be drawn from the old font's texture.
							renderer.sharedMaterial = font.material;
							((TextMesh)tempGO.GetComponent(typeof(TextMesh))).fontStyle = FontStyle.Normal;
						}
						
					}
				}
		}
		
		 
		/// <summary>
		/// The dot at index number goes to full scale and dotColor, and the other two go to half
		/// size in x and y and to white, each over 0.2 seconds. Any other number changes nothing
		/// but still waits and continues the cycle. The loop keeps itself going because DotsAnim2
		/// starts a fresh coroutine each time.
		/// </summary>
		public virtual IEnumerator  DotsAnim(int number)
		{
				if(number == 0)
				{
					( (TransitionManager)dots_arr[0].GetComponent(typeof(TransitionManager)) ).Scale1Transition( 0.2f, dots_arr[0], new Vector3(1.0f,1.0f,1.0f) );
					( (TransitionManager)dots_arr[1].GetComponent(typeof(TransitionManager)) ).Scale1Transition( 0.2f, dots_arr[1], new Vector3(0.5f,0.5f,1.0f) );
					( (TransitionManager)dots_arr[2].GetComponent(typeof(TransitionManager)) ).Scale1Transition( 0.2f, dots_arr[2], new Vector3(0.5f,0.5f,1.0f) );
					
					( (TransitionManager)dots_arr[0].GetComponent(typeof(TransitionManager)) ).Color1Transition( 0.2f, dots_arr[0], dotColor );
					( (TransitionManager)dots_arr[1].GetComponent(typeof(TransitionManager)) ).Color1Transition( 0.2f, dots_arr[1], new Color(1.0f,1.0f,1.0f,1.0f) );
					( (TransitionManager)dots_arr[2].GetComponent(typeof(TransitionManager)) ).Color1Transition( 0.2f, dots_arr[2], new Color(1.0f,1.0f,1.0f,1.0f) );
				}
				
				if(number == 1)
				{
					( (TransitionManager)dots_arr[1].GetComponent(typeof(TransitionManager)) ).Scale1Transition( 0.2f, dots_arr[1], new Vector3(1.0f,1.0f,1.0f) );
					( (TransitionManager)dots_arr[0].GetComponent(typeof(TransitionManager)) ).Scale1Transition( 0.2f, dots_arr[0], new Vector3(0.5f,0.5f,1.0f) );
					( (TransitionManager)dots_arr[2].GetComponent(typeof(TransitionManager)) ).Scale1Transition( 0.2f, dots_arr[2], new Vector3(0.5f,0.5f,1.0f) );
					
					( (TransitionManager)dots_arr[1].GetComponent(typeof(TransitionManager)) ).Color1Transition( 0.2f, dots_arr[1], dotColor );
					( (TransitionManager)dots_arr[0].GetComponent(typeof(TransitionManager)) ).Color1Transition( 0.2f, dots_arr[0], new Color(1.0f,1.0f,1.0f,1.0f) );
					( (TransitionManager)dots_arr[2].GetComponent(typeof(TransitionManager)) ).Color1Transition( 0.2f, dots_arr[2], new Color(1.0f,1.0f,1.0f,1.0f) );
				}
				
				if(number == 2)
				{
					( (TransitionManager)dots_arr[2].GetComponent(typeof(TransitionManager)) ).Scale1Transition( 0.2f, dots_arr[2], new Vector3(1.0f,1.0f,1.0f) );
					( (TransitionManager)dots_arr[1].GetComponent(typeof(TransitionManager)) ).Scale1Transition( 0.2f, dots_arr[1], new Vector3(0.5f,0.5f,1.0f) );
					( (TransitionManager)dots_arr[0].GetComponent(typeof(TransitionManager)) ).Scale1Transition( 0.2f, dots_arr[0], new Vector3(0.5f,0.5f,1.0f) );
					
					( (TransitionManager)dots_arr[2].GetComponent(typeof(TransitionManager)) ).Color1Transition( 0.2f, dots_arr[2], dotColor );
					( (TransitionManager)dots_arr[1].GetComponent(typeof(TransitionManager)) ).Color1Transition( 0.2f, dots_arr[1], new Color(1.0f,1.0f,1.0f,1.0f) );
					( (TransitionManager)dots_arr[0].GetComponent(typeof(TransitionManager)) ).Color1Transition( 0.2f, dots_arr[0], new Color(1.0f,1.0f,1.0f,1.0f) );
				}
				
				yield return new WaitForSeconds(dotTime);
				DotsAnim2();
		}
		
		public virtual void  DotsAnim2()
		{
			dotIteration++;
			// Wraps 2 back to 0, giving the order 1, 2, 0, 1, …
			if(dotIteration > 2) dotIteration = 0;
			
			StartCoroutine( DotsAnim(dotIteration) );
		}
		 
		/// <summary>
		/// SendMessage needs a receiver named CallForLanguageVersion on the main camera's object,
		/// and logs an error if none exists.
		/// </summary>
		public virtual void  Start()
		{		
				( (Camera.main) ).SendMessage("CallForLanguageVersion", this.gameObject);
		}
		
		/// <summary>
		/// Every child with a SpriteRenderer or TextMesh must also carry a TransitionManager, or
		/// the cast call fails on null.
		/// </summary>
		public virtual IEnumerator  Show()
		{
				Component[] transforms = gameObject.GetComponentsInChildren(typeof(Transform));
				
				GameObject go_go;
				
				for (int i = 0; i < transforms.Length; i++)
				{
					go_go = transforms[i].gameObject;
					
					if ( go_go.GetComponent(typeof(SpriteRenderer)) )
					{
						( (TransitionManager)go_go.GetComponent(typeof(TransitionManager)) ).Opacity1Transition( 0.33f, go_go, 1 );
						 
					}
					
					if( go_go.GetComponent(typeof(TextMesh)) )
					{
						( (TransitionManager)go_go.GetComponent(typeof(TransitionManager)) ).TextMesh1TransitionOpacity( 0.33f, go_go, 1 );
					}
					
				}
				
				// Waits out the 0.33 second fade before starting the dot and cat loops.
				yield return new WaitForSeconds(0.33f);
				DotsAnim2();
				CatSequenceStart();
		}
		 
		public virtual void  Update()
		{
				
				if(cattimer_bol)
				{
					cattimerCurr -= 1 * Time.deltaTime;
					
					// The flag is cleared before restarting, so the sequence starts once and not
					// on every frame. For example, with dotTime 0.3 the pause is 1.2 seconds, so
					// the shot repeats about every 1.8 seconds.
					if( !(cattimerCurr >= 0) )
					{
						cattimer_bol = false;
						StartCoroutine( CatSequence() );
					}
				}
		}
		
		public virtual void  CatSequenceStart()
		{
				StartCoroutine( CatSequence() );
		}
		
		/// <summary>
		/// Turns the head to the shooting state, shows the mask and activates both eyes. After 0.6
		/// seconds it reverses all three and arms the countdown in Update.
		/// </summary>
		public virtual IEnumerator CatSequence()
		{
				//Animation Shoting
				( (Animator)head.GetComponent(typeof(Animator)) ).SetBool( "idle", false );
				( (Animator)head.GetComponent(typeof(Animator)) ).SetBool( "shoting", true );
				//Mask Enable
				(mask.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).enabled = true;
				//Eyes Animation
				( ((eyes[0].GetComponent(typeof(Animator)) as Animator))).SetBool("active",true);
				( ((eyes[1].GetComponent(typeof(Animator)) as Animator))).SetBool("active",true);
				
				yield return new WaitForSeconds(0.6f);
				
				//Animation Idle
				( (Animator)head.GetComponent(typeof(Animator)) ).SetBool( "idle", true );
				( (Animator)head.GetComponent(typeof(Animator)) ).SetBool( "shoting", false );
				//Mask Disable
				(mask.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).enabled = false;
				//Eyes Animation
				( ((eyes[0].GetComponent(typeof(Animator)) as Animator))).SetBool("active",false);
				( ((eyes[1].GetComponent(typeof(Animator)) as Animator))).SetBool("active",false);
				
				// Ties the pause between shots to the dot speed, at four dot periods.
				cattimerCurr = dotTime * 4;
				cattimer_bol = true;
		}
}
