namespace PMod.Guide
{
    /// <summary>
    /// One step of a route guide.
    /// </summary>
    public struct GuideStep
    {
    }
}
