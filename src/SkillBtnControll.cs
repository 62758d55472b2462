/*
 * Drives one skill button, whose open and closed looks are built from a crystal, two wings, two
 * outlines and a background, plus a fill bar that times a countdown. ShowBtn and HideBtn start
 * transitions on each part through its TransitionManager, and Animate picks between them from
 * state, which only Animate2 changes. The countdown keeps its remaining seconds in countTimeCurr,
 * lowered in Update, while the bar's x scale is animated toward 1 over the same seconds. Pausing
 * therefore stops the bar, and unpausing restarts it over the time left. StopCount ends the count
 * only once that time has run out.
 */
using UnityEngine;
using System.Collections;

public class SkillBtnControll : MonoBehaviour
{
	public GameObject btnArea_go;
	public GameObject crysTop_go;
	public GameObject crysBg_go;
	public GameObject wingLeft_go;
	public GameObject wingRight_go;
	public GameObject outlineB_go;
	public GameObject outlineS_go;
    public GameObject bg_go;
    /// <summary>
    /// HideBtn pushes each wing this far beyond its shown local x of plus or minus 0.225.
    /// </summary>
    public float wingMoveDistance;
    /// <summary>
    /// Duration of the show and hide transitions. The outline burst in ShowBtn takes twice this
    /// long.
    /// </summary>
    public float animTime;
	/// <summary>
	/// Remembered so ShowBtn can restore the crystal background after HideBtn turns it
	/// half-transparent black.
	/// </summary>
	public Color currBgColor;
	public GameObject fillBarHolder_go;
	public GameObject fillBarBar_go;

	/// <summary>
	/// Animate reads this value and only Animate2 writes it. Starting at 1, Animate hides the
	/// button, and any other value shows it.
	/// </summary>
	private int state = 1; // 1 = close; 2 = open

	public GameManager gameManager;
	// Use this for initialization
	public void Start () {
		// Update reads gameManager every frame, so the main camera must carry a GameManager before
		// the first Update.
		gameManager = Camera.main.gameObject.GetComponent(typeof(GameManager)).GetComponent<GameManager>();
	}
	
	/// <summary>
	/// Does not change state itself, so calling it twice in a row replays the same animation.
	/// </summary>
	public void Animate () {
		if(state == 1){
			HideBtn();
		}else{
			StartCoroutine( ShowBtn() );
		}
	}

	/// <summary>
	/// Flips state first and applies the matching look only after 3 seconds. From state 1 it sets 2
	/// and then calls ShowBtn.
	/// </summary>
	public IEnumerator Animate2(){
        if (state == 1)
        {
            state = 2;
        }
        else
        {
            state = 1;
        }

        yield return new WaitForSeconds(3);
		Animate();
	}


    public void SetColor(Color color){
        crysBg_go.GetComponent(typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().color = color;
		// Only this color is stored. The outlines and fill bar are recolored but not remembered.
		currBgColor = color;
		outlineB_go.GetComponent(typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().color = color;
		outlineS_go.GetComponent(typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().color = color;
		fillBarBar_go.GetComponent(typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().color = color;
    }

	// Count 

	bool countIsOn_bol;
	bool countIsPaused_bol;
	float countTime;
	float countTimeCurr;

	/// <summary>
	/// Starts from an empty bar with x scale 0, so the bar fills to x 1 over exactly the same time
	/// that countTimeCurr counts down from.
	/// </summary>
	public void StartCount( float time ){
		countIsOn_bol = true;
		countTime = time;
		countTimeCurr = time;

		Vector3 currscale = fillBarBar_go.transform.localScale;
		currscale.x = 0;
		fillBarBar_go.transform.localScale = currscale;

		fillBarBar_go.GetComponent (typeof(TransitionManager)).GetComponent<TransitionManager> ().Scale1Transition (time, fillBarBar_go, new Vector3 (1, 1, 1));
	}

	public void HideCount(){
		fillBarHolder_go.GetComponent (typeof(TransitionManager)).GetComponent <TransitionManager> ().Scale1Transition (animTime, fillBarHolder_go, new Vector3 (0, 1, 1));
	}

	public void ShowCount(){
		fillBarHolder_go.GetComponent (typeof(TransitionManager)).GetComponent <TransitionManager> ().Scale1Transition (animTime, fillBarHolder_go, new Vector3 (1, 1, 1));
	}

	/// <summary>
	/// Zeroes the bar at once with no transition and leaves the holder's scale untouched, unlike
	/// StopCount.
	/// </summary>
	public void ResetCount(){
		countIsOn_bol = false;
		countIsPaused_bol = false;
		fillBarBar_go.GetComponent (typeof(TransitionManager)).GetComponent <TransitionManager> ().StopAnimations ();
		countTimeCurr = 0;

		Vector3 currscale = fillBarBar_go.transform.localScale;
		currscale.x = 0;
		fillBarBar_go.transform.localScale = currscale;
	}

	public void UnpauseCount(){
		if( countIsPaused_bol == true ){
			countIsPaused_bol = false;
			// Resumes the bar from its current scale over the seconds left. For example, a
			// 10-second count paused after 4 seconds has countTimeCurr 6, so the bar finishes in 6
			// more seconds, in step with the timer.
			fillBarBar_go.GetComponent (typeof(TransitionManager)).GetComponent<TransitionManager> ().Scale1Transition (countTimeCurr, fillBarBar_go, new Vector3 (1, 1, 1));
		}
	}

	/// <summary>
	/// Does nothing unless a count has been started. The remaining time stays in countTimeCurr for
	/// UnpauseCount.
	/// </summary>
	public void PasueCount(){
		if( countIsOn_bol == true ){
			countIsPaused_bol = true;
			fillBarBar_go.GetComponent (typeof(TransitionManager)).GetComponent<TransitionManager> ().StopAnimations ();
		}
	}



	public void StopCount(){
		// Only a count whose time has run out is ended and collapsed. Otherwise the call just
		// pauses, which keeps the remaining time.
		if (countTimeCurr <= 0) {
			countIsOn_bol = false;
			countIsPaused_bol = false;
			fillBarBar_go.GetComponent (typeof(TransitionManager)).GetComponent <TransitionManager> ().Scale1Transition (animTime, fillBarBar_go, new Vector3 (0, 1, 1));
			fillBarHolder_go.GetComponent (typeof(TransitionManager)).GetComponent <TransitionManager> ().Scale1Transition (animTime, fillBarHolder_go, new Vector3 (0, 1, 1));
		} else {
				PasueCount();
		}
	}

	/// <summary>
	/// Delegates to pause and unpause, so freezing has the same effect as pausing and the same
	/// guards apply.
	/// </summary>
	public void FreezeInTimeAndSpace(){
		PasueCount();
	}

	public void UnfreezeInTimeAndSpace(){
		UnpauseCount ();
	}

	public void Update () {
		// The time is not clamped, so it can go below zero, which StopCount treats as finished. It
		// only decreases while the count is running, not paused, and globalDiable_convar is false.
		if( countIsOn_bol == true && countIsPaused_bol == false && gameManager.globalDiable_convar == false){
			countTimeCurr = countTimeCurr - 1 * Time.deltaTime;
		}
	}



	public IEnumerator ShowBtn(){
		//animation
		crysTop_go.GetComponent (typeof(TransitionManager)).GetComponent<TransitionManager> ().Scale1Transition (animTime, crysTop_go, new Vector3(1, 1, 1));
		// Returns the background to the color last passed to SetColor.
		crysBg_go.GetComponent (typeof(TransitionManager)).GetComponent<TransitionManager> ().Color1Transition (animTime, crysBg_go, currBgColor);
		wingRight_go.GetComponent (typeof(TransitionManager)).GetComponent<TransitionManager> ().Movelocal1Transition (animTime, wingRight_go, new Vector3(0.225F, wingRight_go.transform.localPosition.y, wingRight_go.transform.localPosition.z));
		wingLeft_go.GetComponent (typeof(TransitionManager)).GetComponent<TransitionManager> ().Movelocal1Transition (animTime, wingLeft_go, new Vector3(-0.225F, wingLeft_go.transform.localPosition.y, wingLeft_go.transform.localPosition.z));
		wingLeft_go.GetComponent (typeof(TransitionManager)).GetComponent<TransitionManager> ().Opacity1Transition (animTime, wingLeft_go, 1);
		wingRight_go.GetComponent (typeof(TransitionManager)).GetComponent<TransitionManager> ().Opacity1Transition (animTime, wingRight_go, 1);
		outlineB_go.GetComponent (typeof(TransitionManager)).GetComponent <TransitionManager> ().Scale1Transition (animTime, outlineB_go, new Vector3(1, 1, 1));
		outlineS_go.GetComponent (typeof(TransitionManager)).GetComponent <TransitionManager> ().Scale1Transition (animTime, outlineS_go, new Vector3(1, 1, 1));
        bg_go.GetComponent (typeof(TransitionManager)).GetComponent<TransitionManager> ().Scale1Transition (animTime, bg_go, new Vector3(1, 1, 1));
		crysTop_go.GetComponent (typeof(Animator)).GetComponent<Animator>().SetBool ("active", true);

        // Follows the scale to 1 with a larger scale and a fade to 0 over twice animTime. HideBtn
        // sets the outline opacity back to 1 so that the next show starts from visible.
        outlineB_go.GetComponent (typeof(TransitionManager)).GetComponent<TransitionManager> ().Scale1Transition (animTime * 2, outlineB_go, new Vector3(7, 7, 1));
		outlineS_go.GetComponent (typeof(TransitionManager)).GetComponent<TransitionManager> ().Scale1Transition (animTime * 2, outlineS_go, new Vector3(7, 7, 1));
		outlineB_go.GetComponent (typeof(TransitionManager)).GetComponent <TransitionManager> ().Opacity1Transition (animTime * 2, outlineB_go, 0);
		outlineS_go.GetComponent (typeof(TransitionManager)).GetComponent <TransitionManager> ().Opacity1Transition (animTime * 2, outlineS_go, 0);

		// The fill bar holder collapses to x 0 when the button is shown, and HideBtn expands it
		// back to 1.
		fillBarHolder_go.GetComponent (typeof(TransitionManager)).GetComponent <TransitionManager> ().Scale1Transition (animTime, fillBarHolder_go, new Vector3 (0, 1, 1));


		// The extra 0.01 seconds lets the animTime transitions finish before the shake starts on
		// this object.
		yield return new WaitForSeconds (animTime + 0.01F);
		GetComponent(typeof(TransitionManager)).GetComponent <TransitionManager> ().ShakeObject (gameObject, 0.1F, 0.006F);
	}

	public void HideBtn(){
		// animation
        fillBarHolder_go.GetComponent (typeof(TransitionManager)).GetComponent <TransitionManager> ().Scale1Transition (animTime, fillBarHolder_go, new Vector3 (1, 1, 1));
        // Moves each wing outward from the same plus or minus 0.225 base that ShowBtn returns it
        // to, keeping y and z.
        wingRight_go.GetComponent (typeof(TransitionManager)).GetComponent<TransitionManager> ().Movelocal1Transition (animTime, wingRight_go, new Vector3(0.225F + wingMoveDistance, wingRight_go.transform.localPosition.y, wingRight_go.transform.localPosition.z));
        wingLeft_go.GetComponent (typeof(TransitionManager)).GetComponent<TransitionManager> ().Movelocal1Transition (animTime, wingLeft_go, new Vector3(-0.225F - wingMoveDistance, wingLeft_go.transform.localPosition.y, wingLeft_go.transform.localPosition.z));
        wingLeft_go.GetComponent (typeof(TransitionManager)).GetComponent<TransitionManager> ().Opacity1Transition (animTime, wingLeft_go, 0);
        wingRight_go.GetComponent (typeof(TransitionManager)).GetComponent<TransitionManager> ().Opacity1Transition (animTime, wingRight_go, 0);
		bg_go.GetComponent (typeof(TransitionManager)).GetComponent<TransitionManager> ().Scale1Transition (animTime, bg_go, new Vector3(0, 0, 0));
        outlineB_go.GetComponent (typeof(TransitionManager)).GetComponent <TransitionManager> ().Scale1Transition (animTime, outlineB_go, new Vector3(0, 0, 0));
		outlineS_go.GetComponent (typeof(TransitionManager)).GetComponent <TransitionManager> ().Scale1Transition (animTime, outlineS_go, new Vector3(0, 0, 0));
		outlineB_go.GetComponent (typeof(TransitionManager)).GetComponent <TransitionManager> ().Opacity1Transition (animTime, outlineB_go, 1);
		outlineS_go.GetComponent (typeof(TransitionManager)).GetComponent <TransitionManager> ().Opacity1Transition (animTime, outlineS_go, 1);
        crysTop_go.GetComponent (typeof(TransitionManager)).GetComponent<TransitionManager> ().Scale1Transition (animTime, crysTop_go, new Vector3(0.5F, 0.5F, 1));
        // Half-transparent black is the closed look. ShowBtn undoes it with currBgColor.
        crysBg_go.GetComponent (typeof(TransitionManager)).GetComponent<TransitionManager> ().Color1Transition (animTime, crysBg_go, new Color(0, 0, 0, 0.5F));
		crysTop_go.GetComponent (typeof(Animator)).GetComponent<Animator>().SetBool ("active", false);
    }
}
