/*
 * Indexes the left sensor as 0 and the right sensor as 1.
 */
namespace MyGame.InputStatus
{
    public enum SensorIndex
    {
        Left,
        Right
    }
}
