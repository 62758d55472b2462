public partial class GameManager : UnityEngine.MonoBehaviour {
#if false // Boo generator only half there; nothing creates it
    internal sealed partial class ef : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds> {
        internal sealed partial class eg : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator {
            /// <summary>
            /// Boo generator state machine. The entry pass lays out the tutorial or level-start
            /// GUI, state 2 shows the controls icon, and state 3 enables input. State 1 means
            /// finished.
            /// </summary>
            public override bool MoveNext() {
                switch (_state) {
                    case 1:
                        // State 1 is the finished state. Every path ends by moving there with
                        // YieldDefault(1) and returning false.
                        return false;
                    case 2:
                        arc = 0.611f;
                        // Only z changes here. The head's x and y are kept.
                        ard = arf.catHead.transform.position;
                        ard.z = arc;
                        arf.catHead.transform.position = ard;
                        // The holder is destroyed only when it still exists. A later run finds it
                        // gone and skips this step.
                        if ((bool)((UnityEngine.Object)arf.HeadStartMenuHolder) && (UnityEngine.Object)arf.HeadStartMenuHolder != (UnityEngine.Object)null) UnityEngine.Object.Destroy((UnityEngine.Object)arf.HeadStartMenuHolder);
                        ((TransitionManager)arf.tutorialControllsIcon.GetComponent(typeof(TransitionManager))).Opacity1Transition(0.5f, arf.tutorialControllsIcon, 1);
                        ((TransitionManager)arf.tutorialControllsIcoBg.GetComponent(typeof(TransitionManager))).Opacity1Transition(0.5f, arf.tutorialControllsIcoBg, 0.95f);
                        ((TransitionManager)arf.tutorialControllsIconTxt_go.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(0.35f, arf.tutorialControllsIconTxt_go, 1);
                        return Yield(3, new UnityEngine.WaitForSeconds(0.5f));
                    case 3:
                        arf.standardButtonsOn = true;
                        ((UnityEngine.Behaviour)(UnityEngine.BoxCollider2D)(object)arf.tutorialControllsIcon.GetComponent(typeof(UnityEngine.BoxCollider2D))).enabled = true;
                        arf.objectsAreSet_bol = true;
                        YieldDefault(1);
                        return false;
                }
                arf.awardManager.ClearSpawning();
                // After the first full pass sets objectsAreSet_bol in state 3, later runs only
                // clear spawning and stop. This matters because the leftGuiPart_go and
                // leftGuiPowerMeter_go raises below are relative to the current position and would
                // stack on each run.
                if (arf.objectsAreSet_bol) {
                    YieldDefault(1);
                    return false;
                }
                arf.SetObjectOnEdges();
                arf.tutorialCurrScenario = are;
                if (are == 1) {
                    arf.reflexAmount = 0;
                    ((UnityEngine.SpriteRenderer)arf.reflexIcon1_go.GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = (UnityEngine.Sprite)null;
                    ((UnityEngine.SpriteRenderer)arf.reflexIcon2_go.GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = (UnityEngine.Sprite)null;
                    ((UnityEngine.SpriteRenderer)arf.reflexIcon3_go.GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = (UnityEngine.Sprite)null;
                    // This raise is relative to the current position, so each time this block runs
                    // the part rises another 2 units. The crystal and score offsets are taken from
                    // stored original positions, so repeating those gives the same result.
                    aqg = arf.leftGuiPart_go.transform.position.y + 2;
                    aqh = arf.leftGuiPart_go.transform.position;
                    aqh.y = aqg;
                    arf.leftGuiPart_go.transform.position = aqh;
                    arf.catHeadKnockbackForceAmount = arf.catHeadKnockbackForceAmount;
                    aqi = arf.crystalCountBot_orgpos.y - 1;
                    aqj = arf.crystalCountBot_go.transform.position;
                    aqj.y = aqi;
                    arf.crystalCountBot_go.transform.position = aqj;
                    aqk = arf.totalScoreText_orgpo.y - 1.5f;
                    aql = arf.totalScoreText_obj.transform.position;
                    aql.y = aqk;
                    arf.totalScoreText_obj.transform.position = aql;
                }
                if (are == 2) {
                    // The duration must be saved before it is multiplied, or the stored value
                    // would already be 80 times too long. For example, 0.5 becomes 40 for the
                    // tutorial.
                    arf.reflexDurationBeforeTutorial = arf.reflexDuration;
                    arf.reflexDuration = arf.reflexDuration * 80;
                    aqm = arf.crystalCountBot_orgpos.y - 1;
                    aqn = arf.crystalCountBot_go.transform.position;
                    aqn.y = aqm;
                    arf.crystalCountBot_go.transform.position = aqn;
                    aqo = arf.totalScoreText_orgpo.y - 1.5f;
                    aqp = arf.totalScoreText_obj.transform.position;
                    aqp.y = aqo;
                    arf.totalScoreText_obj.transform.position = aqp;
                }
                // This reads currentLevel from the LevelProgressManager component, which is a
                // different field from GameManager.currentLevel. That field is the one the
                // tutorial start sets to 1. Scenario 1 and level 0 apply the same layout.
                if (((LevelProgressManager)((UnityEngine.Component)arf).gameObject.GetComponent(typeof(LevelProgressManager))).currentLevel < 1) {
                    arf.reflexAmount = 0;
                    ((UnityEngine.SpriteRenderer)arf.reflexIcon1_go.GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = (UnityEngine.Sprite)null;
                    ((UnityEngine.SpriteRenderer)arf.reflexIcon2_go.GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = (UnityEngine.Sprite)null;
                    ((UnityEngine.SpriteRenderer)arf.reflexIcon3_go.GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = (UnityEngine.Sprite)null;
                    aqq = arf.leftGuiPart_go.transform.position.y + 2;
                    aqr = arf.leftGuiPart_go.transform.position;
                    aqr.y = aqq;
                    arf.leftGuiPart_go.transform.position = aqr;
                    aqs = arf.crystalCountBot_orgpos.y - 1;
                    aqt = arf.crystalCountBot_go.transform.position;
                    aqt.y = aqs;
                    arf.crystalCountBot_go.transform.position = aqt;
                    aqu = arf.totalScoreText_orgpo.y - 1.5f;
                    aqv = arf.totalScoreText_obj.transform.position;
                    aqv.y = aqu;
                    arf.totalScoreText_obj.transform.position = aqv;
                }
                if (((LevelProgressManager)((UnityEngine.Component)arf).gameObject.GetComponent(typeof(LevelProgressManager))).currentLevel < 2) {
                    aqw = arf.leftGuiPowerMeter_go.transform.position.y + 2;
                    aqx = arf.leftGuiPowerMeter_go.transform.position;
                    aqx.y = aqw;
                    arf.leftGuiPowerMeter_go.transform.position = aqx;
                }
                if (((LevelProgressManager)((UnityEngine.Component)arf).gameObject.GetComponent(typeof(LevelProgressManager))).currentLevel == 2) {
                    aqy = arf.crystalCountBot_orgpos.y - 1;
                    aqz = arf.crystalCountBot_go.transform.position;
                    aqz.y = aqy;
                    arf.crystalCountBot_go.transform.position = aqz;
                    ara = arf.totalScoreText_orgpo.y - 1.5f;
                    arb = arf.totalScoreText_obj.transform.position;
                    arb.y = ara;
                    arf.totalScoreText_obj.transform.position = arb;
                    arf.reflexAmount = 1;
                    ((UnityEngine.SpriteRenderer)arf.reflexIcon2_go.GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = (UnityEngine.Sprite)null;
                    ((UnityEngine.SpriteRenderer)arf.reflexIcon3_go.GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = (UnityEngine.Sprite)null;
                    arf.awardFlySpeed = 3.7f;
                }
                arf.PlayStartMusic();
                arf.CameraZoomAnimation(arf.cameraGameZoomInPos, 1);
                ((MoveManager)arf.cinemaBlockTop.GetComponent(typeof(MoveManager))).Move1Transition(1.5f, new UnityEngine.Vector3(arf.cinemaBlockTop.transform.position.x, 8.28f, arf.cinemaBlockTop.transform.position.z));
                ((MoveManager)arf.cinemaBlockBot.GetComponent(typeof(MoveManager))).Move1Transition(1.5f, new UnityEngine.Vector3(arf.cinemaBlockBot.transform.position.x, -4, arf.cinemaBlockBot.transform.position.z));
                // This overrides the 3.7 set above on every level except 2, so the faster award
                // flight is used only on level 2.
                if (((LevelProgressManager)((UnityEngine.Component)arf).gameObject.GetComponent(typeof(LevelProgressManager))).currentLevel != 2) arf.awardFlySpeed = 1.5f;
                // Timeline: the cinema blocks slide for 1.5 s, and the controls start fading in at
                // 1 s. The icon collider is enabled only after another 0.5 s, at about 1.5 s, so
                // the icon cannot be tapped while it is still fading.
                return Yield(2, new UnityEngine.WaitForSeconds(1));
            }

        }

    }
#endif

    /// <summary>
    /// Generator for a tutorial start. Each GetEnumerator call creates a new enumerator, so every
    /// iteration starts again from the entry pass.
    /// </summary>
    [System.Serializable]
    internal sealed class TutorialStartGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds> {
        internal int tutorialScenario;
        internal GameManager owner;
        public TutorialStartGenerator(int scenario, GameManager self_) {
            tutorialScenario = scenario;
            owner = self_;
        }

        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator() {
            return new GameManager.TutorialStartGenerator.TutorialStartEnumerator(tutorialScenario, owner);
        }

        [System.Serializable]
        internal sealed class TutorialStartEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator {
            internal UnityEngine.GameObject[] tapButtons;
            internal UnityEngine.GameObject tapButton;
            internal int index;
            internal UnityEngine.GameObject[] tapButtonList;
            internal int tapButtonCount;
            internal int tutorialScenario;
            internal GameManager owner;
            public TutorialStartEnumerator(int scenario, GameManager self_) {
                tutorialScenario = scenario;
                owner = self_;
            }

            /// <summary>
            /// Tutorial start. It pauses menus, hides the tap buttons, sets up the GUI for the
            /// scenario, and after 0.5 s hands control to TutorialManager.
            /// </summary>
            public override bool MoveNext() {
                switch (_state) {
                    case 1:
                        return false;
                    // The scenario must be set before SequenceExecute runs, so that the sequence
                    // plays that scenario.
                    case 2:
                        ((TutorialManager)owner.gameObject.GetComponent(typeof(TutorialManager))).SetScenario(tutorialScenario);
                        ((TutorialManager)owner.gameObject.GetComponent(typeof(TutorialManager))).SequenceExecute();
                        YieldDefault(1);
                        return false;
                }
                // Save writes the flag to storage at once rather than waiting for application
                // quit.
                UnityEngine.PlayerPrefs.SetInt("TutorialPause", 1);
                UnityEngine.PlayerPrefs.Save();
                owner.GetIsOpenHomePause(false);
                owner.GetIsOpenOptionsBox2D(false);
                owner.tutorialMode_global = true;
                owner.SetGameBtns1();
                // Only active objects carrying the tag are returned. An undefined tag makes Unity
                // throw. Each tagged object must have a SpriteRenderer, or the cast result is null
                // and the loop throws.
                tapButtons = UnityEngine.GameObject.FindGameObjectsWithTag("TapBtn");
                index = 0;
                tapButtonList = tapButtons;
                tapButtonCount = tapButtonList.Length;
                while (index < tapButtonCount) {
                    ((UnityEngine.SpriteRenderer)tapButtonList[index].GetComponent(typeof(UnityEngine.SpriteRenderer))).enabled = false;
                    index++;
                }
                owner.beforeGameStart = false;
                ((GUIManager)owner.gameObject.GetComponent(typeof(GUIManager))).SendMessage("changeGUIColor", new UnityScript.Lang.Array(new float[]{1.5f, 1}), UnityEngine.SendMessageOptions.DontRequireReceiver);
                // Crystal icons placed per scenario: 1 gives 3, 2 and 3 give 2, and 4 gives 1. Any
                // other scenario places none.
                if (tutorialScenario == 1) ((GUIManager)owner.gameObject.GetComponent(typeof(GUIManager))).SendMessage("PlaceCrystalGUIIcons", 3, UnityEngine.SendMessageOptions.DontRequireReceiver);
                if (tutorialScenario == 2) ((GUIManager)owner.gameObject.GetComponent(typeof(GUIManager))).SendMessage("PlaceCrystalGUIIcons", 2, UnityEngine.SendMessageOptions.DontRequireReceiver);
                if (tutorialScenario == 3) ((GUIManager)owner.gameObject.GetComponent(typeof(GUIManager))).SendMessage("PlaceCrystalGUIIcons", 2, UnityEngine.SendMessageOptions.DontRequireReceiver);
                if (tutorialScenario == 4) ((GUIManager)owner.gameObject.GetComponent(typeof(GUIManager))).SendMessage("PlaceCrystalGUIIcons", 1, UnityEngine.SendMessageOptions.DontRequireReceiver);
                // This sets GameManager.currentLevel, not the LevelProgressManager field that the
                // layout coroutine reads.
                owner.currentLevel = 1;
                return Yield(2, new UnityEngine.WaitForSeconds(0.5f));
            }

        }

    }

    /// <summary>
    /// Generator for a level start with a start mode. Each enumeration creates a new state machine.
    /// </summary>
    [System.Serializable]
    internal sealed class InitializeStage1Generator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds> {
        internal int startMode;
        internal GameManager owner;
        public InitializeStage1Generator(int mode, GameManager self_) {
            startMode = mode;
            owner = self_;
        }

        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator() {
            return new GameManager.InitializeStage1Generator.LevelStartEnumerator(startMode, owner);
        }

        [System.Serializable]
        internal sealed class LevelStartEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator {
            internal int bossCrystalCount;
            internal int minibossCrystalCount;
            internal float heartY;
            internal UnityEngine.Vector3 heartPosition;
            internal float outroHeartY;
            internal UnityEngine.Vector3 outroHeartPosition;
            internal int startMode;
            internal GameManager owner;
            public LevelStartEnumerator(int mode, GameManager self_) {
                startMode = mode;
                owner = self_;
            }

            /// <summary>
            /// Level start. The entry pass resets the scene for a level, picks the boss status and
            /// music, and either applies difficulty or places the outro. After 0.8 s, state 2
            /// finishes the white-to-ground reveal for startMode 1.
            /// </summary>
            public override bool MoveNext() {
                switch (_state) {
                    case 1:
                        return false;
                    case 2:
                        // The reveal and zoom run only for startMode 1. Other modes just finish
                        // here.
                        if (startMode == 1) {
                            owner.HideWhiteObject();
                            ((TransitionManager)owner.backgroundGroundLeft.GetComponent(typeof(TransitionManager))).Opacity1Transition(owner.whiteHideDuration, owner.backgroundGroundLeft, 1);
                            ((TransitionManager)owner.backgroundGroundRight.GetComponent(typeof(TransitionManager))).Opacity1Transition(owner.whiteHideDuration, owner.backgroundGroundRight, 1);
                        }
                        if (startMode == 1) owner.CameraZoomAnimation(owner.cameraGameZoomInPos, 2);
                        YieldDefault(1);
                        return false;
                }
                UnityEngine.MonoBehaviour.print("初始化游戏");
                owner.SetGameBtns1();
                owner.SpawnStartStop();
                owner.tapInfoPossible_bol = true;
                if (startMode == 1) {
                    owner.HeartGlowChange(new UnityEngine.Color(0, 0, 0, 0), new UnityEngine.Color(1, 1, 1, 0), 0, false);
                    ((UnityEngine.Animator)owner.ApocalipseEyeObj.GetComponent(typeof(UnityEngine.Animator))).SetTrigger("reset");
                    ((UnityEngine.Animator)owner.ApocalipseEyeObj.GetComponent(typeof(UnityEngine.Animator))).speed = 0;
                    ((UnityEngine.SpriteRenderer)owner.lightObject.GetComponent(typeof(UnityEngine.SpriteRenderer))).color = owner.LightLightColor;
                    ((UnityEngine.SpriteRenderer)owner.ApocalipseEyeObj.GetComponent(typeof(UnityEngine.SpriteRenderer))).color = new UnityEngine.Color(0, 0, 0, 0);
                }
                // These three additions accumulate on every call, for the spawn count, the attack
                // crystal divider and, further down, levelMultiplier. Starting the same level
                // twice therefore raises them twice.
                owner.hyperESpwanCount = owner.hyperESpwanCount + owner.hyperLevelAddCount;
                ((GUIManager)owner.gameObject.GetComponent(typeof(GUIManager))).attackCrystalSpawnDivider = ((GUIManager)owner.gameObject.GetComponent(typeof(GUIManager))).attackCrystalSpawnDivider + owner.superPowerLevelAdd;
                owner.enemySpawnCount = 0;
                ((UnityEngine.SpriteRenderer)owner.catHeadAnimatorObj.GetComponent(typeof(UnityEngine.SpriteRenderer))).color = new UnityEngine.Color(1, 1, 1, 1);
                ((UnityEngine.SpriteRenderer)owner.cloudMain.GetComponent(typeof(UnityEngine.SpriteRenderer))).color = owner.cloudMainColor;
                ((UnityEngine.SpriteRenderer)owner.catBody.GetComponent(typeof(UnityEngine.SpriteRenderer))).color = new UnityEngine.Color(1, 1, 1, 1);
                // Boss stages are 8, 17, 26, 35, 44, 53, 63, 72, 81, 90, 99 and 108, then every
                // multiple of 9 above 108 (117, 126, ...). Only a stage with exactly 6 remaining
                // challenge crystals becomes a boss level. This branch is tested first, so a stage
                // that is also a miniboss multiple, such as 135, can never reach the miniboss
                // branch, even when its crystal count is not 6.
                if (owner.currBiggestStageSelected == 8 || owner.currBiggestStageSelected == 17 || owner.currBiggestStageSelected == 26 || owner.currBiggestStageSelected == 35 || owner.currBiggestStageSelected == 44 || owner.currBiggestStageSelected == 53 || owner.currBiggestStageSelected == 63 || owner.currBiggestStageSelected == 72 || owner.currBiggestStageSelected == 81 || owner.currBiggestStageSelected == 90 || owner.currBiggestStageSelected == 99 || owner.currBiggestStageSelected == 108 || owner.currBiggestStageSelected > 108 && owner.currBiggestStageSelected % 9 == 0) {
                    bossCrystalCount = ((GUIManager)owner.gameObject.GetComponent(typeof(GUIManager))).GetChallengeRemainingCrysCount();
                    if (bossCrystalCount == 6) owner.bossLevel_bol = true;
                } else if (owner.currBiggestStageSelected == 12 || owner.currBiggestStageSelected == 21 || owner.currBiggestStageSelected == 30 || owner.currBiggestStageSelected == 40 || owner.currBiggestStageSelected == 48 || owner.currBiggestStageSelected == 57 || owner.currBiggestStageSelected == 67 || owner.currBiggestStageSelected == 76 || owner.currBiggestStageSelected == 85 || owner.currBiggestStageSelected == 94 || owner.currBiggestStageSelected == 103 || owner.currBiggestStageSelected > 103 && owner.currBiggestStageSelected % 5 == 0) {
                    minibossCrystalCount = ((GUIManager)owner.gameObject.GetComponent(typeof(GUIManager))).GetChallengeRemainingCrysCount();
                    if (minibossCrystalCount == 6) owner.minibossLevel_bol = true;
                }
                // SendMessage without options requires a receiver, so audioSourceObj must have a
                // StartGameMusicBoss method, or Unity logs an error.
                if (owner.bossLevel_bol == true || owner.minibossLevel_bol == true) owner.audioSourceObj.SendMessage("StartGameMusicBoss"); else owner.StartGameMusic();
                if (owner.cosmicModeOn_bol == true) {
                    // Random.Range with int bounds excludes the upper bound, so the background
                    // index is 0 to 4.
                    owner.backgroundControllNum = UnityEngine.Random.Range(0, 5);
                    owner.GetEnemySkinsLevel(owner.backgroundControllNum, owner.nightmareModeOn_bol);
                    owner.GetGameBackgroundRandom();
                }
                // Reaching endLevel skips all the difficulty steps and takes the outro path
                // instead, with its own camera zoom and background.
                if (owner.currentLevel != owner.endLevel) {
                    if (startMode == 1) {
                        owner.heartPlatformCycler.enabled = true;
                        // If the heart is below the platform cycler, it is lifted to 0.3 above it.
                        // For example, with the cycler at y -3 the heart is placed at -2.7. A
                        // heart already at or above the cycler is left where it is.
                        if (!(owner.heartObject.transform.position.y >= owner.heartPlatformCycler.transform.position.y)) {
                            heartY = owner.heartPlatformCycler.transform.position.y + 0.3f;
                            heartPosition = owner.heartObject.transform.position;
                            heartPosition.y = heartY;
                            owner.heartObject.transform.position = heartPosition;
                        }
                    }
                    owner.ScrollBackgroundStart();
                    owner.HeadStartFloat();
                    GameManager target = owner;
                    object spikes = ((DataManager)owner.gameObject.GetComponent(typeof(DataManager))).SetDifficultySpikes((int)owner.currentLevel);
                    // The return value is untyped, so it is coerced to a UnityScript Array before
                    // being stored. A value that cannot be coerced throws here.
                    if (!(spikes is UnityScript.Lang.Array)) spikes = Boo.Lang.Runtime.RuntimeServices.Coerce(spikes, typeof(UnityScript.Lang.Array));
                    target.spikesGameDifficulty_arr = (UnityScript.Lang.Array)spikes;
                    owner.levelMultiplier = owner.levelMultiplier + owner.enemiesSpeedLevelDecay;
                    owner.GameDifficultyUp();
                    owner.SetLevelCap();
                    owner.GameDifficultySetCombos();
                } else {
                    UnityEngine.Camera.main.orthographicSize = owner.outroCameraStartZoom;
                    owner.heartPlatformCycler.enabled = true;
                    if (!(owner.heartObject.transform.position.y >= owner.heartPlatformCycler.transform.position.y)) {
                        outroHeartY = owner.heartPlatformCycler.transform.position.y + 0.3f;
                        outroHeartPosition = owner.heartObject.transform.position;
                        outroHeartPosition.y = outroHeartY;
                        owner.heartObject.transform.position = outroHeartPosition;
                    }
                    owner.HeadStartFloat();
                    owner.OutroPlaceBackground();
                }
                owner.ResetBulletTimeDistance();
                owner.bulletTimePossible_bol = true;
                // Only startMode 1 removes the eye particle objects. Destroy takes effect at the
                // end of the frame.
                if (startMode == 1) {
                    UnityEngine.Object.Destroy(owner.eyeParticleRenderer_go);
                    UnityEngine.Object.Destroy(owner.eyeParticleBigRenderer_go);
                }
                // New particle instances are created on every call, at the prefab's own position
                // and rotation. The stored references then point at the newest pair.
                owner.gameplayParticlesSmaller_go = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)owner.gameplayParticlesSmaller_prefab, owner.gameplayParticlesSmaller_prefab.transform.position, owner.gameplayParticlesSmaller_prefab.transform.rotation);
                owner.gameplayParticlesBigger_go = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)owner.gameplayParticlesBigger_prefab, owner.gameplayParticlesBigger_prefab.transform.position, owner.gameplayParticlesBigger_prefab.transform.rotation);
                ((UnityEngine.ParticleSystem)owner.gameplayParticlesSmaller_go.GetComponent(typeof(UnityEngine.ParticleSystem))).startColor = owner.gameplayParticleColor;
                ((UnityEngine.ParticleSystem)owner.gameplayParticlesBigger_go.GetComponent(typeof(UnityEngine.ParticleSystem))).startColor = owner.gameplayParticleColor;
                return Yield(2, new UnityEngine.WaitForSeconds(0.8f));
            }

        }

    }

    /// <summary>
    /// Generator for a row of four splash explosions that follows an enemy clear.
    /// </summary>
    [System.Serializable]
    internal sealed class CrystalBgSwapExplosionGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds> {
        internal GameManager owner;
        public CrystalBgSwapExplosionGenerator(GameManager self_) {
            owner = self_;
        }

        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator() {
            return new GameManager.CrystalBgSwapExplosionGenerator.ExplosionRowEnumerator(owner);
        }

        [System.Serializable]
        internal sealed class ExplosionRowEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator {
            internal UnityEngine.GameObject firstExplosion;
            internal UnityEngine.GameObject secondExplosion;
            internal UnityEngine.GameObject thirdExplosion;
            internal UnityEngine.GameObject fourthExplosion;
            internal GameManager owner;
            public ExplosionRowEnumerator(GameManager self_) {
                owner = self_;
            }

            /// <summary>
            /// The entry pass spawns the first burst. States 2, 3 and 4 each spawn the next burst,
            /// and state 4 finishes.
            /// </summary>
            public override bool MoveNext() {
                switch (_state) {
                    case 1:
                        return false;
                    case 2:
                        secondExplosion = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)owner.splashDmgExplosionPrefab, new UnityEngine.Vector3(-0.954f, 2.19f, -0.86f), new UnityEngine.Quaternion(0, 0, 0, 0));
                        owner.FxSplashBurst(50, secondExplosion, 150, 40, false);
                        return Yield(3, new UnityEngine.WaitForSeconds(0.05f));
                    case 3:
                        thirdExplosion = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)owner.splashDmgExplosionPrefab, new UnityEngine.Vector3(1.204f, 2.19f, -0.86f), new UnityEngine.Quaternion(0, 0, 0, 0));
                        owner.FxSplashBurst(50, thirdExplosion, 150, 40, false);
                        return Yield(4, new UnityEngine.WaitForSeconds(0.05f));
                    case 4:
                        fourthExplosion = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)owner.splashDmgExplosionPrefab, new UnityEngine.Vector3(2.645f, 2.19f, -0.86f), new UnityEngine.Quaternion(0, 0, 0, 0));
                        owner.FxSplashBurst(50, fourthExplosion, 150, 40, false);
                        YieldDefault(1);
                        return false;
                }
                // Enemies are killed and the sound plays before the first burst appears, so the
                // bursts that follow do not delay the kill.
                owner.KillEnemiesCrystalExplosion();
                ((AudioSourceController)owner.audioSourceObj.GetComponent(typeof(AudioSourceController))).CarpetExplosion();
                // The row runs left to right at x -2.42, -0.954, 1.204 and 2.645, on fixed y and
                // z, 0.05 s apart. The last burst comes about 0.15 s after the first.
                firstExplosion = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)owner.splashDmgExplosionPrefab, new UnityEngine.Vector3(-2.42f, 2.19f, -0.86f), new UnityEngine.Quaternion(0, 0, 0, 0));
                owner.FxSplashBurst(50, firstExplosion, 150, 40, false);
                return Yield(2, new UnityEngine.WaitForSeconds(0.05f));
            }

        }

    }

    [System.Serializable]
    internal sealed partial class StartLevelCutsceneGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds> {
        internal GameManager owner;
        public StartLevelCutsceneGenerator(GameManager self_) {
            owner = self_;
        }

        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator() {
            return new GameManager.StartLevelCutsceneGenerator.StartLevelCutsceneEnumerator(owner);
        }

        [System.Serializable]
        internal sealed partial class StartLevelCutsceneEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator {
            internal string targetText;
            internal int selectedStage;
            internal UnityScript.Lang.Array rules;
            internal int stageCount;
            internal string awardText;
            internal string stageText;
            internal float stageTextX;
            internal UnityEngine.Vector3 stageTextPosition;
            internal float crystalIconX;
            internal UnityEngine.Vector3 crystalIconPosition;
            internal float collectTextX;
            internal UnityEngine.Vector3 collectTextPosition;
            internal float stageLabelX;
            internal UnityEngine.Vector3 stageLabelPosition;
            internal float infoX;
            internal UnityEngine.Vector3 infoPosition;
            internal GameManager owner;
            public StartLevelCutsceneEnumerator(GameManager self_) {
                owner = self_;
            }

        }

    }

}
