using PMod.Gameplay;
using PMod.Simulation;

namespace PMod
{
    /// <summary>
    /// Called once by the host at boot. The event bus comes first, since the singletons below
    /// subscribe to it in their constructors.
    /// </summary>
    internal static class Startup
    {
        public static void Start()
        {
            var eventBus = SingletonMonoBehaviour<EventBus>.Instance;
            _ = SingletonMonoBehaviour<PModGameplay>.Instance;
            _ = SingletonMonoBehaviour<SimulationMemory>.Instance;
            _ = SingletonMonoBehaviour<SaveStateManager>.Instance;

            eventBus.Emit(VOID_EVENT.INIT);
        }
    }
}
