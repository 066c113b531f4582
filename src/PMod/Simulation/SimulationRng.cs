using System;

namespace PMod.Simulation
{
    public struct SimulationRngValues
    {
        /// <summary>
        /// The result of the last rand1 call. Think: "rng.seed"
        /// </summary>
        public uint rng1;

        /// <summary>
        /// How many times rand1 has been called. The goal is for this
        /// and rng1 to be the same on every run of a seeded game.
        /// </summary>
        public int rng1Calls;
        
        /// <summary>
        /// Seed for rand2, unclear if used after loading game.
        /// </summary>
        public int rng2;

        public override string ToString()
        {
            return $"rng1={rng1} ({rng1Calls} calls), rng2={rng2}";
        }
    }

    /** read/write rng values from memory in the simulation dll
    */
    class SimulationRng : SingletonMonoBehaviour<SimulationRng>
    {
        private readonly SimulationMemory simulationMemory = SingletonMonoBehaviour<SimulationMemory>.Instance;
        private readonly SimulationValue RNG1_VALUE = SimulationValues.RNG_VALUE;
        private readonly SimulationValue RNG1_CALLS = SimulationValues.RNG_CALLS;
        private readonly SimulationValue RNG2 = SimulationValues.RNG_CALLS_2;

        /// <summary>
        /// These values are returned when the module's memory cannot be read, and they are written
        /// by ResetSimulationRng.
        /// </summary>
        private readonly SimulationRngValues INIT_RNG = new SimulationRngValues
        {
            rng1 = 4321,
            rng1Calls = 0,
            rng2 = 0
        };

        /// <summary>
        /// If the first read returns null, all three fields fall back to INIT_RNG. Otherwise each
        /// field comes from the first 4 bytes of its own read.
        /// </summary>
        public SimulationRngValues GetSimulationRngValues()
        {
            var rng1 = simulationMemory.Read(RNG1_VALUE);
            if (rng1 == null)
            {
                return INIT_RNG;
            }

            return new SimulationRngValues
            {
                rng1 = BitConverter.ToUInt32(rng1, 0),
                rng1Calls = BitConverter.ToInt32(simulationMemory.Read(RNG1_CALLS), 0),
                rng2 = BitConverter.ToInt32(simulationMemory.Read(RNG2), 0),
            };
        }

        /// <summary>
        /// These are three separate 4-byte writes, and each is skipped while no base address is
        /// known.
        /// </summary>
        public void SetSimulationRngValues(SimulationRngValues rng)
        {
            simulationMemory.Write(RNG1_VALUE, BitConverter.GetBytes(rng.rng1));
            simulationMemory.Write(RNG1_CALLS, BitConverter.GetBytes(rng.rng1Calls));
            simulationMemory.Write(RNG2, BitConverter.GetBytes(rng.rng2));
        }

        public void ResetSimulationRng()
        {
            SetSimulationRngValues(INIT_RNG);
        }
    }
}
