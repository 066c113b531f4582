namespace PMod
{
    /// <summary>
    /// Events relating to Starts_Mover.
    /// </summary>
    public enum STARTS_MOVER_EVENT
    {
        /// <summary>
        /// Starts_Mover.Start
        /// </summary>
        OVERWORLD_START
    }
}
