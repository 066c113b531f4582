/*
 * Indexes the left stick as 0 and the right stick as 1.
 */
namespace MyGame.InputStatus
{
    public enum StickMap
    {
        StickLeft,
        StickRight
    }
}
