using PMod.Category;

namespace PMod
{
    /// <summary>
    /// Identifies a run: the mission played and the category it is played in.
    /// </summary>
    public struct RunID
    {
        public DefineEnum.GAMEINFO_MIS mission;
        public CATEGORY_TAG category;
    }
}
