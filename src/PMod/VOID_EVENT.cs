namespace PMod
{
    /// <summary>
    /// All events that take no arguments.
    /// </summary>
    public enum VOID_EVENT
    {
        /// <summary>
        /// Has no source hook listed, unlike the events below it.
        /// </summary>
        INIT,
        /// <summary>
        /// KatamariDamacy.Katamari.KatamariPhysicsStart
        /// </summary>
        GAME_PHYSICS_START,
        /// <summary>
        /// KatamariDamacy.GameMain.ModeGamePlayPhysics_hp_inout
        /// </summary>
        GAME_PHYSICS_TICK,
        /// <summary>
        /// KatamariDamacy.Katamari.KatamariStop
        /// </summary>
        GAME_PHYSICS_STOP,
        /// <summary>
        /// GM_TimerTask.TimerEnd
        /// </summary>
        GAME_TIMER_END,
        /// <summary>
        /// KatamariDamacy.HUD_Parts.setParameter
        /// </summary>
        GAME_HUD_START,
        /// <summary>
        /// KatamariDamacy.GameMain.ModeGamePlayUnPause
        /// </summary>
        GAME_UNPAUSED,
        /// <summary>
        /// <see cref="PMod.Area.CheckAreaChange"/>
        /// </summary>
        GAME_AREA_CHANGED,
        /// <summary>
        /// <see cref="KatamariDamacy.KeyConfig.IsEnter"/>
        /// </summary>
        GAME_IS_KEY_SKIP
    }
}
