/*
 * Event tag for setting simulation input; its only member is 0.
 */
namespace PMod
{
    public enum SIMULATION_INPUT_EVENT
    {
        /// <summary>
        /// KatamariDamacy.Simulation.Simulation_SetInput_Event
        /// </summary>
        GAME_SET_INPUT_STATE
    }
}
