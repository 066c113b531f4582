/*
 * Tracks the current run for the rest of the mod. It records the category from the mission-confirm
 * event and counts IGT by resetting on physics start and adding one per physics tick. It reads the
 * mission straight from GlobalWork. It subscribes in its constructor, so events emitted before it
 * is created are missed. SetGameTime overwrites the count, and SetPhysicsFreeze switches Unity's
 * global time scale between 0 and 1.
 */
using PMod.Category;
using PMod.Score;
using UnityEngine;

namespace PMod.Gameplay
{
    /// <summary>
    /// The run being played: its category, its mission and its in-game time, counted in physics
    /// frames since physics started.
    /// </summary>
    internal class PModGameplay : SingletonMonoBehaviour<PModGameplay>
    {
        private readonly EventBus eventBus = SingletonMonoBehaviour<EventBus>.Instance;
        private readonly GlobalWork gWork = SingletonMonoBehaviour<GlobalWork>.Instance;

        private CATEGORY_TAG activeCategory;
        private int igtFrames;

        public PModGameplay()
        {
            var classId = this.GetType().ToString();

            eventBus.On<RUN_ID_EVENT, RunID>(RUN_ID_EVENT.OVERWORLD_MISSION_CONFIRM, classId, 0, runId => activeCategory = runId.category);
            eventBus.On(VOID_EVENT.GAME_PHYSICS_START, classId, 0, () => igtFrames = 0);
            eventBus.On(VOID_EVENT.GAME_PHYSICS_TICK, classId, 0, () => igtFrames++);
        }

        public CATEGORY_TAG ActiveCategoryTag()
        {
            return activeCategory;
        }

        public DefineEnum.GAMEINFO_MIS ActiveMission()
        {
            return gWork.playMission;
        }

        public GameTime CurrentGameTime()
        {
            return new GameTime { igtFrames = igtFrames };
        }

        public void SetGameTime(int frames)
        {
            igtFrames = frames;
        }

        public void SetPhysicsFreeze(bool freeze)
        {
            Time.timeScale = freeze ? 0f : 1f;
        }
    }
}
