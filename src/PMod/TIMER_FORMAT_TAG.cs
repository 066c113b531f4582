/*
 * Timer display formats: default, whole seconds, tenths or hundredths.
 */
namespace PMod
{
    public enum TIMER_FORMAT_TAG
    {
        DEFAULT,
        SECONDS,
        TENTHS,
        HUNDREDTHS
    }
}
