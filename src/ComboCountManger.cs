/*
 * Drives an on-screen combo counter built from four stacked TextMesh layers for the multiplier and
 * four for the bonus, all positioned relative to a holder object. ComboCountingStart opens a timed
 * window in which ComboCountAdd raises the count; Update counts that window down, then waits
 * hideDelay seconds before sliding the holder to its hidden Y. ShowCounter slides the holder to
 * its shown Y and cancels any pending hide. While shaking is on, Update scatters the layers around
 * the holder each frame. When a hide slide finishes, the count, shake and texts are reset, so a
 * combo ends only through that path.
 */
using UnityEngine;

[System.Serializable]
public class ComboCountManger : MonoBehaviour		{
	
	/// <summary>
	/// World-space Y targets for the holder slide, set in Start and compared exactly against the
	/// holder's Y when a slide ends.
	/// </summary>
	private float counterHidePos ;
	private float counterShowPos ;
	public Camera cameraGUIObj ;
	public GameObject comboCounter_Obj ;
	public GameObject comboCounter_Obj2 ;
	public GameObject comboCounter_Obj3 ;
	public GameObject comboCounter_Obj4 ;
	public GameObject comboCounterPoints_Obj ;
	public GameObject comboCounterPoints_Obj2 ;
	public GameObject comboCounterPoints_Obj3 ;
	public GameObject comboCounterPoints_Obj4 ;
	public GameObject comboCounterHolder_Obj ;
	public bool comboCounter_bol ;
	/// <summary>
	/// Seconds left in the current counting window; Update lowers it by Time.deltaTime while
	/// comboCounter_bol is set.
	/// </summary>
	private float comboCounter_currCount = 0;
	private int comboCounter_Count = 0;
	public Color[] colorsArray ;
	public Color[] colorsArray2 ;
	public Color[] colorsArray3 ;
	private float colorsChangeTimerCurr ;
	private bool colorChange_bol = false;
	private int iteratorColor = 0;
	public float colorChangeTimer;
	public float colorChangeTimerDecay;
	public float colorChangeTimerMinimum;
	private float colorChangeTimerCurrent ;
	private Vector3 originPosition ;
	public float shake_decay;
	public float shake_intensityStart;
	/// <summary>
	/// Scale of the per-frame shake offset; each ComboCountAdd lowers it by shake_decay, and
	/// ResetCount restores shake_intensityStart.
	/// </summary>
	private float shake_intensityCurrent ;
	private bool shake_bool = false;
	private Vector3 counterShakePosOrg ;
	/// <summary>
	/// Slide state shared by ShowCounter, HideCounter and Update: start time, start and end Y, and
	/// whether a slide is running.
	/// </summary>
	private float counterMove_StartTime = 0;
	private bool counterMove_bol = false;
	private float counterMove_t = 0;
	public float counterMove_Duration;
	private float counterMove_EndPos;
	private float counterMove_StartPos;
	public float hideDelay;
	/// <summary>
	/// Seconds left before HideCounter is called, counted down only while hideDelay_bool is set.
	/// </summary>
	private float hideDelayCurr = 0;
	private bool hideDelay_bool = false;
	public GameObject audioSourceObj ;
	private bool comboOnSlowTime_bol = false;
	
	public ComboCountManger()		{
		this.colorsChangeTimerCurr = this.colorChangeTimer;
		this.colorChangeTimerCurrent = this.colorChangeTimer;
		this.shake_intensityCurrent = this.shake_intensityStart;
	}
	
	
	public virtual void  Start ()		{
		Vector3 counterMoveLeft = new Vector3(0, 0, 0);
		Vector3 counterMoveRight = new Vector3(1, 1, 0);
		float leftScaled = (this.cameraGUIObj.ViewportToWorldPoint(counterMoveLeft).x) * 0.1f;
		float rightScaled = (this.cameraGUIObj.ViewportToWorldPoint(counterMoveRight).x) * 0.1f;
		float right = this.cameraGUIObj.ViewportToWorldPoint(counterMoveRight).x;
		float left = this.cameraGUIObj.ViewportToWorldPoint(counterMoveLeft).x;
		
		// Both slides aim at these exact values, and the end-of-slide checks in Update compare
		// against them, so the target and the end detection change together.
		this.counterShowPos = 1.57f;
		this.counterHidePos = -0.72f;
	}
	
	
	/// <summary>
	/// Starts or restarts the counting window and the shake; it does not clear comboCounter_Count,
	/// which only ResetCount clears after a hide finishes.
	/// </summary>
	public virtual void  ComboCountingStart ( float time  )		{
		this.comboCounter_currCount = time;
		this.comboCounter_bol = true;
		this.shake_bool = true;
	}
	
	
	public virtual void  ShowCounter ()		{
		// colorsArray must hold at least one color, and colorsArray2 and colorsArray3 must be at
		// least as long, because the same random index picks matching entries from all three.
		int colorUp = Random.Range(0, this.colorsArray.Length);
		int colorDown = Random.Range(0, this.colorsArray.Length);
		((TextMesh)(this.comboCounter_Obj.GetComponent(typeof(TextMesh)))).color = new Color(1, 1, 1, 1);
		((TextMesh)(this.comboCounter_Obj2.GetComponent(typeof(TextMesh)))).color = this.colorsArray[colorUp];
		((TextMesh)(this.comboCounter_Obj3.GetComponent(typeof(TextMesh)))).color = this.colorsArray2[colorUp];
		((TextMesh)(this.comboCounter_Obj4.GetComponent(typeof(TextMesh)))).color = this.colorsArray3[colorUp];
		((TextMesh)(this.comboCounterPoints_Obj.GetComponent(typeof(TextMesh)))).color = new Color(1, 1, 1, 1);
		((TextMesh)(this.comboCounterPoints_Obj2.GetComponent(typeof(TextMesh)))).color = this.colorsArray[colorDown];
		((TextMesh)(this.comboCounterPoints_Obj3.GetComponent(typeof(TextMesh)))).color = this.colorsArray2[colorDown];
		((TextMesh)(this.comboCounterPoints_Obj4.GetComponent(typeof(TextMesh)))).color = this.colorsArray3[colorDown];
		// Cancels a pending delayed hide, so a combo that resumes during the delay keeps the
		// counter up.
		this.hideDelay_bool = false;
		this.hideDelayCurr = this.hideDelay;
		this.counterMove_StartTime = Time.time;
		// The slide starts from the holder's current Y, so calling this mid-slide continues
		// smoothly from where the holder is.
		this.counterMove_StartPos = (this.comboCounterHolder_Obj.transform.position.y);
		this.counterMove_EndPos = this.counterShowPos;
		this.counterMove_bol = true;
		
	}
	
	
	public virtual void  HideDelayCounter ()		{
		// Restarts the full delay even when a delay is already running.
		this.hideDelayCurr = this.hideDelay;
		this.hideDelay_bool = true;
	}
	
	
	/// <summary>
	/// Slides the holder down to counterHidePos; on arrival Update resets the count and texts.
	/// </summary>
	public virtual void  HideCounter ()		{
		this.counterMove_StartTime = Time.time;
		this.counterMove_StartPos = (this.comboCounterHolder_Obj.transform.position.y);
		this.counterMove_EndPos = this.counterHidePos;
		this.counterMove_bol = true;
	}
	
	
	public virtual void  ComboCountAdd ()		{
		// Hits outside the counting window are ignored. For example, the third counted hit shows
		// "x3" on every multiplier layer and "BONUS:15", which is count times 5.
		if ( this.comboCounter_bol ){
			this.comboCounter_Count++;
			((TextMesh)(this.comboCounter_Obj.GetComponent(typeof(TextMesh)))).text = (("x") + (this.comboCounter_Count)).ToString();
			((TextMesh)(this.comboCounter_Obj2.GetComponent(typeof(TextMesh)))).text = (("x") + (this.comboCounter_Count)).ToString();
			((TextMesh)(this.comboCounter_Obj3.GetComponent(typeof(TextMesh)))).text = (("x") + (this.comboCounter_Count)).ToString();
			((TextMesh)(this.comboCounter_Obj4.GetComponent(typeof(TextMesh)))).text = (("x") + (this.comboCounter_Count)).ToString();
			((TextMesh)(this.comboCounterPoints_Obj.GetComponent(typeof(TextMesh)))).text = ("BONUS:") + ((this.comboCounter_Count * 5)).ToString();
			((TextMesh)(this.comboCounterPoints_Obj2.GetComponent(typeof(TextMesh)))).text = ("BONUS:") + ((this.comboCounter_Count * 5)).ToString();
			((TextMesh)(this.comboCounterPoints_Obj3.GetComponent(typeof(TextMesh)))).text = ("BONUS:") + ((this.comboCounter_Count * 5)).ToString();
			((TextMesh)(this.comboCounterPoints_Obj4.GetComponent(typeof(TextMesh)))).text = ("BONUS:") + ((this.comboCounter_Count * 5)).ToString();
			int colorUp = Random.Range(0, this.colorsArray.Length);
			int colorDown = Random.Range(0, this.colorsArray.Length);
			((TextMesh)(this.comboCounter_Obj.GetComponent(typeof(TextMesh)))).color = new Color(1, 1, 1, 1);
			((TextMesh)(this.comboCounter_Obj2.GetComponent(typeof(TextMesh)))).color = this.colorsArray[colorUp];
			((TextMesh)(this.comboCounter_Obj3.GetComponent(typeof(TextMesh)))).color = this.colorsArray2[colorUp];
			((TextMesh)(this.comboCounter_Obj4.GetComponent(typeof(TextMesh)))).color = this.colorsArray3[colorUp];
			((TextMesh)(this.comboCounterPoints_Obj.GetComponent(typeof(TextMesh)))).color = new Color(1, 1, 1, 1);
			((TextMesh)(this.comboCounterPoints_Obj2.GetComponent(typeof(TextMesh)))).color = this.colorsArray[colorDown];
			((TextMesh)(this.comboCounterPoints_Obj3.GetComponent(typeof(TextMesh)))).color = this.colorsArray2[colorDown];
			((TextMesh)(this.comboCounterPoints_Obj4.GetComponent(typeof(TextMesh)))).color = this.colorsArray3[colorDown];
			// Each added hit makes the shake smaller by shake_decay, until ResetCount restores it.
			this.shake_intensityCurrent -= this.shake_decay;
		}
	}
	
	
	public virtual void  ResetCount ()		{
		// Stops the shake and restores the count, shake strength and color timer to their starting
		// values; it leaves the texts unchanged, which Update sets after calling it.
		this.colorChange_bol = false;
		this.shake_bool = false;
		this.comboCounter_Count = 0;
		this.shake_intensityCurrent = this.shake_intensityStart;
		this.colorChangeTimerCurrent = this.colorChangeTimer;
	}
	
	public virtual void comboIsSlowTimeTrue()
	{
		this.comboOnSlowTime_bol = true;
	}
	
	public virtual void comboIsSlowTimeFalse()
	{
		this.comboOnSlowTime_bol = false;
	}
	
	
	public virtual void  Update ()		{
		if ( this.hideDelay_bool ){
			// The delay expires only once the remaining time drops below zero.
			this.hideDelayCurr -= 1 * Time.deltaTime;
			if ( this.hideDelayCurr >= 0 ){
			}
			else
			{
				this.hideDelay_bool = false;
				HideCounter();
				// HideCounter only records the slide parameters, so this still reads the holder's
				// Y from before the move. The end sound plays only if the holder was fully shown,
				// not if it was already hidden or still sliding.
				if ( this.comboCounterHolder_Obj.transform.position.y == this.counterShowPos ){
					((AudioSourceController)(this.audioSourceObj.GetComponent(typeof(AudioSourceController)))).PlayComboEnd();
				}
			}
		}
		if ( this.shake_bool ){
			// The shake base is taken from the holder each frame, so the shaking layers follow the
			// holder while it slides.
			this.counterShakePosOrg = this.comboCounterHolder_Obj.transform.position;
			Vector3 counterMoveLeft = new Vector3(this.comboCounterHolder_Obj.transform.position.x, this.comboCounterHolder_Obj.transform.position.y, this.comboCounterHolder_Obj.transform.position.z);
			Vector3 counterMoveRight = new Vector3(this.comboCounterHolder_Obj.transform.position.x, this.comboCounterHolder_Obj.transform.position.y, this.comboCounterHolder_Obj.transform.position.z + 1);
			Vector3 counterMoveforward = new Vector3(this.comboCounterHolder_Obj.transform.position.x, this.comboCounterHolder_Obj.transform.position.y, this.comboCounterHolder_Obj.transform.position.z + 2);
			Vector3 shakeDir = Random.insideUnitSphere;
			// All layers share one random direction but scale it by different amounts
			// (intensity/3, /2, /1.5 and full), so the layers spread apart along that direction
			// instead of jittering independently.
			this.comboCounter_Obj.transform.position = this.counterShakePosOrg + (shakeDir * this.shake_intensityCurrent / 3);
			this.comboCounter_Obj2.transform.position = this.counterShakePosOrg + (shakeDir * this.shake_intensityCurrent / 2);
			this.comboCounter_Obj3.transform.position = this.counterShakePosOrg + (shakeDir * this.shake_intensityCurrent / 1.5f);
			this.comboCounter_Obj4.transform.position = this.counterShakePosOrg + (shakeDir * this.shake_intensityCurrent);
			// The bonus layers sit at a fixed offset of (-0.209, -0.419) from the holder and use
			// their own scale steps; the white front layer also moves 0.5 units lower on z.
			Vector3 counterMove2 = new Vector3(this.counterShakePosOrg.x + -0.209f, this.counterShakePosOrg.y + -0.419f, this.counterShakePosOrg.z);
			Vector3 counterMove2Left = new Vector3(this.comboCounterHolder_Obj.transform.position.x + -0.209f, this.comboCounterHolder_Obj.transform.position.y + -0.419f, this.comboCounterHolder_Obj.transform.position.z - 0.5f);
			Vector3 counterMove2Right = new Vector3(this.comboCounterHolder_Obj.transform.position.x + -0.209f, this.comboCounterHolder_Obj.transform.position.y + -0.419f, this.comboCounterHolder_Obj.transform.position.z + 1);
			Vector3 counterMove2forward = new Vector3(this.comboCounterHolder_Obj.transform.position.x + -0.209f, this.comboCounterHolder_Obj.transform.position.y + -0.419f, this.comboCounterHolder_Obj.transform.position.z + 2);
			this.comboCounterPoints_Obj.transform.position = counterMove2Left + (shakeDir * this.shake_intensityCurrent / 4);
			this.comboCounterPoints_Obj2.transform.position = counterMove2 + (shakeDir * this.shake_intensityCurrent / 3);
			this.comboCounterPoints_Obj3.transform.position = counterMove2 + (shakeDir * this.shake_intensityCurrent / 2);
			this.comboCounterPoints_Obj4.transform.position = counterMove2 + (shakeDir * this.shake_intensityCurrent / 1.5f);
		}
		if ( this.counterMove_bol ){
			// Mathf.Lerp clamps its factor, so counterMove_t is the elapsed fraction of
			// counterMove_Duration capped at 1.
			this.counterMove_t = Mathf.Lerp(0, 1, (Time.time - this.counterMove_StartTime) / this.counterMove_Duration);
			// SmoothStep eases the Y value. For example, a hide from 1.57 to -0.72 that is a
			// quarter done eases 0.25 to 0.15625, giving a Y of about 1.212.
			float smooth = Mathf.SmoothStep(this.counterMove_StartPos, this.counterMove_EndPos, this.counterMove_t);
			Vector3 tempPos = this.comboCounterHolder_Obj.transform.position;
			tempPos.y = smooth;
			this.comboCounterHolder_Obj.transform.position = tempPos;
			// At t equal to 1, SmoothStep returns the end value exactly, so this exact comparison
			// detects the end of the slide.
			if ( this.comboCounterHolder_Obj.transform.position.y == this.counterMove_EndPos ){
				if ( this.counterMove_EndPos == this.counterShowPos ){
				}
				if ( this.counterMove_EndPos == this.counterHidePos ){
					// A completed hide ends the combo: counters and shake are reset and every text
					// shows zero, ready for the next ShowCounter.
					ResetCount();
					((TextMesh)(this.comboCounter_Obj.GetComponent(typeof(TextMesh)))).text = (("x") + (0)).ToString();
					((TextMesh)(this.comboCounter_Obj2.GetComponent(typeof(TextMesh)))).text = (("x") + (0)).ToString();
					((TextMesh)(this.comboCounter_Obj3.GetComponent(typeof(TextMesh)))).text = (("x") + (0)).ToString();
					((TextMesh)(this.comboCounter_Obj4.GetComponent(typeof(TextMesh)))).text = (("x") + (0)).ToString();
					((TextMesh)(this.comboCounterPoints_Obj.GetComponent(typeof(TextMesh)))).text = ("BONUS:") + ("0").ToString();
					((TextMesh)(this.comboCounterPoints_Obj2.GetComponent(typeof(TextMesh)))).text = ("BONUS:") + ("0").ToString();
					((TextMesh)(this.comboCounterPoints_Obj3.GetComponent(typeof(TextMesh)))).text = ("BONUS:") + ("0").ToString();
					((TextMesh)(this.comboCounterPoints_Obj4.GetComponent(typeof(TextMesh)))).text = ("BONUS:") + ("0").ToString();
				}
				// Clears the flag so Update stops writing the holder's Y.
				this.counterMove_bol = false;
			}
		}
		if ( this.comboCounter_bol ){
			// Counts down the counting window. For example, ComboCountingStart(2) accepts hits for
			// about two seconds of frames.
			this.comboCounter_currCount -= 1 * Time.deltaTime;
			if ( this.comboCounter_currCount >= 0 ){
			}
			else
			{
				this.comboCounter_bol = false;
				// When the window runs out, counting stops at once, but the counter stays visible
				// for hideDelay more seconds.
				HideDelayCounter();
			}
		}
	}
}
