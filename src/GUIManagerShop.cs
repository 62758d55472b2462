/*
 * Draws an immediate-mode HUD with award and soul counters, a fading level-info label, a soul
 * progress bar, and end-of-game replay and shop buttons. Public methods called from elsewhere
 * record a start time, start value and target, and Update interpolates colors and bar width from
 * those each frame. OnGUI then renders whatever those fields currently hold. BeginGUI and EndGUI
 * push and pop GUI.matrix on a shared stack, so each BeginGUI call needs a matching EndGUI.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class GUIManagerShop : MonoBehaviour {
	
	public int originalWidth = 480; // Note: use integer number
	public int originalHeight = 320; // Note: use integer number

	private Vector3 scale;
	
	public GUISkin guiSkin;
	public Texture2D awardIcon;
	public Texture2D soulIcon;
	public Texture2D incomingIcon;
	public Texture2D incomingIconRight;
	public GameObject incomingObjRight;
	public GameObject incomingObjLeft;
	
	public Texture2D progressBarEmpty;
	public Texture2D progressBarFull;
	public Texture2D replayImg;
	public Texture2D shopImg;
	
	private float awardCount;
	private string awardCountString;
	
	private float soulCount; //hidden count
	/// <summary>
	/// resetProgressBar zeroes soulCount but never soulTrueCount, so the displayed total keeps
	/// growing across bar resets.
	/// </summary>
	private float soulTrueCount; //visible count
	
	private string soulCountString;
	
	private Rect progressFillRectangle;
	public float progressWidth;
	public float progressHeight;
	public float progressPaddingY;
	public float progressPaddingX;
	public float progressSoulsCap;
		
	private float progressBarWidth;
	
	public float progressBarAnimDuration;
	private float progressBarAnimStartTime;
	private float progressBarAnim_t;
	private float progressBarAnimEndNum;
	private float progressBarAnimStartNum;
	private bool progressBarAnimOn_bol;
	
	private float guiChangeColorDuration;
	private float guiChangeColorStartTime;
	private float guiChangeColor_t;
	private Color guiChangeColorEndCol;
	private Color guiChangeColorStartCol;
	private bool guiChangeColorOn_bol;
	
	/// <summary>
	/// Alpha starts at zero, so the counters and bar stay invisible until changeGUIColor fades
	/// guiColor in.
	/// </summary>
	private Color guiColor = new Color(1,1,1,0);
	
	GameObject[] gameManagerObj; 
	private GameManager gameManager;
	
	private float powerLvl;
	
	private Color endGuiColor = new Color(1,1,1,0);
	private bool endGuiShow_bol;
	public float endGuiShow_Duration;
	private float endGuiShow_StartTime;
	private float endGuiShow_t;
	private Color endGuiShow_startCol;
	
	GUIStyle guiStyle = new GUIStyle();
	
	private bool incomingShowCount_bol;
	public float incomingShow_duration;
	public float incomingShowBliking_Count;
	private float incomingShow_durationCurr;
	private float incomingShowBliking_CountCurr;
	private bool incomingShowOn_bol;
	
	private Color levelInfoColor = new Color(1,1,1,0);
	
	private Color levelInfoStartCol;
	private Color levelInfoEndCol;
	private float levelInfo_t;
	private float levelInfoDuration;
	private float levelInfoStartTime;
	
	private bool levelInfo_boolean;
	private string levelInfoTextString;
	
	private float showInc_t;
	private float showInc_duration;
	private float showInc_startTime;
	private Color showIncAlpha;
	
	/// <summary>
	/// Holds GUI matrices saved by BeginGUI, restored last-in first-out by EndGUI.
	/// </summary>
	private Array stack = new Array();
	
void Start() {
	gameManagerObj = GameObject.FindGameObjectsWithTag("MainCamera");
	// Takes the first object tagged MainCamera and expects it to carry a GameManager.
	gameManager = (GameManager) gameManagerObj[0].GetComponent(typeof(GameManager));
	
	progressBarFull.wrapMode = TextureWrapMode.Repeat;
	awardCount = 0;
	awardCountString = " x " + awardCount;
	soulCount = 0;
	soulCountString = " x " + soulCount;
}


void Update() {
	if (endGuiShow_bol == true) {
		// SmoothStep clamps to 0..1, so the end color eases in and then holds at opaque white.
		endGuiShow_t = Mathf.SmoothStep(0,1,(Time.time - endGuiShow_StartTime) /endGuiShow_Duration);
		endGuiColor = Color.Lerp(endGuiShow_startCol,new Color(1,1,1,1),endGuiShow_t);
	}
	
	if (progressBarAnimOn_bol == true){
		// Mathf.Lerp clamps t to 0..1, so the width never overshoots the target; for example, with
		// a 0.5 s duration and 0.25 s elapsed, t is 0.5.
		progressBarAnim_t = Mathf.Lerp(0,1,(Time.time - progressBarAnimStartTime) /progressBarAnimDuration);
		progressBarWidth = Mathf.Lerp(progressBarAnimStartNum, progressBarAnimEndNum, progressBarAnim_t);	
		if (progressBarWidth == progressBarAnimEndNum) progressBarAnimOn_bol = false;
	}
	
	if (guiChangeColorOn_bol == true){
		guiChangeColor_t = Mathf.Lerp(0,1,(Time.time - guiChangeColorStartTime) /guiChangeColorDuration);
		guiColor = Color.Lerp(guiChangeColorStartCol, guiChangeColorEndCol, guiChangeColor_t);	
		if (guiColor == guiChangeColorEndCol) guiChangeColorOn_bol = false;
	}
	
	if (levelInfo_boolean == true) {
		levelInfo_t = Mathf.Lerp(0,1,(Time.time - levelInfoStartTime) /levelInfoDuration);
		levelInfoColor = Color.Lerp(levelInfoStartCol,levelInfoEndCol,levelInfo_t);
		if (levelInfoColor == levelInfoEndCol) levelInfo_boolean = false;
	}
}

public void LevelInfoChange (float duration, Color color, string @string) {
	levelInfoStartTime = Time.time;
	levelInfoDuration = duration;
	levelInfoEndCol = color;
	// Fading from the current color keeps an interrupted fade continuous, while the text switches
	// at once.
	levelInfoStartCol = levelInfoColor;
	levelInfoTextString = @string;
	levelInfo_boolean = true;
}

public void ShowIncomingAlert(float duration) {
	incomingObjRight.SetActive(true);
	incomingObjLeft.SetActive(true);
}
public void HideIncomingAlert() {
	incomingObjRight.SetActive(false);
	incomingObjLeft.SetActive(false);
}


public void ShowEndGUI() {
	endGuiShow_StartTime = Time.time;
	// The buttons become clickable as soon as the flag is set, even while still transparent.
	endGuiShow_startCol = endGuiColor;
	endGuiShow_bol = true;
}

/// <summary>
/// Scales the 480x320 design area uniformly to fit the screen and centers it. For example, at
/// 1920x1080 the ratio 1.78 is at least 1.5, so gs = 1080/320 = 3.375. The scaled width is then
/// 1620 and the x offset is (1920 - 1620) / 2 = 150.
/// </summary>
public void BeginGUI() {
	    // Save the current matrix
	stack.Add(GUI.matrix);
		
    // Calculate the scale
    Matrix4x4 tempMatrix = new Matrix4x4();
    float sX = Screen.width;
    float sY = Screen.height;
    
    float rt = sX / sY;
    float rt2 = (float)originalWidth / originalHeight;
    float gs = 1;
    Vector3 tmpVec = Vector3.zero;
    
    if(rt >= rt2){
     gs = (float)Screen.height / originalHeight; 
	 tmpVec.x += (Screen.width - (originalWidth*gs))*0.5f; // Center the GUI area in Wider ratio screen
    }else{
     gs = (float)Screen.width / originalWidth; 
	 tmpVec.y += (Screen.height - (originalHeight*gs))*0.5f; // Center the GUI area in Square ratio screen
    }
	tempMatrix.SetTRS(tmpVec, Quaternion.identity, Vector3.one  * gs);
    
    // Apply the GUI scale over the current matrix
    GUI.matrix *= tempMatrix;

}

/// <summary>
/// Restores the matrix saved by the most recent BeginGUI.
/// </summary>
public void EndGUI () {
	GUI.matrix = (Matrix4x4)stack[stack.Count - 1];
	stack.RemoveAt(stack.Count - 1);
}
void OnGUI () {
	guiStyle.fontSize = 18;
	guiStyle.alignment = TextAnchor.MiddleCenter;
	GUI.color = guiColor;
	GUI.skin = guiSkin;
	// Screen.width - Screen.width is 0, so both boxes sit at the left edge. OnGUI never calls
	// BeginGUI, so these coordinates are raw pixels.
	GUI.Box (new Rect(Screen.width - (Screen.width),39,100,35),new GUIContent(awardCountString,awardIcon));
    GUI.Box (new Rect(Screen.width - (Screen.width),5,100,35),new GUIContent(soulCountString,soulIcon));
	// The label uses its own color so it can fade independently of the rest of the HUD.
	GUI.color= levelInfoColor;
	GUI.Box (new Rect(190,143,100,35),new GUIContent(levelInfoTextString),guiStyle);
	GUI.color= guiColor;
    progressFillRectangle = new Rect(0, 0, progressWidth-progressPaddingX*2, progressHeight-progressPaddingY*2);
	GUI.DrawTexture (new Rect(240-(progressWidth/2),10,progressWidth,progressHeight),progressBarEmpty);
	// The group clips the fill to the progress fraction, clamped to 0..1. For example, width 200,
	// padding 5 and progress 0.5 give a clip width of 95. The value 240 centers the bar on a
	// 480-wide layout.
	GUI.BeginGroup (new Rect (240-(progressWidth/2) + progressPaddingX, 10 + progressPaddingY, (progressWidth-progressPaddingX*2) * Mathf.Clamp01(progressBarWidth), progressHeight-progressPaddingY*2));
	// Dividing the rect size by the texture size tiles the texture at its native pixel size
	// instead of stretching it.
	GUI.DrawTextureWithTexCoords (progressFillRectangle, progressBarFull, new Rect(0,0,progressFillRectangle.width/progressBarFull.width , progressFillRectangle.height/progressBarFull.height));
	GUI.EndGroup ();
	if(endGuiShow_bol == true) {
			GUI.color = endGuiColor;
			// Replay calls EndGame on a GameManager on this object, not the cached gameManager.
			if (GUI.Button (new Rect(168,88,145,145),replayImg)) ((GameManager)this.gameObject.GetComponent(typeof(GameManager))).EndGame();
			if (GUI.Button (new Rect(97,88,71,71),shopImg)) Application.LoadLevel("shop");
		}
}


/// <summary>
/// Adds the current level rather than one, so at level 3 the count rises by 3.
/// </summary>
public void AwardsPlusOne () {
	powerLvl = gameManager.currentLevel;
	awardCount += powerLvl;
	awardCountString = " x " + awardCount;
	
}
	
public void SoulPlusOne () {
	soulCount += 1;
	soulTrueCount += 1;
	soulCountString = " x " + soulTrueCount;
	changeProgressWidth ();
}
	
public void changeProgressWidth () {
	// Animates from the previous fraction to the new one; with a cap of 10 and soulCount at 4, the
	// bar goes from 0.3 to 0.4.
	float lastWidth = (soulCount - 1) / progressSoulsCap;
	float newWidth = soulCount / progressSoulsCap;
	progressBarAnimStartTime = Time.time;
	progressBarAnimEndNum = newWidth;
	progressBarAnimStartNum = lastWidth;
	progressBarAnimOn_bol = true;
}
	
	/// <summary>
	/// Empties the bar instantly without animating and logs the new cap.
	/// </summary>
	public void resetProgressBar(float newMaxCap) {
		soulCount = 0;
		progressBarWidth = 0;
		progressSoulsCap = newMaxCap;
		print(newMaxCap);
	}
	
	
	/// <summary>
	/// Expects element 0 to be convertible to a float duration and element 1 to be a Color; the
	/// fade starts from the current guiColor.
	/// </summary>
	public void changeGUIColor(Array dataArray) {
		guiChangeColorDuration = System.Convert.ToSingle(dataArray[0]);
		guiChangeColorStartTime = Time.time;
		guiChangeColorStartCol = guiColor;
		guiChangeColorEndCol = (Color)dataArray[1];
		guiChangeColorOn_bol = true;
	}

}
