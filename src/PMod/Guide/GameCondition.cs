namespace PMod.Guide
{
    /// <summary>
    /// Contract for all game conditions.
    /// </summary>
    public interface GameCondition
    {
        /// <summary>
        /// Checked again on each call; nothing is cached.
        /// </summary>
        bool IsSatisfied();
    }
}
