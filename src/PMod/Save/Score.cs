/*
 * Score history entries with attempt numbers, and object counts per name index.
 */
namespace PMod.Save
{
    public struct ScoreHistoryEntry
    {
        public Score.AbstractScore score;
        public int attempt;
    }

    public struct ObjectCount
    {
        public int u16MonoNameIndex;
        public int count;
    }
}
