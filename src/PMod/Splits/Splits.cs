/*
 * Split collection kinds, a split as an id plus a game time, and the kinds of split condition.
 */
using PMod.Score;

namespace PMod.Splits
{
    public enum SPLITS_COLL_TAG
    {
        SWIRL_SIZES,
        CUSTOM
    }

    public struct Split
    {
        public string id;
        public GameTime time;
    }

    public enum SPLIT_CONDITION_TAG
    {
        SIZE,
        OBJECT_TYPE,
        OBJECT_INDEX,
        POSITION
    }
}
