/*
 * Treats a category as endless only when it is ENDLESS or ENDLESS_OTHER.
 */
namespace PMod.Category
{
    internal static class CategoryHelper
    {
        public static bool IsCategoryEndless(CATEGORY_TAG category)
        {
            return category == CATEGORY_TAG.ENDLESS || category == CATEGORY_TAG.ENDLESS_OTHER;
        }
    }
}
