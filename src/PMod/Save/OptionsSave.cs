using PMod;
using PMod.Save;

namespace PMod.Save
{
    public enum OPTION_TAG
    {
        /// <summary>
        /// Each tag names one stored option; the order sets the numeric values.
        /// </summary>
        RUN_IN_BG,
        SPAWN_COUSINS,
        SPAWN_PRESENTS,
        KING_1ST_MSG,
        INGAME_SPLITS,
        BGM,
        OVERWORLD_BGM,
        TIMER_FORMAT,
        CATEGORY_GROUP,
        COUSIN,
        KATAMARI_MODEL,
        ALWAYS_RESET_RNG,
        PRESENT_A,
        PRESENT_B,
        RECENT_SCORES_SHOWN
    }

    public enum BGM_TAG
    {
        /// <summary>
        /// Both values are negative, so they never clash with a zero or positive setting.
        /// </summary>
        RANDOM = -2,
        DEFAULT = -1
    }

    /// <summary>
    /// Values follow GAMEINFO_MIS slot for slot. MAS4 is 3, MAS3 is 4, MARCY takes slot 13, KURO
    /// takes 20, and NORTH_STAR takes 21.
    /// </summary>
    public enum KATAMARI_MODEL_TAG
    {
        /// <summary>
        /// The original Katamari. Great for:
        /// * Any% runs
        /// * High Defense Planets
        /// </summary>
        DEFAULT,

        /// <summary>
        /// A disc. Great for:
        /// * Sky missions
        /// * Battle Katamari
        /// * Bubbles/Feather Katamari
        /// </summary>
        MAS1,

        /// <summary>
        /// A pizza. Great for:
        /// * Cormorant, Pinot Castle, Starry Sea, Clover Island
        /// </summary>
        MAS2,

        /// <summary>
        /// A soccer ball. Great for:
        /// * Bird Continent
        /// </summary>
        MAS4,

        /// <summary>
        /// A grape. Great for:
        /// * Castle Town, Orange Islands, Ukiyoe Town, Faraway Barrens, Blue Barrens, Earth Barrens, Through the Ages, Port Triure
        /// </summary>
        MAS3,

        /// <summary>
        /// Popcorn. Great for:
        /// * Cherry Blossom Village, Autumn Leaf Village, Dessert Town, Camping Site
        /// </summary>
        MAS5,

        /// <summary>
        /// A stack of pancakes. Great for:
        /// * Nuts and Bolts, Sunrise Town, Ruins, Tropical Island, Mine, Endless Sea
        /// </summary>
        MAS6,

        /// <summary>
        /// A Christmas tree. Great for:
        /// * Ice Field
        /// </summary>
        MAS7,

        /// <summary>
        /// Two orbs in a polka dot pattern. Great for:
        /// * Green Home, Hot Spring
        /// </summary>
        MAS8,

        /// <summary>
        /// A cube (with different textures). Great for:
        /// * (Unused)
        /// </summary>
        MAS9,

        /// <summary>
        /// A heart. Great for:
        /// * Katamari Corona, Italy, United States, Theater
        /// </summary>
        MTM,

        /// <summary>
        /// A U.F.O. Great for:
        /// * Prince's Room, Amusement Park, Deep Sea
        /// </summary>
        CANCER,

        /// <summary>
        /// A flying starship. Great for:
        /// * Jungle
        /// </summary>
        CYGNUS,

        /// <summary>
        /// Marcy as a katamari.
        /// </summary>
        MARCY,

        /// <summary>
        /// A crown. Great for:
        /// * His Majesty's Sofa, Golden Throne Room
        /// </summary>
        CORONA,

        /// <summary>
        /// An imperial dome. Great for:
        /// * Candyland, France
        /// </summary>
        PISCES,

        /// <summary>
        /// A pinecone. Great for:
        /// * Bermuda Triangle
        /// </summary>
        VIRGO,

        /// <summary>
        /// A bear. Great for:
        /// * Ursa Major
        /// </summary>
        URSA,

        /// <summary>
        /// A cute hearty friend. Great for:
        /// * Japan
        /// </summary>
        GEMINI,

        /// <summary>
        /// The "nyanaboos". Great for:
        /// * Mission 40 of Taurus.
        /// </summary>
        TAURUS,

        /// <summary>
        /// Takes slot 20, matching GAMEINFO_MIS_20.
        /// </summary>
        KURO,

        /// <summary>
        /// North Star. Great for:
        /// * Disney Property, Dragon Kingdom
        /// </summary>
        NORTH_STAR,

        ETERNAL1,


        /// <summary>
        /// Both ETERNAL1 and ETERNAL2 share identical textures and also a held variant. It should be safe to skip ETERNAL2.
        /// </summary>
        ETERNAL2,

        /// <summary>
        /// The left and right nudging eternal katamari.
        /// 
        /// Like the default, this also has an alternate variant used
        /// when held by the present character.
        /// </summary>
        ETERNAL3,

        /// <summary>
        /// Chooses a random Katamari (excluding ETERNAL2).
        /// </summary>
        RANDOM,

        /// <summary>
        /// The prince turns into a Katamari for a second.
        /// This uses SFX on his voice.
        /// </summary>
        TUTORIAL = 28,

        /// <summary>
        /// MOON is 29 and MAX is 30, a bound rather than a model.
        /// </summary>
        MOON,
        MAX
    }

    public enum COUSIN_TAG
    {
        /// <summary>
        /// Starts at 1, so 0 is not a defined cousin.
        /// </summary>
        PRINCE = 1,
        LALALA,
        NIK,
        ACE,
        JOHNSON,
        VELVET,
        FUJIO,
        HAVANA,
        PESO,
        SHIKAO,
        ODEKO,
        HONEY,
        MARNY,
        KURO,
        FOOMIN,
        JUNE,
        ICHIGO,
        MARCY,
        COLOMBO,
        DIPP,
        OPEO,
        NICKEL,
        JUNGLE,
        MISO,
        RANDOM,
        /// <summary>
        /// MAX is an alias for RANDOM (25), so a loop up to MAX inclusive reaches RANDOM.
        /// </summary>
        MAX = RANDOM
    }

    public enum PRESENT_TAG
    {
        /// <summary>
        /// -1 means no present, so the real presents keep their indexes 0 to 14.
        /// </summary>
        NONE = -1,
        APRON = 0,
        RUNNING_TOP = 1,
        MAWASHI = 2,
        COOL_MASK = 3,
        CHEFS_HAT = 4,
        HEADPHONES = 5,
        CHAMPIONS_BELT = 6,
        WHITE_GUITAR = 7,
        ALOHA_SET = 8,
        SUPERHERO_SCARF = 9,
        CROWN = 10,
        WIG = 11,
        CAMERA = 12,
        DUCKY = 13,
        WINTER_SCARF = 14,
        /// <summary>
        /// Count of presents, not a present.
        /// </summary>
        MAX = 15
    }

    public enum REC_AUTOSAVE_PREF
    {
        /// <summary>
        /// NONE is 0, so nothing is saved by default.
        /// </summary>
        NONE = 0,
        ALL = 1,
        COMPLETIONS = 2,
        PBS = 3
    }
}
