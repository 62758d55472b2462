/*
 * Controls the heart object. It counts souls toward a power cap, forwards events to the manager
 * object through SendMessage, and drives a laser/death Animator and a row of rainbow sprites.
 * setPowerLevelCap must run before Start, because Start divides the cap by the rainbow count. Each
 * SoulPlusOne raises the level by one and, at the cap, asks the manager to start the apocalypse.
 * Update runs a mouth-close countdown and copies the manager's global disable flag every frame.
 */
using UnityEngine;

[System.Serializable]
public class HeartControll : MonoBehaviour 
{
    public AnimationClip soulsAbsorbAnim;
    public float bumpForce;
    float startPowerLevel;
    float currentPowerLevelCap;
    float currentPowerLevel;

    public GameObject[] rainbowObjects;
    float rainbowObjectsLength;
    /// <summary>
    /// Souls per rainbow sprite: a cap of 10 over 5 sprites gives 2. It is zero if the cap is still
    /// unset when Start runs.
    /// </summary>
    float rainbowObjectsStep;

    public float rainbowCurrrentRainbowObject;
    public bool rainbowAphaRotation;
    bool rainbowAlphaUp = true;
    bool rainbowAlphaDown;
    GameObject[] rainbowAlphaRotationObjects;

    float rainbowAlphaStartTime;
    float rainbowAlphaEndTime;
    float t;
    public float rainbowAlphaRotationDuration;
    public float rainbowAlphaRotationDurationStepDown;
    public float rainbowMaxAlpha;
    public float rainbowMinAlpha;
    GameObject[] rainbowReadyToAnimate;
    float rainbowalpha;
    float rainbowAlphaRotationDurationCurrent;
    float rotationNum;
    
    public GameObject managerObject;
    public GameObject laserAnimHolder;
    Animator laserAnimAnimator;

    
    bool globalDisable;

    public float mouthopenDuration = 0.2f;
    float mouthopenDuration_curr = 0.2f;
    bool    mouthopenCountOn_bol;
 
	public void Start ()     {
        rainbowObjectsLength = rainbowObjects.Length;
        rainbowObjectsStep = currentPowerLevelCap/rainbowObjectsLength;
        laserAnimAnimator = laserAnimHolder.GetComponent<Animator>();	
 	}
 
	public void  setPowerLevelCap( object powerCap )     {
        // Takes object so it can be sent through SendMessage with a boxed argument. Setting the
        // cap also restarts the level at zero.
        currentPowerLevelCap = System.Convert.ToSingle(powerCap);
        currentPowerLevel = 0;
	}
 
    public void  MouthOpen(){

     }

    public void  MouthClose(){
 
     }
  
	public void Update () {
 
        if(mouthopenCountOn_bol == true){
             // Counts down in seconds. Once it drops below zero the flag clears, so MouthClose is
             // called just once.
             mouthopenDuration_curr -= 1 * Time.deltaTime;
             if(mouthopenDuration_curr <0) {
                 mouthopenCountOn_bol = false;
                 MouthClose();
             }
        }
 
        if(managerObject.GetComponent<GameManager>()) globalDisable =  managerObject.GetComponent<GameManager>().globalDiable_convar;
 
	}

    public void  SoulPlusOne(){
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/Heart", new Vector3(0,0,0));
        managerObject.SendMessage("SoulPlusOne", null, SendMessageOptions.DontRequireReceiver);

        currentPowerLevel += 1;

        // Exact equality fires once: with a cap of 3 the third soul triggers it, and later souls
        // pass the cap and never match again.
        if(currentPowerLevel == currentPowerLevelCap){ 
            rainbowAphaRotation = false;
            managerObject.SendMessage("StartApocalipse", null, SendMessageOptions.DontRequireReceiver);
        }
        else if(currentPowerLevel % rainbowObjectsStep == 0){
        }
        
    }


    /// <summary>
    /// Only notifies the manager. Unlike SoulPlusOne, it plays no sound and leaves
    /// currentPowerLevel unchanged.
    /// </summary>
    public void SoulReachedHeart(){
        managerObject.SendMessage("SoulPlusOne", null, SendMessageOptions.DontRequireReceiver);
    }

    public void AnimateBlink () {
    }

    public void AnimationQueueReset () {

    }
    
    public void AnimateLaserShot () {
        laserAnimAnimator.SetBool("laserIsOn", true);
    }

    public void DisableLaserShot () {
        laserAnimAnimator.SetBool("laserIsOn", false);
    }
    public void HideColorHeart () {
        laserAnimAnimator.GetComponent<SpriteRenderer>().enabled = false;
    }

    public void AnimateDeath() {
        laserAnimAnimator.GetComponent<Animator>().SetBool("continue", false);
        laserAnimAnimator.SetBool("deathIsOn", true);
    }

    public void  AnimateRainbow () {
        // The float index is truncated to int. Each call lights the next sprite, so calls past the
        // array length throw IndexOutOfRangeException.
        SpriteRenderer rend = rainbowObjects[(int)rainbowCurrrentRainbowObject].GetComponent<SpriteRenderer>();
        rend.color = new Color(255,255,255,1);
        rainbowCurrrentRainbowObject += 1;

        // Each lit sprite shortens the alpha rotation duration by the step amount.
        rainbowAlphaRotationDuration -= rainbowAlphaRotationDurationStepDown;


           
    }


    public void BumpHeart () {
           GetComponent<Rigidbody2D>().AddForce(transform.up * bumpForce);

       
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/Heart", new Vector3(0,0,0));
    }
	
	//Update is called at fixed time intervals;
	public void FixedUpdate () {
		}
 
	
	//Main is called once. Use this function for startup parameters or global variables;
	public void Main () {
		
	}
}
