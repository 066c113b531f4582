/*
 * Run groups for stats: any%, no-boost, keyboard-only and RBA.
 */
namespace PMod.Stats
{
    public enum RUN_GROUP_TAG
    {
        ANY,
        ANY_NO_BOOST,
        ANY_KEYBOARD,
        RBA
    }
}
