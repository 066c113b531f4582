/*
 * How a simulation value is shown: integer, hex, decimal or pointer.
 */
using PMod.Save;

namespace PMod.Simulation
{
    public enum SIMULATION_VALUE_TAG { INT, HEX, DECIMAL, SIMULATION_PTR }
}
