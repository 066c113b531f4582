using PMod.Category;

namespace PMod.Category
{
    public enum CATEGORY_GROUP_TAG
    {
        /// <summary>
        /// SPEED_ANYPCT is 0, so a zeroed saved value selects the Any% group.
        /// </summary>
        SPEED_ANYPCT,
        SPEED_1438,
        SPEED_RBA,
        COW_BEAR_OBJS,
        CHALLENGE,
        GUIDED
    }

    public enum CATEGORY_TAG
    {
        /// <summary>
        /// Any% category. Goal: max size.
        /// </summary>
        ANY,
        /// <summary>
        /// No Boost Any% category.
        /// </summary>
        NO_BOOST,
        /// <summary>
        /// Keyboard only Any% category.
        /// </summary>
        KEYBOARD,
        /// <summary>
        /// Any% category with hidden roll.
        /// </summary>
        ANY_HIDDEN,
        /// <summary>
        /// Any% category in first-person.
        /// </summary>
        ANY_POV,
        /// <summary>
        /// Any% category in the passenger seat.
        /// </summary>
        ANY_DRIVE,
        /// <summary>
        /// Any% category with the void moved into missions.
        /// </summary>
        ANY_VOID,
        /// <summary>
        /// Any% category where planets must be collected in any order.
        /// </summary>
        GUIDED_ANY,
        /// <summary>
        /// Ursa Major - Collect Kintaro's six parts.
        /// </summary>
        ANY_URSA_KINTARO,
        /// <summary>
        /// Ursa Major - Collect the large Ursa Major constellation.
        /// </summary>
        ANY_URSA_BIG,
        /// <summary>
        /// Ursa Major - Collect the polar bear.
        /// </summary>
        ANY_URSA_POLAR,
        /// <summary>
        /// Ursa Major - Collect the bear man.
        /// </summary>
        ANY_URSA_MAN,
        /// <summary>
        /// Ursa Major - Collect the cub statuette.
        /// </summary>
        ANY_URSA_CUB_STATUE,
        /// <summary>
        /// Ursa Major - Collect "Beware of Bear" merchandise.
        /// </summary>
        ANY_URSA_BEWARE,
        /// <summary>
        /// Ursa Major - Collect the little bear cub.
        /// </summary>
        ANY_URSA_CUB,
        /// <summary>
        /// Ursa Major - Collect the bear carving.
        /// </summary>
        ANY_URSA_CARVING,
        /// <summary>
        /// Ursa Major - Collect the teddy bear.
        /// </summary>
        ANY_URSA_TEDDY,
        /// <summary>
        /// Ursa Major - Collect the cubby bear.
        /// </summary>
        ANY_URSA_CUBBY,
        /// <summary>
        /// Taurus - Collect the six holy bulls.
        /// </summary>
        ANY_TAURUS_HOLY,
        /// <summary>
        /// Taurus - Collect the huge white cows.
        /// </summary>
        ANY_TAURUS_CUTE,
        /// <summary>
        /// Taurus - Collect giant milk.
        /// </summary>
        ANY_TAURUS_LARGE_MILK,
        /// <summary>
        /// Taurus - Collect a baby calf.
        /// </summary>
        ANY_TAURUS_CALF,
        /// <summary>
        /// Taurus - Collect the bottle of cow milk.
        /// </summary>
        ANY_TAURUS_DAIRY,
        /// <summary>
        /// Taurus - Collect the ox.
        /// </summary>
        ANY_TAURUS_OX,
        /// <summary>
        /// Taurus - Collect the no cow stealing signs.
        /// </summary>
        ANY_TAURUS_NO_STEALING,
        /// <summary>
        /// Taurus - Collect all of the traffic cones.
        /// </summary>
        ANY_TAURUS_PYLON,
        /// <summary>
        /// Taurus - Collect the cow milk vending machine.
        /// </summary>
        ANY_TAURUS_VENDING,
        /// <summary>
        /// Taurus - Collect the man in the cow costume.
        /// </summary>
        ANY_TAURUS_MAN,
        /// <summary>
        /// Taurus - Collect the cow print umbrella.
        /// </summary>
        ANY_TAURUS_UMBRELLA,
        /// <summary>
        /// Theme Objects: Amusement Park - Collect the amusement ride.
        /// </summary>
        THEME_OBJECTS_GOAL,
        /// <summary>
        /// Theme Objects: Amusement Park - Collect all objects that match the mission theme.
        /// </summary>
        THEME_OBJECTS_ALL,
        /// <summary>
        /// North Star: Any% category.
        /// </summary>
        NORTH_STAR_ANY,
        /// <summary>
        /// North Star: Get the largest North Star.
        /// </summary>
        NORTH_STAR_MAX,
        /// <summary>
        /// North Star: Get the 10m North Star, 1049cm North Star, or max size, whichever comes first.
        /// </summary>
        NORTH_STAR_10M,
        /// <summary>
        /// Max Size: Any World - One of four random mini-games where the goal is max size.
        /// </summary>
        MAX_SIZE,
        /// <summary>
        /// Max Objects: Big Trip - One of four random mini-games where the goal is collect the most objects.
        /// </summary>
        MAX_OBJECTS,
        /// <summary>
        /// Object Type Union: One World - One of four random mini-games where the goals is to collect as many different types of objects as possible.
        /// </summary>
        MIN_OBJECT_TYPES,
        /// <summary>
        /// All Countries: Random mini-game.
        /// </summary>
        ALL_COUNTRIES,
        /// <summary>
        /// All Countries Drive: Random mini-game in passenger mode.
        /// </summary>
        ALL_COUNTRIES_DRIVE,
        /// <summary>
        /// All Countries Hidden: Random mini-game with hidden roll.
        /// </summary>
        ALL_COUNTRIES_HIDDEN,
        /// <summary>
        /// Power of Two: Clear the Eternal Two goal achievement.
        /// </summary>
        ETERNAL2_RING,
        /// <summary>
        /// 14:38 Speedrun: First run: Obtain any Ursa Major star.
        /// </summary>
        _1438_FIRST_RUN,
        /// <summary>
        /// 14:38 Speedrun: Second run: Obtain six Ursa Major stars.
        /// </summary>
        _1438_SECOND_RUN,
        /// <summary>
        /// 14:38 Speedrun: Ursa Major - Collect Kintaro's six parts.
        /// </summary>
        _1438_URSA_KINTARO,
        /// <summary>
        /// 14:38 Speedrun: Taurus - Collect the six holy bulls.
        /// </summary>
        _1438_TAURUS_HOLY,
        /// <summary>
        /// Royal Boogie Adventure route.
        /// </summary>
        RBA_ANY,
        /// <summary>
        /// Royal Boogie Adventure route: Get the North Star.
        /// </summary>
        RBA_NORTH_STAR_ANY,
        /// <summary>
        /// Royal Boogie Adventure route: First run: Obtain any Ursa Major star.
        /// </summary>
        RBA_FIRST_RUN,
        /// <summary>
        /// Royal Boogie Adventure route: Second run: Cleared Ursa Major 3 times.
        /// </summary>
        RBA_SECOND_RUN,
        /// <summary>
        /// Royal Boogie Adventure route: Ursa Major - Collect Kintaro's six parts.
        /// </summary>
        RBA_URSA_KINTARO,
        /// <summary>
        /// Royal Boogie Adventure route: Taurus - Collect the six holy bulls.
        /// </summary>
        RBA_TAURUS_HOLY,
        /// <summary>
        /// Royal Boogie Adventure route: Taurus - Collect the cow print umbrella.
        /// </summary>
        RBA_TAURUS_UMBRELLA,
        /// <summary>
        /// Endless: An endless, never-ending route.
        /// </summary>
        ENDLESS,
        /// <summary>
        /// Endless: A different kind of endless, never-ending route.
        /// </summary>
        ENDLESS_OTHER,
    }
}

namespace PMod.Category
{
    /// <summary>
    /// Used to define goals for 1438 Speedrun, which is an extended version of 1438's original run.
    /// 
    /// These can't be anonymous types because Unions require a type parameter.
    /// </summary>
    public struct UnionObjectType
    {
        /// <summary>
        /// Index of the object name that the goal refers to.
        /// </summary>
        public int monoNameIndex;
        /// <summary>
        /// Indexes of the objects that make up the group; null before it is set.
        /// </summary>
        public int[] nameIndexMembers;
        /// <summary>
        /// String key for this goal.
        /// </summary>
        public string nameId;
    }
}
