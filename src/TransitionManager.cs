/*
 * Drives simple time-based tweens and shakes, with each kind of animation kept in its own fixed
 * set of fields. A public method starts a channel: it records Time.time, the duration, the target
 * and the target's current value as the start, then raises that channel's flag. Every frame,
 * Update turns elapsed time into an eased 0 to 1 progress with Mathf.SmoothStep, interpolates from
 * start to end and writes the result, then clears the flag once progress reaches 1. Shakes instead
 * jitter around a saved origin, and their intensity drops by a fixed decay each frame. Each
 * channel holds one target, so starting it again replaces the earlier run.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[Serializable]
public class TransitionManager : MonoBehaviour
{
    /// <summary>
    /// Public, so Unity serializes it. When it is set, ShakeObject and ShakeCamera return to
    /// stickyShakePos_v3 instead of the target's position at the moment the shake starts. Start
    /// only captures that point if this is already true, so otherwise the point stays at
    /// Vector3.zero until RedeclareStickyShakePos is called.
    /// </summary>
    public bool StickyShake_bol;
    /// <summary>
    /// Rest point for sticky shakes, copied from the world position of the GameObject holding this
    /// component, not from the shaken target.
    /// </summary>
    private Vector3 stickyShakePos_v3;
    /// <summary>
    /// Once true, no channel inside the guarded block of Update advances any more, and no member of
    /// this class sets it back to false. The camera move sits outside that guard and keeps running.
    /// </summary>
    private bool allAnimationsDisabled_bol;
    /// <summary>
    /// Each animation channel below follows the same layout: a start time from Time.time, an active
    /// flag, the eased progress from the last frame, start and end values, a target and a duration.
    /// The ...DurationFix fields, c1_FL and ot1_LF start equal to the duration and count down by
    /// Time.deltaTime while their channel runs. Of these, only the text counter's ends its channel;
    /// the others end when progress reaches 1.
    /// </summary>
    private float outroCameraZoomStartTime;
    private bool outroCameraZoom_bol;
    private float outroCameraZoom_t;
    private Camera cameraZoomGameObject;
    private float cameraZoomDuration;
    private float cameraZoomEndPos;
    private float cameraZoomStartPos;
    private float cameraZoomDurationFix;
    /// <summary>
    /// State for the move started by CameraMoveToPosition, which moves this component's own
    /// GameObject rather than a camera passed in.
    /// </summary>
    private float animationCameraTransformStartTime;
    private bool animationCameraTransform_bol;
    private float animationCameraTransform_t;
    private float animationCameraTransformDuration;
    private Vector3 animationCameraTransformEndPos;
    private Vector3 animationCameraTransformStartPos;
    private float animationCameraTransformDurationFix;
    /// <summary>
    /// A second, independent zoom slot, so two cameras can zoom at once. Update handles it after
    /// the first slot, so if both target one camera, this slot's size is the one that stays each
    /// frame.
    /// </summary>
    private float outroCameraZoomStartTime2;
    private bool outroCameraZoom_bol2;
    private float outroCameraZoom_t2;
    private Camera cameraZoomGameObject2;
    private float cameraZoomDuration2;
    private float cameraZoomDuration2Fix;
    private float cameraZoomEndPos2;
    private float cameraZoomStartPos2;
    /// <summary>
    /// Local-space shake: the origin is the target's localPosition at the call, and the intensity
    /// is the current jitter radius, lowered by the decay once per frame.
    /// </summary>
    private float shakel_intensity;
    private float shakel_decay;
    private bool shakel_bool;
    private Vector3 shakel_originPosition;
    private GameObject shakel_obj;
    /// <summary>
    /// World-space shake of a GameObject; only x and y are jittered, and z is left as it is.
    /// </summary>
    private float shake_intensity;
    private float shake_decay;
    private bool shake_bool;
    private Vector3 shake_originPosition;
    private GameObject shake_obj;
    /// <summary>
    /// Camera shake moves all three axes of the camera's world position.
    /// </summary>
    private float shakeCam_intensity;
    private float shakeCam_decay;
    private bool shakeCam_bool;
    private Vector3 shakeCam_originPosition;
    private Camera shakeCam_obj;
    private float color1StartTime;
    private bool color1_bol;
    private float color1_t;
    private Color color1EndPos;
    private Color color1StartPos;
    private GameObject color1Obj;
    private float color1Duration;
    private float c1_FL;
    private float textmesh1StartTime;
    private bool textmesh1_bol;
    private float textmesh1_t;
    private float textmesh1EndPos;
    private float textmesh1StartPos;
    private GameObject textmesh1Obj;
    private float textmesh1Duration;
    private float textmesh1DurationFix;
    private float textmeshcolor1StartTime;
    private bool textmeshcolor1_bol;
    private float textmeshcolor1_t;
    private Color textmeshcolor1EndPos;
    private Color textmeshcolor1StartPos;
    private GameObject textmeshcolor1Obj;
    private float textmeshcolor1Duration;
    private float textmeshcolor1DurationFix;
    private float color2StartTime;
    private bool color2_bol;
    private float color2_t;
    private Color color2EndPos;
    private Color color2StartPos;
    private GameObject color2Obj;
    private float color2Duration;
    private float color2DurationFix;
    private float opacity1StartTime;
    private bool opacity1_bol;
    private float opacity1_t;
    private float opacity1EndPos;
    private float opacity1StartPos;
    private GameObject opacity1Obj;
    private float opacity1Duration;
    private float ot1_LF;
    private float scale1StartTime;
    private bool scale1_bol;
    private float scale1_t;
    private Vector3 scale1EndPos;
    private Vector3 scale1StartPos;
    private GameObject scale1Obj;
    private float scale1Duration;
    private float scale1DurationFix;
    private float scale2StartTime;
    private bool scale2_bol;
    private float scale2_t;
    private Vector3 scale2EndPos;
    private Vector3 scale2StartPos;
    private GameObject scale2Obj;
    private float scale2Duration;
    private float scale2DurationFix;
    private float movesingley1StartTime;
    private bool movesingley1_bol;
    private float movesingley1_t;
    private float movesingley1EndPos;
    private float movesingley1StartPos;
    private GameObject movesingley1Obj;
    private float movesingley1Duration;
    private float movesingley1DurationFix;
    private float move1StartTime;
    private bool move1_bol;
    private float move1_t;
    private Vector3 move1EndPos;
    private Vector3 move1StartPos;
    private GameObject move1Obj;
    private float move1Duration;
    private float move1DurationFix;
    private float movelocal1StartTime;
    private bool movelocal1_bol;
    private float movelocal1_t;
    private Vector3 movelocal1EndPos;
    private Vector3 movelocal1StartPos;
    private GameObject movelocal1Obj;
    private float movelocal1Duration;
    private float movelocal1DurationFix;
    private float move3StartTime;
    private bool move3_bol;
    private float move3_t;
    private Vector3 move3EndPos;
    private Vector3 move3StartPos;
    private GameObject move3Obj;
    private float move3Duration;
    private float move3DurationFix;
    private float move4StartTime;
    private bool move4_bol;
    private float move4_t;
    private Vector3 move4EndPos;
    private Vector3 move4StartPos;
    private GameObject move4Obj;
    private float move4Duration;
    private float move4DurationFix;
    private float move5StartTime;
    private bool move5_bol;
    private float move5_t;
    private Vector3 move5EndPos;
    private Vector3 move5StartPos;
    private GameObject move5Obj;
    private float move5Duration;
    private float move5DurationFix;
    private float move2StartTime;
    private bool move2_bol;
    private float move2_t;
    private Vector3 move2EndPos;
    private Vector3 move2StartPos;
    private GameObject move2Obj;
    private float move2Duration;
    private float move2DurationFix;
    private float textstringStartTime;
    private bool textstring_bol;
    private float textstring_t;
    private float textstringEndPos;
    private float textstringStartPos;
    private GameObject textstringObj;
    private float textstringDuration;
    private float textstringDurationFix;
    /// <summary>
    /// Prefix written before the number on every frame of the text counter.
    /// </summary>
    private string textstringAdditionalString;
    private float textCharacterSizeStartTime;
    private bool textCharacterSize_bol;
    private float textCharacterSize_t;
    private float textCharacterSizeEndPos;
    private float textCharacterSizeStartPos;
    private GameObject textCharacterSizeObj;
    private float textCharacterSizeDuration;
    private float textCharacterSizeDurationFix;
    /// <summary>
    /// Time-string countdown: the start and end are seconds, interpolated and shown as mm:ss on
    /// this GameObject's own TextMesh. ts_durationCount runs down with frame time and ends the
    /// countdown at zero or below.
    /// </summary>
    private bool tsCountdown;
    private float tsStartTime;
    private int tsRestSeconds;
    private int tsRoundedRestSeconds;
    private int tsDisplaySeconds;
    private int tsDisplayMinutes;
    private float tsDuration;
    private float ts_t;
    private float tsEndpos;
    private float tsStartpos;
    private float ts_durationCount;
    private float ts_durationCountFix;
    private int playtimeAddValue;
    /// <summary>
    /// Stops every channel except the camera move for good, since the disable flag has no reset
    /// here. Animated objects stay at whatever value they reached in the last frame.
    /// </summary>
    public virtual void ClearAnimations ()
    {
        allAnimationsDisabled_bol = true;
        scale1_bol = false;
    }
    /// <summary>
    /// Halts the first scale, the camera move and all three shakes, and leaves the other channels
    /// running. A shake stopped here skips its restore step, so the shaken object keeps its last
    /// random offset instead of going back to its origin.
    /// </summary>
    public virtual void StopAnimations ()
    {
        scale1_bol = false;
        animationCameraTransform_bol = false;
        shakel_bool = false;
        shake_bool = false;
        shakeCam_bool = false;
    }
    /// <summary>
    /// Stops only the first sprite color channel; color2 and the TextMesh color channel carry on.
    /// </summary>
    public virtual void ClearColorAnimations ()
    {
        color1_bol = false;
    }
    /// <summary>
    /// Re-captures the sticky rest point from this GameObject's current world position. A shake
    /// already running keeps the origin it copied when it started.
    /// </summary>
    public virtual void RedeclareStickyShakePos ()
    {
        stickyShakePos_v3 = gameObject.transform.position;
    }
    /// <summary>
    /// Overwrites only the y of the sticky rest point and keeps x and z; like the full redeclare,
    /// it affects only shakes started afterwards.
    /// </summary>
    public virtual void RedeclareStickyShakePosY ( float yPos )
    {
        stickyShakePos_v3.y = yPos;
    }
    /// <summary>
    /// Unity calls this once before the first Update, and the sticky point is captured only if
    /// StickyShake_bol is already true by then.
    /// </summary>
    public virtual void Start ()
    {
        if (StickyShake_bol) {
            stickyShakePos_v3 = gameObject.transform.position;
        }
    }
    /// <summary>
    /// Eases the camera's orthographicSize from its current value to endpos over duration seconds,
    /// so it changes the view only of an orthographic camera. Calling it again mid-zoom restarts
    /// from the current in-between size, and a camera targeted earlier stays wherever it had
    /// reached.
    /// </summary>
    public virtual void CameraZoomAnimation ( float duration, Camera obj, float endpos )
    {
        cameraZoomGameObject = obj;
        outroCameraZoomStartTime = Time.time;
        cameraZoomDuration = duration;
        cameraZoomDurationFix = duration;
        cameraZoomStartPos = obj.orthographicSize;
        cameraZoomEndPos = endpos;
        outroCameraZoom_bol = true;
    }
    /// <summary>
    /// Eases this GameObject's world position, not a camera's, from where it is now to vector3 over
    /// duration seconds. This channel still runs after ClearAnimations.
    /// </summary>
    public virtual void CameraMoveToPosition ( Vector3 vector3, float duration )
    {
        animationCameraTransformStartTime = Time.time;
        animationCameraTransformDuration = duration;
        animationCameraTransformDurationFix = duration;
        animationCameraTransformStartPos = gameObject.transform.position;
        animationCameraTransformEndPos = vector3;
        animationCameraTransform_bol = true;
    }
    /// <summary>
    /// Same as CameraZoomAnimation but on the second zoom slot, so it does not interrupt a zoom
    /// already running in the first.
    /// </summary>
    public virtual void CameraZoomAnimation2 ( float duration, Camera obj, float endpos )
    {
        cameraZoomGameObject2 = obj;
        outroCameraZoomStartTime2 = Time.time;
        cameraZoomDuration2 = duration;
        cameraZoomDuration2Fix = duration;
        cameraZoomStartPos2 = obj.orthographicSize;
        cameraZoomEndPos2 = endpos;
        outroCameraZoom_bol2 = true;
    }
    /// <summary>
    /// The origin is read from the object's localPosition now. If a new shake starts while another
    /// is running, the displaced position becomes the new origin, and the object does not return to
    /// where it first rested.
    /// </summary>
    public virtual void ShakeObjectLocal ( GameObject obj, float intensity, float decay )
    {
        shakel_obj = obj;
        shakel_originPosition = shakel_obj.transform.localPosition;
        shakel_intensity = intensity;
        shakel_decay = decay;
        shakel_bool = true;
    }
    /// <summary>
    /// With StickyShake_bol set, the origin is the stored sticky point instead of the object's
    /// current position. That keeps repeated shakes anchored to one spot even when a new shake
    /// starts mid-jitter. The sticky point comes from this component's own GameObject.
    /// </summary>
    public virtual void ShakeObject ( GameObject obj, float intensity, float decay )
    {
        shake_obj = obj;
        if (StickyShake_bol) {
            shake_originPosition = stickyShakePos_v3;
        } else {
            shake_originPosition = shake_obj.transform.position;
        }
        shake_intensity = intensity;
        shake_decay = decay;
        shake_bool = true;
    }
    /// <summary>
    /// Camera counterpart of ShakeObject, with the same choice of origin. The origin covers all
    /// three axes, so the camera's z is also put back when the shake ends.
    /// </summary>
    public virtual void ShakeCamera ( Camera obj, float intensity, float decay )
    {
        shakeCam_obj = obj;
        if (StickyShake_bol) {
            shakeCam_originPosition = stickyShakePos_v3;
        } else {
            shakeCam_originPosition = shakeCam_obj.transform.position;
        }
        shakeCam_intensity = intensity;
        shakeCam_decay = decay;
        shakeCam_bool = true;
    }
    /// <summary>
    /// obj must carry a SpriteRenderer, and its present color is taken as the start; c1_FL is
    /// seeded with the duration here.
    /// </summary>
    public virtual void Color1Transition ( float duration, GameObject obj, Color endpos )
    {
        color1StartTime = Time.time;
        color1StartPos = ((SpriteRenderer)obj.GetComponent(typeof(SpriteRenderer))).color;
        color1Duration = duration;
        color1Obj = obj;
        color1EndPos = endpos;
        c1_FL = duration;
        color1_bol = true;
    }
    /// <summary>
    /// Fades only the alpha of obj's TextMesh color toward endpos. Red, green and blue are read
    /// back each frame, so another channel may change them meanwhile.
    /// </summary>
    public virtual void TextMesh1TransitionOpacity ( float duration, GameObject obj, float endpos )
    {
        textmesh1StartTime = Time.time;
        textmesh1StartPos = ((TextMesh)obj.GetComponent(typeof(TextMesh))).color.a;
        textmesh1Duration = duration;
        textmesh1DurationFix = duration;
        textmesh1Obj = obj;
        textmesh1EndPos = endpos;
        textmesh1_bol = true;
    }
    /// <summary>
    /// Blends the whole TextMesh color, alpha included. Update handles it after the TextMesh
    /// opacity channel, so on the same object its alpha overrides TextMesh1TransitionOpacity.
    /// </summary>
    public virtual void TextMesh1TransitionColor ( float duration, GameObject obj, Color endpos )
    {
        textmeshcolor1StartTime = Time.time;
        textmeshcolor1StartPos = ((TextMesh)obj.GetComponent(typeof(TextMesh))).color;
        textmeshcolor1Duration = duration;
        textmeshcolor1DurationFix = duration;
        textmeshcolor1Obj = obj;
        textmeshcolor1EndPos = endpos;
        textmeshcolor1_bol = true;
    }
    /// <summary>
    /// Second sprite color channel. Clearing opacity1_bol here cancels any running sprite opacity
    /// fade, whichever object that fade targets, so it no longer writes alpha.
    /// </summary>
    public virtual void Color2Transition ( float duration, GameObject obj, Color endpos )
    {
        color2StartTime = Time.time;
        color2StartPos = ((SpriteRenderer)obj.GetComponent(typeof(SpriteRenderer))).color;
        color2Duration = duration;
        color2DurationFix = duration;
        color2Obj = obj;
        color2EndPos = endpos;
        color2_bol = true;
        opacity1_bol = false;
    }
    /// <summary>
    /// Fades only the alpha of obj's SpriteRenderer color toward endpos. The flag is lowered and
    /// raised within one call, so no Update ever sees it lowered, and the run restarts from the
    /// current alpha.
    /// </summary>
    public virtual void Opacity1Transition ( float duration, GameObject obj, float endpos )
    {
        opacity1_bol = false;
        ot1_LF = duration;
        opacity1StartTime = Time.time;
        opacity1StartPos = ((SpriteRenderer)obj.GetComponent(typeof(SpriteRenderer))).color.a;
        opacity1Duration = duration;
        opacity1Obj = obj;
        opacity1EndPos = endpos;
        opacity1_bol = true;
    }
    /// <summary>
    /// Eases obj's localScale from its current value to endpos. This is the scale channel that
    /// ClearAnimations, StopAnimations and PauseScaleAnimations stop.
    /// </summary>
    public virtual void Scale1Transition ( float duration, GameObject obj, Vector3 endpos )
    {
        scale1StartTime = Time.time;
        scale1StartPos = obj.transform.localScale;
        scale1Duration = duration;
        scale1DurationFix = duration;
        scale1Obj = obj;
        scale1EndPos = endpos;
        scale1_bol = true;
    }
    /// <summary>
    /// Independent second scale channel, which StopAnimations and PauseScaleAnimations leave alone.
    /// </summary>
    public virtual void Scale2Transition ( float duration, GameObject obj, Vector3 endpos )
    {
        scale2StartTime = Time.time;
        scale2StartPos = obj.transform.localScale;
        scale2Duration = duration;
        scale2DurationFix = duration;
        scale2Obj = obj;
        scale2EndPos = endpos;
        scale2_bol = true;
    }
    /// <summary>
    /// Moves only obj's world y to endpos. x and z are read from the object each frame, so movement
    /// on those axes from elsewhere is kept.
    /// </summary>
    public virtual void Movesingley1Transition ( float duration, GameObject obj, float endpos )
    {
        movesingley1StartTime = Time.time;
        movesingley1StartPos = obj.transform.position.y;
        movesingley1Duration = duration;
        movesingley1DurationFix = duration;
        movesingley1Obj = obj;
        movesingley1EndPos = endpos;
        movesingley1_bol = true;
    }
    /// <summary>
    /// Eases obj's world position from where it is now to endpos. Move2 to Move5 are identical
    /// slots, so several objects can travel at once. If two slots drive one object, Update handles
    /// them in the order 1, 3, 4, 5, 2, and the later one's position stays.
    /// </summary>
    public virtual void Move1Transition ( float duration, GameObject obj, Vector3 endpos )
    {
        move1StartTime = Time.time;
        move1StartPos = obj.transform.position;
        move1Duration = duration;
        move1DurationFix = duration;
        move1Obj = obj;
        move1EndPos = endpos;
        move1_bol = true;
    }
    /// <summary>
    /// Local-space version of Move1Transition; it works on localPosition, so the path moves along
    /// with the parent.
    /// </summary>
    public virtual void Movelocal1Transition ( float duration, GameObject obj, Vector3 endpos )
    {
        movelocal1StartTime = Time.time;
        movelocal1StartPos = obj.transform.localPosition;
        movelocal1Duration = duration;
        movelocal1DurationFix = duration;
        movelocal1Obj = obj;
        movelocal1EndPos = endpos;
        movelocal1_bol = true;
    }
    public virtual void Move3Transition ( float duration, GameObject obj, Vector3 endpos )
    {
        move3StartTime = Time.time;
        move3StartPos = obj.transform.position;
        move3Duration = duration;
        move3DurationFix = duration;
        move3Obj = obj;
        move3EndPos = endpos;
        move3_bol = true;
    }
    public virtual void Move4Transition ( float duration, GameObject obj, Vector3 endpos )
    {
        move4StartTime = Time.time;
        move4StartPos = obj.transform.position;
        move4Duration = duration;
        move4DurationFix = duration;
        move4Obj = obj;
        move4EndPos = endpos;
        move4_bol = true;
    }
    public virtual void Move5Transition ( float duration, GameObject obj, Vector3 endpos )
    {
        move5StartTime = Time.time;
        move5StartPos = obj.transform.position;
        move5Duration = duration;
        move5DurationFix = duration;
        move5Obj = obj;
        move5EndPos = endpos;
        move5_bol = true;
    }
    /// <summary>
    /// Handled last of the world move slots in Update, after the color and text channels.
    /// </summary>
    public virtual void Move2Transition ( float duration, GameObject obj, Vector3 endpos )
    {
        move2StartTime = Time.time;
        move2StartPos = obj.transform.position;
        move2Duration = duration;
        move2DurationFix = duration;
        move2Obj = obj;
        move2EndPos = endpos;
        move2_bol = true;
    }
    /// <summary>
    /// Counts a number on obj's TextMesh from startPos to endpos, writing additionalVal followed by
    /// the whole number each frame. Unlike the other channels, the start is passed in rather than
    /// read from the target.
    /// </summary>
    public virtual void TextstringTransition ( float duration, GameObject obj, float endpos, float startPos, string additionalVal )
    {
        textstringStartTime = Time.time;
        textstringStartPos = startPos;
        textstringDuration = duration;
        textstringDurationFix = duration;
        textstringObj = obj;
        textstringEndPos = endpos;
        textstring_bol = true;
        textstringAdditionalString = additionalVal;
    }
    /// <summary>
    /// Eases the TextMesh characterSize of obj from its current size to endpos.
    /// </summary>
    public virtual void textCharacterSizeTransition ( float duration, GameObject obj, float endpos )
    {
        textCharacterSizeStartTime = Time.time;
        textCharacterSizeStartPos = ((TextMesh)obj.GetComponent(typeof(TextMesh))).characterSize;
        textCharacterSizeDuration = duration;
        textCharacterSizeDurationFix = duration;
        textCharacterSizeObj = obj;
        textCharacterSizeEndPos = endpos;
        textCharacterSize_bol = true;
    }
    /// <summary>
    /// Starts a countdown shown on this GameObject's own TextMesh, with start and end given in
    /// seconds. It is ended by ts_durationCount rather than by progress, so it stops after roughly
    /// duration seconds of frame time.
    /// </summary>
    public virtual void TextTimestrngTransition ( float duration, float endpos, float startPos )
    {
        tsStartTime = Time.time;
        tsDuration = duration;
        ts_durationCount = duration;
        ts_durationCountFix = duration;
        tsStartpos = startPos;
        tsEndpos = endpos;
        tsCountdown = true;
    }
    public virtual void UpdateTimeString ()
    {
        // Uses the same SmoothStep easing as the other channels, so the clock moves slowly near
        // both ends instead of ticking evenly.
        ts_t = Mathf.SmoothStep(0, 1, (Time.time - tsStartTime) / tsDuration);
        float restSeconds = Mathf.Lerp(tsStartpos, tsEndpos, ts_t);
        // Rounding up makes 125.3 show as 126, which is 2 minutes (126 / 60 in integer division)
        // and 6 seconds, so the text reads 02:06. 02:05 appears only once the value reaches 125 or
        // below.
        tsRoundedRestSeconds = Mathf.CeilToInt(restSeconds);
        tsDisplaySeconds = tsRoundedRestSeconds % 60;
        tsDisplayMinutes = Mathf.FloorToInt(tsRoundedRestSeconds / 60);
        string timestring = string.Format("{0:00}:{1:00}", tsDisplayMinutes, tsDisplaySeconds);
        ((TextMesh)gameObject.GetComponent(typeof(TextMesh))).text = timestring;
        // Runs down with frame time. Once it reaches zero or below the countdown stops, which may
        // be a frame before or after progress hits 1, and the last text written stays.
        ts_durationCount -= 1 * Time.deltaTime;
        if (ts_durationCount <= 0) {
            tsCountdown = false;
        }
    }
    public virtual void Update ()
    {
        // The camera move comes before the disable guard, so it still runs after ClearAnimations.
        // Worked easing: a quarter of the way through, SmoothStep(0, 1, 0.25) gives 0.15625, and
        // halfway gives 0.5. Elapsed time past the duration is clamped to 1, which ends the
        // channel.
        if (animationCameraTransform_bol) {
            animationCameraTransform_t = Mathf.SmoothStep(0, 1, (Time.time - animationCameraTransformStartTime) / animationCameraTransformDuration);
            gameObject.transform.position = Vector3.Lerp(animationCameraTransformStartPos, animationCameraTransformEndPos, animationCameraTransform_t);
            animationCameraTransformDurationFix -= 1 * Time.deltaTime;
            if (animationCameraTransform_t >= 1) {
                animationCameraTransform_bol = false;
            }
        }
        // The blocks below run in source order, so when two channels write the same property of
        // one object in a frame, the later block's value is the one that stays.
        if (!allAnimationsDisabled_bol) {
            if (tsCountdown) {
                UpdateTimeString();
            }
            if (textstring_bol) {
                textstring_t = Mathf.SmoothStep(0, 1, (Time.time - textstringStartTime) / textstringDuration);
                // The (int) cast truncates toward zero, so the number shown can trail the eased
                // value by up to one (49.9 shows as 49). The Round that follows works on a value
                // that is already whole.
                int textCounter1 = (int)Mathf.Lerp(textstringStartPos, textstringEndPos, textstring_t);
                int textCounter2 = (int)Mathf.Round((float)textCounter1);
                ((TextMesh)textstringObj.GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(textstringAdditionalString, textCounter2.ToString("F0"));
                textstringDurationFix -= 1 * Time.deltaTime;
                // This channel ends on its frame-time countdown rather than on progress. It then
                // writes the exact end value, so the final text no longer carries the truncation.
                if (textstringDurationFix < 0) {
                    ((TextMesh)textstringObj.GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(textstringAdditionalString, textstringEndPos);
                    textstring_bol = false;
                }
            }
            if (outroCameraZoom_bol) {
                outroCameraZoom_t = Mathf.SmoothStep(0, 1, (Time.time - outroCameraZoomStartTime) / cameraZoomDuration);
                cameraZoomGameObject.orthographicSize = Mathf.Lerp(cameraZoomStartPos, cameraZoomEndPos, outroCameraZoom_t);
                cameraZoomDurationFix -= 1 * Time.deltaTime;
                if (outroCameraZoom_t >= 1) {
                    outroCameraZoom_bol = false;
                }
            }
            if (outroCameraZoom_bol2) {
                outroCameraZoom_t2 = Mathf.SmoothStep(0, 1, (Time.time - outroCameraZoomStartTime2) / cameraZoomDuration2);
                cameraZoomGameObject2.orthographicSize = Mathf.Lerp(cameraZoomStartPos2, cameraZoomEndPos2, outroCameraZoom_t2);
                cameraZoomDuration2Fix -= 1 * Time.deltaTime;
                if (outroCameraZoom_t2 >= 1) {
                    outroCameraZoom_bol2 = false;
                }
            }
            if (shakeCam_bool) {
                // Intensity falls by the decay once per frame, not per second, so the shake's
                // length in time depends on frame rate. Intensity 0.5 with decay 0.05 lasts about
                // ten frames.
                if (shakeCam_intensity > 0) {
                    // If the camera has been destroyed, neither branch acts, so the flag stays set
                    // and later frames change nothing.
                    if (shakeCam_obj) {
                        shakeCam_obj.transform.position = shakeCam_originPosition + UnityEngine.Random.insideUnitSphere * shakeCam_intensity;
                        shakeCam_intensity -= shakeCam_decay;
                    }
                }
                // Checked after the decrement in the same frame, so the frame that drops intensity
                // to zero or below also snaps the camera back to its origin. With a decay of zero
                // or less, this is never reached while intensity is positive.
                if (shakeCam_intensity <= 0) {
                    if (shakeCam_obj) {
                        shakeCam_obj.transform.position = shakeCam_originPosition;
                        shakeCam_bool = false;
                    }
                }
            }
            if (shake_bool) {
                if (shake_intensity > 0) {
                    if (shake_obj) {
                        // The offset is drawn from a sphere of radius intensity, but only its x
                        // and y are applied. Each axis is written back through a separate read of
                        // the position.
                        Vector3 quakePos = UnityEngine.Random.insideUnitSphere * shake_intensity;
                        Vector3 posX = shake_obj.transform.position;
                        posX.x = shake_originPosition.x + quakePos.x;
                        shake_obj.transform.position = posX;
                        Vector3 posY = shake_obj.transform.position;
                        posY.y = shake_originPosition.y + quakePos.y;
                        shake_obj.transform.position = posY;
                        shake_intensity -= shake_decay;
                    }
                }
                // Restores only x and y to the origin; z keeps whatever value it has now.
                if (shake_intensity <= 0) {
                    if (shake_obj) {
                        Vector3 posX = shake_obj.transform.position;
                        posX.x = shake_originPosition.x;
                        shake_obj.transform.position = posX;
                        Vector3 posY = shake_obj.transform.position;
                        posY.y = shake_originPosition.y;
                        shake_obj.transform.position = posY;
                        shake_bool = false;
                    }
                }
            }
            if (shakel_bool) {
                if (shakel_intensity > 0) {
                    if (shakel_obj) {
                        // Same jitter as the world shake, applied to localPosition so the object
                        // moves relative to its parent.
                        Vector3 quakePos = UnityEngine.Random.insideUnitSphere * shakel_intensity;
                        Vector3 posX = shakel_obj.transform.localPosition;
                        posX.x = shakel_originPosition.x + quakePos.x;
                        shakel_obj.transform.localPosition = posX;
                        Vector3 posY = shakel_obj.transform.localPosition;
                        posY.y = shakel_originPosition.y + quakePos.y;
                        shakel_obj.transform.localPosition = posY;
                        shakel_intensity -= shakel_decay;
                    }
                }
                if (shakel_intensity <= 0) {
                    if (shakel_obj) {
                        Vector3 posX = shakel_obj.transform.localPosition;
                        posX.x = shakel_originPosition.x;
                        shakel_obj.transform.localPosition = posX;
                        Vector3 posY = shakel_obj.transform.localPosition;
                        posY.y = shakel_originPosition.y;
                        shakel_obj.transform.localPosition = posY;
                        shakel_bool = false;
                    }
                }
            }
            if (movesingley1_bol) {
                movesingley1_t = Mathf.SmoothStep(0, 1, (Time.time - movesingley1StartTime) / movesingley1Duration);
                // Only y is interpolated; x and z come from the object's current position each
                // frame.
                float yMove = Mathf.Lerp(movesingley1StartPos, movesingley1EndPos, movesingley1_t);
                Vector3 posY = movesingley1Obj.transform.position;
                posY.y = yMove;
                movesingley1Obj.transform.position = posY;
                movesingley1DurationFix -= 1 * Time.deltaTime;
                if (movesingley1_t >= 1) {
                    movesingley1_bol = false;
                }
            }
            if (scale1_bol) {
                scale1_t = Mathf.SmoothStep(0, 1, (Time.time - scale1StartTime) / scale1Duration);
                scale1Obj.transform.localScale = Vector3.Lerp(scale1StartPos, scale1EndPos, scale1_t);
                if (scale1_t >= 1) {
                    scale1_bol = false;
                }
            }
            if (scale2_bol) {
                scale2_t = Mathf.SmoothStep(0, 1, (Time.time - scale2StartTime) / scale2Duration);
                scale2Obj.transform.localScale = Vector3.Lerp(scale2StartPos, scale2EndPos, scale2_t);
                scale2DurationFix -= 1 * Time.deltaTime;
                if (scale2_t >= 1) {
                    scale2_bol = false;
                }
            }
            if (movelocal1_bol) {
                movelocal1_t = Mathf.SmoothStep(0, 1, (Time.time - movelocal1StartTime) / movelocal1Duration);
                movelocal1Obj.transform.localPosition = Vector3.Lerp(movelocal1StartPos, movelocal1EndPos, movelocal1_t);
                movelocal1DurationFix -= 1 * Time.deltaTime;
                if (movelocal1_t >= 1) {
                    movelocal1_bol = false;
                }
            }
            if (move1_bol) {
                move1_t = Mathf.SmoothStep(0, 1, (Time.time - move1StartTime) / move1Duration);
                move1Obj.transform.position = Vector3.Lerp(move1StartPos, move1EndPos, move1_t);
                move1DurationFix -= 1 * Time.deltaTime;
                if (move1_t >= 1) {
                    move1_bol = false;
                }
            }
            if (move3_bol) {
                move3_t = Mathf.SmoothStep(0, 1, (Time.time - move3StartTime) / move3Duration);
                move3Obj.transform.position = Vector3.Lerp(move3StartPos, move3EndPos, move3_t);
                move3DurationFix -= 1 * Time.deltaTime;
                if (move3_t >= 1) {
                    move3_bol = false;
                }
            }
            if (move4_bol) {
                move4_t = Mathf.SmoothStep(0, 1, (Time.time - move4StartTime) / move4Duration);
                move4Obj.transform.position = Vector3.Lerp(move4StartPos, move4EndPos, move4_t);
                move4DurationFix -= 1 * Time.deltaTime;
                if (move4_t >= 1) {
                    move4_bol = false;
                }
            }
            if (move5_bol) {
                move5_t = Mathf.SmoothStep(0, 1, (Time.time - move5StartTime) / move5Duration);
                move5Obj.transform.position = Vector3.Lerp(move5StartPos, move5EndPos, move5_t);
                move5DurationFix -= 1 * Time.deltaTime;
                if (move5_t >= 1) {
                    move5_bol = false;
                }
            }
            if (opacity1_bol) {
                // Only alpha is replaced, and the sprite's current red, green and blue are read
                // back each frame.
                opacity1_t = Mathf.SmoothStep(0, 1, (Time.time - opacity1StartTime) / opacity1Duration);
                float opacity1Color = Mathf.Lerp(opacity1StartPos, opacity1EndPos, opacity1_t);
                Color color = ((SpriteRenderer)opacity1Obj.GetComponent(typeof(SpriteRenderer))).color;
                color.a = opacity1Color;
                ((SpriteRenderer)opacity1Obj.GetComponent(typeof(SpriteRenderer))).color = color;
                ot1_LF -= 1 * Time.deltaTime;
                if (opacity1_t >= 1) {
                    opacity1_bol = false;
                }
            }
            if (color1_bol) {
                color1_t = Mathf.SmoothStep(0, 1, (Time.time - color1StartTime) / color1Duration);
                ((SpriteRenderer)color1Obj.GetComponent(typeof(SpriteRenderer))).color = Color.Lerp(color1StartPos, color1EndPos, color1_t);
                c1_FL -= 1 * Time.deltaTime;
                if (color1_t >= 1) {
                    color1_bol = false;
                }
            }
            if (textmesh1_bol) {
                textmesh1_t = Mathf.SmoothStep(0, 1, (Time.time - textmesh1StartTime) / textmesh1Duration);
                float textmesh1Opacity = Mathf.Lerp(textmesh1StartPos, textmesh1EndPos, textmesh1_t);
                Color color = ((TextMesh)textmesh1Obj.GetComponent(typeof(TextMesh))).color;
                color.a = textmesh1Opacity;
                ((TextMesh)textmesh1Obj.GetComponent(typeof(TextMesh))).color = color;
                textmesh1DurationFix -= 1 * Time.deltaTime;
                if (textmesh1_t >= 1) {
                    textmesh1_bol = false;
                }
            }
            if (textmeshcolor1_bol) {
                textmeshcolor1_t = Mathf.SmoothStep(0, 1, (Time.time - textmeshcolor1StartTime) / textmeshcolor1Duration);
                ((TextMesh)textmeshcolor1Obj.GetComponent(typeof(TextMesh))).color = Color.Lerp(textmeshcolor1StartPos, textmeshcolor1EndPos, textmeshcolor1_t);
                textmeshcolor1DurationFix -= 1 * Time.deltaTime;
                if (textmeshcolor1_t >= 1) {
                    textmeshcolor1_bol = false;
                }
            }
            if (color2_bol) {
                // Runs after the sprite opacity block, so on one sprite this full-color write
                // would override it, although Color2Transition has already cleared that channel.
                color2_t = Mathf.SmoothStep(0, 1, (Time.time - color2StartTime) / color2Duration);
                ((SpriteRenderer)color2Obj.GetComponent(typeof(SpriteRenderer))).color = Color.Lerp(color2StartPos, color2EndPos, color2_t);
                color2DurationFix -= 1 * Time.deltaTime;
                if (color2_t >= 1) {
                    color2_bol = false;
                }
            }
            if (move2_bol) {
                move2_t = Mathf.SmoothStep(0, 1, (Time.time - move2StartTime) / move2Duration);
                move2Obj.transform.position = Vector3.Lerp(move2StartPos, move2EndPos, move2_t);
                move2DurationFix -= 1 * Time.deltaTime;
                if (move2_t >= 1) {
                    move2_bol = false;
                }
            }
            if (textCharacterSize_bol) {
                // The TextMesh is fetched again each frame, so obj must keep the component for the
                // whole run.
                textCharacterSize_t = Mathf.SmoothStep(0, 1, (Time.time - textCharacterSizeStartTime) / textCharacterSizeDuration);
                ((TextMesh)textCharacterSizeObj.GetComponent(typeof(TextMesh))).characterSize = Mathf.Lerp(textCharacterSizeStartPos, textCharacterSizeEndPos, textCharacterSize_t);
                textCharacterSizeDurationFix -= 1 * Time.deltaTime;
                if (textCharacterSize_t >= 1) {
                    textCharacterSize_bol = false;
                }
            }
        }
    }
    /// <summary>
    /// Stops only the first scale channel, and nothing resumes it. Calling Scale1Transition again
    /// starts a new run from the current scale with a fresh start time.
    /// </summary>
    public virtual void PauseScaleAnimations ()
    {
        scale1_bol = false;
    }
}
