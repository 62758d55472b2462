/*
 * Runs a focus cutscene around one chosen object. SetFocusElement spawns a see-through background
 * that fades in and a cat that slides in from one side, then moves the object in depth against the
 * background and starts the short laser burst in DoPow. Update passes each new touch or left click
 * to checkTouch, and tapping the focused object starts HideFocus. HideFocus reverses both
 * transitions, restores the object's depth and renderer state, and destroys the spawned objects.
 * The fields carry state from SetFocusElement to HideFocus, so HideFocus relies on SetFocusElement
 * having run first.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ElementFocusController : MonoBehaviour
{
    public GameObject catPrefab;
    public GameObject bgObj_prefab;
    protected GameObject catObj;
    protected GameObject bgObj;
    protected GameObject focusElement;
    protected float preFocusZPos;
    protected float catSpawnXPos;
    protected float catEndXPos;
    protected bool focusButtonActive_bol;
    protected bool wasFocusRendererOff_bol;
    protected GameObject laserHeadObj;
    protected GameObject laserMask;
    public Camera cameraGUIObj;
    protected bool endMenuBtnsOn_bol;
    protected RuntimePlatform platform = Application.platform;
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // On Android and iOS only the first touch in its Began phase counts, and elsewhere only
        // the frame the left button goes down, so each tap or click gives one check.
        if (platform == RuntimePlatform.Android
            || platform == RuntimePlatform.IPhonePlayer)
        {
            if (Input.touchCount > 0)
            {
                if (Input.GetTouch(0).phase == TouchPhase.Began)
                {
                    Vector3 pos;
                    pos = Input.GetTouch(0).position;
                    checkTouch(pos);
                }
            }
        }
        else if (Input.GetMouseButtonDown(0))
            checkTouch(Input.mousePosition);
    }

    public virtual IEnumerator SetFocusElement(GameObject gameobjectVar, string side)
    {
        // These lookups match the names given to the spawned objects below, so a call while either
        // object exists does nothing.
        if (GameObject.Find("focusCutsceneBg") == null // So it doesn't spaw two cutscenes
            && GameObject.Find("focusCatMaster") == null)
        {
            focusButtonActive_bol = true;
            focusElement = gameobjectVar;
            bgObj = (GameObject)Instantiate(bgObj_prefab, new Vector3(bgObj_prefab.transform.position.x, bgObj_prefab.transform.position.y, bgObj_prefab.transform.position.z), bgObj_prefab.transform.rotation);
            bgObj.name = "focusCutsceneBg";
            // The background starts fully transparent and fades to 0.9 alpha over 0.4 seconds.
            int startAlpha = 0;
            Color bgColor = bgObj.GetComponent<SpriteRenderer>().color;
            bgColor.a = startAlpha;
            bgObj.GetComponent<SpriteRenderer>().color = bgColor;
            // HideFocus reads this back to return the element to its original depth.
            preFocusZPos = (focusElement.transform).position.z; // to store where it was
            float focusZ = (bgObj.transform).position.z - 0.2f;
            Vector3 focusPos = focusElement.transform.position;
            focusPos.z = focusZ;
            focusElement.transform.position = focusPos;
            bgObj.GetComponent<TransitionManager>().Opacity1Transition(0.4f, bgObj, 0.9f);
            // The flag records that the renderer was switched on here, so HideFocus switches only
            // that one off again.
            if (focusElement.GetComponent<SpriteRenderer>() && !focusElement.GetComponent<SpriteRenderer>().enabled)
            {
                wasFocusRendererOff_bol = true;
                focusElement.GetComponent<SpriteRenderer>().enabled = true;
            }
            // Any side other than "left" uses the right: "left" spawns the cat at x -6 and slides
            // it to -1.62, otherwise from 6 to 1.62.
            if (side == "left") { catSpawnXPos = -6; catEndXPos = -1.62f; }
            else { catSpawnXPos = 6; catEndXPos = 1.62f; }
            catObj = (GameObject)Instantiate(catPrefab, new Vector3(catSpawnXPos, (catPrefab.transform).position.y, (bgObj_prefab.transform).position.z - 0.5f), catPrefab.transform.rotation);
            catObj.name = "focusCatMaster";
            // These are looked up after the cat is spawned, and DoPow plays nothing if the head is
            // not found.
            laserHeadObj = GameObject.Find("cat_head_focus");
            laserMask = GameObject.Find("laserMaskFocus");
            catObj.GetComponent<TransitionManager>().Move1Transition(0.2f, catObj, new Vector3(catEndXPos, (catObj.transform).position.y, (catObj.transform).position.z));

            // Waits out the cat's 0.2-second slide before firing.
            yield return new WaitForSeconds(0.2f);
            StartCoroutine(DoPow());
        }
    }

    public virtual IEnumerator DoPow()
    {
        if (laserHeadObj != null && laserHeadObj != null)
        {
            FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/Pow", new Vector3(0, 0, 0));
            laserHeadObj.GetComponent<Animator>().SetBool("idle", false);
            laserHeadObj.GetComponent<Animator>().SetBool("shoting", true);
            laserMask.GetComponent<SpriteRenderer>().enabled = true;
            // The 0.1-second wait keeps the shooting animation and mask visible, and the check
            // below repeats because the objects may be destroyed meanwhile.
            yield return new WaitForSeconds(0.1f);

            if (laserHeadObj != null && laserHeadObj != null
                && laserMask != null && laserMask != null)
            {
                laserHeadObj.GetComponent<Animator>().SetBool("idle", true);
                laserHeadObj.GetComponent<Animator>().SetBool("shoting", false);
                laserMask.GetComponent<SpriteRenderer>().enabled = false;
            }
        }
    }
    public virtual void checkTouch(System.Object pos)
    {
        Vector3 wp;
        Vector2 touchPos;

        Vector3 wp2;
        Vector2 touchPos2;

        if (platform == RuntimePlatform.Android
            || platform == RuntimePlatform.IPhonePlayer)
        {
            wp = cameraGUIObj.ScreenToWorldPoint((Vector3)pos);
            wp2 = cameraGUIObj.ScreenToWorldPoint((Vector3)pos);

            touchPos = new Vector2(wp.x, wp.y);
            touchPos2 = new Vector2(wp2.x, wp2.y);
        }
        else
        {
            wp = cameraGUIObj.ScreenToWorldPoint((Vector3)pos);
            wp2 = cameraGUIObj.ScreenToWorldPoint((Vector3)pos);

            touchPos = new Vector2(wp.x, wp.y);
            touchPos2 = new Vector2(wp2.x, wp2.y);
        }

        // The hit is matched by name, so any collider whose object shares the focus element's name
        // also closes the cutscene.
        Collider2D hit2d = Physics2D.OverlapPoint(touchPos);
        Collider2D hit2dMoving = Physics2D.OverlapPoint(touchPos2);
        if (hit2d && focusButtonActive_bol 
            && hit2d.transform.gameObject.name == focusElement.gameObject.name
            && focusElement != null)
        {
            // Clearing the flag first stops later taps from starting a second HideFocus.
            focusButtonActive_bol = false;
            StartCoroutine(HideFocus());
        }
    }

    public virtual IEnumerator HideFocus()
    {
        bgObj.GetComponent<TransitionManager>().Opacity1Transition(0.2f, bgObj, 0f);
        catObj.GetComponent<TransitionManager>().Move1Transition(0.2f, catObj, new Vector3(catSpawnXPos, (catObj.transform).position.y, (catObj.transform).position.z));
        // Waits for the 0.2-second fade and slide back before restoring the element and destroying
        // objects.
        yield return new WaitForSeconds(0.2f);
        float z = preFocusZPos;
        Vector3 focusPos = focusElement.transform.position;
        focusPos.z= z;
        focusElement.transform.position = focusPos;
        if (focusElement.GetComponent<SpriteRenderer>() && wasFocusRendererOff_bol)
        {
            wasFocusRendererOff_bol = false;
            focusElement.GetComponent<SpriteRenderer>().enabled = false;
        }

        // Destroying these removes the names SetFocusElement looks for, which lets a new cutscene
        // start.
        GameObject.Destroy(bgObj);
        GameObject.Destroy(catObj);
    }

}
