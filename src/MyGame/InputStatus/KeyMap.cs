/*
 * Lists the bindable inputs, with each stick split into four directions.
 */
namespace MyGame.InputStatus
{
    public enum KeyMap
    {
        A,
        B,
        X,
        Y,
        L1,
        R1,
        Back,
        Start,
        L3,
        R3,
        L2,
        R2,
        Home,
        LeftSL,
        LeftSR,
        RightSL,
        RightSR,
        Left,
        Right,
        Up,
        Down,
        StickLeftLeft,
        StickLeftRight,
        StickLeftUp,
        StickLeftDown,
        StickRightLeft,
        StickRightRight,
        StickRightUp,
        StickRightDown,
        Trackpad,
		//MODDED: Restructured enum and added options
        END,
        /// <summary>
        /// Enter (31) and Cancel (32) come after END (30), so anything bounded by END leaves them
        /// out.
        /// </summary>
        Enter,
        Cancel,
    }
}
