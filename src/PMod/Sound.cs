namespace PMod
{
    /// <summary>
    /// An enum representing common sound effects.
    /// </summary>
    public enum SOUND
    {
        GAME_BONK_A,
        GAME_BONK_B,
        GAME_BONK_C,
        GAME_BONK_D,
        GAME_BONK_E,
        /// <summary>
        /// Picks one of BONK_A to BONK_E; it is not a sound of its own.
        /// </summary>
        GAME_BONK_RANDOM,
        GAME_BRAKE,
        SELECT_MISSION_HOVER,
        COMMON_ACK_NEUTRAL,
        COMMON_ACK_NEGATIVE
    }
}
