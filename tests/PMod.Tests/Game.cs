/*
 * Sets up the host environment the tests run against and gives them helpers to build mission state
 * and module memory. The static constructor loads the simulation module, starts the mod, caches
 * the event bus and memory singletons, and only then emits physics start, because memory reads
 * give nothing until physics has started. NewMission replaces the prop tables and area roots, and
 * AddProp fills one slot of those tables, so AddProp must follow NewMission. Write, WritePointer
 * and Floats build module bytes, and Capture collects whatever is printed to the console.
 */
using System;
using System.IO;
using PMod.Simulation;
using UnityEngine;

namespace PMod.Tests
{
    /// <summary>
    /// The host's part, as the game does it: the simulation module mapped, the mod started, physics
    /// started, and the game's tables filled the way the game lays them out.
    /// </summary>
    internal static class Game
    {
        public static readonly GlobalWork Work = GlobalWork.Instance;
        public static readonly EventBus Bus;
        public static readonly SimulationMemory Memory;

        static Game()
        {
            KatamariDamacy.Simulation.LoadModule();
            Startup.Start();
            Bus = SingletonMonoBehaviour<EventBus>.Instance;
            Memory = SingletonMonoBehaviour<SimulationMemory>.Instance;
            Bus.Emit(VOID_EVENT.GAME_PHYSICS_START);
        }

        /// <summary>
        /// The memory layer subtracts the base to turn an absolute address into an offset, so
        /// absolute 0 maps to minus the base; negating it gives the base back.
        /// </summary>
        public static long BaseAddress => -Memory.AbsoluteAddrToModuleOffset(0);

        public static void NewMission(DefineEnum.GAMEINFO_MIS mission)
        {
            Work.playMission = mission;
            Work.playArea = 0;
            Work.player[0].u8SwChange = 0;
            Work.mission.COMBINE_NAME = "";
            // Work is one shared singleton, so fresh arrays drop props left over from an earlier
            // test.
            Work.listProp = new AttachableProp[GlobalWork.PROP_MAX];
            Work.monoCtrlIndex = new object[GlobalWork.PROP_MAX];
            Work.activeProp = new bool[GlobalWork.PROP_MAX];
            // Each area gets its own root and scene name. AddProp parents props to these roots,
            // and save-state loads unload the scenes by these names.
            for (var area = 0; area < GlobalWork.AREA_MAX; area++)
            {
                Work.objSceneTop[area] = new GameObject($"area {area}");
                Work.missionPropSceneName[area] = $"scene {area}";
            }
        }

        public static AttachableProp AddProp(int index, short moveType, int area = 0)
        {
            var prop = new GameObject($"prop {index}").AddComponent<AttachableProp>();
            prop.transform.parent = Work.objSceneTop[area].transform;
            // The position comes from the index so props stay apart: prop 5 sits at (5, 1, 2).
            prop.transform.position = new Vector3(index, 1, 2);
            prop.monoControlIndex = index;
            prop.s16MonoMoveTypeNo = moveType;
            prop.s8MonoDispOffAreaNo = -1;
            prop.isDisp = true;
            Work.listProp[index] = prop;
            Work.monoCtrlIndex[index] = prop.gameObject;
            Work.activeProp[index] = true;
            return prop;
        }

        public static void Write(long offset, byte[] data)
        {
            // The size is taken from the data, so the whole array lands at the offset.
            Memory.Write(new SimulationValue { offset = offset, bytes = data.Length }, data);
        }

        /// <summary>
        /// Stores the absolute address of a module offset, as the module's pointer tables do.
        /// </summary>
        public static void WritePointer(long offset, long target)
        {
            // A long gives 8 bytes, which matches the 8-byte stride of the pointer tables laid out
            // in PropMotionTests.
            Write(offset, BitConverter.GetBytes(BaseAddress + target));
        }

        public static byte[] Floats(params float[] values)
        {
            // Each float takes four bytes in BitConverter's order, so on little-endian hosts
            // Floats(1.5f) gives 00 00 C0 3F.
            var data = new byte[values.Length * 4];
            for (var i = 0; i < values.Length; i++)
            {
                BitConverter.GetBytes(values[i]).CopyTo(data, i * 4);
            }

            return data;
        }

        /// <summary>
        /// What the stand-ins were asked to draw or unload while the action ran.
        /// </summary>
        public static string Capture(Action action)
        {
            var output = new StringWriter();
            var console = Console.Out;
            Console.SetOut(output);
            try
            {
                action();
            }
            finally
            {
                // Restoring in finally limits the redirect to the action, even when it throws.
                Console.SetOut(console);
            }

            return output.ToString();
        }
    }
}
