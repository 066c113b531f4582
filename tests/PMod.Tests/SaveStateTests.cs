/*
 * Drives SaveStateManager through simulated frames to check when a state is saved or loaded and
 * what a load restores. StartRun confirms a mission in a category and starts physics and the HUD.
 * Frame presses an optional key, ticks physics, updates input and then the manager, so a key acts
 * in the frame it is pressed; as these tests use them, R2 saves and L2 loads. HasSaved probes for
 * a save through RecordInitialPropData, which records only while a save exists. One test uses the
 * manager singleton and the rest build their own, but all share Game's work and memory.
 */
using System.Linq;
using System.Threading;
using MyGame;
using MyGame.InputStatus;
using PMod.Category;
using PMod.Gameplay;
using PMod.Simulation;
using PMod.UI;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace PMod.Tests
{
    public class SaveStateTests
    {
        /// <summary>
        /// The RNG value acts as a marker the save must capture and the load must put back.
        /// </summary>
        private static readonly SimulationValue VALUE = SimulationValues.RNG_VALUE;
        private static readonly PModGameplay Gameplay = SingletonMonoBehaviour<PModGameplay>.Instance;

        /// <summary>
        /// A run of the mission in the category, with physics and the HUD started.
        /// </summary>
        private static void StartRun(CATEGORY_TAG category, DefineEnum.GAMEINFO_MIS mission = DefineEnum.GAMEINFO_MIS.MAS1)
        {
            Game.NewMission(mission);
            // The run is confirmed with its category before physics and the HUD start.
            Game.Bus.Emit(RUN_ID_EVENT.OVERWORLD_MISSION_CONFIRM, new RunID { mission = mission, category = category });
            Game.Bus.Emit(VOID_EVENT.GAME_PHYSICS_START);
            Game.Bus.Emit(VOID_EVENT.GAME_HUD_START);
        }

        private static void Frame(SaveStateManager manager, KeyMap? key = null)
        {
            if (key.HasValue)
            {
                // The press comes before InputController.Update so the manager sees it in this
                // frame.
                InputController.Instance.Pad(0).Press(key.Value);
            }

            Game.Bus.Emit(VOID_EVENT.GAME_PHYSICS_TICK);
            InputController.Instance.Update();
            manager.Update();
        }

        private static bool HasSaved(SaveStateManager manager)
        {
            manager.RecordInitialPropData(1, new GameObject("probe").transform);
            return manager.GetInitialPropData(1).HasValue;
        }

        [Theory]
        [InlineData("")]
        [InlineData("combined")]
        public void LoadRestoresTheSavedRunAndUndoesTheAreasEnteredSince(string combineName)
        {
            var manager = SingletonMonoBehaviour<SaveStateManager>.Instance;
            StartRun(CATEGORY_TAG.ENDLESS);
            Game.Work.mission.COMBINE_NAME = combineName;
            var kept = Game.AddProp(10, 0, area: 0);
            Game.AddProp(20, 0, area: 1);
            Game.AddProp(30, 0, area: 2);
            // hiddenSince is visible with display-off area 2, and hiddenLater is already hidden
            // with display-off area 3.
            var hiddenSince = Game.AddProp(11, 0);
            hiddenSince.s8MonoDispOffAreaNo = 2;
            var hiddenLater = Game.AddProp(12, 0);
            hiddenLater.s8MonoDispOffAreaNo = 3;
            hiddenLater.isDisp = false;
            Game.Write(VALUE.offset, new byte[] { 1, 2, 3, 4 });
            // Four plain frames and the saving frame make five physics ticks, which is why the
            // load brings igtFrames back to 5.
            for (var i = 0; i < 4; i++)
            {
                Frame(manager);
            }
            Frame(manager, KeyMap.R2);

            // Each change from here on (a frame, area 2, a hidden prop, a new marker value) must
            // be undone by the load.
            Frame(manager);
            Game.Work.playArea = 2;
            hiddenSince.isDisp = false;
            hiddenSince.gameObject.SetActive(false);
            Game.Write(VALUE.offset, new byte[] { 9, 9, 9, 9 });
            var output = Game.Capture(() => Frame(manager, KeyMap.L2));

            Assert.Equal(new byte[] { 1, 2, 3, 4 }, Game.Memory.Read(VALUE));
            Assert.Equal(5, Gameplay.CurrentGameTime().igtFrames);
            Assert.Equal(0, Game.Work.playArea);
            // The successful load counts as one rerecord.
            Assert.Equal(1, manager.GetAttemptRerecords());
            Assert.Equal(1f, Time.timeScale);
            // Props under areas 1 and 2, past the saved area 0, are removed from all three tables.
            foreach (var index in new[] { 20, 30 })
            {
                Assert.Null(Game.Work.listProp[index]);
                Assert.Null(Game.Work.monoCtrlIndex[index]);
                Assert.False(Game.Work.activeProp[index]);
            }
            Assert.Same(kept, Game.Work.listProp[10]);
            Assert.True(Game.Work.activeProp[10]);
            // hiddenSince was hidden after the save, so the load shows it again; hiddenLater was
            // hidden before the save and stays hidden.
            Assert.True(hiddenSince.isDisp && hiddenSince.gameObject.activeSelf);
            Assert.False(hiddenLater.isDisp);
            // Without a combine name the scenes of areas 1 and 2 are unloaded by name. With one,
            // nothing is unloaded and those area roots are deactivated instead.
            if (combineName == "")
            {
                Assert.Equal("SceneManager.UnloadSceneAsync(\"scene 1\")\nSceneManager.UnloadSceneAsync(\"scene 2\")\n", output);
                Assert.True(Game.Work.objSceneTop[1].activeSelf);
            }
            else
            {
                Assert.Equal("", output);
                Assert.False(Game.Work.objSceneTop[1].activeSelf || Game.Work.objSceneTop[2].activeSelf);
                Assert.True(Game.Work.objSceneTop[0].activeSelf);
            }
        }

        /// <summary>
        /// Only ENDLESS_OTHER with no character switch saves. ANY never saves here, and ENDLESS
        /// refuses while u8SwChange is 1.
        /// </summary>
        [Theory]
        [InlineData(CATEGORY_TAG.ENDLESS_OTHER, 0, true)]
        [InlineData(CATEGORY_TAG.ANY, 0, false)]
        [InlineData(CATEGORY_TAG.ENDLESS, 1, false)]
        public void SavesOnlyInEndlessAndNotDuringACharacterSwitch(CATEGORY_TAG category, byte swChange, bool saved)
        {
            var manager = new SaveStateManager();
            StartRun(category);
            Game.Work.player[0].u8SwChange = swChange;

            Frame(manager, KeyMap.R2);

            Assert.Equal(saved, HasSaved(manager));
        }

        [Fact]
        public void NoLoadBeforeASaveNorInAnotherMission()
        {
            var manager = new SaveStateManager();
            StartRun(CATEGORY_TAG.ENDLESS);
            // Loading before any save does nothing and adds no rerecord.
            Frame(manager, KeyMap.L2);
            Assert.Equal(0, manager.GetAttemptRerecords());

            Frame(manager, KeyMap.R2);
            // Once the mission has changed, the save no longer applies, so the load leaves
            // playArea at 1.
            Game.Work.playMission = DefineEnum.GAMEINFO_MIS.MAS2;
            Game.Work.playArea = 1;
            Frame(manager, KeyMap.L2);

            Assert.Equal(0, manager.GetAttemptRerecords());
            Assert.Equal(1, Game.Work.playArea);
        }

        [Fact]
        public void InitialPropDataIsKeptOnlyForTheCurrentSave()
        {
            var manager = new SaveStateManager();
            StartRun(CATEGORY_TAG.ENDLESS);
            var transform = new GameObject("prop").transform;
            transform.position = new Vector3(1, 2, 3);

            manager.RecordInitialPropData(7, transform);
            // Before any save nothing is recorded.
            Assert.Null(manager.GetInitialPropData(7));

            Frame(manager, KeyMap.R2);
            manager.RecordInitialPropData(7, transform);
            Assert.Equal(new Vector3(1, 2, 3), manager.GetInitialPropData(7).Value.position);
            Assert.Null(manager.GetInitialPropData(8));

            Frame(manager, KeyMap.R2);
            // A new save drops the records kept under the previous one.
            Assert.Null(manager.GetInitialPropData(7));
        }

        [Fact]
        public void SavedTextHidesAfterTwoSeconds()
        {
            var manager = new SaveStateManager();
            StartRun(CATEGORY_TAG.ENDLESS);
            // The newest manager subscribed last, so its text is the last one created.
            var text = SingletonMonoBehaviour<UIHelper>.Instance.gameObject.GetComponentsInChildren<Text>().Last();

            Frame(manager, KeyMap.R2);
            Frame(manager);
            Assert.Equal("State saved", text.text);
            Assert.True(text.gameObject.activeSelf);

            // The wait uses real time, so 2.1 seconds puts the frame just past the two-second
            // limit.
            Thread.Sleep(2100);
            Frame(manager);
            Assert.False(text.gameObject.activeSelf);
        }
    }
}
