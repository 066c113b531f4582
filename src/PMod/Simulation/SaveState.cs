/*
 * A save state captures the mission, a raw data segment, in-game frames, the area and initial prop
 * data keyed by int; move-type records pair a mission with path, backup and motion indices.
 */
using System.Collections.Generic;
using DefineEnum;
using PMod.Save;

namespace PMod.Simulation
{
    internal struct MonoMoveTypeData
    {
        public DefineEnum.GAMEINFO_MIS mission;
        public int monoMoveType;
        public int backupIndex;
        public int pathIndex;
        public int motionID;
    }
    
    /// <summary>
    /// Represents a 'save state' that can be loaded mid-mission.
    /// </summary>
    internal struct SaveState
    {
        public DefineEnum.GAMEINFO_MIS mission;
        public byte[] dataSegment;
        public int igtFrames;
        public int area;
        public Dictionary<int, InitialPropData> initialPropData;
    }
}
