/*
 * Event tag for setting trigger input state, with a single member.
 */
namespace PMod
{
    public enum TRIGGER_INPUT_EVENT
    {
        /// <summary>
        /// KatamariDamacy.Simulation.Simulation_SetInput_Event
        /// </summary>
        GAME_SET_TRIGGER_STATE
    }
}
