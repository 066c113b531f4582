namespace PMod.Score
{
    /// <summary>
    /// Base of the scores kept in the score history.
    /// </summary>
    public abstract class AbstractScore
    {
    }
}
