using UnityEngine;

[System.Serializable]
public class ShieldiconController : MonoBehaviour {

    public Vector3 followOffset;
    GameObject followObject;
    bool follow_bol = false;
	public GameObject iconObj;
	public GameObject iconObj2;
	public GameObject shieldObj;
	
	bool deleteCounting_bol = false;
	float deleteCount = 1;

	// Use this for initialization
	public virtual void Start () {
		
	}
	
	// Update is called once per frame
	public virtual void Update () {

        // The null checks guard against an owner that was destroyed while still being followed.
        if (follow_bol == true && followObject && followObject != null) 
		{

            //// follow ship when toggled ///
          
                // set offset position = obj position - into a local var
                float os_x = followObject.transform.localPosition.x + followOffset.x;
                // update this position to follow obj    
                transform.position = new Vector3(os_x, transform.position.y, transform.position.z);

                float os_y = followObject.transform.localPosition.y + followOffset.y;
                // update this position to follow obj    
                transform.position = new Vector3(transform.position.x, os_y, transform.position.z);

                float os_z = followObject.transform.localPosition.z + followOffset.z;
                // update this position to follow obj    
                transform.position = new Vector3(transform.position.x, transform.position.y, os_z);

          
        
        };
		
		// The icon also destroys itself as soon as its owner is gone, including before Follow is
		// ever called.
		if (followObject == null)
			Destroy (gameObject);

		if (deleteCounting_bol == true) {
			// Ticks down one second of game time after End. With deleteCount = 1, the icon is
			// removed about a second later.
			deleteCount -= 1 * Time.deltaTime;
			if (deleteCount < 0){
				DeleteAfterDelay();
				deleteCounting_bol = false;
			};
		};


	}
	
	public virtual void Follow(GameObject obj, string sidestring) {
        followObject = obj;
        follow_bol = true;
    }
	
	public virtual void End (){
		
		if(iconObj2)
		if(iconObj2 != null)
			iconObj2.GetComponent<Animator>().SetBool("end", true);	
		deleteCounting_bol = true;

	}

	public virtual void DeleteAfterDelay () {
		
		if(gameObject)
		if(gameObject != null)
			Destroy(gameObject);

	}
	
	public virtual void Main (){
	}
}    
