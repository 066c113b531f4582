/*
 * Lets the player save and restore the simulation's state with two hotkeys on pad 0, but only in
 * endless categories and only while player 0's u8SwChange is off. Event bus handlers drive the
 * lifecycle: physics start decides whether savestates are allowed and resets the rerecord count,
 * HUD start builds a hidden "State saved" label, and physics stop disables everything. Saving
 * freezes physics, copies the whole data segment along with the mission, in-game frames and play
 * area, then unfreezes. Loading works only in the mission the state was saved in. It writes the
 * time and memory back, tears down areas entered after the save, re-shows props and resets stage
 * objects.
 */
using System;
using System.Collections.Generic;
using MyGame;
using PMod.Category;
using PMod.Gameplay;
using PMod.UI;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Random = UnityEngine.Random;

namespace PMod.Simulation
{
    internal class SaveStateManager : SingletonMonoBehaviour<SaveStateManager>
    {
        /// <summary>
        /// The region copied whole into every savestate and written back on load. Its offset is
        /// relative to the simulation module's base address that SimulationMemory resolves.
        /// </summary>
        public static readonly SimulationValue DATA_SEGMENT = new SimulationValue
        {
            offset = 0x7A000,
            bytes = 13479471, // .bss section (13479471 bytes)
            label = "data segment"
        };

        // game controls
        private const MyGame.InputStatus.KeyMap LOAD_STATE_HOTKEY = MyGame.InputStatus.KeyMap.L2;
        /// <summary>
        /// Update checks the save key first, so pressing both keys in the same frame only saves.
        /// </summary>
        private const MyGame.InputStatus.KeyMap SAVE_STATE_HOTKEY = MyGame.InputStatus.KeyMap.R2;

        /// <summary>
        /// Nothing here ever sets this back to false, so a state outlives a physics stop; LoadState
        /// guards against a different mission instead.
        /// </summary>
        private bool hasCurrentSavestate = false;

        // mirror important values from last savestate.
        private SaveState currentState;

        // tracks if savestates should be enabled or disabled
        // based on the chosen game mode
        private bool isSavestateAllowed = false;

        // tracks the in-mission tries
        private int attemptRerecords = 0;

        // display message after save state has been made
        private Text saveText;
        /// <summary>
        /// Set on each save; Update hides the label once more than SAVE_TEXT_ACTIVE_DURATION has
        /// passed since then.
        /// </summary>
        private DateTime saveTextFirstActive;
        private readonly TimeSpan SAVE_TEXT_ACTIVE_DURATION = TimeSpan.FromSeconds(2);
        /// <summary>
        /// These field initializers capture each singleton's Instance once, when this object is
        /// constructed.
        /// </summary>
        private readonly SimulationMemory simulationMemory = SingletonMonoBehaviour<SimulationMemory>.Instance;
        private readonly InputController input = SingletonMonoBehaviour<InputController>.Instance;
        private readonly EventBus eventBus = SingletonMonoBehaviour<EventBus>.Instance;
        private readonly PModGameplay gameplay = SingletonMonoBehaviour<PModGameplay>.Instance;
        private readonly GlobalWork gWork = SingletonMonoBehaviour<GlobalWork>.Instance;
        private readonly UIHelper uiHelper = SingletonMonoBehaviour<UIHelper>.Instance;

        private readonly CATEGORY_TAG[] categoriesAllowingSavestates = {
            CATEGORY_TAG.ENDLESS,
            CATEGORY_TAG.ENDLESS_OTHER
        };
        
        /// <summary>
        /// Subscribes at construction, so the handlers only fire for events raised after this
        /// object exists.
        /// </summary>
        public SaveStateManager()
        {
            var classId = this.GetType().ToString();

            eventBus.On(VOID_EVENT.GAME_PHYSICS_START, classId, 0, OnPhysicsStart);

            eventBus.On(VOID_EVENT.GAME_PHYSICS_STOP, classId, 0, OnPhysicsStop);

            eventBus.On(VOID_EVENT.GAME_HUD_START, classId, 0, OnHudStart);
        }

        /// <summary>
        /// Number of successful loads since the last physics start.
        /// </summary>
        public int GetAttemptRerecords()
        {
            return attemptRerecords;
        }

        /// <summary>
        /// Runs every frame but does nothing unless CanMakeSaveState holds, so the label timeout
        /// and both hotkeys are gated by it.
        /// </summary>
        public void Update()
        {
            if (!CanMakeSaveState())
            {
                // no savestates in normal play
                return;
            }

            // if save text is active, see if its past the active time
            var saveTextActiveTooLong = saveText != null
                                        && DateTime.Now - saveTextFirstActive > SAVE_TEXT_ACTIVE_DURATION;
            // saveText is null between a physics stop and the next HUD start, which the null check
            // covers.
            if (saveTextActiveTooLong)
            {
                saveText.gameObject.SetActive(false);
            }

            var playerInput = input.Pad(0);
            var hasUserPressedSaveState = playerInput.IsDown(SAVE_STATE_HOTKEY);
            if (hasUserPressedSaveState)
            {
                SaveCurrentState();
            }
            else
            {
                var hasUserPressedLoadState = playerInput.IsDown(LOAD_STATE_HOTKEY);
                if (hasUserPressedLoadState)
                {
                    LoadState();
                }
            }
        }

        /// <summary>
        /// Both conditions must hold, and they also gate loading, because Update returns early for
        /// both.
        /// </summary>
        private bool CanMakeSaveState()
        {
            // prevent savestates if
            return isSavestateAllowed // allowed in Endless or Endless Other
                   && gWork.player[0].u8SwChange == Define.OFF; // active control character +- not mid-transition
        }

        private void OnPhysicsStart()
        {
            // A new physics start recomputes permission from the active category, so moving to a
            // non-endless category turns savestates off.
            isSavestateAllowed = CategoryHelper.IsCategoryEndless(gameplay.ActiveCategoryTag());
            attemptRerecords = 0;
        }

        /// <summary>
        /// The label is created hidden and is only shown by SaveCurrentState.
        /// </summary>
        private void OnHudStart()
        {
            // create display text
            saveText = uiHelper.CreateHUDText();
            saveText.transform.position = uiHelper.GetHUDPosition(0.52f, 1f);
            saveText.text = "State saved";
            saveText.alignment = TextAnchor.MiddleCenter;
            saveText.fontSize = 32;
            saveText.gameObject.SetActive(false);
        }

        /// <summary>
        /// With isSavestateAllowed false, Update cannot reach the save path after this until the
        /// next physics start.
        /// </summary>
        private void OnPhysicsStop()
        {
            isSavestateAllowed = false;

            saveText = null;
        }

        /// <summary>
        /// Physics stays frozen while the mission, time, area and memory are read, so they all come
        /// from the same moment.
        /// </summary>
        private void SaveCurrentState()
        {
            gameplay.SetPhysicsFreeze(true);

            // Each save replaces the previous state, including an empty prop dictionary, so prop
            // data recorded for an older state is dropped. dataSegment is null when no module base
            // is known, and WriteDataSegment then skips it on load.
            currentState = new SaveState
            {
                mission = gameplay.ActiveMission(),
                dataSegment = ReadDataSegment(),
                igtFrames = gameplay.CurrentGameTime().igtFrames,
                area = gWork.playArea,
                initialPropData = new Dictionary<int, InitialPropData>()
            };

            gameplay.SetPhysicsFreeze(false);

            hasCurrentSavestate = true;

            // show a brief message to the player
            saveText.gameObject.SetActive(true);
            saveTextFirstActive = DateTime.Now;
        }

        /// <summary>
        /// Ignored before the first save. A later call with the same index overwrites the earlier
        /// entry.
        /// </summary>
        public void RecordInitialPropData(int monoCtrlIndex, Transform transform)
        {
            if (!hasCurrentSavestate)
            {
                return;
            }

            currentState.initialPropData[monoCtrlIndex] =
                new InitialPropData
                {
                    rotation = transform.rotation,
                    position = transform.position
                };
        }

        /// <summary>
        /// Null when no state exists or the index was not recorded since the last save.
        /// </summary>
        public InitialPropData? GetInitialPropData(int monoCtrlIndex)
        {
            if (!hasCurrentSavestate || !currentState.initialPropData.ContainsKey(monoCtrlIndex))
            {
                return null;
            }

            return currentState.initialPropData[monoCtrlIndex];
        }

        /// <summary>
        /// A load is ignored when no state exists or the active mission differs from the saved one.
        /// </summary>
        private void LoadState()
        {
            if (!hasCurrentSavestate || gameplay.ActiveMission() != currentState.mission)
            {
                return;
            }

            var loadingStateAtArea = currentState.area;
            // The current area is taken before the memory write and before playArea is reassigned
            // at the end.
            var areaBeforeLoad = gWork.playArea;

            gameplay.SetPhysicsFreeze(true);

            // Time and memory are restored while physics is frozen.
            gameplay.SetGameTime(currentState.igtFrames);
            WriteDataSegment(currentState.dataSegment);

            // unload stage scenes based on the current known areas and desired areas
            // but don't reload them
            for (var area = loadingStateAtArea + 1; area <= areaBeforeLoad; ++area)
            {
                // Covers every area after the saved one up to the current one. Saved at 1 and now
                // at 3, areas 2 and 3 are torn down; if the current area is not past the saved
                // one, the loop does not run.
                var areaObj = gWork.objSceneTop[area];
                // deactivate all attached yuku in the area
                var attachablePropsInArea = areaObj.GetComponentsInChildren<AttachableProp>();
                foreach (var yuku in attachablePropsInArea)
                {
                    // Clears all three per-index entries for each AttachableProp under the area.
                    // The prop loop below then skips these now-null slots.
                    gWork.listProp[yuku.monoControlIndex] = null;
                    gWork.monoCtrlIndex[yuku.monoControlIndex] = null;
                    gWork.activeProp[yuku.monoControlIndex] = false;
                }

                // An empty COMBINE_NAME means each area has its own prop scene, which is unloaded
                // asynchronously.
                if (gWork.mission.COMBINE_NAME == "")
                {
                    var sceneName = gWork.missionPropSceneName[area];
                    SceneManager.UnloadSceneAsync(sceneName);
                }
                else
                {
                    // in a combined mission the stage scenes are all kept around,
                    // loading and unloading areas sets the active scene
                    // instead of loading and unloading scenes
                    areaObj.SetActive(false);
                }
            }

            // activate props that vanish when returning to an area
            foreach (var prop in gWork.listProp)
            {
                if (prop == null)
                {
                    continue;
                }

                // Worked example: saved at area 1, now at 3. A prop with s8MonoDispOffAreaNo 2
                // gives 1 < 2 ≤ 3 and is shown again; values 1 or 4 are left alone.
                var propMonoDispOffArea = prop.s8MonoDispOffAreaNo;
                var placeActiveButCurrentOff = propMonoDispOffArea > loadingStateAtArea
                                               && propMonoDispOffArea <= areaBeforeLoad;

                if (placeActiveButCurrentOff)
                {
                    prop.gameObject.SetActive(true);
                    prop.isDisp = true;
                }
            }

            // after unloading areas, reset the stage object hit layers & events
            if (loadingStateAtArea < areaBeforeLoad)
            {
                // Only runs when the loop above tore down at least one area.
                var globalManager = SingletonMonoBehaviour<GlobalManager>.Instance;
                globalManager.SetActiveStageObject();
                globalManager.SetWaterStageObject();
                globalManager.SetStageObjectHitLayer();
            }

            // playArea is set last, after all area teardown has used both area values.
            gWork.playArea = loadingStateAtArea;

            gameplay.SetPhysicsFreeze(false);

            // Counted only when the guard passed and the state was written back.
            attemptRerecords++;
        }

        private byte[] ReadDataSegment()
        {
            // Null when no module base address is known.
            return simulationMemory.Read(DATA_SEGMENT);
        }


        /// <summary>
        /// A null buffer, from a save made without a known base, leaves memory untouched.
        /// </summary>
        private void WriteDataSegment(byte[] data)
        {
            if (data != null)
            {
                simulationMemory.Write(DATA_SEGMENT, data);
            }
        }
    }
}
