/*
 * Holds the array of collision groups parsed for a zone.
 */
using KatamariDamacy;

namespace PMod.Simulation
{
    internal struct ZoneParser
    {
        public CollisionGroup[] collisionGroups;
    }
}
