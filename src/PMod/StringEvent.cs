namespace PMod
{
    /// <summary>
    /// Events that carry a string value.
    /// </summary>
    public enum STRING_EVENT
    {
        /// <summary>
        /// Raised when the text being entered for the personal best import changes.
        /// </summary>
        OVERWORLD_PB_IMPORT_VALUE_CHANGE
    }

    public struct StringEventData
    {
        public string value;
        /// <summary>
        /// Whether the value passes checking. The text is carried even when it is not valid.
        /// </summary>
        public bool valid;
    }
}
