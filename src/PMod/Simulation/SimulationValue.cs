/*
 * Describes one value in simulation memory by offset, byte length, label and display tag.
 */
namespace PMod.Simulation
{
    public struct SimulationValue
    {
        public long offset;
        public int bytes;
        public string label;
        public SIMULATION_VALUE_TAG tag;

        /// <summary>
        /// Returns a shifted copy and leaves this value unchanged.
        /// </summary>
        public SimulationValue AddOffset(long offset)
        {
            return new SimulationValue
            {
                offset = this.offset + offset,
                bytes = bytes,
                label = label,
                tag = tag
            };
        }
    }
}
