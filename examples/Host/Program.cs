// Plays the host's part around the mod: the game's hooks, the overworld menu and Unity's frame
// calls, for one endless run with a save state made in area 0 and loaded from area 1.
using System;
using MyGame;
using MyGame.InputStatus;
using PMod;
using PMod.Category;
using PMod.Renderer;
using PMod.Simulation;
using PMod.UI;
using UnityEngine;
using UnityEngine.UI;

internal static class Program
{
    /// <summary>
    /// The run is confirmed with this mission at startup, and its monoData entry is the only one
    /// filled.
    /// </summary>
    private const DefineEnum.GAMEINFO_MIS MISSION = DefineEnum.GAMEINFO_MIS.MAS1;

    private static void Main()
    {
        // Loads the native simulation module first, ahead of Startup and the RNG reads and writes
        // below.
        KatamariDamacy.Simulation.LoadModule();
        var gWork = GlobalWork.Instance;
        gWork.playMission = MISSION;
        // The mission's collision data is the single hand-built group from CollisionBlock.
        gWork.monoData[(int)MISSION] = CollisionBlock();
        for (var area = 0; area < 2; area++)
        {
            gWork.objSceneTop[area] = new GameObject($"area {area}");
            gWork.missionPropSceneName[area] = $"{MISSION}_{area}";
            // Three props per area: area 0 gets indices 0 to 2 and area 1 gets 3 to 5, one unit
            // apart along x and 10 units apart in z by area.
            for (var i = area * 3; i < area * 3 + 3; i++)
            {
                var prop = new GameObject($"prop {i}").AddComponent<AttachableProp>();
                prop.transform.parent = gWork.objSceneTop[area].transform;
                prop.transform.position = new Vector3(i, 0.5f, area * 10);
                prop.monoControlIndex = i;
                prop.s16MonoMoveTypeNo = (short)i;
                // Prop 1 alone gets area number 1; every other prop gets -1.
                prop.s8MonoDispOffAreaNo = (sbyte)(i == 1 ? 1 : -1);
                prop.isDisp = true;
                gWork.listProp[i] = prop;
                gWork.monoCtrlIndex[i] = prop.gameObject;
                gWork.activeProp[i] = true;
            }
        }

        // Must come before the emits below, since PModGameplay subscribes in its constructor and a
        // mission confirm emitted earlier would never set its category.
        Startup.Start();
        var eventBus = SingletonMonoBehaviour<EventBus>.Instance;
        var saveStates = SingletonMonoBehaviour<SaveStateManager>.Instance;
        var rng = SingletonMonoBehaviour<SimulationRng>.Instance;
        var input = InputController.Instance;
        var glRenderer = SingletonMonoBehaviour<GLRenderer>.Instance;
        var textRenderer = SingletonMonoBehaviour<WorldTextRenderer>.Instance;

        eventBus.Emit(RUN_ID_EVENT.OVERWORLD_MISSION_CONFIRM, new RunID { mission = MISSION, category = CATEGORY_TAG.ENDLESS });
        eventBus.Emit(VOID_EVENT.GAME_PHYSICS_START);
        eventBus.Emit(VOID_EVENT.GAME_HUD_START);
        // These are the RNG values in place when the save is made at frame 3.
        rng.SetSimulationRngValues(new SimulationRngValues { rng1 = 1000, rng1Calls = 5, rng2 = 7 });
        Console.WriteLine($"memory before the save: {rng.GetSimulationRngValues()}");

        for (var frame = 1; frame <= 10; frame++)
        {
            switch (frame)
            {
                case 3:
                    Console.WriteLine("press R2");
                    // Pressed before input.Update of the same frame, so R2 is down during that
                    // frame's saveStates.Update and cleared again by the next update.
                    input.Pad(0).Press(KeyMap.R2);
                    break;
                case 6:
                    Console.WriteLine("enter area 1; prop 1 vanishes; the memory changes");
                    gWork.playArea = 1;
                    gWork.listProp[1].isDisp = false;
                    gWork.listProp[1].gameObject.SetActive(false);
                    // Only rng1 and rng1Calls change, so the printout after the load at frame 8
                    // shows whether they are back at 1000 and 5.
                    rng.SetSimulationRngValues(new SimulationRngValues { rng1 = 2000, rng1Calls = 9, rng2 = 7 });
                    break;
                case 8:
                    Console.WriteLine("press L2");
                    input.Pad(0).Press(KeyMap.L2);
                    break;
                case 10:
                    Console.WriteLine("debug tools: collision overlay and prop labels on");
                    SingletonMonoBehaviour<ZoneViewer>.Instance.UpdateCollisionVertexMap();
                    _ = SingletonMonoBehaviour<PropInfoViewer>.Instance;
                    break;
            }

            // Within a frame, the tick advances IGT first, then input turns this frame's presses
            // into downs before saveStates.Update runs.
            eventBus.Emit(VOID_EVENT.GAME_PHYSICS_TICK);
            input.Update();
            saveStates.Update();
            // Indexing 0 throws if no Text exists under UIHelper's object by this point.
            var hudText = SingletonMonoBehaviour<UIHelper>.Instance.gameObject.GetComponentsInChildren<Text>()[0];
            Console.WriteLine($"frame {frame}: IGT {SingletonMonoBehaviour<PMod.Gameplay.PModGameplay>.Instance.CurrentGameTime().igtFrames} frames, " +
                              $"area {gWork.playArea}, rerecords {saveStates.GetAttemptRerecords()}, " +
                              $"HUD \"{hudText.text}\" {(hudText.gameObject.activeSelf ? "shown" : "hidden")}");
            // Drawing follows the frame's updates, as Unity's render callbacks do.
            glRenderer.OnPostRender();
            textRenderer.OnGUI();
        }

        Console.WriteLine($"memory after the load: {rng.GetSimulationRngValues()}");
        // listProp[3] is the first area 1 prop, so a non-null entry means area 1's props are still
        // in the table.
        Console.WriteLine($"prop 1 shown again: {gWork.listProp[1].isDisp}; area 1 props left: {gWork.listProp[3] != null}");
    }

    /// <summary>
    /// One collision group: a bounding box and a single triangle, closed by the 0x97 marker.
    /// </summary>
    private static byte[] CollisionBlock()
    {
        // Offsets are from the start of the array: the int at 4 points to the area header at 0x10,
        // and the header's int at +8 holds 0x30, the triangles' offset from the header, so they
        // start at 0x40.
        const int areaOffset = 0x10;
        const int triangles = areaOffset + 0x30;
        var data = new byte[0x80];
        BitConverter.GetBytes(areaOffset).CopyTo(data, 4);
        BitConverter.GetBytes((short)1).CopyTo(data, areaOffset);
        BitConverter.GetBytes(0x10).CopyTo(data, areaOffset + 4);
        BitConverter.GetBytes(triangles - areaOffset).CopyTo(data, areaOffset + 8);
        float[] box = { -100, 0, -100, 100, 50, 100 };
        for (var i = 0; i < box.Length; i++)
        {
            // The box fills 0x28 to 0x3F, in the machine's byte order: min (-100, 0, -100), then
            // max (100, 50, 100).
            BitConverter.GetBytes(box[i]).CopyTo(data, areaOffset + 0x18 + i * 4);
        }

        data[triangles] = 0x01;
        float[][] vertices = { new float[] { 0, 0, 0 }, new float[] { -100, 0, 0 }, new float[] { 0, 0, -100 } };
        for (var v = 0; v < 3; v++)
        {
            for (var axis = 0; axis < 3; axis++)
            {
                // Each vertex takes 0x10 bytes from 8 bytes into the block, with three floats
                // written and the fourth slot left zero; vertex 2's z lands at 0x40 + 8 + 0x20 + 8
                // = 0x70.
                BitConverter.GetBytes(vertices[v][axis]).CopyTo(data, triangles + 8 + v * 0x10 + axis * 4);
            }
        }

        // 0x40 + 0x3B puts the marker at 0x7B, inside the 0x80-byte array.
        data[triangles + 0x3B] = 0x97;
        return data;
    }
}
