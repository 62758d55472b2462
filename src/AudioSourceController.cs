/*
 * Acts as the game's sound hub, which other code calls to fire named sounds and to start, steer
 * and stop music. Most Play methods fire a one-shot FMOD Studio event by path at world origin, and
 * a few play clips through the AudioSource on the same GameObject. Music tracks are long-lived
 * FMOD event instances cached in fields: each is created on first use, restarted on later calls,
 * and steered by setting parameters such as locationPar and vendorMusicStage. Start applies the
 * saved mute preferences through two mute events. Update drives the volume fades that
 * FadeOutVolume and FadeUpVolume set up on the AudioSource.
 */
using UnityEngine;
using System.Collections;
using UnityScript.Lang;

/// <summary>
/// Expects an AudioSource on the same GameObject. Several methods cast
/// GetComponent(typeof(AudioSource)) and use the result without a check, so they throw if that
/// component is absent.
/// </summary>
[System.Serializable]
public class AudioSourceController : MonoBehaviour
{
/// <summary>
/// These handles are re-fetched from the mute events on every MuteMusic and MuteFx call, so any
/// value assigned to them beforehand is replaced.
/// </summary>
public FMOD.Studio.ParameterInstance muteMusicPar;
public FMOD.Studio.ParameterInstance muteFxPar;

/// <summary>
/// Start creates these instances, so MuteFx and MuteMusic must not run before Start has.
/// </summary>
FMOD.Studio.EventInstance muteMusicEv;
FMOD.Studio.EventInstance muteFxEv;

/// <summary>
/// Inspector-assigned clips. The methods below play snareRoll, arabianSound, scream1 to scream3 and
/// wackySounds through the attached AudioSource. The other Play methods fire FMOD events by path
/// instead.
/// </summary>
public AudioClip ssPowerRdy;
public AudioClip hitAudio;
AudioSource audioSource;
public AudioClip arabianSound;
public AudioClip gongSound;
public AudioClip gameoverSound;
public AudioClip startMusic;
public AudioClip tentacleAttack;
public AudioClip tentacleAttack2;
public AudioClip crystalAppear;
public AudioClip specialCrystalAppear;
public AudioClip redPickup;
public AudioClip bluePickup;
public AudioClip crystalHide;
public AudioClip click1;
public AudioClip click2;
public AudioClip clickSpecial;
public AudioClip clickBig;
public AudioClip clickBack;
public AudioClip scream1;
public AudioClip scream2;
public AudioClip scream3;
public AudioClip startBtnMenu;
public AudioClip vendorCheer;
public AudioClip blackCrysPickup;
public AudioClip blackCrysAppear;
public AudioClip grind1;
public AudioClip grind2;
public AudioClip templeStart;
public AudioClip templeExplode;
public AudioClip to1;
public AudioClip comboGain;
public AudioClip comboEnd;
public AudioClip EyeLastCombo;
public AudioClip EyeLevelEnd;
public AudioClip EyeLevelStart;
public AudioClip EyeDefeated;
public AudioClip FoxAppear;
public AudioClip endLvlSting;
public AudioClip badTapEnd;
public AudioClip badTap;
public AudioClip wooshZoom;
public AudioClip wooshZoomOut;
public AudioClip blowtorchConstant;
public AudioClip metalHit1;
public AudioClip metalHit2;
public AudioClip bubblesChem;
public AudioClip fanfare;
public AudioClip glitterMagic;
public AudioClip sphereOpen;
public AudioClip aciddrop;
public AudioClip blacksmithBtn;
public AudioClip blowtorchBtn;
public AudioClip alchemyBtn;
public AudioClip tabledrag;
public AudioClip alchemydrag; 
public AudioClip anvildrag;
public AudioClip inventoryreach;
public AudioClip richochet1;
public AudioClip richochet2;
public AudioClip richochet3;
public AudioClip deathambient;
public AudioClip samuraiArmor;
public AudioClip runnerTeleport;
public AudioClip runnerTeleport2;
public AudioClip swordKling1;
public AudioClip swordKling2;
public AudioClip swordKling3;
public AudioClip swordKling4;
public AudioClip swordKling5;
public AudioClip spaceWorldswap;
public AudioClip spaceWorldZoom;
public AudioClip spaceLevelInfo;
public AudioClip spaceLevelStart;
public AudioClip endGuiExplo1;
public AudioClip endGuiExplo2;
public AudioClip endGuiExplo3;
public AudioClip endGuiExplo4;
public AudioClip scoreLoop;
public AudioClip scoreLoopSingle;
public AudioClip reflexOn;
public AudioClip reflexClick;
public AudioClip chimeSound;
public AudioClip soulBarFull;
public AudioClip timeoutAlert;
public AudioClip timeoutTick;
public AudioClip endGuiCoinsCount;
public AudioClip endGuiScoreCount;
public AudioClip endGuiExplosion;
public AudioClip gunShot;
public AudioClip fanfare2;
public AudioClip lock1;
public AudioClip lock2;
public AudioClip energy;
public AudioClip coinsMany;
public AudioClip blackKnightStart;
public AudioClip blackKnightPlayerKill;
public AudioClip blackKnightDie;
public AudioClip voidOpen;
public AudioClip voidClose;
public AudioClip woodCreak;
public AudioClip lockedLock;
public AudioClip snareRoll;
public AudioClip sfGuiClick;
/// <summary>
/// PlayWackySound picks from this pool with equal chance. It must hold at least one clip, because
/// an empty array still yields index 0.
/// </summary>
public AudioClip[] wackySounds;


/// <summary>
/// Holds the menu music instance. PlayMenuMusic creates it once, and later calls restart the same
/// event instead of creating another.
/// </summary>
FMOD.Studio.EventInstance menumusicEv;
/// <summary>
/// Plays the muteFx event with parameter muteFxPar set to 0 or 1. Any count other than 0 or 1
/// leaves the parameter alone and does not start the event. Start calls this with the saved
/// MuteSound preference.
/// </summary>
public virtual void MuteFx(int count)
{
    // Fetches the handle first so that setValue below acts on this event's parameter. The second
    // fetch after setValue only refreshes the public field.
    muteFxEv.getParameter("muteFxPar", out muteFxPar);
    if (count == 0)
    {

        muteFxPar.setValue(0);
        muteFxEv.getParameter("muteFxPar", out muteFxPar);
        muteFxEv.start();

    }

    if (count == 1)
    {
        muteFxPar.setValue(1);
        muteFxEv.getParameter("muteFxPar", out muteFxPar);
        muteFxEv.start();
    }

}


/// <summary>
/// Plays the muteMusic event with parameter muteMusicPar set to 0 or 1. Any other count does
/// nothing. Start calls this with the saved MuteMusic preference.
/// </summary>
public virtual void MuteMusic(int count)
{
    // Uses the same sequence as MuteFx: fetch the handle, set it, re-fetch it into the public
    // field, then start the event.
    muteMusicEv.getParameter("muteMusicPar", out muteMusicPar);
    if (count == 0)
    {

        muteMusicPar.setValue(0);
        muteMusicEv.getParameter("muteMusicPar", out muteMusicPar);
        muteMusicEv.start();

    }

    if (count == 1)
    {
        muteMusicPar.setValue(1);
        muteMusicEv.getParameter("muteMusicPar", out muteMusicPar);
        muteMusicEv.start();
    }

}



    /// <summary>
    /// Plays snareRoll at volume scale 1 on top of anything the AudioSource is already playing,
    /// without changing the clip assigned to it.
    /// </summary>
    public virtual void PlaySnareroll()
    {
        ((AudioSource)gameObject.GetComponent(typeof(AudioSource))).PlayOneShot(snareRoll, 1);
    }
    /// <summary>
    /// Each FMOD PlayOneShot call creates, starts and releases a fresh event instance at the
    /// origin, so repeated calls overlap rather than cut each other off.
    /// </summary>
    public virtual void PlaySspowerRdy()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/skinSkillReady", new Vector3(0, 0, 0));
    }
    public virtual void PlayLockedLock()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/closedChest", new Vector3(0, 0, 0));
    }
    public virtual void PlayWoodCreak()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/openChest", new Vector3(0, 0, 0));
    }
    public virtual void PlayVoidOpen()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/Transient", new Vector3(0, 0, 0));
    }
    public virtual void PlayVoidClose()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/voidSplash", new Vector3(0, 0, 0));
    }
    public virtual void PlayBlackKnightDie()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/blackKnightDie", new Vector3(0, 0, 0));
    }
    public virtual void UltraPow()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/ultraPow", new Vector3(0, 0, 0));
    }
    public virtual void CarpetExplosion()
    {
       FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/KittyExplosion2Multi", new Vector3(0, 0, 0));
    }
    public virtual void SplashExplosion()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/KittyExplosion2", new Vector3(0, 0, 0));
    }
    /// <summary>
    /// This is an iterator, so it only runs when started with StartCoroutine. It waits 0.4 seconds
    /// of scaled game time before firing the event.
    /// </summary>
    public virtual IEnumerator KittyPowPowDies()
    {
        yield return new WaitForSeconds(0.4F);
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/kittyDies", new Vector3(0, 0, 0));
    }
    public virtual void PlayBlackKnightStart()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/blackKnightStart", new Vector3(0, 0, 0));
    }
    public virtual void PlayBlackKnightPlayerKill()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/blackKnightPlayerKill", new Vector3(0, 0, 0));
    }
    public virtual void PlayCoinsMany()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/coinsMany", new Vector3(0, 0, 0));
    }
    public virtual void PlayEnergyshot()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/energy", new Vector3(0, 0, 0));
    }
    public virtual void PlayLock1()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/lock1", new Vector3(0, 0, 0));
    }
    public virtual void PlayLock2()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/lock2", new Vector3(0, 0, 0));
    }
    public virtual void PlayGunshot()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/gunShot", new Vector3(0, 0, 0));
    }
    public virtual void PlayFanfare2()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/fanfare2", new Vector3(0, 0, 0));
    }
    public virtual void PlayEndGuiExplosion()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/endGuiExplosion", new Vector3(0, 0, 0));
    }
    public virtual void PlayEndGuiCoinsCount()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/endGuiCoinsCount", new Vector3(0, 0, 0));
    }
    public virtual void PlayEndGuiScoreCount()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/endGuiScoreCount", new Vector3(0, 0, 0));
    }
    public virtual void PlayTimeoutAlert()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/timeoutAlert", new Vector3(0, 0, 0));
    }

    public virtual void PlayTimeoutTickl()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/timeoutTick", new Vector3(0, 0, 0));
    }
    public virtual void PlaySoulBarFull()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/soulBarFull", new Vector3(0, 0, 0));
    }
    public virtual void PlayChime()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/chimeSound", new Vector3(0, 0, 0));
    }
    public virtual void PlayReflexOn()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/reflexOn", new Vector3(0, 0, 0));
    }
    public virtual void PlayReflexClick()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/reflexClick", new Vector3(0, 0, 0));
    }
    public virtual void PlayScoreLoopSingle()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/scoreLoopSingle", new Vector3(0, 0, 0));
    }
    public virtual void PlayScoreLoop()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/scoreLoop", new Vector3(0, 0, 0));
    }
    public virtual void PlaySendGuiExplo1()
    {
            FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/endGuiExplo1", new Vector3(0, 0, 0));
    }
    public virtual void PlaySendGuiExplo2()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/endGuiExplo2", new Vector3(0, 0, 0));
    }
    public virtual void PlaySendGuiExplo3()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/endGuiExplo3", new Vector3(0, 0, 0));
    }
    public virtual void PlaySendGuiExplo4()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/endGuiExplo4", new Vector3(0, 0, 0));
    }
    public virtual void PlaySpaceWorldswap()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/spaceWorldswap", new Vector3(0, 0, 0));
    }
    public virtual void PlaySpaceWorldZoom()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/spaceWorldZoom", new Vector3(0, 0, 0));
    }
    public virtual void PlaySpaceLevelInfo()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/spaceLevelInfo", new Vector3(0, 0, 0));
    }
    public virtual void PlaySpaceLevelStart()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/spaceLevelStart", new Vector3(0, 0, 0));
    }
    public virtual void PlayClickBig()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/clickBig", new Vector3(0, 0, 0));
    }
    public virtual void PlayClickBack()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/clickBack", new Vector3(0, 0, 0));
    }
    public virtual void PlaySamuraiArmor()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/samuraiArmor", new Vector3(0, 0, 0));
    }
    public virtual void PlayRunnerTeleport()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/runnerTeleport", new Vector3(0, 0, 0));
    }
    /// <summary>
    /// Random.Range with int bounds excludes the upper bound, so selectSound runs from 1 to 99.
    /// Kling5 covers 71 to 99 (29 values), kling4 covers 41 to 70 (30), kling3 covers 21 to 40
    /// (20), kling2 covers 11 to 20 (10) and kling1 covers 1 to 10 (10). For example, a roll of 45
    /// plays kling4.
    /// </summary>
    public virtual void PlaySwordKling()
    {
        int selectSound = Random.Range(1, 100);

        if (selectSound <= 100 && selectSound > 70)
        {
            FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/swordKling5", new Vector3(0, 0, 0));
        }
        if (selectSound <= 70 && selectSound > 40)
        {
            FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/swordKling4", new Vector3(0, 0, 0));
        }
        if (selectSound <= 40 && selectSound > 20)
        {
            FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/swordKling3", new Vector3(0, 0, 0));
        }
        if (selectSound <= 20 && selectSound > 10)
        {
            FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/swordKling2", new Vector3(0, 0, 0));
        }
        if (selectSound <= 10)
        {
            FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/swordKling1", new Vector3(0, 0, 0));
        }
    }
    public virtual void PlaySwordKling5()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/swordKling5", new Vector3(0, 0, 0));
    }

    public virtual void PlayRunnerTeleport2()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/runnerTeleport2", new Vector3(0, 0, 0));
    }
    /// <summary>
    /// Plays the clip currently assigned to the AudioSource from its start. PlayStartMusic and
    /// StopStartMusic control the same source, so these calls replace or stop each other's sound.
    /// </summary>
    public virtual void PlayDeathAmbient()
    {
        ((AudioSource)gameObject.GetComponent(typeof(AudioSource))).Play();
    }
    public virtual void PlaysfGuiClickSound()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/sfGuiClick", new Vector3(0, 0, 0));
    }
    /// <summary>
    /// Random.Range(0, Length) returns 0 to Length minus 1. With 4 clips, each index from 0 to 3
    /// has an equal chance.
    /// </summary>
    public virtual void PlayWackySound()
    {
        int soundIndex = Random.Range(0, wackySounds.Length);
        ((AudioSource)gameObject.GetComponent(typeof(AudioSource))).PlayOneShot(wackySounds[soundIndex], 1);
    }
    public virtual void PlayRicochet()
    {
        // The upper bound is exclusive, so the values are 1, 2 or 3, and each of the three
        // ricochet events has a one-in-three chance.
        int selectSound = Random.Range(1, 4);
        if (selectSound == 1)
        {
            FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/richochet1", new Vector3(0, 0, 0));
        }
        if (selectSound == 2)
        {
            FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/richochet2", new Vector3(0, 0, 0));
        }
        if (selectSound == 3)
        {
            FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/richochet3", new Vector3(0, 0, 0));
        }

    }

    /// <summary>
    /// Keeps one controller alive across scene loads. An instance that finds another one already
    /// loaded destroys its own GameObject.
    /// </summary>
    public virtual void Awake()
    {
        DontDestroyOnLoad(transform.gameObject);
        // FindObjectsOfType counts every loaded instance, including this one. A count above 1
        // therefore means another instance already exists, and this one removes itself even though
        // DontDestroyOnLoad has just run for it.
        if (FindObjectsOfType(GetType()).Length > 1)
        {
            Destroy(gameObject);
        }
    }

    /// <summary>
    /// Creates the event only while the field is null. Later calls restart the kept instance.
    /// </summary>
    public virtual void PlayMenuMusic()
    {
        if (menumusicEv == null)
        {
            menumusicEv = FMODUnity.RuntimeManager.CreateInstance("event:/LKPP/introMusic");
            menumusicEv.start();
        }
        else
        {
            menumusicEv.start();
        }


    }
    /// <summary>
    /// IMMEDIATE cuts the sound without the event's own fade-out. The instance is kept, so the next
    /// PlayMenuMusic reuses it.
    /// </summary>
    public virtual void StopMenuMusic()
    {
        if (menumusicEv != null && menumusicEv != null)
        menumusicEv.stop(FMOD.Studio.STOP_MODE.IMMEDIATE);
    }
    /// <summary>
    /// PlayVendorMusic fetches vendorMusicStage from vendormusicEv, and VendorMusicSwap writes
    /// through that handle, so PlayVendorMusic must run before any swap.
    /// </summary>
    FMOD.Studio.EventInstance vendormusicEv;
    FMOD.Studio.ParameterInstance vendorMusicStage;
    public virtual void PlayVendorMusic()
    {
        if (vendormusicEv == null)
        {
            vendormusicEv = FMODUnity.RuntimeManager.CreateInstance("event:/LKPP/VendorMusic2");
            vendormusicEv.getParameter("vendorMusicStage", out vendorMusicStage);
            vendormusicEv.start();
        }
        else
        {
            vendormusicEv.getParameter("vendorMusicStage", out vendorMusicStage);
            vendormusicEv.start();
        }
    }
    public virtual void StopVendorMusic()
    {
        if (vendormusicEv != null && vendormusicEv != null)
         vendormusicEv.stop(FMOD.Studio.STOP_MODE.IMMEDIATE);
    }
    /// <summary>
    /// Only the values 0 to 3 change the stage; any other number leaves it as it was. The instance
    /// is not restarted. The getParameter after each setValue just re-reads the handle into the
    /// field.
    /// </summary>
    public virtual void VendorMusicSwap(int number)
    {

        if (number == 0)
        {
            vendorMusicStage.setValue(0);
            vendormusicEv.getParameter("vendorMusicStage", out vendorMusicStage);
        }
        if (number == 1)
        {
            vendorMusicStage.setValue(1);
            vendormusicEv.getParameter("vendorMusicStage", out vendorMusicStage);
        }
        if (number == 2)
        {
            vendorMusicStage.setValue(2);
            vendormusicEv.getParameter("vendorMusicStage", out vendorMusicStage);
        }
        if (number == 3)
        {
            vendorMusicStage.setValue(3);
            vendormusicEv.getParameter("vendorMusicStage", out vendorMusicStage);
        }

    }
    /// <summary>
    /// While the flag is set, repeated calls do nothing, so the dead music is not restarted
    /// mid-play. Only StopEndMusic clears the flag.
    /// </summary>
    public virtual void PlayEndMusic()
    {
        if(endmusicIsAlreadyPlaying_bol == false)
        {
            if (musicDeadEv == null)
            {
                musicDeadEv = FMODUnity.RuntimeManager.CreateInstance("event:/LKPP/NewMusicDead");
                musicDeadEv.start();
            }
            else
            {
                musicDeadEv.start();
            }
            endmusicIsAlreadyPlaying_bol = true;
        }
    }
    /// <summary>
    /// Set by PlayEndMusic and cleared by StopEndMusic.
    /// </summary>
    bool endmusicIsAlreadyPlaying_bol;
    public virtual void StopEndMusic()
    {
        // The flag is cleared only inside this check, which runs on the instance that PlayEndMusic
        // created.
        if (musicDeadEv != null && musicDeadEv != null)
        {
            endmusicIsAlreadyPlaying_bol = false;
            musicDeadEv.stop(FMOD.Studio.STOP_MODE.IMMEDIATE);
        }
    }
    FMOD.Studio.EventInstance musicDeadEv;

    /////// Game Music
    FMOD.Studio.EventInstance musicEv;
    /// <summary>
    /// Handle to locationPar on the current musicEv. Every StartGameMusic and StartGameMusicBoss
    /// re-fetches it, so MusicIterationUp always writes to the track chosen most recently.
    /// </summary>
    public FMOD.Studio.ParameterInstance locationPar;
    public FMOD.Studio.ParameterInstance beamPar;
    int gameMusicLevel = -1;
    /// <summary>
    /// Holds the track numbers that the next StartGameMusic may pick from. It starts with all five,
    /// and each pick replaces it with a list that leaves out the group just played.
    /// </summary>
    Array tacksArray = new int[] { 0, 1, 2, 3, 4 };

    //// gameMusic event INSPANCES
    FMOD.Studio.EventInstance gm1;
    FMOD.Studio.EventInstance gm2;
    FMOD.Studio.EventInstance gm3;
    FMOD.Studio.EventInstance gm4;
    FMOD.Studio.EventInstance gm5;
    FMOD.Studio.EventInstance gm6;
    FMOD.Studio.EventInstance gm7;
    FMOD.Studio.EventInstance spacemusicEv;

    /// <summary>
    /// Skips the random pick and always uses the gm6 instance. It resets locationPar to 0 and
    /// starts playback. The next StartGameMusic then picks only from tracks 0 to 3.
    /// </summary>
    public virtual void StartGameMusicBoss()
    {
        if (gm6 == null)
        {
            gm6 = FMODUnity.RuntimeManager.CreateInstance("event:/LKPP/NewMusicDemon2");
        }
        musicEv = gm6;
        tacksArray = new int[] { 0, 1, 2, 3 };

        musicEv.getParameter("locationPar", out locationPar);
        locationPar.setValue(0);
        musicEv.getParameter("locationPar", out locationPar);
        musicEv.start();
    }
    /// <summary>
    /// The space track lives in its own field, separate from musicEv, so StopGameMusic and
    /// PlayGameMusic leave it alone.
    /// </summary>
    public virtual void StartGameMusicSpace()
    {
        if (gm7 == null)
        {
            gm7 = FMODUnity.RuntimeManager.CreateInstance("event:/LKPP/NewMusicSpace");
        }
        spacemusicEv = gm7;
        spacemusicEv.start();
    }
    /// <summary>
    /// Stops spacemusicEv without a check, so StartGameMusicSpace is expected to have run first.
    /// </summary>
    public virtual void StopGameMusicSpace()
    {
        spacemusicEv.stop(FMOD.Studio.STOP_MODE.IMMEDIATE);
    }
    /// <summary>
    /// Picks a random track from tacksArray, reuses or creates that track's instance, and records
    /// which tracks may follow. For example, the first call chooses among 0 to 4. If it picks 2,
    /// gm3 plays and the next call can only pick 0, 1 or 4.
    /// </summary>
    public virtual void StartGameMusic()
    {
        // UnityScript's Array exposes a lower-case length and holds untyped items, hence the int
        // cast. The exclusive upper bound makes every entry a possible pick.
        int selectmusic = Random.Range(0, tacksArray.length);
        int track = (int)tacksArray[selectmusic];
        if (track == 0)
        {
            if (gm1 == null)
            {
                gm1 = FMODUnity.RuntimeManager.CreateInstance("event:/LKPP/NewMusicArabian");
            }
            musicEv = gm1;
            // Tracks 0 and 1 form one group and 2 and 3 another. Playing either member of a group
            // excludes both members from the next pick.
            tacksArray = new int[] { 2, 3, 4 };
        }

        if (track == 1)
        {
            if (gm2 == null)
            {
                gm2 = FMODUnity.RuntimeManager.CreateInstance("event:/LKPP/NewMusicArabian2");
            }
            musicEv = gm2;
            tacksArray = new int[] { 2, 3, 4 };
        }

        if (track == 2)
        {
            if (gm3 == null)
            {
                gm3 = FMODUnity.RuntimeManager.CreateInstance("event:/LKPP/NewMusicStarfucker");
            }
            musicEv = gm3;
            tacksArray = new int[] { 0, 1, 4 };
        }

        if (track == 3)
        {
            if (gm4 == null)
            {
                gm4 = FMODUnity.RuntimeManager.CreateInstance("event:/LKPP/NewMusicStarfucker2");
            }
            musicEv = gm4;
            tacksArray = new int[] { 0, 1, 4 };
        }

        if (track == 4)
        {
            if (gm5 == null)
            {
                gm5 = FMODUnity.RuntimeManager.CreateInstance("event:/LKPP/NewMusicDemon");
            }
            musicEv = gm5;
            // After track 4, the next pick is from all four other tracks in the two groups.
            tacksArray = new int[] { 0, 1, 2, 3 };
        }

        if (track == 5)
        {
            if (gm6 == null)
            {
                gm6 = FMODUnity.RuntimeManager.CreateInstance("event:/LKPP/NewMusicDemon2");
            }
            musicEv = gm6;
            tacksArray = new int[] { 0, 1, 2, 3 };
        }


        // Runs for whichever track was chosen: locationPar is reset to 0 before starting. The
        // previously assigned musicEv is not stopped here, so StopGameMusic should run first if
        // the old track is still playing.
        musicEv.getParameter("locationPar", out locationPar);
        locationPar.setValue(0);
        musicEv.getParameter("locationPar", out locationPar);
        musicEv.start();
    }

    /// <summary>
    /// Maps count to locationPar values: 2 sets 1, 4 sets 2 and 5 sets 3. Any other count,
    /// including 3, leaves the parameter unchanged. The change applies to the current track without
    /// restarting it.
    /// </summary>
    public virtual void MusicIterationUp(int count)
    {



        if (count == 2)
        {
            locationPar.setValue(1);
            musicEv.getParameter("locationPar", out locationPar);
        }
        if (count == 4)
        {
            locationPar.setValue(2);
            musicEv.getParameter("locationPar", out locationPar);
        }
        if (count == 5)
        {
            locationPar.setValue(3);
            musicEv.getParameter("locationPar", out locationPar);
        }

    }
    /// <summary>
    /// Stops only the most recently chosen track. The space music and the menu, vendor and
    /// dead-music instances are unaffected.
    /// </summary>
    public virtual void StopGameMusic()
    {
        if (musicEv != null && musicEv != null)
        musicEv.stop(FMOD.Studio.STOP_MODE.IMMEDIATE);
    }

    /// <summary>
    /// Restarts the most recently chosen track without picking a new one and without resetting
    /// locationPar.
    /// </summary>
    public virtual void PlayGameMusic()
    {

        if(musicEv != null && musicEv != null)
        musicEv.start();
    }

    /// <summary>
    /// Creates the two mute events, then applies the stored preferences. A missing key counts as
    /// unmuted, so a fresh install starts with both sound and music on.
    /// </summary>
    public virtual void Start()
    {
        muteMusicEv = FMODUnity.RuntimeManager.CreateInstance("event:/LKPP/muteMusic");
        muteFxEv = FMODUnity.RuntimeManager.CreateInstance("event:/LKPP/muteFx");
        if (PlayerPrefs.HasKey("MuteSound"))
        {
            print("sound has key");

            // Only a stored 1 mutes. Any other stored integer is treated like a missing key and
            // unmutes.
            if (PlayerPrefs.GetInt("MuteSound") == 1)
            {
                print("sound is muted");
               MuteFx(1);

            }
            else
            {
                MuteFx(0);
                print("sound is not muted");
            }
        }
        else { MuteFx(0); print("sound UNMUTE SOUND"); }

        if (PlayerPrefs.HasKey("MuteMusic"))
        {
            print("music has key");

            // Follows the same rule for music: only a stored 1 mutes.
            if (PlayerPrefs.GetInt("MuteMusic") == 1)
            {
                print("music is muted");
                MuteMusic(1);
            }
            else
            {
                MuteMusic(0);
                print("music is not muted");
            }
        }
        else { MuteMusic(0) ; print("music UNMUTE DEFAULT"); }
    }
    public virtual void Playinventoryrach()
    {
        
    }

    public virtual void Playalchemydrag()
    {
      
    }

    public virtual void Playanvildrag()
    {
        
    }

    public virtual void Playtabledrag()
    {
       
    }
    /// ///// SkinGuis Sound 
  
        public virtual void PlayalchemyBtn()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/alchemyBtn", new Vector3(0, 0, 0));
    }
    public virtual void PlayblowtorchBtn()
    {
       
    }
    public virtual void PlayblacksmithBtn()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/blacksmithBtn", new Vector3(0, 0, 0));
    }

    public virtual void PlayVendorAcidDrop()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/aciddrop", new Vector3(0, 0, 0));
    }
    public virtual void PlayVendorSphereOpen()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/sphereOpen", new Vector3(0, 0, 0));
    }

    public virtual void PlayGlitter()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/glitterMagic", new Vector3(0, 0, 0));
    }
    public virtual void PlayFanfare()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/fanfare", new Vector3(0, 0, 0));
    }
    public virtual void PlayBubblesChem()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/bubblesChem", new Vector3(0, 0, 0));
    }
    public virtual void PlayMetalHit1()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/metalHit1", new Vector3(0, 0, 0));
    }
    public virtual void PlayMetalHit2()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/metalHit2", new Vector3(0, 0, 0));
    }
    public virtual void PlayBlowtorch()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/blowtorchConstant", new Vector3(0, 0, 0));
    }
    // Ambient sounds
    public virtual void PlayCloudSound()
    {
        int cloudType = Random.Range(0, 100);
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/wooshZoomOut", new Vector3(0, 0, 0));
    }

    public virtual void PlayWooshZoom()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/wooshZoom", new Vector3(0, 0, 0));
    }
   
    public virtual void PlayWooshZoomOut()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/wooshZoomOut", new Vector3(0, 0, 0));
    }
    public virtual void PlayBadTapEnd()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/badTapEnd", new Vector3(0, 0, 0));
    }
    public virtual void PlayBadTap()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/badTap", new Vector3(0, 0, 0));
    }
  
    public virtual void PlayEndLvlSting()
    {
    }
    public virtual void PlayFoxAppear()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/FoxAppear", new Vector3(0, 0, 0));
    }
    public virtual void PlayEyeDefeated()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/EyeDefeated", new Vector3(0, 0, 0));
    }
    public virtual void PlayEyeLevelStart()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/EyeLevelStart", new Vector3(0, 0, 0));
    }
    public virtual void PlayEyeLevelEnd()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/EyeLevelEnd", new Vector3(0, 0, 0));
    }
    public virtual void PlayEyeLastCombo()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/EyeLastCombo", new Vector3(0, 0, 0));
    }
    public virtual void PlayComboGain()
    {
     
    }
    public virtual void PlayComboEnd()
    {
       
    }
    public virtual void PlayTo1()
    {
        
    }
    public virtual void PlayTempleExplode()
    {
       
    }
    public virtual void PlayTempleStart()
    {
       
    }

    public virtual void PlayGrind1()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/grind1", new Vector3(0, 0, 0));
    }
    public virtual void PlayGrind2()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/grind2", new Vector3(0, 0, 0));
    }

    public virtual void PlayBlackAppear()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/blackCrysAppear", new Vector3(0, 0, 0));
    }
    public virtual void PlaySkinBook()
    {
       FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/skinBook", new Vector3(0, 0, 0));
    }

    public virtual void PlayBlackPickup()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/blackCrysPickup", new Vector3(0, 0, 0));
    }
    public virtual void PlayBlackPickup2()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/blackCrysPickup2", new Vector3(0, 0, 0));
    }
    public virtual void PlayVendorCheer()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/vendorCheer", new Vector3(0, 0, 0));
    }
    public virtual void PlaytartBtnMenu()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/startBtnMenu", new Vector3(0, 0, 0));
    }

    public virtual void PlayCrystalAppear()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/crystalAppear", new Vector3(0, 0, 0));
    }

    public virtual void PlaySpecialCrystalAppear()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/specialCrystalAppear", new Vector3(0, 0, 0));
    }
    public virtual void PlayRedPickup()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/redPickup", new Vector3(0, 0, 0));
    }
    public virtual void PlayBluePickup()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/bluePickup", new Vector3(0, 0, 0));
    }
    public virtual void PlayCrystalHide()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/crystalHide", new Vector3(0, 0, 0));
    }
    public virtual void PlayAudio()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/hitAudio", new Vector3(0, 0, 0));
    }
    public virtual void PlayBgMusic()
    {
        ((AudioSource)gameObject.GetComponent(typeof(AudioSource))).PlayOneShot(arabianSound, 1);
    }
    public virtual void PlayGong()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/gongSound", new Vector3(0, 0, 0));
    }

    /// <summary>
    /// Random.Range(0, 3) returns 0, 1 or 2. Only 2 plays click1, so click1 has a one-in-three
    /// chance and click2 a two-in-three chance.
    /// </summary>
    public virtual void PlayClick()
    {

        int selectSound = Random.Range(0, 3);
        if (selectSound == 2)
        {
            FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/click1", new Vector3(0, 0, 0));
        }
        else
        {
            FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/click2", new Vector3(0, 0, 0));
        }

    }
    public virtual void PlayClickSpecial()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/clickSpecial", new Vector3(0, 0, 0));
    }
    public virtual void PlayScream()
    {
        // Values run from 0 to 3. A roll of 0 plays nothing, so each scream has a one-in-four
        // chance and the call is silent one time in four.
        int selectSound = Random.Range(0, 4);

        if (selectSound == 1)
        {
            ((AudioSource)gameObject.GetComponent(typeof(AudioSource))).PlayOneShot(scream1, 1);
        }
        if (selectSound == 2)
        {
            ((AudioSource)gameObject.GetComponent(typeof(AudioSource))).PlayOneShot(scream2, 1);
        }
        if (selectSound == 3)
        {
            ((AudioSource)gameObject.GetComponent(typeof(AudioSource))).PlayOneShot(scream3, 1);
        }
    }
    public virtual void PlayTentacleAttack()
    {
        // Gives the same split as PlayClick: tentacleAttack for 2 (one in three) and
        // tentacleAttack2 for 0 or 1 (two in three).
        int selectSound = Random.Range(0, 3);
        
            if (selectSound == 2)
            {
                FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/tentacleAttack", new Vector3(0, 0, 0));
            }
            else
            {
                FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/tentacleAttack2", new Vector3(0, 0, 0));
            }
        
       }
    public virtual void PlayTentacleAttack2()
    {

        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/tentacleAttack2", new Vector3(0, 0, 0));
    }
    public virtual void PlayGameOver()
    {
        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/gameoverSound", new Vector3(0, 0, 0));
    }
    /// <summary>
    /// Plays whatever clip is assigned to the AudioSource, the same source that PlayDeathAmbient
    /// and the volume fades use.
    /// </summary>
    public virtual void PlayStartMusic()
    {
        ((AudioSource)gameObject.GetComponent(typeof(AudioSource))).Play();
    }
    public virtual void StopStartMusic()
    {
        ((AudioSource)gameObject.GetComponent(typeof(AudioSource))).Stop();
    }
    // Fading Volumes
    float volumeFadeStartTime;
    /// <summary>
    /// State for a fade-out that Update advances each frame. The flag keeps the fade running until
    /// the volume reaches volumeFadeEndPos.
    /// </summary>
    bool volumeFade_bol = false;
    float volumeFade_t = 0;
    float volumeFadeEndPos;
    float volumeFadeStartPos;
    float volumeFadeDuration;

    /// <summary>
    /// Records the current AudioSource volume and the time, then lets Update fade the volume to 0
    /// over duration seconds. Only this AudioSource is affected; FMOD events keep their volume.
    /// </summary>
    public virtual void FadeOutVolume(float duration)
    {
        volumeFadeDuration = duration;
        volumeFadeStartTime = Time.time;
        volumeFadeStartPos = ((AudioSource)gameObject.GetComponent(typeof(AudioSource))).volume;
        volumeFadeEndPos = 0;
        volumeFade_bol = true;
        
    }

    float volumeUpStartTime;
    /// <summary>
    /// State for a fade toward a chosen volume, advanced in Update in the same way as the fade-out.
    /// </summary>
    bool volumeUp_bol = false;
    float volumeUp_t = 0;
    float volumeUpEndPos;
    float volumeUpStartPos;
    float volumeUpDuration;

    /// <summary>
    /// Fades the AudioSource from its current volume to the given volume over duration seconds. A
    /// later call restarts the fade from wherever the volume is at that moment.
    /// </summary>
    public virtual void FadeUpVolume(float duration, float volume)
    {
        volumeUpDuration = duration;
        volumeUpStartTime = Time.time;
        volumeUpStartPos = ((AudioSource)gameObject.GetComponent(typeof(AudioSource))).volume;
        volumeUpEndPos = volume;
        volumeUp_bol = true;
    }

    /// <summary>
    /// Advances any active fade by elapsed time rather than per frame, so a fade's length does not
    /// depend on frame rate.
    /// </summary>
    public virtual void Update()
    {
        if (volumeUp_bol == true)
        {
            // Mathf.Lerp clamps its t to 0..1, so elapsed/duration saturates at 1 once the
            // duration has passed. For example, a 2-second fade from 0.8 started at time 10 gives
            // t 0.5 and volume 0.4 at time 11. From time 12 onward, t is 1 and the volume sits at
            // the target.
            volumeUp_t = Mathf.Lerp(0, 1, (Time.time - volumeUpStartTime) / volumeUpDuration);
            ((AudioSource)gameObject.GetComponent(typeof(AudioSource))).volume = Mathf.Lerp(volumeUpStartPos, volumeUpEndPos, volumeUp_t);

            // The flag is cleared only when the volume read back from the source equals the target
            // exactly. Until then, every frame rewrites the volume.
            if (((AudioSource)gameObject.GetComponent(typeof(AudioSource))).volume == volumeUpEndPos)
            {
                volumeUp_bol = false;
            }
        }
        // If both fades are active, this block runs second, so its volume assignment overrides the
        // fade-up's for that frame.
        if (volumeFade_bol == true)
        {
            volumeFade_t = Mathf.Lerp(0, 1, (Time.time - volumeFadeStartTime) / volumeFadeDuration);
            ((AudioSource)gameObject.GetComponent(typeof(AudioSource))).volume = Mathf.Lerp(volumeFadeStartPos, volumeFadeEndPos, volumeFade_t);

            if (((AudioSource)gameObject.GetComponent(typeof(AudioSource))).volume == volumeFadeEndPos)
            {
                volumeFade_bol = false;
            }
        }
    }

    public virtual void Main() {
        
    }

}
