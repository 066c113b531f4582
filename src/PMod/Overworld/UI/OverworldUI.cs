namespace PMod.Overworld.UI
{
    /// <summary>
    /// Contract representing a UI that can be shown and hidden.
    /// Used by the RunID UI variants.
    /// </summary>
    internal interface OverworldUI
    {
        /// <summary>
        /// Shows the UI for one run ID; Hide takes no ID.
        /// </summary>
        void Show(RunID runId);

        void Hide();
    }
}
