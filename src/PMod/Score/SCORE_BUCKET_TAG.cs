/*
 * Score buckets: truncated seconds, exact time, or size truncated to millimetres.
 */
using PMod;
using PMod.Score;

namespace PMod.Score
{
    public enum SCORE_BUCKET_TAG { TIME_TRUNCATED_SECOND, TIME_EXACT, SIZE_TRUNCATED_MM }
}
