/*
 * Score kinds: time, size, or a minimum or maximum count.
 */
using PMod.Score;

namespace PMod.Score
{
    public enum SCORE_TAG { TIME, SIZE, COUNT_MIN, COUNT_MAX }
}
