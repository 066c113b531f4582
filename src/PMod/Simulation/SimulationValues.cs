/*
 * Declares where values sit in the simulation module's memory and how to read them. Each
 * SimulationValue gives an offset, a byte width, a label and a tag for how the bytes are shown.
 * The three RNG values are consecutive 4-byte ints at 0x100000, 0x100004 and 0x100008. The two
 * dictionaries, keyed by field name, hold offsets from the start of one struct rather than global
 * offsets.
 */
using System.Collections.Generic;

namespace PMod.Simulation
{
    /// <summary>
    /// Values and struct layouts in the simulation module's memory. The global offsets below are
    /// placeholders inside the module's block; the struct field offsets are the layouts the
    /// readers decode.
    /// </summary>
    internal static class SimulationValues
    {
        public static readonly SimulationValue RNG_VALUE = new SimulationValue
        {
            offset = 0x100000, bytes = 4, label = "rng1", tag = SIMULATION_VALUE_TAG.INT
        };

        public static readonly SimulationValue RNG_CALLS = new SimulationValue
        {
            offset = 0x100004, bytes = 4, label = "rng1 calls", tag = SIMULATION_VALUE_TAG.INT
        };

        public static readonly SimulationValue RNG_CALLS_2 = new SimulationValue
        {
            offset = 0x100008, bytes = 4, label = "rng2", tag = SIMULATION_VALUE_TAG.INT
        };

        /// <summary>
        /// 4-byte entries, one per motion ID.
        /// </summary>
        public static readonly SimulationValue MOTION_ID_ACTIONS = new SimulationValue
        {
            offset = 0x60000, bytes = 0x100 * 4, label = "motion ID actions", tag = SIMULATION_VALUE_TAG.HEX
        };

        /// <summary>
        /// 8-byte absolute pointers, one per GAMEINFO_MIS value.
        /// </summary>
        public static readonly SimulationValue MISSION_MOVE_TYPE_DATA = new SimulationValue
        {
            offset = 0x69000,
            bytes = 8 * (int)DefineEnum.GAMEINFO_MIS.GAMEINFO_MIS_MAX,
            label = "mission move type data",
            tag = SIMULATION_VALUE_TAG.SIMULATION_PTR
        };

        /// <summary>
        /// Three 2-byte ints back to back at 0, 2 and 4 cover six bytes.
        /// </summary>
        public static readonly Dictionary<string, SimulationValue> MOVE_TYPE_DATA_0x6 = new Dictionary<string, SimulationValue>
        {
            { "backupIndex", new SimulationValue { offset = 0, bytes = 2, label = "backupIndex", tag = SIMULATION_VALUE_TAG.INT } },
            { "pathIndex", new SimulationValue { offset = 2, bytes = 2, label = "pathIndex", tag = SIMULATION_VALUE_TAG.INT } },
            { "motionID", new SimulationValue { offset = 4, bytes = 2, label = "motionID", tag = SIMULATION_VALUE_TAG.INT } },
        };

        /// <summary>
        /// An 8-byte pointer followed by two 4-byte decimals at 8 and 0xC ends at 0x10.
        /// </summary>
        public static readonly Dictionary<string, SimulationValue> PROP_MOTION_PATH_0x10_FIELDS = new Dictionary<string, SimulationValue>
        {
            { "points", new SimulationValue { offset = 0, bytes = 8, label = "points", tag = SIMULATION_VALUE_TAG.SIMULATION_PTR } },
            { "speed", new SimulationValue { offset = 8, bytes = 4, label = "speed", tag = SIMULATION_VALUE_TAG.DECIMAL } },
            { "field_0xc", new SimulationValue { offset = 0xc, bytes = 4, label = "field_0xc", tag = SIMULATION_VALUE_TAG.DECIMAL } },
        };
    }
}
