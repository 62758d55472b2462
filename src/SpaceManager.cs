/*
 * Builds and runs an interactive star-field scene: at start it swaps named placeholder objects for
 * star prefabs, then periodically spawns or animates star groups on independent countdown timers.
 * Mouse and touch drags move a holder object that the placed stars are parented to. Clicks are
 * hit-tested in two camera spaces, one for UI buttons and one for the zone button. Zooming into a
 * zone fades most groups out, moves the level buttons and animates the camera; BackToSpace
 * reverses this using state captured at zoom time. Objects are found every time by scanning all
 * scene objects and matching their names, so the scene's naming is what ties everything together.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SpaceManager : MonoBehaviour
{
    /// <summary>
    /// direction and speed are shared scratch values. Both the mouse-release drag and the per-frame
    /// touch drag overwrite them before they use them, so they carry no meaning from one frame to
    /// the next.
    /// </summary>
    Vector2 direction = new Vector2();
    float speed;
    Vector3 v3Pos = new Vector3();

    int threshold = 9;

    /// <summary>
    /// PlaceStarts parents the white and colored stars under this object, and both drag paths move
    /// its position, so those stars follow the drag. Start hides this object's own SpriteRenderer.
    /// </summary>
    public GameObject spaceHolderObj;

    private bool mouseMoving_bol;
    /// <summary>
    /// mouseStartPosition and mouseEndPosition are ray origins from the main camera, which makes
    /// them world-space points. heading and distance are computed from them on mouse release.
    /// </summary>
    private Vector3 mouseStartPosition;
    private Vector3 mouseEndPosition;
    private Vector3 heading;
    private float distance;

    /// <summary>
    /// delta and lastPos are in screen pixels, not world units. lastPos is set on mouse press, so
    /// on release delta spans the whole drag.
    /// </summary>
    private Vector3 delta = Vector3.zero;
    private Vector3 lastPos = Vector3.zero;

    #region Public Vars ( Star Type Effect Properties )
    
    /// <summary>
    /// For each star group, the min/max delays are handed to that group's StartSpaceController at
    /// placement. The opacity is applied as alpha at placement and applied again by ShowStars.
    /// </summary>
    public float smallStar_minDelay;
    public float smallStar_maxDelay;
    public float smallStar_opacity;

    /// <summary>
    /// starMid_prefab serves both the "mid" and "small" stars. For colored and parallax stars, it
    /// is picked at random against starBiger_prefab.
    /// </summary>
    public GameObject starMid_prefab;

    public float midStar_minDelay;
    public float midStar_maxDelay;
    public float midStar_opacity;

    public GameObject starBiger_prefab;

    public float bigStar_minDelay;
    public float bigStar_maxDelay;
    public float bigStar_opacity;

    public GameObject starUltra_prefab;

    public float ultraStar_minDelay;
    public float ultraStar_maxDelay;
    public float ultraStar_opacity;

    //blue Stars opacities

    public float colorStar_minDelay;
    /// <summary>
    /// The colorStar delays and opacity are shared by all four colored groups. The delays are also
    /// used by the parallax stars.
    /// </summary>
    public float colorStar_maxDelay;
    public float colorStar_opacity;

    /// <summary>
    /// In each color pair, the first color is picked when Random.Range(0, 10) returns 1 to 9, which
    /// is 9 times in 10. The second color is picked only on 0.
    /// </summary>
    public Color colorBlueStar;
    public Color colorBlueStar2;

    public Color colorVioletStar;
    public Color colorVioletStar2;

    public Color colorYellowStar;
    public Color colorYellowStar2;

    public Color colorGreenStar;
    public Color colorGreenStar2;

   #endregion

   #region public var ( Main Space Element Properties )

    //main shape-zoom properties
    public float bigShapeOpacityZoom;
    /// <summary>
    /// HideStars applies these alphas while a zone is zoomed in. btnlvlOpacityZoom goes to the
    /// second spawner of each level button.
    /// </summary>
    public float btnlvlOpacityZoom;
    public float bigSpawner1OpacityZoom;
    public float bigSpawner2OpacityZoom;
    public GameObject bgSprite_obj;
    /// <summary>
    /// Captured in Start so that BackToSpace can return the background to it after the blue tint.
    /// </summary>
    private Color bgSpriteOrgCol;
    public Color bgBlueColor;

    /// <summary>
    /// Each public ...ShTime is a period in seconds, and the private _curr beside it is the
    /// countdown that BeatUpdate decrements. All countdowns start at 0, so every group fires on the
    /// first beat frame.
    /// </summary>
    public float spwnConstelShTime;
    private float spwnConstelShTime_curr;
    /// <summary>
    /// Stays false until Start's 3-second wait ends. Update only calls BeatUpdate while it is true.
    /// </summary>
    private bool spawnBeatOn_bol;
    public float spwnWhiteMediumShTime;
    private float spwnWhiteMediume_curr;
    public float spwnWhiteBigShTime;
    private float spwnWhiteBig_curr;
    public float spwnColorShTime;
    private float spwnColor_curr;
    public float spwnUltraShTime;
    private float spwnUltra_curr;
    public float spwnSmallShTime;
    private float spwnSmall_curr;
    public float spwnBtnLvlShTime;
    private float spwnBtnLvl_curr;
    /// <summary>
    /// The alpha given to glowshape objects at startup, and the target ShowStars fades them back
    /// to.
    /// </summary>
    public float GlowBSOpacity;

    public GameObject blueTarget;

    /// <summary>
    /// The length in seconds of the camera, opacity and button-move transitions. The back button's
    /// fade-out uses a fixed 0.3 s instead.
    /// </summary>
    public float ZoneSwapDuration = 1.2f;

    public GameObject backBtn_go;

    /// <summary>
    /// The camera position taken when a zoom starts from free space. BackToSpace moves the camera
    /// back here.
    /// </summary>
    private Vector3 cameraBeforeMoveCord_v3;

    /// <summary>
    /// False while a zone is zoomed in. It blocks the mouse-release drag and the re-capture in
    /// ZoomOnZone. The touch drag does not read it.
    /// </summary>
    private bool spaceMoveAllowed_bol = true;

    /// <summary>
    /// Read in Start from the first two SpriteSpawner children of BigShape objects. ShowStars
    /// writes them back after HideStars has replaced them.
    /// </summary>
    private float bigShapeSpawner1Opacity;
    private float bigShapeSpawner2Opacity;

    /// <summary>
    /// Positions of the level buttons whose names end in "01", "02" and "03". SortUIBtnsBack moves
    /// the buttons back to them.
    /// </summary>
    private Vector3 btn1_Org_v3;
    private Vector3 btn2_Org_v3;
    private Vector3 btn3_Org_v3;


    #endregion

   #region chechTouchPoints using cameraPosition

    /// <summary>
    /// Read once when the component is constructed. Update and checkTouch branch on it to choose
    /// touch or mouse input.
    /// </summary>
    private RuntimePlatform platform = Application.platform;
    /// <summary>
    /// Screen points are converted through this camera to hit-test the back and reload buttons.
    /// </summary>
    public Camera guiCamera;

  #endregion

   #region Vars - Main Camera Zoom effects

  /// <summary>
  /// Zoom animation state. CameraZoomAnimation fills it in and Update advances it until the
  /// orthographic size reaches cameraZoomEndPos.
  /// </summary>
  private float outroCameraZoomStartTime;
  private bool outroCameraZoom_bol;
  private float outroCameraZoom_t;
  private float cameraZoomDuration;
  private float cameraZoomEndPos;
  private float cameraZoomStartPos;

  /// <summary>
  /// Camera move state, filled in by CameraMoveToCoordinate and advanced in Update in the same way
  /// as the zoom.
  /// </summary>
  private float animationCameraTransformStartTime;
  private bool animationCameraTransform_bol;
  private float animationCameraTransform_t;
  private float animationCameraTransformDuration;
  private Vector3 animationCameraTransformEndPos;
  private Vector3 animationCameraTransformStartPos;
    #endregion

    // Use this for initialization
    public virtual IEnumerator Start()
    {
        // Placement runs first, so the stars exist and carry their runtime names before anything
        // else scans for them.
        PlaceStarts();
        spaceHolderObj.GetComponent<SpriteRenderer>().enabled = false;

        #region BGSpriteOpacity
        bgSpriteOrgCol = bgSprite_obj.GetComponent<SpriteRenderer>().color;
        #endregion

        #region handle bigshape sprites opacities
        // bigShapeSpawner1Opacity and 2 are overwritten for each BigShape found, so with several
        // BigShapes the last one scanned decides the stored values.
        GameObject[] gos = (GameObject[])FindObjectsOfType(typeof(GameObject));
        foreach (GameObject go in gos) if (go && go.name.Contains("BigShape") == true)
        {
            int count = 0;
            Component[] spawners = null;
            //find shape spawner children
            spawners = go.GetComponentsInChildren(typeof(SpriteSpawner));
            foreach (SpriteSpawner sprSpanwerObj in spawners)
            {
                if (count == 0) bigShapeSpawner1Opacity = sprSpanwerObj.spriteShapesColor.a;
                if (count == 1) bigShapeSpawner2Opacity = sprSpanwerObj.spriteShapesColor.a;
                count++;
            }
        }
        #endregion

        // This is the first capture. ZoomOnZone captures again whenever it starts from free space.
        SaveBtnsOrgPos();


        //Beat types effect
        spwnConstelShTime_curr = 0;
        // Start runs as a coroutine, so this delays only the beat spawning. Dragging, clicking and
        // camera animation are handled in Update from the first frame.
        yield return new WaitForSeconds(3);
        spawnBeatOn_bol = true;

    }


    #region Use for Beats Movements - Space Generation

    /// <summary>
    /// Each timer drops by the frame time. Once it falls below zero, its group fires and the timer
    /// resets to the full period, dropping any overshoot. Example: with spwnSmallShTime = 0.5, the
    /// "small" stars animate about every 0.5 s. A period of 0 or less fires every frame.
    /// </summary>
    public virtual void BeatUpdate()
    {

        spwnConstelShTime_curr -= 1 * Time.deltaTime; //self count with time .delatatime
        spwnWhiteMediume_curr -= 1 * Time.deltaTime;
        spwnWhiteBig_curr -= 1 * Time.deltaTime;
        spwnColor_curr -= 1 * Time.deltaTime;
        spwnUltra_curr -= 1 * Time.deltaTime;
        spwnSmall_curr -= 1 * Time.deltaTime;
        spwnBtnLvl_curr -= 1 * Time.deltaTime;

        if (spwnConstelShTime_curr < 0)
        {
            // BigShape and btnLvl objects use "spawn", which calls SpawnOnce on their
            // SpriteSpawner children. The star groups use "animate".
            SpawnSprites("BigShape", "spawn");
            spwnConstelShTime_curr = spwnConstelShTime;
        }
       
        if (spwnWhiteMediume_curr < 0)
        {

            SpawnSprites("mid", "animate");
            spwnWhiteMediume_curr = spwnWhiteMediumShTime;

        }
        if (spwnWhiteBig_curr < 0)
        {
            SpawnSprites("medium", "animate");

          

            spwnWhiteBig_curr = spwnWhiteBigShTime;

        }
        if (spwnColor_curr < 0)
        {

            SpawnSprites("colstar", "animate");
            spwnColor_curr = spwnColorShTime;

        }
        if (spwnUltra_curr < 0)
        {

            SpawnSprites("ultrastar", "animate");
            spwnUltra_curr = spwnUltraShTime;
           

        }
        if (spwnBtnLvl_curr < 0)
        {

            SpawnSprites("btnLvl", "spawn");
            spwnBtnLvl_curr = spwnBtnLvlShTime;

        }
        if (spwnSmall_curr < 0)
        {

            SpawnSprites("small", "animate");
            spwnSmall_curr = spwnSmallShTime;

        }

     
    }

    /// <summary>
    /// The name match is a substring test, so "colstar" reaches blue_colstar, green_colstar and the
    /// others. Any functiontype other than "spawn" or "animate" does nothing.
    /// </summary>
    public virtual void SpawnSprites( string objnamecontains,  string functiontype)
    {

        GameObject[] gos = (GameObject[])FindObjectsOfType(typeof(GameObject));
        foreach (GameObject go2 in gos) if (go2 && go2.name.Contains(objnamecontains))
            {
                if (functiontype == "spawn")
                {
                    int count = 0;
                    Component[] spawners = null;
                    //find shape spawner children
                    spawners = go2.GetComponentsInChildren(typeof(SpriteSpawner));
                    foreach (SpriteSpawner sprSpanwerObj in spawners)
                    {

                        // Every SpriteSpawner under the matched object spawns once, including
                        // nested children.
                        sprSpanwerObj.SpawnOnce();
                        count++;

                    }
                }

                if (functiontype == "animate")
                {
                    //find itemspanwer child
                    Component[] itemSpawners = null;
                    itemSpawners = go2.GetComponentsInChildren(typeof(StartSpaceController));
                    foreach (StartSpaceController itemsSpawnerObj in itemSpawners)
                    {
                        // Random.Range with int bounds excludes the upper bound and gives 0 to 9.
                        // Values 6 to 9 pass, so each controller animates with a 4-in-10 chance
                        // per beat.
                        int randomChance = Random.Range(0, 10);

                        if (randomChance > 5) itemsSpawnerObj.AnimateOnce();

                    }
                }

            }
    }

    #endregion

    #region Graphic Manipulation Effects related to zoom
    /// <summary>
    /// Matches level buttons by the two-character suffix of their names. Suffixes other than 01, 02
    /// and 03 are not stored.
    /// </summary>
    public virtual void SaveBtnsOrgPos()
    {
        string suffix = null;
        GameObject[] gam = (GameObject[])FindObjectsOfType(typeof(GameObject));
        foreach (GameObject go in gam) if (go && go.name.Contains("btnLvl"))
            {
                // Any name containing "btnLvl" is at least six characters long, so taking the last
                // two never goes out of range.
                suffix = go.name.Substring(go.name.Length - 2);
                if (suffix == "01") btn1_Org_v3 = go.transform.position;
                if (suffix == "02") btn2_Org_v3 = go.transform.position;
                if (suffix == "03") btn3_Org_v3 = go.transform.position;

            }
    }

    public virtual void ZoomOnZone( string zonename)
    {
        // Button positions and the camera position are captured at the moment of zooming.
        // BackToSpace returns to them, and a second zoom before going back keeps them.
        if (spaceMoveAllowed_bol == true)
        {
            SaveBtnsOrgPos();
            cameraBeforeMoveCord_v3 = Camera.main.transform.position;
        }
        // This runs for any zonename, so a name other than "blue" still blocks dragging without
        // starting any transition.
        spaceMoveAllowed_bol = false;
        //zoom with transition manipulations
        if (zonename == "blue")
        {
        
            // Zooms to orthographic size 1.2 and centers on blueTarget. The camera keeps its own z
            // so the scene stays in front of it.
            CameraZoomAnimation(1.2f, ZoneSwapDuration);
            CameraMoveToCoordinate(new Vector3(blueTarget.transform.position.x, blueTarget.transform.position.y, Camera.main.transform.position.z), ZoneSwapDuration);
        backBtn_go.GetComponent<TransitionManager>().Opacity1Transition(ZoneSwapDuration, backBtn_go, 1);
        bgSprite_obj.GetComponent<TransitionManager>().Color1Transition(ZoneSwapDuration, bgSprite_obj, bgBlueColor);
            HideStars("blue");
        }


    }

    /// <summary>
    /// Reverses ZoomOnZone: it restores the star opacities and button positions, sets the zoom back
    /// to 2.2, returns the camera to the position captured at zoom time and brings back the
    /// original background color.
    /// </summary>
    public virtual void BackToSpace()
    {
        ShowStars();
        SortUIBtnsBack();
        //zoom back from blue - to start position (zoom_int - = 2.2)
        CameraZoomAnimation(2.2f, ZoneSwapDuration);
        CameraMoveToCoordinate(cameraBeforeMoveCord_v3, ZoneSwapDuration);

        backBtn_go.GetComponent<TransitionManager>().Opacity1Transition(0.3f, backBtn_go, 0);
        bgSprite_obj.GetComponent<TransitionManager>().Color1Transition(ZoneSwapDuration, bgSprite_obj, bgSpriteOrgCol);
        // Only after this can drags move the space again and a later zoom re-capture the button
        // and camera positions.
        spaceMoveAllowed_bol = true;

    }

    /// <summary>
    /// Fades each name-matched group to its zoomed-in alpha through its TransitionManager. Objects
    /// with those names are expected to carry a TransitionManager. "ultrastar", "small", "mid",
    /// "medium" and "violet" must match exactly, while the other groups match on substrings.
    /// </summary>
    public virtual void HideStars( string zonename)
    {
        GameObject[] gom = (GameObject[])FindObjectsOfType(typeof(GameObject));
        foreach (GameObject go in gom) if (go)
            {
                //moves (disappearing & appearing)
                if (go.name == "ultrastar" || go.name == "small" || go.name == "mid" || go.name == "medium" || go.name == "violet") go.GetComponent<TransitionManager>().Opacity1Transition(ZoneSwapDuration, go, 0);
                if (go.name.Contains("milk")) go.GetComponent<TransitionManager>().Opacity1Transition(ZoneSwapDuration, go, 0);
                if (go.name.Contains("glowshape"))
                {
                    go.GetComponent<TransitionManager>().Opacity1Transition(ZoneSwapDuration, go, 0); //stop effect to opacity
                    // Turning activebol off stops the glow's own opacity cycling, which would
                    // otherwise fight the fade to 0. ShowStars turns it back on.
                    go.GetComponent<OpacitySwapper>().activebol = false;
                }
                if (go.name.Contains("shine")) go.GetComponent<TransitionManager>().Opacity1Transition(ZoneSwapDuration, go, 0.35f);
                if (go.name.Contains("staticdummy")) go.GetComponent<TransitionManager>().Opacity1Transition(ZoneSwapDuration, go, 0);
                if (go.name.Contains("specialshapestars")) go.GetComponent<TransitionManager>().Opacity1Transition(ZoneSwapDuration, go, 0);
                //BigShape's opacity
                if (go.name.Contains("BigShape"))
                {
                    go.GetComponent<TransitionManager>().Opacity1Transition(ZoneSwapDuration, go, bigShapeOpacityZoom); //sprites opacities
                    int count = 0;
                    Component[] spawners = null;
                    //find shape spawner children
                    spawners = go.GetComponentsInChildren(typeof(SpriteSpawner));
                    foreach (SpriteSpawner sprSpanwerObj in spawners)
                    {
                        // Spawner alphas are written directly with no transition. These are the
                        // values Start captured and ShowStars restores.
                        if (count == 0) sprSpanwerObj.spriteShapesColor.a = bigSpawner1OpacityZoom;
                        if (count == 1) sprSpanwerObj.spriteShapesColor.a = bigSpawner2OpacityZoom;
                        count++;
                    }

                }
                if (go.name.Contains("colstar")) go.GetComponent<TransitionManager>().Opacity1Transition(ZoneSwapDuration, go, 0);
                if (go.name.Contains("SpaceUI")) go.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(ZoneSwapDuration, go, 0);
                if (go.name.Contains("bigstar")) go.GetComponent<TransitionManager>().Opacity1Transition(ZoneSwapDuration, go, 0);
                if (go.name.Contains("btnLvl"))
                {
                    go.GetComponent<TransitionManager>().Opacity1Transition(ZoneSwapDuration, go, 1);
                    // Passing 0 as the first opacity leaves the first spawner's alpha unchanged.
                    ChangeSpawnersOpacity(go, 0, btnlvlOpacityZoom);
                }
                if (go.name.Contains("starMark")) go.GetComponent<TransitionManager>().Opacity1Transition(ZoneSwapDuration, go, 0.5f);
                if (go.name.Contains("pxs")) go.GetComponent<TransitionManager>().Opacity1Transition(ZoneSwapDuration, go, 1);
                if (go.name.Contains("pxb")) go.GetComponent<TransitionManager>().Opacity1Transition(ZoneSwapDuration, go, 1);

            }
        // Once the fades are started, the level buttons are sent to their dummy positions.
        SortUIBtns();
    }

    /// <summary>
    /// A value of 0 means "leave unchanged", so this method can never set a spawner's alpha to
    /// zero. Only the first two SpriteSpawner children are touched, and any further ones are
    /// skipped.
    /// </summary>
    public virtual void ChangeSpawnersOpacity( GameObject gobj,  float opacity1,  float opacity2)
    {
        int count = 0;
        Component[] spawners = null;
        spawners = gobj.GetComponentsInChildren(typeof(SpriteSpawner));
        foreach (SpriteSpawner spawnerObj in spawners)
        {
            if (count == 0 && opacity1 != 0) spawnerObj.spriteShapesColor.a = opacity1;
            if (count == 1 && opacity2 != 0) spawnerObj.spriteShapesColor.a = opacity2;
            count++;
        }
    }

    //sort shared UI (Lvls Butoons)
    public virtual void SortUIBtns()
    {
        // Each level button moves to every btnDummy whose name contains the same two-character
        // suffix. For example, btnLvl02 moves to btnDummy02. A button with no matching dummy stays
        // where it is.
        GameObject[] gos = (GameObject[])FindObjectsOfType(typeof(GameObject));
        float num_f = default(float);
        string numStr = null;
        foreach (GameObject go in gos) if (go && go.name.Contains("btnLvl"))
            {
                num_f = UnityScript.Lang.UnityBuiltins.parseFloat(go.name.Substring(go.name.Length - 2));
                numStr = go.name.Substring(go.name.Length - 2);

                GameObject[] gos2 = (GameObject[])FindObjectsOfType(typeof(GameObject));
                foreach (GameObject go2 in gos2) if (go2 && go2.name.Contains("btnDummy") && go2.name.Contains(numStr)) go.GetComponent<TransitionManager>().Move1Transition(ZoneSwapDuration, go, go2.transform.position);

            }

    }

    /// <summary>
    /// Moves buttons back to the positions taken by SaveBtnsOrgPos. A suffix outside 01 to 03
    /// leaves the button where it is.
    /// </summary>
    public virtual void SortUIBtnsBack()
    {
        float num_f = default(float);
        string numStr = null;
        GameObject[] gos = (GameObject[])FindObjectsOfType(typeof(GameObject));
        foreach (GameObject go in gos) if (go && go.name.Contains("btnLvl"))
            {
                numStr = go.name.Substring(go.name.Length - 2);

                if (numStr == "01") go.GetComponent<TransitionManager>().Move1Transition(ZoneSwapDuration, go, btn1_Org_v3);
                if (numStr == "02") go.GetComponent<TransitionManager>().Move1Transition(ZoneSwapDuration, go, btn2_Org_v3);
                if (numStr == "03") go.GetComponent<TransitionManager>().Move1Transition(ZoneSwapDuration, go, btn3_Org_v3);

            }

    }


    /// <summary>
    /// Undoes HideStars group by group. The targets come from the inspector opacities and the
    /// BigShape spawner alphas captured in Start, while the remaining groups use fixed values.
    /// </summary>
    public virtual void ShowStars()
    {
        GameObject[] gos = (GameObject[])FindObjectsOfType(typeof(GameObject));
        foreach (GameObject go in gos) if (go)
            {
                if (go.name.Contains("staticdummy")) go.GetComponent<TransitionManager>().Opacity1Transition(ZoneSwapDuration, go, 1);
                if (go.name.Contains("specialshapestars")) go.GetComponent<TransitionManager>().Opacity1Transition(ZoneSwapDuration, go, 1);
                if (go.name.Contains("shine")) go.GetComponent<TransitionManager>().Opacity1Transition(ZoneSwapDuration, go, 0);
                if (go.name == "ultrastar") go.GetComponent<TransitionManager>().Opacity1Transition(ZoneSwapDuration, go, ultraStar_opacity);
                if (go.name == "mid") go.GetComponent<TransitionManager>().Opacity1Transition(ZoneSwapDuration, go, midStar_opacity);
                if (go.name == "small") go.GetComponent<TransitionManager>().Opacity1Transition(ZoneSwapDuration, go, smallStar_opacity);
                // PlaceStarts gives the name "medium" to stars made from starBiger_prefab, so they
                // take the big-star opacity.
                if (go.name == "medium") go.GetComponent<TransitionManager>().Opacity1Transition(ZoneSwapDuration, go, bigStar_opacity);
                if (go.name.Contains("BigShape")) go.GetComponent<TransitionManager>().Opacity1Transition(ZoneSwapDuration, go, 1);
                if (go.name.Contains("glowshape"))
                {
                    go.GetComponent<TransitionManager>().Opacity1Transition(ZoneSwapDuration, go, GlowBSOpacity); //stop effect to opacity
                    go.GetComponent<OpacitySwapper>().activebol = true;
                    // DoSequence restarts the glow cycling that HideStars stopped.
                    go.GetComponent<OpacitySwapper>().DoSequence();
                }
                if (go.name.Contains("milk")) go.GetComponent<TransitionManager>().Opacity1Transition(ZoneSwapDuration, go, 1);
                if (go.name.Contains("BigShape"))
                {
                    int count = 0;
                    Component[] spawners = null;
                    //find shape spawner children
                    spawners = go.GetComponentsInChildren(typeof(SpriteSpawner));
                    foreach (SpriteSpawner sprSpanwerObj in spawners)
                    {
                        if (count == 0)
                        {
                            sprSpanwerObj.spriteShapesColor.a = bigShapeSpawner1Opacity;
                            print("bigShape1Opacity:" + bigShapeSpawner1Opacity);
                        }
                        if (count == 1) sprSpanwerObj.spriteShapesColor.a = bigShapeSpawner2Opacity;
                        count++;
                    }
                }
                if (go.name.Contains("colstar")) go.GetComponent<TransitionManager>().Opacity1Transition(ZoneSwapDuration, go, colorStar_opacity);
                if (go.name.Contains("btnLvl")) go.GetComponent<TransitionManager>().Opacity1Transition(ZoneSwapDuration, go, 0.5f);
                if (go.name.Contains("starMark")) go.GetComponent<TransitionManager>().Opacity1Transition(ZoneSwapDuration, go, 0);
                if (go.name.Contains("SpaceUI")) go.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(ZoneSwapDuration, go, 0.8f);
                if (go.name.Contains("bigstar")) go.GetComponent<TransitionManager>().Opacity1Transition(ZoneSwapDuration, go, 0.5f);
                if (go.name.Contains("pxs")) go.GetComponent<TransitionManager>().Opacity1Transition(ZoneSwapDuration, go, 0);
                if (go.name.Contains("pxb")) go.GetComponent<TransitionManager>().Opacity1Transition(ZoneSwapDuration, go, 0);

            }

    }


    #endregion

    #region Update - Universe Space Animations

    /// <summary>
    /// Each frame runs in this order: beat spawning once enabled, click hit-testing, mouse-drag
    /// capture and release, touch drag, and then the zoom and move animations.
    /// </summary>
    public virtual void Update()
    {
        if (spawnBeatOn_bol == true)
            BeatUpdate();

        #region Test For on Devices (when install)
        // On mobile, only the first touch's Began phase counts as a click. On other platforms, a
        // left mouse press does.
        if (platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer)
        {
            if (Input.touchCount > 0)
            {
                if (Input.GetTouch(0).phase == TouchPhase.Began)
                {
                    Vector3 touchPosWorld5 = Input.GetTouch(0).position;
                    checkTouch(touchPosWorld5);
                }
            }
        }
        else
        {
            if (Input.GetMouseButtonDown(0))
            {
                checkTouch(Input.mousePosition);
            }
        }
        #endregion
        #region get Mouse Positions
        //save touch Positions
        if (Input.GetMouseButtonDown(0))
        {
            // The press is recorded on every platform. It sets both the world start point and the
            // pixel start point that the release uses.
            mouseMoving_bol = true;
            Ray mouseStart = Camera.main.ScreenPointToRay(Input.mousePosition);
            mouseStartPosition = mouseStart.origin;
            lastPos = Input.mousePosition;
        }
        #endregion

        #region mouse Movement

        if (Input.GetMouseButtonUp(0) && mouseMoving_bol == true && spaceMoveAllowed_bol == true)
        {
            Ray mouseEnd = Camera.main.ScreenPointToRay(Input.mousePosition);
            mouseEndPosition = mouseEnd.origin;

            heading = mouseEndPosition - mouseStartPosition;
            distance = heading.magnitude;
            // A release at the press position gives distance 0, and 0/0 makes direction NaN. The
            // checks below skip the move in that case.
            direction = heading / distance;

            // Example: a 300-pixel drag to the right gives speed 300. The code below moves the
            // holder 300/100 = 3 world units along direction.
            delta = Input.mousePosition - lastPos; //get mouse speed
            speed = delta.magnitude; //mouse speed

            print(direction);
            print("speed:" + speed);

            if (float.IsNaN(direction.x) != true)
            {
                Vector3 dragPosX = spaceHolderObj.transform.position;
                dragPosX.x = spaceHolderObj.transform.position.x + (direction.x * (speed / 100));
                spaceHolderObj.transform.position = dragPosX;
            }
            if (float.IsNaN(direction.x) != true)
            {
                // Both axes are guarded by the same NaN check on direction.x. Applying x and then
                // y in turn writes the position twice.
                Vector3 dragPosY = spaceHolderObj.transform.position;
                dragPosY.y = spaceHolderObj.transform.position.y + (direction.y * (speed / 100));
                spaceHolderObj.transform.position = dragPosY;
            }

            lastPos = Input.mousePosition;

        }

        #endregion

        #region touch Movement

        if (Input.touchCount > 0 && Input.touches[0].phase == TouchPhase.Moved)
        {

            direction = Input.touches[0].deltaPosition.normalized;
            // speed is the world distance between the current and previous touch points, so the
            // holder follows the finger's world movement each frame. There is no scaling.
            speed = (Camera.main.ScreenToWorldPoint(Input.touches[0].position) - Camera.main.ScreenToWorldPoint(Input.touches[0].position - Input.touches[0].deltaPosition)).magnitude;
            Vector3 touchMovePos = spaceHolderObj.transform.position;
            touchMovePos.x = spaceHolderObj.transform.position.x + (direction.x * speed);
            spaceHolderObj.transform.position = touchMovePos;
            touchMovePos = spaceHolderObj.transform.position;
            touchMovePos.y = spaceHolderObj.transform.position.y + (direction.y * speed);
            spaceHolderObj.transform.position = touchMovePos;


        }
        #endregion

        #region Out-Intro Camera Zoom

        if (outroCameraZoom_bol == true)
        {
            // Mathf.Lerp clamps t to 0–1. Example: with a 1.2 s duration and 0.6 s elapsed, t is
            // 0.5, and SmoothStep from 2.2 to 1.2 gives 1.7.
            outroCameraZoom_t = Mathf.Lerp(0, 1, (Time.time - outroCameraZoomStartTime) / cameraZoomDuration);
            Camera.main.orthographicSize = Mathf.SmoothStep(cameraZoomStartPos, cameraZoomEndPos, outroCameraZoom_t);
            // At t = 1, SmoothStep returns the end value exactly, so this equality check ends the
            // animation.
            if (Camera.main.orthographicSize == cameraZoomEndPos) outroCameraZoom_bol = false;
        }

        #endregion

        #region CameraTransform

        if (animationCameraTransform_bol == true)
        {
            animationCameraTransform_t = Mathf.Lerp(0, 1, (Time.time - animationCameraTransformStartTime) / animationCameraTransformDuration);
            Camera.main.transform.position = Vector3.Lerp(animationCameraTransformStartPos, animationCameraTransformEndPos, animationCameraTransform_t);
            // Vector3 == compares within a small tolerance in Unity, so the move stops once t
            // reaches 1.
            if (Camera.main.transform.position == animationCameraTransformEndPos) animationCameraTransform_bol = false;
        }

        #endregion

    }

    #endregion



    #region Clickable Items


   /// <summary>
   /// pos is unboxed as Vector3, so a caller must pass a boxed Vector3. A boxed Vector2 would throw
   /// InvalidCastException. Both callers in Update pass Vector3.
   /// </summary>
   public virtual void checkTouch(object pos)
    {
        Vector3 testPointUIBtn = default(Vector3);
        Vector2 touchPointPosForUIBtn = default(Vector2);
        Vector3 testPointClickLvl = default(Vector3);
        Vector2 touchPointPosForClickLvl = default(Vector2);

        if (platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer)
        {
            // The same screen point is converted through guiCamera for the UI buttons and through
            // the main camera for the zone button. This lets each hit-test run in the space of the
            // camera showing it.
            testPointUIBtn = guiCamera.ScreenToWorldPoint((Vector3)pos);
            touchPointPosForUIBtn = new Vector2(testPointUIBtn.x, testPointUIBtn.y);
        }
        else
        {
            testPointUIBtn = guiCamera.ScreenToWorldPoint((Vector3)pos);
            touchPointPosForUIBtn = new Vector2(testPointUIBtn.x, testPointUIBtn.y);
        }
        if (platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer)
        {
            testPointClickLvl = Camera.main.ScreenToWorldPoint((Vector3)pos);
            touchPointPosForClickLvl = new Vector2(testPointClickLvl.x, testPointClickLvl.y);
        }
        else
        {
            testPointClickLvl = Camera.main.ScreenToWorldPoint((Vector3)pos);
            touchPointPosForClickLvl = new Vector2(testPointClickLvl.x, testPointClickLvl.y);
        }

        var hitUIBtn = Physics2D.OverlapPoint(touchPointPosForUIBtn); // no layer mask, reacts on any layer
        // OverlapPoint returns a single collider, so when colliders overlap only one of them is
        // checked by name.
        var hitclickLvl = Physics2D.OverlapPoint(touchPointPosForClickLvl);

        if (hitUIBtn)
        {

            if (hitUIBtn.transform.gameObject.name == "back_btn")
            {
                BackToSpace();

            }

            if (hitUIBtn.transform.gameObject.name == "back_btn2")
            {
                // Loads a scene by name, so a scene with that exact name must be in the build
                // settings.
                UnityEngine.SceneManagement.SceneManager.LoadScene("main-menu2");

            }

            if (hitUIBtn.transform.gameObject.name == "reload_btn")
            {
                UnityEngine.SceneManagement.SceneManager.LoadScene("space");
            }

        }

        if (hitclickLvl)
        {

            // Only blueZone_btn is recognized in the main camera's space.
            if (hitclickLvl.transform.gameObject.name == "blueZone_btn") ZoomOnZone("blue");


        }
    }


    #endregion

    #region Place Stars Prefabs Start
    /// <summary>
    /// Each placeholder with a known name is replaced by a prefab instance at its position. The
    /// instance gets its alpha and animation delays, starts animating, and is renamed to the
    /// runtime name that SpawnSprites, HideStars and ShowStars look for.
    /// </summary>
    public virtual void PlaceStarts()
    {

        //find gameobjects that would be replace with real stars
        GameObject[] gos = (GameObject[])FindObjectsOfType(typeof(GameObject));
        // gos is a snapshot taken before any instancing, so new stars are never re-matched in this
        // pass.
        foreach (GameObject go in gos) if (go)

            {
                //Glow Effect Properties Hold On StartUp
                if (go.name.Contains("glowshape"))
                {
                    // Glow shapes are not replaced. Only their current alpha is set to
                    // GlowBSOpacity.
                    float opacityCtrlVar3 = GlowBSOpacity;
                    Color colorCtrlVar3 = go.GetComponent<TransitionManager>().GetComponent<SpriteRenderer>().color;
                    colorCtrlVar3.a = opacityCtrlVar3;
                    go.GetComponent<TransitionManager>().GetComponent<SpriteRenderer>().color = colorCtrlVar3;
                }

                #region ReplacingWhitesStars
                if (go.name == "star_mid")
                {
                    GameObject whiteStarInitiate = GameObject.Instantiate(starMid_prefab, go.transform.position, starMid_prefab.transform.rotation);
                    whiteStarInitiate.transform.parent = spaceHolderObj.transform;
                    float opacityCtrlVar1 = midStar_opacity;
                    Color colorCtrlVar1 = whiteStarInitiate.GetComponent<SpriteRenderer>().color;
                    colorCtrlVar1.a = opacityCtrlVar1;
                    whiteStarInitiate.GetComponent<SpriteRenderer>().color = colorCtrlVar1;
                    whiteStarInitiate.GetComponent<StartSpaceController>().minDelay = midStar_minDelay;
                    whiteStarInitiate.GetComponent<StartSpaceController>().maxDelay = midStar_maxDelay;
                    whiteStarInitiate.GetComponent<StartSpaceController>().AnimateAfterDelay();
                    whiteStarInitiate.name = "mid";
                    // Destroy takes effect at the end of the frame, so the remaining checks on
                    // this object in the same iteration still see it.
                    Destroy(go);
                }

                if (go.name == "ultrastar_dum")
                {
                    GameObject whiteStarInitiate = GameObject.Instantiate(starUltra_prefab, go.transform.position, starUltra_prefab.transform.rotation);
                    whiteStarInitiate.transform.parent = spaceHolderObj.transform;
                    float opacityCtrlVar2 = ultraStar_opacity;
                    Color colorCtrlVar2 = whiteStarInitiate.GetComponent<SpriteRenderer>().color;
                    colorCtrlVar2.a = opacityCtrlVar2;
                    whiteStarInitiate.GetComponent<SpriteRenderer>().color = colorCtrlVar2;
                    whiteStarInitiate.GetComponent<StartSpaceController>().minDelay = ultraStar_minDelay;
                    whiteStarInitiate.GetComponent<StartSpaceController>().maxDelay = ultraStar_maxDelay;
                    whiteStarInitiate.GetComponent<StartSpaceController>().AnimateAfterDelay();
                    whiteStarInitiate.name = "ultrastar";
                    Destroy(go);
                }
                if (go.name == "star_small")
                {
                    GameObject whiteStarInitiate = GameObject.Instantiate(starMid_prefab, go.transform.position, starMid_prefab.transform.rotation);
                    whiteStarInitiate.transform.parent = spaceHolderObj.transform;
                    float opacityCtrlVar3 = smallStar_opacity;
                    Color colorCtrlVar3 = whiteStarInitiate.GetComponent<SpriteRenderer>().color;
                    colorCtrlVar3.a = opacityCtrlVar3;
                    whiteStarInitiate.GetComponent<SpriteRenderer>().color = colorCtrlVar3;
                    whiteStarInitiate.GetComponent<StartSpaceController>().minDelay = smallStar_minDelay;
                    whiteStarInitiate.GetComponent<StartSpaceController>().maxDelay = smallStar_maxDelay;
                    whiteStarInitiate.GetComponent<StartSpaceController>().AnimateAfterDelay();
                    whiteStarInitiate.name = "small";
                    Destroy(go);
                }
                if (go.name == "star_medium")
                {
                    // Built from starBiger_prefab and named "medium", which gives it the big-star
                    // delays and opacity.
                    GameObject whiteStarInitiate = GameObject.Instantiate(starBiger_prefab, go.transform.position, starMid_prefab.transform.rotation);
                    whiteStarInitiate.transform.parent = spaceHolderObj.transform;
                    float opacityCtrlVar4 = bigStar_opacity;
                    Color colorCtrlVar4 = whiteStarInitiate.GetComponent<SpriteRenderer>().color;
                    colorCtrlVar4.a = opacityCtrlVar4;
                    whiteStarInitiate.GetComponent<SpriteRenderer>().color = colorCtrlVar4;
                    whiteStarInitiate.GetComponent<StartSpaceController>().minDelay = bigStar_minDelay;
                    whiteStarInitiate.GetComponent<StartSpaceController>().maxDelay = bigStar_maxDelay;
                    whiteStarInitiate.GetComponent<StartSpaceController>().AnimateAfterDelay();
                    whiteStarInitiate.name = "medium";
                    Destroy(go);
                }

                #endregion

                //-------------------------------------------------------------------------

                #region ReplacingBlueStars
                if (go.name == "start_blue")
                {

                    GameObject blueStarSprite = null;
                    // Values 6 to 9 pick the bigger prefab, about 4 times in 10. Otherwise the mid
                    // prefab is used.
                    int randomization = Random.Range(0, 10);

                    if (randomization > 5) blueStarSprite = starBiger_prefab;
                    else blueStarSprite = starMid_prefab;

                    Color blueStarCol = default(Color);
                    int randomColor = Random.Range(0, 10);

                    if (randomColor > 0) blueStarCol = colorBlueStar;
                    else blueStarCol = colorBlueStar2;

                    GameObject whiteStarInitiate = GameObject.Instantiate(blueStarSprite, go.transform.position, blueStarSprite.transform.rotation);
                    whiteStarInitiate.transform.parent = spaceHolderObj.transform;
                    // The chosen color is applied whole, and then its alpha is replaced by
                    // colorStar_opacity. This means the inspector color's own alpha is never used.
                    whiteStarInitiate.GetComponent<SpriteRenderer>().color = blueStarCol;
                    float opacityCtrlVar5 = colorStar_opacity;
                    Color colorCtrlVar5 = whiteStarInitiate.GetComponent<SpriteRenderer>().color;
                    colorCtrlVar5.a = opacityCtrlVar5;
                    whiteStarInitiate.GetComponent<SpriteRenderer>().color = colorCtrlVar5;
                    whiteStarInitiate.GetComponent<StartSpaceController>().minDelay = colorStar_minDelay;
                    whiteStarInitiate.GetComponent<StartSpaceController>().maxDelay = colorStar_maxDelay;
                    whiteStarInitiate.GetComponent<StartSpaceController>().AnimateAfterDelay();
                    whiteStarInitiate.name = "blue_colstar";
                    Destroy(go);
                }
                #endregion

                #region ReplacingGreenStars
                if (go.name == "start_green")
                {

                    GameObject blueStarSprite = null;
                    int randomization = Random.Range(0, 10);

                    if (randomization > 5) blueStarSprite = starBiger_prefab;
                    else blueStarSprite = starMid_prefab;

                    Color blueStarCol = default(Color);
                    int randomColor = Random.Range(0, 10);

                    if (randomColor > 0) blueStarCol = colorGreenStar;
                    else blueStarCol = colorGreenStar2;

                    GameObject whiteStarInitiate = GameObject.Instantiate(blueStarSprite, go.transform.position, blueStarSprite.transform.rotation);
                    whiteStarInitiate.transform.parent = spaceHolderObj.transform;
                    whiteStarInitiate.GetComponent<SpriteRenderer>().color = blueStarCol;
                    float opacityCtrlVar6 = colorStar_opacity;
                    Color colorCtrlVar6 = whiteStarInitiate.GetComponent<SpriteRenderer>().color;
                    colorCtrlVar6.a = opacityCtrlVar6;
                    whiteStarInitiate.GetComponent<SpriteRenderer>().color = colorCtrlVar6;
                    whiteStarInitiate.GetComponent<StartSpaceController>().minDelay = colorStar_minDelay;
                    whiteStarInitiate.GetComponent<StartSpaceController>().maxDelay = colorStar_maxDelay;
                    whiteStarInitiate.GetComponent<StartSpaceController>().AnimateAfterDelay();
                    whiteStarInitiate.name = "green_colstar";
                    Destroy(go);
                }
                #endregion

                #region ReplacingVioletStars
                if (go.name == "start_violet")
                {

                    GameObject blueStarSprite = null;
                    int randomization = Random.Range(0, 10);

                    if (randomization > 5) blueStarSprite = starBiger_prefab;
                    else blueStarSprite = starMid_prefab;

                    Color blueStarCol = default(Color);
                    int randomColor = Random.Range(0, 10);

                    if (randomColor > 0) blueStarCol = colorVioletStar;
                    else blueStarCol = colorVioletStar2;

                    GameObject whiteStarInitiate = GameObject.Instantiate(blueStarSprite, go.transform.position, blueStarSprite.transform.rotation);
                    whiteStarInitiate.transform.parent = spaceHolderObj.transform;
                    whiteStarInitiate.GetComponent<SpriteRenderer>().color = blueStarCol;
                    float opacityCtrlVar7 = colorStar_opacity;
                    Color colorCtrlVar7 = whiteStarInitiate.GetComponent<SpriteRenderer>().color;
                    colorCtrlVar7.a = opacityCtrlVar7;
                    whiteStarInitiate.GetComponent<SpriteRenderer>().color = colorCtrlVar7;
                    whiteStarInitiate.GetComponent<StartSpaceController>().minDelay = colorStar_minDelay;
                    whiteStarInitiate.GetComponent<StartSpaceController>().maxDelay = colorStar_maxDelay;
                    whiteStarInitiate.GetComponent<StartSpaceController>().AnimateAfterDelay();
                    whiteStarInitiate.name = "violet_colstar";
                    Destroy(go);

                }
                #endregion

                #region ReplacingYellowStars
                if (go.name == "start_yellow")
                {

                    GameObject blueStarSprite = null;
                    int randomization = Random.Range(0, 10);

                    if (randomization > 5) blueStarSprite = starBiger_prefab;
                    else blueStarSprite = starMid_prefab;

                    Color blueStarCol = default(Color);
                    int randomColor = Random.Range(0, 10);

                    if (randomColor > 0) blueStarCol = colorYellowStar;
                    else blueStarCol = colorYellowStar2;

                    GameObject whiteStarInitiate = GameObject.Instantiate(blueStarSprite, go.transform.position, blueStarSprite.transform.rotation);
                    whiteStarInitiate.transform.parent = spaceHolderObj.transform;
                    whiteStarInitiate.GetComponent<SpriteRenderer>().color = blueStarCol;
                    float opacityCtrlVar8 = colorStar_opacity;
                    Color colorCtrlVar8 = whiteStarInitiate.GetComponent<SpriteRenderer>().color;
                    colorCtrlVar8.a = opacityCtrlVar8;
                    whiteStarInitiate.GetComponent<SpriteRenderer>().color = colorCtrlVar8;
                    whiteStarInitiate.GetComponent<StartSpaceController>().minDelay = colorStar_minDelay;
                    whiteStarInitiate.GetComponent<StartSpaceController>().maxDelay = colorStar_maxDelay;
                    whiteStarInitiate.GetComponent<StartSpaceController>().AnimateAfterDelay();
                    whiteStarInitiate.name = "yellow_colstar";
                    Destroy(go);
                }
                #endregion

                #region ReplacingParlaxaStars
                // Parallax stars are not parented to spaceHolderObj, so drags do not move them.
                // They start fully transparent and loop their animation constantly. HideStars
                // fades them in through the pxb/pxs names, and ShowStars fades them out.
                if (go.name.Contains("parlaxa"))
                {

                    GameObject blueStarSprite2 = null;
                    int randomization = Random.Range(0, 10);
                    float opacityCtrlVar9 = default(float);
                    string tagStar = null;

                    if (randomization > 5)
                    {
                        blueStarSprite2 = starBiger_prefab;
                        opacityCtrlVar9 = 0;
                        tagStar = "pxb";
                    }
                    else
                    {
                        blueStarSprite2 = starMid_prefab;
                        opacityCtrlVar9 = 0;
                        tagStar = "pxs";
                    }

                    int randomPlace = Random.Range(0, 10);
                    GameObject whiteStarInitiate = GameObject.Instantiate(blueStarSprite2, go.transform.position, blueStarSprite2.transform.rotation);
                    float opacityCtrlVar10 = opacityCtrlVar9;
                    Color colorCtrlVar10 = whiteStarInitiate.GetComponent<SpriteRenderer>().color;
                    colorCtrlVar10.a = opacityCtrlVar10;
                    whiteStarInitiate.GetComponent<SpriteRenderer>().color = colorCtrlVar10;
                    whiteStarInitiate.GetComponent<StartSpaceController>().minDelay = colorStar_minDelay;
                    whiteStarInitiate.GetComponent<StartSpaceController>().maxDelay = colorStar_maxDelay;
                    whiteStarInitiate.GetComponent<StartSpaceController>().animateConstantLoop_bol = true;
                    whiteStarInitiate.GetComponent<StartSpaceController>().AnimateAfterDelay();
                    whiteStarInitiate.layer = 16; //forced into parlaxa layer
                    whiteStarInitiate.name = tagStar;
                    Destroy(go);
                }
                #endregion

            }


    }
    #endregion

   #region Camera Transform Movement

    /// <summary>
    /// The start value is taken from the current orthographic size. Calling this during a running
    /// zoom restarts from the in-between size, with a fresh duration.
    /// </summary>
    public virtual void CameraZoomAnimation(float endpos, float duration)
    {
        outroCameraZoomStartTime = Time.time;
        cameraZoomDuration = duration;
        cameraZoomStartPos = Camera.main.orthographicSize;
        cameraZoomEndPos = endpos;
        outroCameraZoom_bol = true;
    }

    /// <summary>
    /// Works like CameraZoomAnimation but for camera position. A new call replaces any move that is
    /// still running.
    /// </summary>
    public virtual void CameraMoveToCoordinate( Vector3 vector3,  float duration)
    {
        animationCameraTransformStartTime = Time.time;
        animationCameraTransformDuration = duration;
        animationCameraTransformStartPos = Camera.main.transform.position;
        animationCameraTransformEndPos = vector3;
        animationCameraTransform_bol = true;
    }

    #endregion

    public virtual void Main()
    {
    }
}
