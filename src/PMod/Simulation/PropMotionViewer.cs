using PMod.Renderer;
using System.Collections.Generic;
using UnityEngine;


namespace PMod.Simulation
{
    /// <summary>
    /// Builds line vertices in pairs, with each pair forming one segment, keyed by colour.
    /// </summary>
    class PropMotionViewer : SingletonMonoBehaviour<PropMotionViewer>
    {

        static GlobalWork gWork = SingletonMonoBehaviour<GlobalWork>.Instance;
        static SimulationMemory simulationMemory = SingletonMonoBehaviour<SimulationMemory>.Instance;
        static EventBus eventBus = SingletonMonoBehaviour<EventBus>.Instance;
        static Gameplay.PModGameplay gameplay = SingletonMonoBehaviour<Gameplay.PModGameplay>.Instance;

        static GLRenderer glRenderer = SingletonMonoBehaviour<GLRenderer>.Instance;
        static WorldTextRenderer textRenderer = SingletonMonoBehaviour<WorldTextRenderer>.Instance;

        static MonoDataReader monoDataReader = SingletonMonoBehaviour<MonoDataReader>.Instance;
        static PropMotion propMotion = SingletonMonoBehaviour<PropMotion>.Instance;


        readonly Color ACTIVE_PATH_STEP = Color.green;
        readonly Color INACTIVE_PATH_STEP = Color.blue;

        /// <summary>
        /// These dictionaries and lists are allocated once and reused. Callers get the same
        /// instances every call.
        /// </summary>
        Dictionary<Color, List<Vector3>> activePropPathsVertexMap = null;
        Dictionary<Color, List<Vector3>> randomRoamVertexMap = null;

        public PropMotionViewer() : base()
        {
            randomRoamVertexMap = new Dictionary<Color, List<Vector3>>
            {
                { Color.red, new List<Vector3>() },
                { Color.blue, new List<Vector3>() },
                { Color.green, new List<Vector3>() },
            };

            activePropPathsVertexMap = new Dictionary<Color, List<Vector3>>
            {
                { ACTIVE_PATH_STEP, new List<Vector3>() },
                { INACTIVE_PATH_STEP, new List<Vector3>() },
            };
        }

        /// <summary>
        /// Draws three vectors read at fixed offsets, each from prop slot 300's position and scaled
        /// to 1/8.
        /// </summary>
        public Dictionary<Color, List<Vector3>> ComputeRandomRoam()
        {
            List<Vector3> lineSegments = randomRoamVertexMap[Color.red];
            lineSegments.Clear();

            List<Vector3> lineSegments2 = randomRoamVertexMap[Color.blue];
            lineSegments2.Clear();

            List<Vector3> lineSegments3 = randomRoamVertexMap[Color.green];
            lineSegments3.Clear();

            // Needs listProp to hold at least 301 entries with slot 300 non-null.
            AttachableProp gKing = gWork.listProp[300];
            long gKingBase = 0x278BD8;
            Vector3 v1 = simulationMemory.ReadVector(new SimulationValue { offset = gKingBase + 0x30, bytes = 0x10 });
            Vector3 v2 = simulationMemory.ReadVector(new SimulationValue { offset = gKingBase + 0x40, bytes = 0x10 });
            Vector3 v3 = simulationMemory.ReadVector(new SimulationValue { offset = gKingBase + 0x50, bytes = 0x10 });

            lineSegments.Add(gKing.transform.position);
            lineSegments.Add(gKing.transform.position + v1 / 8);

            lineSegments2.Add(gKing.transform.position);
            lineSegments2.Add(gKing.transform.position + v2 / 8);

            lineSegments3.Add(gKing.transform.position);
            lineSegments3.Add(gKing.transform.position + v3 / 8);

            return randomRoamVertexMap;
        }

        public Dictionary<Color, List<Vector3>> ComputeActivePropPaths()
        {
            List<Vector3> activePath = activePropPathsVertexMap[ACTIVE_PATH_STEP];
            List<Vector3> inactivePath = activePropPathsVertexMap[INACTIVE_PATH_STEP];
            activePath.Clear();
            inactivePath.Clear();

            Dictionary<int, PropMotionPath> activeProps = propMotion.ActivePropPaths();
            // Each path is drawn as a closed loop: consecutive points are joined, then the last
            // point is joined back to the first.
            foreach (KeyValuePair<int, PropMotionPath> activePropPath in activeProps)
            {
                Vector3[] pathPoints = activePropPath.Value.points;
                // A path with no points throws at pathPoints[0]. A single point yields only a
                // zero-length segment.
                for (int i = 0; i < pathPoints.Length - 1; i++)
                {
                    inactivePath.Add(pathPoints[i]);
                    inactivePath.Add(pathPoints[i + 1]);
                }
                inactivePath.Add(pathPoints[0]);
                inactivePath.Add(pathPoints[pathPoints.Length - 1]);
            }

            return activePropPathsVertexMap;
        }

    }
}
