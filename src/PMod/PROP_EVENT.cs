/*
 * Event tag raised for a collected prop, with a single member.
 */
namespace PMod
{
    public enum PROP_EVENT
    {
        /// <summary>
        /// KatamariDamacy.Simulation_GCLCollectItem_Event
        /// </summary>
        GAME_COLLECTED_PROP
    }
}
