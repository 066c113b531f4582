/*
 * Event tag for analog stick input, with a single member numbered 0.
 */
namespace PMod
{
    public enum ANALOG_INPUT_EVENT
    {
        /// <summary>
        /// Game.SetStickState
        /// </summary>
        GAME_SET_STICK_STATE
    }
}
