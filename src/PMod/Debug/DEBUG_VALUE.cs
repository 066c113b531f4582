/*
 * Names the debug readouts, from game time to player switch changes, numbered 0 to 11.
 */
using PMod.Debug;

namespace PMod.Debug
{
    public enum DEBUG_VALUE
    {
        GAME_TIME,
        DIAM_CM,
        VOLUME,
        POSITION,
        INTERNAL_VELOCITY,
        ANALOG_INPUT,
        TARGET_POSITION,
        SPEED_TOWARDS_TARGET,
        AVG_SPEED_TOWARDS_TARGET,
        VELOCITY,
        KATAMARI_MATRIX,
        PLAYER_SW_CHANGE
    }
}
