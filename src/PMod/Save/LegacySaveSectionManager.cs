/*
 * Parses the body of one save section, given as an array of lines.
 */
namespace PMod.Save
{
    public interface LegacySaveSectionManager
    {
        void LegacyParseSectionBody(string[] bodyLines);
    }
}
