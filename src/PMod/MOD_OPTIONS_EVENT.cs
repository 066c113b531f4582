namespace PMod
{
    /// <summary>
    /// Events pertaining to mod options.
    /// </summary>
    public enum MOD_OPTIONS_EVENT
    {
        /// <summary>
        /// One event for every option change; listeners re-read the options.
        /// </summary>
        MOD_OPTIONS_CHANGED
    }
}
