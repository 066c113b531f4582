namespace PMod
{
    /// <summary>
    /// Events raised by the mission and category menus of the overworld.
    /// </summary>
    public enum RUN_ID_EVENT
    {
        /// <summary>
        /// The hover, confirm and category events go with the mission menu. The three import events
        /// follow the flow start, then cancel or confirm.
        /// </summary>
        OVERWORLD_MISSION_HOVER,
        OVERWORLD_MISSION_CONFIRM,
        OVERWORLD_CATEGORY_CHANGE,
        OVERWORLD_PB_IMPORT_START,
        OVERWORLD_PB_IMPORT_CANCEL,
        OVERWORLD_PB_IMPORT_CONFIRM
    }
}
