namespace PMod.Guide
{
    /// <summary>
    /// Contract representing a hint that can be shown, updated in the UI, and hidden.
    /// Used by both Guide and Hint VFX variants.
    /// </summary>
    public interface GuideHint
    {
        /// <summary>
        /// Expected order: ShowHint, then any number of UpdateHint calls, then HideHint.
        /// </summary>
        void ShowHint();

        void UpdateHint();

        void HideHint();
    }
}
