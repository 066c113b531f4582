/*
 * Four earth movement phases: inactive, flying, timing, then completed.
 */
namespace PMod.Overworld
{
    public enum EARTH_MVT_MODE
    {
        INACTIVE,
        FLYING_BEFORE_TIMER,
        TIMER_ON,
        TIMER_COMPLETED
    }
}
