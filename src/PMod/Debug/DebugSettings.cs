/*
 * Bundles debug options: a log path, logging switches, and overrides for start size and mission
 * timer.
 */
using PMod.Debug;

namespace PMod.Debug
{
    public struct DebugSettings
    {
        public string debugLogPath;
        public bool forceJapanese;
        public float overrideInitialSizeCm;
        public int overrideMissionTimer;
        public bool openConsole;
        public bool logModEvents;
        public bool logSimulationVfxEvents;
        public bool logSimulationSfxEvents;
        public bool logSimulationHitEvents;
    }
}
