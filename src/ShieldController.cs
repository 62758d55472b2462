/*
 * Keeps a shield attached to a target each frame and, when it is knocked off, detaches it,
 * launches it with random physics forces, spins it, and destroys it after a short countdown.
 * Follow must be called first: it stores the target and the side, and for "right" it mirrors the x
 * offset and the spin direction. The three end methods set the flags that Update reads: stop
 * following, start rotating, start the countdown. End also spawns hit and spark effects and plays
 * a ricochet sound. EndLaser skips those effects, and EndKillBlow cuts the sideways push to a
 * quarter.
 */
using UnityEngine;

[System.Serializable]
public class ShieldController : MonoBehaviour {

    public Vector3 followOffset;
    public float shieldForceUpMin;
    public float shieldForceUpMax;
    public float shieldForceSideMin;
    public float shieldForceSideMax;
    public float rotationDeathSpeed;
	private GameObject audioSourceObj;
	bool rotate_bol = false;
	GameObject followObject;
	bool follow_bol = false;
	string side;

	public GameObject hitAnimPrefab;
	public GameObject sparkAnimPrefab;
	public Vector3 hitAnimOffset_v3;

    float DestroyCount = 0.7f;
    bool DestroyCount_bol = false;


	// Use this for initialization
	public virtual void Start () {
		
	}
	
	// Update is called once per frame
	public virtual void Update () {

        // followObject is read without a null check while follow_bol is true, so Follow must have
        // set it before this runs.
        if (follow_bol == true) 
		{

            //// follow ship when toggled ///

                // set offset position = obj position - into a local var
                float os_x = followObject.transform.localPosition.x + followOffset.x;
                // update this position to follow obj    
                transform.position = new Vector3(os_x, transform.position.y, transform.position.z);

                // Each axis is the target's local position plus the offset; for example, a target
                // y of 2 with an offset y of 0.5 puts the shield at world y 2.5.
                float os_y = followObject.transform.localPosition.y + followOffset.y;
                // update this position to follow obj    
                transform.position = new Vector3(transform.position.x, os_y, transform.position.z);

                float os_z = followObject.transform.localPosition.z + followOffset.z;
                // update this position to follow obj    
                transform.position = new Vector3(transform.position.x, transform.position.y, os_z);

        }
        
		
		// The sign of rotationDeathSpeed was chosen in Follow, so right-side shields spin the
		// opposite way.
		if(rotate_bol == true)
			// Rotate the shield while it flies away at an offset: 
			gameObject.transform.Rotate (0, 0, rotationDeathSpeed * Time.deltaTime);

		// Count down to destruction once the shield has been detached.
		if (DestroyCount_bol == true) {
			// This counts down in seconds from the 0.7 set by each end method, so the shield lasts
			// about 0.7 seconds after it detaches.
			DestroyCount -= 1 * Time.deltaTime;
			if (DestroyCount < 0) {
				Destroy(gameObject);
				DestroyCount_bol = false;
			}
		}

	}
	
	public virtual void Follow(GameObject obj, string sidestring) {
        follow_bol = true;

				followObject = obj;
				side = sidestring;
		// Each call with "right" negates rotationDeathSpeed and followOffset.x again, so a second
		// such call restores their original signs.
		if (side == "right") {
				rotationDeathSpeed = -rotationDeathSpeed;
		} else {
				rotationDeathSpeed = rotationDeathSpeed;
		}
		if (side == "right") {
						followOffset.x = -followOffset.x;
				}

    }
	
	public virtual void End (){
		

		//////// HIT ANIM
		float off_x = Random.Range (-hitAnimOffset_v3.x, hitAnimOffset_v3.x);
		// The hit position is jittered uniformly within plus or minus the x and y of
		// hitAnimOffset_v3, while z gets a fixed shift.
		float off_y = Random.Range (-hitAnimOffset_v3.y, hitAnimOffset_v3.y);
		
		
		Instantiate(hitAnimPrefab, new Vector3(gameObject.transform.position.x+off_x, gameObject.transform.position.y+off_y, gameObject.transform.position.z+hitAnimOffset_v3.z), new Quaternion(0f,0f,0f,0f));

		////////// SPARK ANIM
		GameObject hitanim = Instantiate(sparkAnimPrefab, new Vector3(gameObject.transform.position.x+off_x, gameObject.transform.position.y+off_y, gameObject.transform.position.z+hitAnimOffset_v3.z), new Quaternion(0f,0f,0f,0f));
		// Only the spark effect's Animator gets the trigger.
		hitanim.GetComponent<Animator>().SetTrigger("trigger");

		////// AUDIO Ricochet
		audioSourceObj = GameObject.Find("AudioSource");
		// This finds the object named "AudioSource" on every call; it must exist and carry an
		// AudioSourceController.
		audioSourceObj.GetComponent<AudioSourceController>().PlayRicochet();


		// Clearing the parent and follow_bol lets the Rigidbody2D move freely instead of being
		// pulled back by Update.
		gameObject.transform.parent = null;
        follow_bol = false;
        followObject = null;

        float up_v = Random.Range(shieldForceUpMin, shieldForceUpMax);
        float side_v = Random.Range(shieldForceSideMin, shieldForceSideMax);

        // A gravity scale of 1 makes the shield fall in an arc after the upward push.
        gameObject.GetComponent<Rigidbody2D>().gravityScale = 1;
        gameObject.GetComponent<Rigidbody2D>().AddForce(gameObject.transform.up * up_v);
        
		// Any side other than "right", including null if Follow never ran, pushes the shield to
		// the left.
		if(side=="right")
        	gameObject.GetComponent<Rigidbody2D>().AddForce(gameObject.transform.right * side_v);
       else
            gameObject.GetComponent<Rigidbody2D>().AddForce(-gameObject.transform.right * side_v);

        rotate_bol = true;

        DestroyCount = 0.7f;
        DestroyCount_bol = true;
	}
	
	/// <summary>
	/// This gives the same launch as End, but with no hit effects and no sound.
	/// </summary>
	public virtual void EndLaser (){
		gameObject.transform.parent = null;
        follow_bol = false;
        followObject = null;

        float up_v = Random.Range(shieldForceUpMin, shieldForceUpMax);
        float side_v = Random.Range(shieldForceSideMin, shieldForceSideMax);

        gameObject.GetComponent<Rigidbody2D>().gravityScale = 1;
        gameObject.GetComponent<Rigidbody2D>().AddForce(gameObject.transform.up * up_v);
        
		if(side=="right")
        	gameObject.GetComponent<Rigidbody2D>().AddForce(gameObject.transform.right * side_v);
        else
            gameObject.GetComponent<Rigidbody2D>().AddForce(-gameObject.transform.right * side_v);

        rotate_bol = true;
        DestroyCount = 0.7f;
        DestroyCount_bol = true;
	}
	
	public virtual void EndKillBlow (){
		gameObject.transform.parent = null;
        follow_bol = false;
        followObject = null;

        float up_v = Random.Range(shieldForceUpMin, shieldForceUpMax);
        float side_v = Random.Range(shieldForceSideMin, shieldForceSideMax);

        gameObject.GetComponent<Rigidbody2D>().gravityScale = 1;
        gameObject.GetComponent<Rigidbody2D>().AddForce(gameObject.transform.up * up_v);
        
		// The sideways force is a quarter of the normal push; for example, a side_v of 200 gives
		// 50.
		if(side=="right")
        	gameObject.GetComponent<Rigidbody2D>().AddForce(gameObject.transform.right * side_v/4);
        else
            gameObject.GetComponent<Rigidbody2D>().AddForce(-gameObject.transform.right * side_v/4);

        rotate_bol = true;
        DestroyCount = 0.7f;
        DestroyCount_bol = true;
	}

	public virtual void Main (){
	}
}    
