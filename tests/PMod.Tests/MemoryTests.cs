/*
 * Exercises the simulation memory layer and the RNG state against the module that Game loads.
 * Tests write bytes into a scratch region and read them back as raw bytes, vectors, field
 * dictionaries, printed text and followed pointers. Other tests pin down the tie to the physics
 * lifecycle: a memory that has not seen physics start reads nothing, and a physics stop drops the
 * base address and resets the RNG until the next start. PropMotionTests lays out move types,
 * motion actions and path points in module memory, then checks how PropMotion decodes them and how
 * PropMotionViewer turns them into coloured line lists.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using PMod.Simulation;
using UnityEngine;
using Xunit;

namespace PMod.Tests
{
    public class MemoryTests
    {
        /// <summary>
        /// Module offset that tests overwrite with their own values, so each test writes there
        /// before it reads.
        /// </summary>
        private const long SCRATCH = 0x300000;

        private static SimulationValue At(long offset, int bytes, SIMULATION_VALUE_TAG tag = SIMULATION_VALUE_TAG.HEX)
        {
            return new SimulationValue { offset = offset, bytes = bytes, tag = tag };
        }

        [Fact]
        public void BaseAddressIsTheModulesOnceVersusNoneBeforePhysicsStarts()
        {
            // Single fails the test if the module is not loaded or is found twice.
            var module = Process.GetCurrentProcess().Modules.Cast<ProcessModule>()
                .Single(m => m.ModuleName == KatamariDamacy.Simulation.MODULE_FILE);
            Assert.Equal(module.BaseAddress.ToInt64(), Game.BaseAddress);

            // This fresh instance never received GAME_PHYSICS_START, so it has no base address.
            // The write is dropped, Read returns null, ReadVector returns a zero vector, and Print
            // and PrintStruct return empty strings.
            var notStarted = new SimulationMemory();
            notStarted.Write(At(SCRATCH, 1), new byte[] { 42 });
            Assert.Null(notStarted.Read(At(SCRATCH, 1)));
            // The dropped write must not reach the shared memory either.
            Assert.NotEqual(42, Game.Memory.Read(At(SCRATCH, 1))[0]);
            Assert.Equal(new Vector3(), notStarted.ReadVector(At(SCRATCH, 12)));
            Assert.Equal("", notStarted.Print(At(SCRATCH, 4, SIMULATION_VALUE_TAG.INT)));
            Assert.Equal("", notStarted.PrintStruct(0, new Dictionary<string, SimulationValue> { { "a", At(SCRATCH, 1) } })["a"]);
        }

        [Fact]
        public void PhysicsStopForgetsTheBaseAddressUntilTheNextStart()
        {
            var rng = SingletonMonoBehaviour<SimulationRng>.Instance;
            // This is written while physics runs, so the final assert can show that it survives
            // the stop.
            Game.Write(SCRATCH, new byte[] { 5 });
            rng.SetSimulationRngValues(new SimulationRngValues { rng1 = 77, rng1Calls = 1, rng2 = 2 });

            Game.Bus.Emit(VOID_EVENT.GAME_PHYSICS_STOP);
            try
            {
                // With no base address this write is dropped, which is why 5 and not 6 is read
                // after the restart.
                Game.Write(SCRATCH, new byte[] { 6 });
                Assert.Null(Game.Memory.Read(At(SCRATCH, 1)));
                // Stopping physics puts the RNG into the same state that ResetSimulationRng gives.
                Assert.Equal("rng1=4321 (0 calls), rng2=0", rng.GetSimulationRngValues().ToString());
            }
            finally
            {
                // Restarting in finally keeps later tests, which share Game.Memory, from losing
                // the base address when an assert here fails.
                Game.Bus.Emit(VOID_EVENT.GAME_PHYSICS_START);
            }

            Assert.Equal(new byte[] { 5 }, Game.Memory.Read(At(SCRATCH, 1)));
        }

        [Fact]
        public void ReadsValuesVectorsStructsAndAbsoluteAddresses()
        {
            var memory = Game.Memory;
            memory.Write(At(SCRATCH, 12), Game.Floats(1.5f, -2f, 300f));
            // Two records 0x20 apart, each with a 4-byte field a at 0 and a 2-byte field b at 4:
            // a=7, b=8, then a=9, b=10.
            Game.Write(SCRATCH + 0x20, new byte[] { 7, 0, 0, 0, 8, 0 });
            Game.Write(SCRATCH + 0x40, new byte[] { 9, 0, 0, 0, 10, 0 });
            // SCRATCH+0x60 holds the absolute address of SCRATCH, so reading those 8 bytes and
            // following them with ReadAbsolute yields the first float, 1.5.
            Game.WritePointer(SCRATCH + 0x60, SCRATCH);
            var fields = new Dictionary<string, SimulationValue>
            {
                { "a", At(0, 4, SIMULATION_VALUE_TAG.INT) },
                { "b", At(4, 2, SIMULATION_VALUE_TAG.INT) },
            };

            Assert.Equal(Game.Floats(1.5f, -2f, 300f), memory.Read(At(SCRATCH, 12)));
            Assert.Equal(new Vector3(1.5f, -2f, 300f), memory.ReadVector(At(SCRATCH, 12)));
            Assert.Equal(new byte[] { 8, 0 }, memory.ReadStruct(SCRATCH + 0x20, fields)["b"]);
            // ReadStructArray steps by the 0x20 stride, so field a of record 0 and field b of
            // record 1 read as Int16 give 7 and 10.
            Assert.Equal(new[] { "7", "10" }, memory.ReadStructArray(SCRATCH + 0x20, 0x20, 2, fields)
                .Select((s, i) => BitConverter.ToInt16(s[i == 0 ? "a" : "b"], 0).ToString()));
            // PrintStruct decodes a by its INT tag, giving 9 from the second record.
            Assert.Equal("9", memory.PrintStruct(SCRATCH + 0x40, fields)["a"]);
            Assert.Equal(Game.Floats(1.5f), memory.ReadAbsolute(memory.Read(At(SCRATCH + 0x60, 8)), 4));
            Assert.Equal(SCRATCH, memory.AbsoluteAddrToModuleOffset(Game.BaseAddress + SCRATCH));
        }

        /// <summary>
        /// One byte prints unsigned (FF gives 255) and two bytes signed (FE FF gives -2). HEX joins
        /// bytes with dashes in memory order. DECIMAL reads 4 bytes as a float and 8 bytes as a
        /// double, little-endian.
        /// </summary>
        [Theory]
        [InlineData(SIMULATION_VALUE_TAG.INT, 1, new byte[] { 0xFF }, "255")]
        [InlineData(SIMULATION_VALUE_TAG.INT, 2, new byte[] { 0xFE, 0xFF }, "-2")]
        [InlineData(SIMULATION_VALUE_TAG.INT, 4, new byte[] { 0x00, 0x00, 0x01, 0x00 }, "65536")]
        [InlineData(SIMULATION_VALUE_TAG.INT, 8, new byte[] { 0, 0, 0, 0, 1, 0, 0, 0 }, "4294967296")]
        [InlineData(SIMULATION_VALUE_TAG.HEX, 4, new byte[] { 0x1A, 0x2B, 0x00, 0xFF }, "1A-2B-00-FF")]
        [InlineData(SIMULATION_VALUE_TAG.DECIMAL, 4, new byte[] { 0, 0, 0xC0, 0x3F }, "1.5")]
        [InlineData(SIMULATION_VALUE_TAG.DECIMAL, 8, new byte[] { 0, 0, 0, 0, 0, 0, 0x02, 0x40 }, "2.25")]
        public void PrintDecodesByTagAndSize(SIMULATION_VALUE_TAG tag, int bytes, byte[] data, string printed)
        {
            Game.Write(SCRATCH, data);

            Assert.Equal(printed, Game.Memory.Print(At(SCRATCH, bytes, tag)));
        }

        [Fact]
        public void RngValuesRoundTripAndReset()
        {
            var rng = SingletonMonoBehaviour<SimulationRng>.Instance;
            // An rng1 above the int range and a negative rng2 show that the round trip keeps full
            // width and sign.
            rng.SetSimulationRngValues(new SimulationRngValues { rng1 = 3000000000, rng1Calls = 12, rng2 = -5 });
            Assert.Equal("rng1=3000000000 (12 calls), rng2=-5", rng.GetSimulationRngValues().ToString());

            rng.ResetSimulationRng();
            Assert.Equal("rng1=4321 (0 calls), rng2=0", rng.GetSimulationRngValues().ToString());
        }
    }

    public class PropMotionTests
    {
        private const DefineEnum.GAMEINFO_MIS MISSION = DefineEnum.GAMEINFO_MIS.MAS1;
        /// <summary>
        /// Module offsets where these tests place their own tables. Only MISSION's pointer leads to
        /// MOVE_TYPES; every other mission points at the zeroed block.
        /// </summary>
        private const long MOVE_TYPES = 0x68000;
        private const long NO_MOVE_TYPES = 0x68800;
        private const long PATH_TABLES = 0x69CE0;
        private const long PATHS = 0x200000;
        private const long POINTS = 0x210000;
        private const long LONG_POINTS = 0x220000;

        /// <summary>
        /// The mission's move types, motion actions and paths, laid out as the module holds them.
        /// </summary>
        private static void LayOutMission()
        {
            // Every mission's 8-byte slot is filled, so decoding all missions follows pointers
            // into known memory.
            for (var mission = 0; mission < (int)DefineEnum.GAMEINFO_MIS.GAMEINFO_MIS_MAX; mission++)
            {
                Game.WritePointer(SimulationValues.MISSION_MOVE_TYPE_DATA.offset + 8 * mission, mission == (int)MISSION ? MOVE_TYPES : NO_MOVE_TYPES);
            }
            // 0x500 zero bytes covers CORONA's 194 entries of 6 bytes, which is 1164 bytes.
            Game.Write(NO_MOVE_TYPES, new byte[0x500]);
            // backupIndex, pathIndex, motionID
            short[] moveTypes = { 1, 0, 2, 0, -1, 2, 0, 0, -1, 0, 1, 255 };
            // Four 6-byte entries: (1,0,2), (0,-1,2), (0,0,-1) and (0,1,255). Entries 0 and 3 are
            // the ones the tests check.
            Game.Write(MOVE_TYPES, moveTypes.SelectMany(BitConverter.GetBytes).ToArray());

            // Four bytes per motion ID hold two shorts: ID 2 gets 5 and 6, and ID 255 gets 7 and
            // 8.
            var actions = new byte[SimulationValues.MOTION_ID_ACTIONS.bytes];
            new byte[] { 5, 0, 6, 0 }.CopyTo(actions, 2 * 4);
            new byte[] { 7, 0, 8, 0 }.CopyTo(actions, 255 * 4);
            Game.Write(SimulationValues.MOTION_ID_ACTIONS.offset, actions);

            // Paths are 0x10-byte records, each a points pointer followed by speed and field_0xc
            // at +8 and +0xC, so path 0 sits at PATHS and path 1 at PATHS+0x10.
            Game.WritePointer(PATH_TABLES + 8 * (int)MISSION, PATHS);
            Game.WritePointer(PATHS, POINTS);
            Game.Write(PATHS + 8, Game.Floats(1.5f, 2.5f));
            Game.WritePointer(PATHS + 0x10, LONG_POINTS);
            // Points are four floats each, and a fourth float of 255 ends the path, so only the
            // first three points count.
            Game.Write(POINTS, Game.Floats(100, -250, 300, 0, 200, 0, 0, 0, 0, -100, 0, 0, 1, 1, 1, 255));
            // 150 points with x equal to i come before the marker, so reading must go on past a
            // first chunk.
            var longPath = Enumerable.Range(0, 150).SelectMany(i => new float[] { i, 0, 0, 0 }).Concat(new float[] { 0, 0, 0, 255 });
            Game.Write(LONG_POINTS, Game.Floats(longPath.ToArray()));
        }

        /// <summary>
        /// Each point is scaled by -1/100 and y is raised by 0.005: (100, -250, 300) becomes (-1,
        /// 2.505, -3).
        /// </summary>
        private static Vector3[] ThreePoints => new[] { new Vector3(-1, 2.505f, -3), new Vector3(-2, 0.005f, 0), new Vector3(0, 1.005f, 0) };

        [Fact]
        public void ActivePropPathsFollowEachMovingPropsPath()
        {
            LayOutMission();
            Game.NewMission(MISSION);
            Game.AddProp(5, 0);
            // Set after AddProp, so the tables hold the prop but its control index is -1.
            Game.AddProp(6, 0).monoControlIndex = -1;
            Game.AddProp(7, -1);
            Game.AddProp(8, 1);
            Game.AddProp(9, 2);
            Game.AddProp(10, 3);

            var paths = new PropMotion().ActivePropPaths();

            // Only 5 and 10 remain. Prop 6 has a control index of -1, prop 7 a move type of -1,
            // and move types 1 and 2 are the entries with a path of -1 or a motion of -1.
            Assert.Equal(new[] { 5, 10 }, paths.Keys.OrderBy(k => k));
            Assert.Equal(ThreePoints, paths[5].points);
            Assert.Equal(150, paths[10].points.Length);
        }

        [Fact]
        public void MoveTypesAndMotionActionsAreDecodedWhole()
        {
            LayOutMission();
            var propMotion = new PropMotion();

            var moveTypes = propMotion.ReadMonoMoveTypeData();
            var actions = propMotion.ReadMotionIDActions();

            // Table lengths are fixed per mission rather than read from the data: MISSION has 21
            // entries though only four are written, and CORONA reads 194 from the zeroed block.
            Assert.Equal(21, moveTypes[MISSION].Length);
            Assert.Equal(194, moveTypes[DefineEnum.GAMEINFO_MIS.CORONA].Length);
            var first = moveTypes[MISSION][0];
            // The move type is the entry's index in the table, so entry 0 has move type 0.
            Assert.Equal((1, 0, 2, 0), (first.backupIndex, first.pathIndex, first.motionID, first.monoMoveType));
            Assert.Equal((1, 255, 3), (moveTypes[MISSION][3].pathIndex, moveTypes[MISSION][3].motionID, moveTypes[MISSION][3].monoMoveType));
            Assert.Equal(256, actions.Count);
            Assert.Equal("2\t5\t6", actions[2].ToString());
            Assert.Equal("255\t7\t8", actions[255].ToString());
        }

        [Fact]
        public void PathPointsAreScaledRaisedAndEndAtTheMarkerPastTheFirstChunk()
        {
            LayOutMission();
            var propMotion = new PropMotion();

            var path = propMotion.ReadPropPath(MISSION, 0);
            var longPath = propMotion.ReadPropPath(MISSION, 1);

            Assert.Equal(ThreePoints, path.points);
            Assert.Equal((1.5f, 2.5f, 0), (path.speed, path.field_0xc, path.pathIndex));
            Assert.Equal(150, longPath.points.Length);
            // Point 120 has x = 120, which becomes -1.2 after scaling; y becomes 0.005.
            Assert.Equal(new Vector3(-1.2f, 0.005f, 0), longPath.points[120]);
        }

        [Fact]
        public void ViewerDrawsEachPathAsAClosedLoop()
        {
            LayOutMission();
            Game.NewMission(MISSION);
            Game.AddProp(5, 0);

            var lines = SingletonMonoBehaviour<PropMotionViewer>.Instance.ComputeActivePropPaths();

            var p = ThreePoints;
            // The line pairs are p0-p1, p1-p2 and then p0-p2, which closes the loop.
            Assert.Equal(new[] { p[0], p[1], p[1], p[2], p[0], p[2] }, lines[Color.blue]);
            Assert.Empty(lines[Color.green]);
        }

        [Fact]
        public void ViewerDrawsThreeVectorsFromSlot300ScaledToAnEighth()
        {
            Game.NewMission(MISSION);
            // AddProp places prop 300 at (300, 1, 2).
            var origin = Game.AddProp(300, 0).transform.position;
            // Three vectors of four floats; the fourth float is not used. Dividing by 8 gives
            // (1,2,3) in red, (-1,0,0) in blue and (0,0,10) in green, each drawn from the prop's
            // position.
            Game.Write(0x278BD8 + 0x30, Game.Floats(8, 16, 24, 0, -8, 0, 0, 0, 0, 0, 80, 0));

            var lines = SingletonMonoBehaviour<PropMotionViewer>.Instance.ComputeRandomRoam();

            Assert.Equal(new[] { origin, origin + new Vector3(1, 2, 3) }, lines[Color.red]);
            Assert.Equal(new[] { origin, origin + new Vector3(-1, 0, 0) }, lines[Color.blue]);
            Assert.Equal(new[] { origin, origin + new Vector3(0, 0, 10) }, lines[Color.green]);
        }
    }
}
