/*
 * Split comparison basis: in-game time or control.
 */
namespace PMod.Splits
{
    public enum COMPARISON { IGT, CONTROL }
}
