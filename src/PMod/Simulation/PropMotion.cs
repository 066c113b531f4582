using PMod.Common.DataStructure;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace PMod.Simulation
{
    /// <summary>
    /// One entry per motion ID, holding two 16-bit actions. motionID is the entry's position in the
    /// table.
    /// </summary>
    struct MotionIDActions
    {
        public int motionID;
        public int motionAction;
        public int altMotionAction;

        public override string ToString()
        {
            return string.Format("{0}\t{1}\t{2}", motionID, motionAction, altMotionAction);
        }
    }

    /// <summary>
    /// Points are already converted to Unity coordinates.
    /// </summary>
    struct PropMotionPath
    {
        public DefineEnum.GAMEINFO_MIS mission;
        public int pathIndex;
        
        public Vector3[] points;
        public float speed;
        public float field_0xc;

        public override string ToString()
        {
            string pathStr = string.Format("{0} path index {1}: speed={2}, length={3}.\n", mission, pathIndex, speed, points.Length);
            for (int i = 0; i < points.Length; i++)
            {

                pathStr += string.Format("point {0}: {1}\n", i, points[i].ToString("F4"));
            }

            return pathStr;
        }

    }

    class PropMotion : SingletonMonoBehaviour<PropMotion>
    {
        static GlobalWork gWork = GlobalWork.Instance;
        static SimulationMemory simulationMemory = SimulationMemory.Instance;


        Dictionary<DefineEnum.GAMEINFO_MIS, MonoMoveTypeData[]> monoMoveTypeDataCache = null;
        List<MotionIDActions> motionIdActionsCache = null;

        /// <summary>
        /// Number of 6-byte move-type records read per mission. A mission not listed here gets no
        /// entry, so ActivePropPaths throws KeyNotFoundException for it.
        /// </summary>
        static readonly Dictionary<DefineEnum.GAMEINFO_MIS, int> NUM_MISSION_MOVE_TYPES = new Dictionary<DefineEnum.GAMEINFO_MIS, int>
        {
            { DefineEnum.GAMEINFO_MIS.MAS1, 21},
            { DefineEnum.GAMEINFO_MIS.MAS2, 32 },
            { DefineEnum.GAMEINFO_MIS.MAS4, 36 },
            { DefineEnum.GAMEINFO_MIS.MAS3, 29 },
            { DefineEnum.GAMEINFO_MIS.MAS5, 41 },
            { DefineEnum.GAMEINFO_MIS.MAS6, 136 },
            { DefineEnum.GAMEINFO_MIS.MAS7, 136 },
            { DefineEnum.GAMEINFO_MIS.MAS8, 52 },
            { DefineEnum.GAMEINFO_MIS.MAS9, 136 },
            { DefineEnum.GAMEINFO_MIS.MTM, 136 },
            { DefineEnum.GAMEINFO_MIS.CANCER, 24 },
            { DefineEnum.GAMEINFO_MIS.CYGNUS, 24 },
            { DefineEnum.GAMEINFO_MIS.CORONA, 194 },
            { DefineEnum.GAMEINFO_MIS.PISCES, 33 },
            { DefineEnum.GAMEINFO_MIS.VIRGO, 36 },
            { DefineEnum.GAMEINFO_MIS.URSA, 29  },
            { DefineEnum.GAMEINFO_MIS.GEMINI, 136 },
            { DefineEnum.GAMEINFO_MIS.TAURUS, 136 },
            { DefineEnum.GAMEINFO_MIS.NORTH_STAR, 136 },
            { DefineEnum.GAMEINFO_MIS.ETERNAL1, 36 },
            { DefineEnum.GAMEINFO_MIS.ETERNAL2, 52 },
            { DefineEnum.GAMEINFO_MIS.ETERNAL3, 136 },
            { DefineEnum.GAMEINFO_MIS.GAMEINFO_VS_00, 30 },
            { DefineEnum.GAMEINFO_MIS.GAMEINFO_VS_01, 30 },
            { DefineEnum.GAMEINFO_MIS.GAMEINFO_VS_02, 30 },
            { DefineEnum.GAMEINFO_MIS.GAMEINFO_VS_03, 30 },
            { DefineEnum.GAMEINFO_MIS.GAMEINFO_VS_04, 30 },
            { DefineEnum.GAMEINFO_MIS.GAMEINFO_VS_05, 30 },
            { DefineEnum.GAMEINFO_MIS.GAMEINFO_VS_06, 30 },
            { DefineEnum.GAMEINFO_MIS.GAMEINFO_VS_07, 30 },
        };

        public Dictionary<int, PropMotionPath> ActivePropPaths()
        {
            DefineEnum.GAMEINFO_MIS mission = gWork.playMission;
            Dictionary<int, PropMotionPath> res = new Dictionary<int, PropMotionPath>();
            // Read once and cached, so later memory changes to these tables are not seen.
            MonoMoveTypeData[] monoMoveTypeDataList = ReadMonoMoveTypeData()[mission];
            List<MotionIDActions> motionIdActionsList = ReadMotionIDActions();
            
            for(int i = 0; i < gWork.listProp.Length; i++)
            {
                AttachableProp prop = gWork.listProp[i];
                if (null == prop || prop.monoControlIndex < 0)
                {
                    continue;
                }

                int monoMoveTypeIndex = prop.s16MonoMoveTypeNo;
                if (monoMoveTypeIndex < 0)
                {
                    continue;
                }

                // s16MonoMoveTypeNo indexes the mission's array, so a value at or above the listed
                // count throws.
                MonoMoveTypeData monoMoveTypeSpec = monoMoveTypeDataList[monoMoveTypeIndex];
                int motionID = monoMoveTypeSpec.motionID;
                if (motionID < 0 || monoMoveTypeSpec.pathIndex < 0)
                {
                    continue;
                }

                // motionID must fall inside the table from ReadMotionIDActions, or this indexing
                // throws.
                MotionIDActions motionIdActions = motionIdActionsList[motionID];
                
                // attempt to create a path structure
                res[prop.monoControlIndex] = ReadPropPath(mission, monoMoveTypeSpec.pathIndex);
            }

            return res;
        }

        public PropMotionPath ReadPropPath(DefineEnum.GAMEINFO_MIS mission, int pathIndex)
        {

            // Each mission has an 8-byte absolute pointer to its path table. It is turned into a
            // module offset before reading.
            byte[] pathTableAddress = simulationMemory.Read(new SimulationValue
            {
                offset = 0x69CE0 + 0x8 * (int)mission, bytes = 0x8
            });
            long pathTableOffset = simulationMemory.AbsoluteAddrToModuleOffset(System.BitConverter.ToInt64(pathTableAddress, 0));

            // Path table entries are 0x10 bytes each.
            Dictionary<string, byte[]> pathFields = simulationMemory.ReadStruct(pathTableOffset + 0x10 * pathIndex, SimulationValues.PROP_MOTION_PATH_0x10_FIELDS);
            float speed = System.BitConverter.ToSingle(pathFields["speed"], 0);
            float field_0xc = System.BitConverter.ToSingle(pathFields["field_0xc"], 0);

            List<Vector3> pathPoints = new List<Vector3>();
            long pointsOffset = simulationMemory.AbsoluteAddrToModuleOffset(System.BitConverter.ToInt64(pathFields["points"], 0));
            // Points are read in chunks of 100 records of 16 bytes. Reading stops only at a record
            // whose fourth float is 255.
            while (true)
            {
                byte[] pathPointsStructures = simulationMemory.Read(new SimulationValue
                {
                    offset = pointsOffset, bytes = 100 * 16
                });

                for (int i = 0; i < 100; i++)
                {
                    float w = System.BitConverter.ToSingle(pathPointsStructures, i * 16 + 0xc);
                    // Exact float comparison, so the marker must be exactly 255.0.
                    if (w == 255)
                    {
                        return new PropMotionPath
                        {
                            mission = mission,
                            pathIndex = pathIndex,
                            points = pathPoints.ToArray(),
                            speed = speed,
                            field_0xc = field_0xc
                        };
                    }

                    // Same scaling as ZoneViewer, and then Y is raised 0.005. For example, -250
                    // becomes 2.505.
                    pathPoints.Add(new Vector3(
                        System.BitConverter.ToSingle(pathPointsStructures, i * 16) / ZoneViewer.SIM_TO_UNITY_COORD_FACTOR,
                        System.BitConverter.ToSingle(pathPointsStructures, i * 16 + 0x4) / ZoneViewer.SIM_TO_UNITY_COORD_FACTOR + 0.005f,
                        System.BitConverter.ToSingle(pathPointsStructures, i * 16 + 0x8) / ZoneViewer.SIM_TO_UNITY_COORD_FACTOR
                    ));
                }
                // The next chunk starts right after the 100 records just scanned.
                pointsOffset += 100 * 0x10;
            }
        }


        public List<MotionIDActions> ReadMotionIDActions()
        {
            if (null == motionIdActionsCache)
            {
                List<MotionIDActions> res = new List<MotionIDActions>();
                // Each 4-byte entry is one motion ID: two little 16-bit actions.
                byte[] motionIdActionData = simulationMemory.Read(SimulationValues.MOTION_ID_ACTIONS);

                for (int offset = 0; offset <= motionIdActionData.Length - 4; offset += 4)
                {
                    res.Add(new MotionIDActions
                    {
                        motionID = offset / 4,
                        motionAction = System.BitConverter.ToInt16(motionIdActionData, offset),
                        altMotionAction = System.BitConverter.ToInt16(motionIdActionData, offset + 2)
                    });
                }

                motionIdActionsCache = res;
            }
            return motionIdActionsCache;
        }


        public Dictionary<DefineEnum.GAMEINFO_MIS, MonoMoveTypeData[]> ReadMonoMoveTypeData()
        {
            if (null == monoMoveTypeDataCache)
            {
                Dictionary<DefineEnum.GAMEINFO_MIS, MonoMoveTypeData[]> res = new Dictionary<DefineEnum.GAMEINFO_MIS, MonoMoveTypeData[]>();

                byte[] moveTypeDataPointers = simulationMemory.Read(SimulationValues.MISSION_MOVE_TYPE_DATA);
                List<long> moveTypeDataAddrs = new List<long>();
                // Only whole 8-byte pointers are read, so trailing bytes shorter than 8 are
                // ignored.
                for (int offset = 0; offset < moveTypeDataPointers.Length - 7; offset += 8)
                {
                    moveTypeDataAddrs.Add(System.BitConverter.ToInt64(moveTypeDataPointers, offset));
                }

                foreach (KeyValuePair<DefineEnum.GAMEINFO_MIS, int> moveTypes in NUM_MISSION_MOVE_TYPES)
                {
                    int missionInt = (int)moveTypes.Key;
                    int numMoveTypes = moveTypes.Value;

                    res[moveTypes.Key] = new MonoMoveTypeData[numMoveTypes];
                    // The pointer table is indexed by the mission enum's int value, so the enum
                    // order must match the table order.
                    long moveTypeAddr = simulationMemory.AbsoluteAddrToModuleOffset(moveTypeDataAddrs[missionInt]);
                    var moveTypeDataStructs = simulationMemory.ReadStructArray(moveTypeAddr, 0x6, numMoveTypes, SimulationValues.MOVE_TYPE_DATA_0x6).ToArray();
                    for (int i = 0; i < moveTypeDataStructs.Length; i++)
                    {
                        var fields = moveTypeDataStructs[i];
                        res[moveTypes.Key][i] = new MonoMoveTypeData
                        {
                            mission = moveTypes.Key,
                            monoMoveType = i,
                            backupIndex = System.BitConverter.ToInt16(fields["backupIndex"], 0),
                            pathIndex   = System.BitConverter.ToInt16(fields["pathIndex"], 0),
                            motionID    = System.BitConverter.ToInt16(fields["motionID"], 0)
                        };
                    }
                
                }

                monoMoveTypeDataCache = res;
            }
            return monoMoveTypeDataCache;
        }

        public void DumpMoveTypeData()
        {
        }
    }
}
