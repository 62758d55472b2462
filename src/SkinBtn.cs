/*
 * A skin selection button that redraws itself from skin data. SetSkin applies the sprite,
 * background colour, locked dimming, stamina text, selection marker and lock icon at once. The
 * ChangeSkin coroutine applies the same content after a delay, hidden behind a mask that
 * TransitionManager fades in and out. Both read stamina and lock state from StaminaManager and
 * CampaingUnlocksManager on the main camera, and send this object to the camera through
 * CallForLanguageVersion. LanguageGridReceived then reapplies a font to the TextMesh children.
 */
using UnityEngine;
using UnityScript.Lang;
using System;
using System.Collections;
using Boo.Lang.Runtime;
using Array = UnityScript.Lang.Array;

[Serializable]
public class SkinBtn : MonoBehaviour
{
    public GameObject mask;
    public GameObject spriteHolder;
    public GameObject bgObj;
    public int id;
    public GameObject selectedIco;
    public GameObject outline_go;
    public GameObject rarityOutline;
    public GameObject staminaTxt1;
    public GameObject staminaTxt2;
    public GameObject staminaIco;
    public GameObject lockIco;

    /// <summary>
    /// Seconds for each mask fade; ChangeSkin waits this long after starting the fade-in, so the
    /// content swap happens while the mask is covering the button.
    /// </summary>
    private float maskAnimTime = 0.15f;

    /// <summary>
    /// Last result of GetStaminaInfoSpecific; elements 0 and 1 are joined with a slash into
    /// staminaTxt1.
    /// </summary>
    private Array staminaDataArray;

    /// <summary>
    /// Set from the first element of the language array; starts at 0, and only the value 0 triggers
    /// the font swap.
    /// </summary>
    private int languageNumber = new int();

    public virtual void Start() {}

    public virtual void Update() {}

    /// <summary>
    /// id is assigned before the first wait, so it already holds the new value during the delay.
    /// With delay 0.1 the content is swapped at 0.25 s, and the mask fade-out starts right after,
    /// without waiting for it to finish.
    /// </summary>
    public virtual IEnumerator ChangeSkin(float delay, int idvar, Sprite sprite, Color color, int unlocked, int selectedskinid, Color rariryColor) {
        this.id = idvar;
        yield return new WaitForSeconds(delay);
        ((TransitionManager)this.mask.GetComponent(typeof(TransitionManager))).Opacity1Transition(this.maskAnimTime, this.mask, 1);
        yield return new WaitForSeconds(this.maskAnimTime);
        ((SpriteRenderer)this.spriteHolder.GetComponent(typeof(SpriteRenderer))).sprite = sprite;
        ((SpriteRenderer)this.bgObj.GetComponent(typeof(SpriteRenderer))).color = color;
        // An unlocked value of 0 draws the sprite at 25% alpha and hides the stamina icon. Any
        // other value restores full alpha and shows stamina.
        if (unlocked == 0) {
            Color spriteColor = ((SpriteRenderer)this.spriteHolder.GetComponent(typeof(SpriteRenderer))).color;
            spriteColor.a = 0.25f;
            ((SpriteRenderer)this.spriteHolder.GetComponent(typeof(SpriteRenderer))).color = spriteColor;
            this.staminaIco.SetActive(false);
        }
        else {
            Color spriteColor = ((SpriteRenderer)this.spriteHolder.GetComponent(typeof(SpriteRenderer))).color;
            spriteColor.a = 1;
            ((SpriteRenderer)this.spriteHolder.GetComponent(typeof(SpriteRenderer))).color = spriteColor;
            this.staminaIco.SetActive(true);
            // Stamina text is built as element 0 + "/" + element 1, so values 3 and 5 display as
            // "3/5".
            this.staminaDataArray = ((StaminaManager)Camera.main.GetComponent(typeof(StaminaManager))).GetStaminaInfoSpecific(idvar);
            ((TextMesh)this.staminaTxt1.GetComponent(typeof(TextMesh))).text = RuntimeServices.Coerce(RuntimeServices.op_Addition(RuntimeServices.op_Addition(this.staminaDataArray[0], "/"), this.staminaDataArray[1]), typeof(string)) as string;
            // Passes this button's GameObject to any CallForLanguageVersion method on components
            // of the main camera.
            Camera.main.SendMessage("CallForLanguageVersion", gameObject);
        }
        // Compared against the id just assigned. A match shows selectedIco at full alpha and sets
        // the outline Animator's "active" bool to true; otherwise the icon goes transparent and
        // the bool is set to false.
        if (selectedskinid == this.id) {
            Color selectedColor = ((SpriteRenderer)this.selectedIco.GetComponent(typeof(SpriteRenderer))).color;
            selectedColor.a = 1;
            ((SpriteRenderer)this.selectedIco.GetComponent(typeof(SpriteRenderer))).color = selectedColor;
            ((Animator)this.outline_go.GetComponent(typeof(Animator))).SetBool("active", true);
        }
        else {
            Color selectedColor = ((SpriteRenderer)this.selectedIco.GetComponent(typeof(SpriteRenderer))).color;
            selectedColor.a = 0;
            ((SpriteRenderer)this.selectedIco.GetComponent(typeof(SpriteRenderer))).color = selectedColor;
            ((Animator)this.outline_go.GetComponent(typeof(Animator))).SetBool("active", false);
        }
        // CheckForLock may return null. A null result, or a first element other than 1, hides the
        // lock icon.
        Array lockedCampaingInfo = ((CampaingUnlocksManager)Camera.main.GetComponent(typeof(CampaingUnlocksManager))).CheckForLock(id);
        if (!RuntimeServices.EqualityOperator(lockedCampaingInfo, null)) {
            int lockedInt = 0;
            // Element 0 must unbox to an int, or the unboxing throws.
            lockedInt = RuntimeServices.UnboxInt32(lockedCampaingInfo[0]);
            if (lockedInt == 1) this.lockIco.SetActive(true);
            else this.lockIco.SetActive(false);
        }
        else this.lockIco.SetActive(false);
        ((TransitionManager)this.mask.GetComponent(typeof(TransitionManager))).Opacity1Transition(this.maskAnimTime, this.mask, 0);
    }

    /// <summary>
    /// Same content steps as ChangeSkin, applied immediately with no delay, mask fade or waits.
    /// </summary>
    public virtual void SetSkin(Sprite sprite, int idvar, Color color, int unlocked, int selectedskinid, Color rariryColor) {
        this.id = idvar;
        ((SpriteRenderer)this.spriteHolder.GetComponent(typeof(SpriteRenderer))).sprite = sprite;
        ((SpriteRenderer)this.bgObj.GetComponent(typeof(SpriteRenderer))).color = color;
        if (unlocked == 0) {
            Color spriteColor = ((SpriteRenderer)this.spriteHolder.GetComponent(typeof(SpriteRenderer))).color;
            spriteColor.a = 0.25f;
            ((SpriteRenderer)this.spriteHolder.GetComponent(typeof(SpriteRenderer))).color = spriteColor;
            this.staminaIco.SetActive(false);
        }
        else {
            Color spriteColor = ((SpriteRenderer)this.spriteHolder.GetComponent(typeof(SpriteRenderer))).color;
            spriteColor.a = 1;
            ((SpriteRenderer)this.spriteHolder.GetComponent(typeof(SpriteRenderer))).color = spriteColor;
            this.staminaIco.SetActive(true);
            this.staminaDataArray = ((StaminaManager)Camera.main.GetComponent(typeof(StaminaManager))).GetStaminaInfoSpecific(idvar);
            ((TextMesh)this.staminaTxt1.GetComponent(typeof(TextMesh))).text = RuntimeServices.Coerce(RuntimeServices.op_Addition(RuntimeServices.op_Addition(this.staminaDataArray[0], "/"), this.staminaDataArray[1]), typeof(string)) as string;
            Camera.main.SendMessage("CallForLanguageVersion", gameObject);
        }
        if (selectedskinid == this.id) {
            Color selectedColor = ((SpriteRenderer)this.selectedIco.GetComponent(typeof(SpriteRenderer))).color;
            selectedColor.a = 1;
            ((SpriteRenderer)this.selectedIco.GetComponent(typeof(SpriteRenderer))).color = selectedColor;
            ((Animator)this.outline_go.GetComponent(typeof(Animator))).SetBool("active", true);
        }
        else {
            Color selectedColor = ((SpriteRenderer)this.selectedIco.GetComponent(typeof(SpriteRenderer))).color;
            selectedColor.a = 0;
            ((SpriteRenderer)this.selectedIco.GetComponent(typeof(SpriteRenderer))).color = selectedColor;
            ((Animator)this.outline_go.GetComponent(typeof(Animator))).SetBool("active", false);
        }
        // Same lock check as in ChangeSkin: the icon is shown only when element 0 equals 1.
        Array lockInfo;
        lockInfo = ((CampaingUnlocksManager)Camera.main.GetComponent(typeof(CampaingUnlocksManager))).CheckForLock(id);
        if (!RuntimeServices.EqualityOperator(lockInfo, null)) {
            int lockedInt = 0;
            lockedInt = RuntimeServices.UnboxInt32(lockInfo[0]);
            if (lockedInt == 1) this.lockIco.SetActive(true);
            else this.lockIco.SetActive(false);
        }
        else this.lockIco.SetActive(false);
    }

    /// <summary>
    /// Reads the language number from element 0 and a font from element 2; element 1 is not read.
    /// The font value is coerced when it is not already a Font.
    /// </summary>
    public virtual void LanguageGridReceived(Array arr) {
        object fontValue;
        this.languageNumber = RuntimeServices.UnboxInt32(arr[0]);
        fontValue = arr[2];
        if (!(fontValue is Font)) {
            fontValue = RuntimeServices.Coerce(fontValue, typeof(Font));
        }
        Font thisFont = (Font)fontValue;
        Component[] childList;
        // Only language 0 changes fonts. Any other value leaves every TextMesh as it is.
        if (this.languageNumber == 0) {
            // GetComponentsInChildren also returns this object's own Transform, so a TextMesh on
            // the button itself is updated too.
            childList = gameObject.GetComponentsInChildren(typeof(Transform));
            GameObject obj;
            Renderer ren;
            for (int i = 0; i < childList.Length; ++i) {
                obj = ((Transform)childList[i]).gameObject;
                // The cast relies on Unity's object-to-bool check, so children without a TextMesh
                // are skipped.
                if ((bool)(TextMesh)obj.GetComponent(typeof(TextMesh))) {
                    ((TextMesh)obj.GetComponent(typeof(TextMesh))).font = thisFont;
                    ren = (Renderer)obj.GetComponent(typeof(Renderer));
                    // The renderer's shared material is set to the font's material so glyphs are
                    // drawn from the new font's texture rather than the previous one.
                    ren.sharedMaterial = thisFont.material;
                    ((TextMesh)obj.GetComponent(typeof(TextMesh))).fontStyle = FontStyle.Normal;
                }
            }
        }
    }
}
