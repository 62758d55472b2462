using UnityEngine;
using System.Collections;

public partial class GameManager : MonoBehaviour
{
	internal sealed partial class StartLevelCutsceneGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
	{
		internal sealed partial class StartLevelCutsceneEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
		{
			/// <summary>
			/// Each Yield stores the state to resume in. State 1 is the finished state and returns
			/// false on any later call.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
				case 0:
				default:
					((AudioSourceController)this.owner.audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayWooshZoom();
					targetText = null;
					selectedStage = ((ChallengeSystemManager)this.owner.gameObject.GetComponent(typeof(ChallengeSystemManager))).selectdStage;
					rules = ((ChallengeSystemManager)this.owner.gameObject.GetComponent(typeof(ChallengeSystemManager))).GetChallengeRules(selectedStage);
					stageCount = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(rules[8]);
					// The collect target is six times rule entry 8, padded to at least two digits:
					// an entry of 1 gives "6" and then "06", and an entry of 3 gives "18", which
					// stays as it is.
					targetText = string.Empty + (stageCount * 6);
					if (targetText.Length == 1)
						targetText = "0" + targetText;
					awardText = string.Empty + ((GUIManager)this.owner.gameObject.GetComponent(typeof(GUIManager))).GetAwardCount();
					if (awardText.Length == 1)
						awardText = "0" + awardText;
					stageText = string.Empty + (((ChallengeSystemManager)this.owner.gameObject.GetComponent(typeof(ChallengeSystemManager))).selectdStage + 1);
					// The stage index is zero-based, so index 6 shows as "007" and index 41 as
					// "042". Numbers of three or more digits are left unpadded.
					if (stageText.Length == 1)
						stageText = "00" + stageText;
					if (stageText.Length == 2)
						stageText = "0" + stageText;
					((TextMesh)this.owner.levelDescObj3.GetComponent(typeof(TextMesh))).text = stageText;
					// levelDescObj3 sits 0.05 right of the rendered width of levelDescObj4, in
					// local x.
					stageTextX = this.owner.levelDescObj4.GetComponent<Renderer>().bounds.size.x + 0.05f;
					stageTextPosition = this.owner.levelDescObj3.transform.localPosition;
					stageTextPosition.x = stageTextX;
					this.owner.levelDescObj3.transform.localPosition = stageTextPosition;
					((TextMesh)this.owner.levelDescObj2.GetComponent(typeof(TextMesh))).text = this.owner.collect_str + ": " + awardText + "/" + targetText;
					((TextMesh)this.owner.levelInfoObj2.GetComponent(typeof(TextMesh))).text = this.owner.nextLevelDesc;
					((TextMesh)this.owner.levelInfoObj2.GetComponent(typeof(TextMesh))).color = this.owner.nextLevelDescColor;
					// Measured after the collect text above is assigned, so the crystal icon sits
					// 0.11 right of the width of the new string.
					crystalIconX = this.owner.levelDescObj2.GetComponent<Renderer>().bounds.size.x + 0.11f;
					crystalIconPosition = this.owner.descCrystal.transform.localPosition;
					crystalIconPosition.x = crystalIconX;
					this.owner.descCrystal.transform.localPosition = crystalIconPosition;
					// The three text lines jump to world x -5.5 first, so each slide-in below
					// starts from the same point.
					collectTextX = -5.5f;
					collectTextPosition = this.owner.levelDescObj2.transform.position;
					collectTextPosition.x = collectTextX;
					this.owner.levelDescObj2.transform.position = collectTextPosition;
					stageLabelX = -5.5f;
					stageLabelPosition = this.owner.levelDescObj4.transform.position;
					stageLabelPosition.x = stageLabelX;
					this.owner.levelDescObj4.transform.position = stageLabelPosition;
					infoX = -5.5f;
					infoPosition = this.owner.levelInfoObj2.transform.position;
					infoPosition.x = infoX;
					this.owner.levelInfoObj2.transform.position = infoPosition;
					((MoveManager)this.owner.cinemaBlockTop.GetComponent(typeof(MoveManager))).Move1Transition(0.5f, new Vector3(this.owner.cinemaBlockTop.transform.position.x, 6.55f, this.owner.cinemaBlockTop.transform.position.z));
					((MoveManager)this.owner.cinemaBlockBot.GetComponent(typeof(MoveManager))).Move1Transition(0.5f, new Vector3(this.owner.cinemaBlockBot.transform.position.x, -2.15f, this.owner.cinemaBlockBot.transform.position.z));
					this.owner.CameraZoomAnimation(1, 0.5f);
					this.owner.CameraMoveToPosition(new Vector3(this.owner.gameObject.transform.position.x, 2.33f, this.owner.gameObject.transform.position.z), new Vector3(0, 0, 0), 0.5f);
					((MoveManager)this.owner.levelDescObj2.GetComponent(typeof(MoveManager))).Move1Transition(0.5f, new Vector3(-1, this.owner.levelDescObj2.transform.position.y, this.owner.levelDescObj2.transform.position.z));
					((MoveManager)this.owner.levelInfoObj2.GetComponent(typeof(MoveManager))).Move1Transition(0.5f, new Vector3(-1, this.owner.levelInfoObj2.transform.position.y, this.owner.levelInfoObj2.transform.position.z));
					((MoveManager)this.owner.levelDescObj4.GetComponent(typeof(MoveManager))).Move1Transition(0.5f, new Vector3(-1, this.owner.levelDescObj4.transform.position.y, this.owner.levelDescObj4.transform.position.z));
					// This wait matches the 0.5-second slide-in, the bars closing in and the zoom,
					// so state 2 starts once they are in place.
					return Yield(2, new WaitForSeconds(0.5f));
				case 1:
					return false;
				case 2:
					// Stops the ultra and leaves the cat idle with the laser and eyes off, so the
					// cutscene never shows a shot that was in progress.
					this.owner.ultraOn_bol = false;
					this.owner.UltraStop();
					this.owner.catHeadAnimator.SetBool("shoting", false);
					this.owner.catHeadAnimator.SetBool("idle", true);
					((SpriteRenderer)this.owner.laserMask.GetComponent(typeof(SpriteRenderer))).enabled = false;
					((Animator)this.owner.catEyeR[0].GetComponent(typeof(Animator))).SetBool("active", false);
					((Animator)this.owner.catEyeL[0].GetComponent(typeof(Animator))).SetBool("active", false);
					this.owner.ShowEnemyPortals();
					this.owner.StartCoroutine(this.owner.DoCutscenePows());
					this.owner.CameraZoomAnimation(0.9f, 2);
					this.owner.CameraMoveToPosition(new Vector3(this.owner.gameObject.transform.position.x, 2.58f, this.owner.gameObject.transform.position.z), new Vector3(0, 0, 0), 2);
					((MoveManager)this.owner.levelDescObj2.GetComponent(typeof(MoveManager))).Move1Transition(2, new Vector3(-0.65f, this.owner.levelDescObj2.transform.position.y, this.owner.levelDescObj2.transform.position.z));
					((MoveManager)this.owner.levelInfoObj2.GetComponent(typeof(MoveManager))).Move1Transition(2, new Vector3(-0.65f, this.owner.levelInfoObj2.transform.position.y, this.owner.levelInfoObj2.transform.position.z));
					((MoveManager)this.owner.levelDescObj4.GetComponent(typeof(MoveManager))).Move1Transition(2, new Vector3(-0.65f, this.owner.levelDescObj4.transform.position.y, this.owner.levelDescObj4.transform.position.z));
					// This 2-second hold matches the slow drift of the texts and the camera
					// started above.
					return Yield(3, new WaitForSeconds(2));
				case 3:
					((MoveManager)this.owner.cinemaBlockTop.GetComponent(typeof(MoveManager))).Move1Transition(0.5f, new Vector3(this.owner.cinemaBlockTop.transform.position.x, 8.28f, this.owner.cinemaBlockTop.transform.position.z));
					((MoveManager)this.owner.cinemaBlockBot.GetComponent(typeof(MoveManager))).Move1Transition(0.5f, new Vector3(this.owner.cinemaBlockBot.transform.position.x, -4, this.owner.cinemaBlockBot.transform.position.z));
					this.owner.CameraZoomAnimation(this.owner.cameraGameZoomInPos, 0.5f);
					this.owner.CameraMoveToPosition(this.owner.cameraMainOrgPos, new Vector3(0, 0, 0), 0.5f);
					((MoveManager)this.owner.levelDescObj2.GetComponent(typeof(MoveManager))).Move1Transition(0.5f, new Vector3(5, this.owner.levelDescObj2.transform.position.y, this.owner.levelDescObj2.transform.position.z));
					((MoveManager)this.owner.levelInfoObj2.GetComponent(typeof(MoveManager))).Move1Transition(0.5f, new Vector3(5, this.owner.levelInfoObj2.transform.position.y, this.owner.levelInfoObj2.transform.position.z));
					((MoveManager)this.owner.levelDescObj4.GetComponent(typeof(MoveManager))).Move1Transition(0.5f, new Vector3(5, this.owner.levelDescObj4.transform.position.y, this.owner.levelDescObj4.transform.position.z));
					((AudioSourceController)this.owner.audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayWooshZoomOut();
					// The bars, the camera and the texts all move back within 0.5 seconds. This
					// wait lets them finish before the level starts.
					return Yield(4, new WaitForSeconds(0.5f));
				case 4:
					this.owner.cameraMove2Right_bol = false;
					this.owner.cameraMove2Center_bol = false;
					this.owner.cameraMove2Left_bol = false;
					this.owner.cameraMove3Right_bol = false;
					this.owner.cameraMove3Left_bol = false;
					// The camera movement flags and the cutscene flag are cleared before
					// StartLevel runs, so the level does not begin in cutscene mode.
					this.owner.cutsceneOn_bol = false;
					this.owner.StartCoroutine(this.owner.StartLevel());
					YieldDefault(1);
					return false;
				}
			}
		}
	}

	[System.Serializable]
	internal sealed class DoPowGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
	{
		internal int percent;

		internal GameManager owner;

		public DoPowGenerator(int precentNum, GameManager self_)
			: base()
		{
			percent = precentNum;
			owner = self_;
		}

		public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			return new GameManager.DoPowGenerator.DoPowEnumerator(percent, owner);
		}

		[System.Serializable]
		internal sealed class DoPowEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
		{
			internal int roll;

			internal int percent;

			internal GameManager owner;

			public DoPowEnumerator(int precentNum, GameManager self_)
				: base()
			{
				percent = precentNum;
				owner = self_;
			}

			public override bool MoveNext()
			{
				switch (_state)
				{
				case 0:
				default:
					// Range with int arguments excludes 100, so the roll is 0..99. A percent of 30
					// plays the sound on 30 of 100 rolls, 0 or less never plays it, and 100 or
					// more always does. The shot animation runs either way.
					roll = Random.Range(0, 100);
					if (roll < percent)
						FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/Pow", new Vector3(0, 0, 0));
					this.owner.catHeadAnimator.SetBool("idle", false);
					this.owner.catHeadAnimator.SetBool("shoting", true);
					((SpriteRenderer)this.owner.laserMask.GetComponent(typeof(SpriteRenderer))).enabled = true;
					this.owner.SpawnShotText();
					((Animator)this.owner.catEyeR[0].GetComponent(typeof(Animator))).SetBool("active", true);
					((Animator)this.owner.catEyeL[0].GetComponent(typeof(Animator))).SetBool("active", true);
					// One shot shows for 0.1 seconds before the idle pose comes back.
					return Yield(2, new WaitForSeconds(0.1f));
				case 1:
					return false;
				case 2:
					this.owner.catHeadAnimator.SetBool("idle", true);
					this.owner.catHeadAnimator.SetBool("shoting", false);
					((SpriteRenderer)this.owner.laserMask.GetComponent(typeof(SpriteRenderer))).enabled = false;
					((Animator)this.owner.catEyeR[0].GetComponent(typeof(Animator))).SetBool("active", false);
					((Animator)this.owner.catEyeL[0].GetComponent(typeof(Animator))).SetBool("active", false);
					YieldDefault(1);
					return false;
				}
			}
		}
	}

	[System.Serializable]
	internal sealed class DoCutscenePowsGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
	{
		internal GameManager owner;

		public DoCutscenePowsGenerator(GameManager self_)
			: base()
		{
			owner = self_;
		}

		public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			return new GameManager.DoCutscenePowsGenerator.DoCutscenePowsEnumerator(owner);
		}

		[System.Serializable]
		internal sealed class DoCutscenePowsEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
		{
			internal GameManager owner;

			public DoCutscenePowsEnumerator(GameManager self_)
				: base()
			{
				owner = self_;
			}

			public override bool MoveNext()
			{
				switch (_state)
				{
				case 0:
				default:
					// Two shots: a 1-second lead-in, 0.1 seconds on, a 0.3-second gap, then 0.1
					// seconds on, about 1.5 seconds in all. Unlike the single shot, the sound
					// always plays.
					return Yield(2, new WaitForSeconds(1));
				case 1:
					return false;
				case 2:
					FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/Pow", new Vector3(0, 0, 0));
					this.owner.catHeadAnimator.SetBool("idle", false);
					this.owner.catHeadAnimator.SetBool("shoting", true);
					((SpriteRenderer)this.owner.laserMask.GetComponent(typeof(SpriteRenderer))).enabled = true;
					this.owner.SpawnShotText();
					((Animator)this.owner.catEyeR[0].GetComponent(typeof(Animator))).SetBool("active", true);
					((Animator)this.owner.catEyeL[0].GetComponent(typeof(Animator))).SetBool("active", true);
					return Yield(3, new WaitForSeconds(0.1f));
				case 3:
					this.owner.catHeadAnimator.SetBool("idle", true);
					this.owner.catHeadAnimator.SetBool("shoting", false);
					((SpriteRenderer)this.owner.laserMask.GetComponent(typeof(SpriteRenderer))).enabled = false;
					((Animator)this.owner.catEyeR[0].GetComponent(typeof(Animator))).SetBool("active", false);
					((Animator)this.owner.catEyeL[0].GetComponent(typeof(Animator))).SetBool("active", false);
					return Yield(4, new WaitForSeconds(0.3f));
				case 4:
					FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/Pow", new Vector3(0, 0, 0));
					this.owner.catHeadAnimator.SetBool("idle", false);
					this.owner.catHeadAnimator.SetBool("shoting", true);
					((SpriteRenderer)this.owner.laserMask.GetComponent(typeof(SpriteRenderer))).enabled = true;
					this.owner.SpawnShotText();
					((Animator)this.owner.catEyeR[0].GetComponent(typeof(Animator))).SetBool("active", true);
					((Animator)this.owner.catEyeL[0].GetComponent(typeof(Animator))).SetBool("active", true);
					return Yield(5, new WaitForSeconds(0.1f));
				case 5:
					this.owner.catHeadAnimator.SetBool("idle", true);
					this.owner.catHeadAnimator.SetBool("shoting", false);
					((SpriteRenderer)this.owner.laserMask.GetComponent(typeof(SpriteRenderer))).enabled = false;
					((Animator)this.owner.catEyeR[0].GetComponent(typeof(Animator))).SetBool("active", false);
					((Animator)this.owner.catEyeL[0].GetComponent(typeof(Animator))).SetBool("active", false);
					YieldDefault(1);
					return false;
				}
			}
		}
	}

	[System.Serializable]
	internal sealed class SpacePortalReachedGenerator : Boo.Lang.GenericGenerator<object> {
        internal GameManager owner;

        public SpacePortalReachedGenerator(GameManager self_) : base() {
            this.owner = self_;
        }

        public override System.Collections.Generic.IEnumerator<object> GetEnumerator() {
            return new GameManager.SpacePortalReachedGenerator.SpacePortalReachedEnumerator(this.owner);
        }

        [System.Serializable]
        internal sealed class SpacePortalReachedEnumerator : Boo.Lang.GenericGeneratorEnumerator<object>, System.Collections.IEnumerator {
            internal GameManager owner;

            public SpacePortalReachedEnumerator(GameManager self_) : base()
            {
                this.owner = self_;
            }

            public override bool MoveNext()
            {
                switch (_state) {
                    case 0:
                    default:
                        FMODUnity.RuntimeManager.PlayOneShot("event:/LKPP/ShieldDown", new Vector3(0, 0, 0));
                        this.owner.spacePortalGameMode_bol = true;
                        ((AwardManager)this.owner.gameObject.GetComponent(typeof(AwardManager))).SpacePortalDisabled();
                        this.owner.globalDiable_convar = true;
                        ((AwardManager)this.owner.gameObject.GetComponent(typeof(AwardManager))).ClearSpawning();
                        Resources.UnloadUnusedAssets();
                        // The skin skill and its two button counters are only stopped once the
                        // current level has reached skinSkillLevel.
                        if (((LevelProgressManager)this.owner.gameObject.GetComponent(typeof(LevelProgressManager))).currentLevel >= this.owner.skinSkillLevel) {
                            this.owner.SkinSkillDisable();
                            this.owner.ss_BtnR_go.SendMessage("StopCount");
                            this.owner.ss_BtnL_go.SendMessage("StopCount");
                        }
                        if (this.owner.voidPowerActive_bol)
                            this.owner.StartCoroutine(this.owner.PowerVoidEnd());
                        if (this.owner.beamPowerActive_bol)
                            this.owner.StartCoroutine(this.owner.PowerBeamEnd());
                        ((AwardManager)this.owner.gameObject.GetComponent(typeof(AwardManager))).ResetAwardsSpawnIterations();
                        this.owner.ShakeSmallNoConflict();
                        // The star burst only plays when graphicQuality is "high" or "mid". Any
                        // other value skips it.
                        if (this.owner.graphicQuality == "high" || this.owner.graphicQuality == "mid")
                            this.owner.FxBurst(this.owner.fxYellowStar_prefab, 250, this.owner.catHead, 250, 50, false);
                        this.owner.HideEnemyPortals();
                        this.owner.DisableGameButtons();
                        this.owner.ClearPrepocalipseTrash();
                        ((HeartControll)this.owner.heartObject.GetComponent(typeof(HeartControll))).AnimationQueueReset();
                        this.owner.FObjSwapZ();
                        this.owner.UltraStop();
                        this.owner.cutsceneDelay_bol = false;
                        this.owner.tapInfoPossible_bol = false;
                        // This is a real-time wait, so it lasts 0.01 real seconds whatever the
                        // time scale is. The field clean-up above is finished before the freeze
                        // starts.
                        return Yield(2, new WaitForSecondsRealtime(0.01f));
                    case 1:
                        return false;
                    case 2:
                        this.owner.StartCoroutine(this.owner.FreezeTimeReal(0.2f));
                        // The Unity null check also skips particle objects that were already
                        // destroyed. The system is stopped before its object is destroyed.
                        if (this.owner.gameplayParticlesSmaller_go && this.owner.gameplayParticlesSmaller_go != null) {
                            ((ParticleSystem)this.owner.gameplayParticlesSmaller_go.GetComponent(typeof(ParticleSystem))).Stop();
                            UnityEngine.Object.Destroy(this.owner.gameplayParticlesSmaller_go);
                        }
                        if (this.owner.gameplayParticlesBigger_go && this.owner.gameplayParticlesBigger_go != null) {
                            ((ParticleSystem)this.owner.gameplayParticlesBigger_go.GetComponent(typeof(ParticleSystem))).Stop();
                            UnityEngine.Object.Destroy(this.owner.gameplayParticlesBigger_go);
                        }
                        this.owner.bulletTimePossible_bol = false;
                        this.owner.ResetBulletTimeDistance();
                        this.owner.audioSourceObj.SendMessage("StopGameMusic");
                        ((AudioSourceController)this.owner.audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayEndLvlSting();
                        // The enemy stop duration is set before StopEnemies is called, so the stop
                        // uses the apocalypse slow value.
                        this.owner.StopEnemiesCurrrentDuration = this.owner.ApocalipseEnemySlow;
                        this.owner.StopEnemies();
                        this.owner.KillEnemiesPrepocalipse();
                        this.owner.CatHeadtToCenter(this.owner.LightSwapDuration, false);
                        this.owner.ShieldOff();
                        this.owner.guiManager.SendMessage("changeGUIColor", new UnityScript.Lang.Array(new float[2]
                        {
                            this.owner.LightSwapDuration,
                            0
                        }), SendMessageOptions.DontRequireReceiver);
                        this.owner.guiManager.HideIncomingAlert();
                        this.owner.awardManager.SendMessage("StopCountdown", null, SendMessageOptions.DontRequireReceiver);
                        this.owner.awardManager.SendMessage("clearAllAwards", new UnityScript.Lang.Array(new object[2]
                        {
                            this.owner.LightSwapDuration,
                            new Color(1, 1, 1, 0)
                        }), SendMessageOptions.DontRequireReceiver);
                        this.owner.spawnDeleayCountdown = false;
                        this.owner.ButtonAttackDeactivate();
                        this.owner.ButtonSlowDeactivate();
                        if (this.owner.slowTime_bol)
                            this.owner.SlowEnemiesStop();
                        this.owner.CameraZoomAnimation(3.2f, 3.5f);
                        this.owner.CameraMoveToPosition(this.owner.cameraMainOrgPos, new Vector3(0, 0, 0), 3.5f);
                        ((TransitionManager)this.owner.whiteObject2.GetComponent(typeof(TransitionManager))).Opacity1Transition(this.owner.LightSwapDuration, this.owner.whiteObject2, 1);
                        ((TransitionManager)this.owner.backgroundGroundLeft.GetComponent(typeof(TransitionManager))).Opacity1Transition(this.owner.LightSwapDuration, this.owner.backgroundGroundLeft, 0);
                        ((TransitionManager)this.owner.backgroundGroundRight.GetComponent(typeof(TransitionManager))).Opacity1Transition(this.owner.LightSwapDuration, this.owner.backgroundGroundRight, 0);
                        // The heart glow fades in over half of LightSwapDuration, while the white
                        // overlay and the ground fades use the full duration.
                        this.owner.HeartGlowChange(new Color(0, 0, 0, 0), new Color(1, 1, 1, 1), this.owner.LightSwapDuration / 2, true);
                        ((AudioSourceController)this.owner.audioSourceObj.GetComponent(typeof(AudioSourceController))).PlaySpaceWorldZoom();
                        return Yield(3, new WaitForSeconds(0.2f));
                    case 3:
                        // Together with the previous wait, this gives 0.3 scaled seconds at normal
                        // speed before the speed-up.
                        return Yield(4, new WaitForSeconds(0.1f));
                    case 4:
                        // From here on, scaled waits pass faster in real time. At 1.65, a
                        // LightSwapDuration of 3 makes the next 1-second wait last about 0.61 real
                        // seconds.
                        Time.timeScale = 1.65f;
                        return Yield(5, new WaitForSeconds(this.owner.LightSwapDuration / 3));
                    case 5:
                        this.owner.StarsTransitionsSpawnStartPortal();
                        this.owner.UltraPlayPow();
                        this.owner.ultraOn_bol = true;
                        ((AudioSourceController)this.owner.audioSourceObj.GetComponent(typeof(AudioSourceController))).PlaySpaceLevelStart();
                        // Together with the previous wait this adds up to LightSwapDuration: a
                        // duration of 1.5 splits into 0.5 and then 1.0.
                        return Yield(6, new WaitForSeconds(this.owner.LightSwapDuration / 3 * 2));
                    case 6:
                        // The attack and slow buttons and the shield are switched off again right
                        // before the space gameplay starts.
                        this.owner.ButtonAttackDeactivate();
                        this.owner.ButtonSlowDeactivate();
                        this.owner.FObjClear();
                        this.owner.ShieldOff();
                        this.owner.StartCoroutine(this.owner.InitializeSpacePortalGameplay());
                        YieldDefault(1);
                        return false;
                }
            }
        }
    }

	[System.Serializable]
	internal sealed class InitializeSpacePortalGameplayGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
	{
		internal GameManager owner;

		public InitializeSpacePortalGameplayGenerator(GameManager self_)
			: base()
		{
			owner = self_;
		}

		public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			return new GameManager.InitializeSpacePortalGameplayGenerator.InitializeSpacePortalGameplayEnumerator(owner);
		}

		[System.Serializable]
		internal sealed class InitializeSpacePortalGameplayEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
		{
			internal int currentCrystals;

			internal int requiredCrystals;

			internal int stage;

			internal GameManager owner;

			public InitializeSpacePortalGameplayEnumerator(GameManager self_)
				: base()
			{
				owner = self_;
			}

			public override bool MoveNext()
			{
				switch (_state)
				{
				case 0:
				default:
					// The knockback walls are turned off for space mode.
					this.owner.knockbackWallLeft.SetActive(false);
					this.owner.knockbackWallRight.SetActive(false);
					this.owner.spacePortalGameMode_bol = true;
					// The floor is created at the prefab's own position and rotation, and is then
					// given the cat head through SetSpaceFlorr.
					this.owner.spaceFloor_go = (UnityEngine.Object.Instantiate(this.owner.spaceFloor_pref, this.owner.spaceFloor_pref.transform.position, this.owner.spaceFloor_pref.transform.rotation) as GameObject);
					this.owner.CatHeadtToSPPosition(2);
					this.owner.HeadStopFloat();
					((Animator)this.owner.heartObjectRenderer.GetComponent(typeof(Animator))).SetBool("dissapear", true);
					this.owner.spaceFloor_go.SendMessage("SetSpaceFlorr", this.owner.catHead);
					return Yield(2, new WaitForSeconds(2.2f));
				case 1:
					return false;
				case 2:
					// Crystal counts are read only after the 2.2-second move of the cat head to
					// its space position.
					this.currentCrystals = (int)((GUIManager)this.owner.gameObject.GetComponent(typeof(GUIManager))).GetCurrentCrystalsCount();
					this.requiredCrystals = ((GUIManager)this.owner.gameObject.GetComponent(typeof(GUIManager))).GetChallengeRequiredCrystals();
					this.stage = default(int);
					if (this.requiredCrystals <= 24)
					{
						// With at most 24 required crystals the stage is 5 minus the current
						// count, so 2 crystals start stage 3. Above 24 it is 11 minus the count,
						// so 4 crystals give stage 7, and the level also advances by one.
						this.stage = 6 - (this.currentCrystals + 1);
					}
					else
					{
						this.stage = 12 - (this.currentCrystals + 1);
						this.owner.currentLevel = this.owner.currentLevel + 1;
					}
					// InitializeStage runs alongside this coroutine. The 2.4-second wait below is
					// all that spaces it from the restore step.
					this.owner.StartCoroutine(((SpacePortalLevelController)this.owner.gameObject.GetComponent(typeof(SpacePortalLevelController))).InitializeStage(this.stage));
					return Yield(3, new WaitForSeconds(2.4f));
				case 3:
					this.owner.ClearCameraFunc();
					this.owner.globalDiable_convar = false;
					this.owner.UltraStop();
					((Rigidbody2D)this.owner.catHead.GetComponent(typeof(Rigidbody2D))).gravityScale = 2;
					this.owner.audioSourceObj.SendMessage("StartGameMusicSpace");
					this.owner.EnableGameButtons();
					this.owner.EnableGameBtns();
					((SpacePortalLevelController)this.owner.gameObject.GetComponent(typeof(SpacePortalLevelController))).enemyPrefab1 = this.owner.enemyNinja;
					((SpacePortalLevelController)this.owner.gameObject.GetComponent(typeof(SpacePortalLevelController))).enemyPrefab2 = this.owner.enemyRunner;
					((SpacePortalLevelController)this.owner.gameObject.GetComponent(typeof(SpacePortalLevelController))).enemyPrefab3 = this.owner.enemySamurai;
					// Returns to normal speed. The portal transition sets the time scale to 1.65,
					// and all the waits before this point ran at that scale.
					Time.timeScale = 1;
					YieldDefault(1);
					return false;
				}
			}
		}
	}

#if false // Boo generator only half there; nothing creates it
	[System.Serializable]
	internal sealed partial class ez : Boo.Lang.GenericGenerator<object>
	{
		internal GameManager atq;

		public ez(GameManager self_)
			: base()
		{
			atq = self_;
		}

		public override System.Collections.Generic.IEnumerator<object> GetEnumerator()
		{
			return new GameManager.ez.fa(atq);
		}

		[System.Serializable]
		internal sealed partial class fa : Boo.Lang.GenericGeneratorEnumerator<object>, System.Collections.IEnumerator
		{
			internal GameObject atr;

			internal string ats;

			internal string att;

			internal string[] atu;

			internal GameManager atv;

			public fa(GameManager self_)
				: base()
			{
				atv = self_;
			}
		}
	}
#endif
}
