namespace PMod.Score
{
    /// <summary>
    /// In-game time counted in physics frames.
    /// </summary>
    public struct GameTime
    {
        public int igtFrames;
    }
}
