/*
 * Runs a single fox that rises from below the screen carrying a crystal and sinks back after a
 * timer or a click. SpawnFox picks a colour through ChooseFox, builds the fox and its crystal,
 * starts the lifespan countdown and calls ShowFox. Update counts the lifespan down and drives the
 * vertical slide that ShowFox and HideFox set up. The fox is destroyed when a slide ends at -0.5,
 * the hidden height.
 */
using UnityEngine;

[System.Serializable]
public class FoxesManager : MonoBehaviour
{
	public Sprite violetFox_sprite;
	public Sprite blueFox_sprite;
	public Sprite redFox_sprite;
	public GameObject blueCrystal_pref;
	public GameObject redCrystal_pref;
	public GameObject violetCrystal_pref;
	private string crystalType;
	public GameObject foxPrefab;
	public int spawnChance;
	
	public float foxLifespan;
	private float foxLifespanCurr = 0;
	private bool foxLifespanCountOn_bol = false;
	private GameObject foxObj_obj;
	private GameObject crystalObj_obj;
	private bool foxActive_bol = false;
	
	
	private float foxMove_StartTime;
	private bool foxMove_bol = false;
	private float foxMove_t = 0.0f;
	public float foxMove_Duration;
	private float foxMove_EndPos;
	private float foxMove_StartPos;
	
	public GameObject audioSourceObj;
	
	public void Start()
	{
		
	}
	
	public void Update()
	{
		// Once the countdown drops below zero, the fox hides, and the flag is cleared so HideFox
		// is not called again on later frames.
		if (foxLifespanCountOn_bol == true)
		{
		    foxLifespanCurr -= 1 * Time.deltaTime;
		    if (!(foxLifespanCurr >= 0))
		    {
		        HideFox();
		        foxLifespanCountOn_bol = false;
		    }
		}
		
		if (foxMove_bol == true)
		{
		    // Lerp clamps the elapsed fraction to 0..1, so t ends at exactly 1 and SmoothStep
		    // returns the end height exactly. For example, a duration of 2 at 1 second elapsed
		    // gives t 0.5, and a slide from -0.5 to 0.68 is at 0.09.
		    foxMove_t = Mathf.Lerp(0.0f, 1.0f, (Time.time - foxMove_StartTime)/foxMove_Duration);
			
			float foxNewPos = Mathf.SmoothStep(foxMove_StartPos, foxMove_EndPos, foxMove_t);
			
			Vector3 tempPos = foxObj_obj.transform.position;
			tempPos.y = foxNewPos;
			foxObj_obj.transform.position = tempPos;
			
			if (foxObj_obj.transform.position.y == foxMove_EndPos)
			{
				if (foxMove_EndPos == -0.5f)
				{
					Destroy(foxObj_obj);
				}
			    foxMove_bol = false;
			}
		    //Translate the fox to the target, and stop moving when you arrive.
		}
	}
	public void FoxClicked()
	{
	    if(foxActive_bol == true)
	    {
	        // Stopping the countdown first keeps Update from hiding the fox a second time.
	        foxLifespanCountOn_bol = false;
	        HideFox();
	        ((AwardController)crystalObj_obj.GetComponent(typeof(AwardController))).EndObject();
	        foxActive_bol = false;
	    }
	}
	
	public void HideFox()
	{
		((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayFoxAppear();
		//Hide fox
	    foxMove_StartTime = Time.time;
		foxMove_StartPos = foxObj_obj.transform.position.y;
		foxMove_EndPos = -0.5f;
	    foxMove_bol = true;
	}
	
	public void ShowFox()
	{
		((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayFoxAppear();
		//Show fox
	    foxMove_StartTime = Time.time;
		foxMove_StartPos = foxObj_obj.transform.position.y;
		foxMove_EndPos = 0.68f;
	    foxMove_bol = true;	
	}
	
	public void SpawnFox()
	{
		foxActive_bol = true;
		
		UnityScript.Lang.Array arrFoxAndCrystal = ChooseFox();
		
		// The integer overload excludes the maximum, so x is -2, -1, 0 or 1.
		float randomXPos = Random.Range(-2, 2);
		float startingYPos = -0.5f;
		
		foxObj_obj = Instantiate(foxPrefab, new Vector3(randomXPos, startingYPos , foxPrefab.transform.position.z), foxPrefab.transform.rotation);
		foxObj_obj.GetComponent<SpriteRenderer>().sprite = (Sprite)arrFoxAndCrystal[0];

		GameObject[] tempCrystalHolder = GameObject.FindGameObjectsWithTag("CrystalHolder");
		// The crystal takes its rotation and position from the first object tagged CrystalHolder
		// and moves with the fox as its child.
		crystalObj_obj = (GameObject)Instantiate((Object)arrFoxAndCrystal[1], new Vector3(0,0,0), tempCrystalHolder[0].transform.rotation);
		crystalObj_obj.transform.parent = foxObj_obj.transform;
		crystalObj_obj.transform.position = tempCrystalHolder[0].transform.position;
		((AwardController)crystalObj_obj.GetComponent(typeof(AwardController))).FoxModeOn();	
		foxLifespanCurr = foxLifespan;
		foxLifespanCountOn_bol = true;	
		// ShowFox must come after foxObj_obj is set, because it reads the fox's current height.
		ShowFox();	
	}
	
	public UnityScript.Lang.Array ChooseFox()
	{
	    int tempCrystalType;
		Sprite tempCrystalEdge = null;
		GameObject crystalType_pref = null;
	    // This gives 1, 2 or 3, and element 0 of the returned array is the sprite while element 1
	    // is the crystal prefab.
	    tempCrystalType = Random.Range(1,4);
		
	    if(tempCrystalType == 1)
	    {
		    tempCrystalEdge = redFox_sprite;
			crystalType_pref = redCrystal_pref;
			crystalType = "red";
	    }
	    if(tempCrystalType == 2)
	    {
		    tempCrystalEdge = blueFox_sprite;
			crystalType_pref = blueCrystal_pref;
			crystalType = "blue";
	    }
	    if(tempCrystalType == 3)
	    {
		    tempCrystalEdge = violetFox_sprite;
			crystalType_pref = violetCrystal_pref;
			crystalType = "violet";
	    }
		
		print("FOX IS:" + crystalType);
		
		return new UnityScript.Lang.Array(tempCrystalEdge, crystalType_pref);
	}
	
	public void FoxRollSpawnChance()
	{
	    // The roll gives 0 to 99, so a spawnChance of 30 spawns on 70 of the 100 values.
	    int foxChanceRnd = Random.Range(0,100);
	    if(foxChanceRnd >= spawnChance)
	    {
	        SpawnFox();
	    }
	}
	
	public void Main ()
	{
	}
}
