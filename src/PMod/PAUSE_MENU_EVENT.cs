namespace PMod
{
    public enum PAUSE_MENU_EVENT
    {
        /// <summary>
        /// PauseMenu.Update
        /// </summary>
        GAME_PAUSED
    }
}
