/*
 * Tags the planet change event, whose payload carries the star kind and a fastest flag.
 */
using StartsMover;

namespace PMod
{
    public enum PLANET_CHANGE_EVENT
    {
        /// <summary>
        /// Starts_Mover.SetGstChange or Starts_Mover.SetGstChangeB
        /// </summary>
        OVERWORLD_PLANET_CHANGE
    }

    public struct PlanetChangeEventData
    {
        public STAR_KIND starKind;
        public bool fastest;
    }
}
