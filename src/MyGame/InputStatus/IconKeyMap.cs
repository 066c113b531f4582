/*
 * Names the button and direction icons an input prompt can show, numbered from A at 0 up to Cancel
 * at 27.
 */
namespace MyGame.InputStatus
{
    public enum IconKeyMap
    {
        A,
        B,
        X,
        Y,
        L1,
        R1,
        Back,
        Start,
        StickL,
        StickR,
        L2,
        R2,
        Home,
        DPad,
        L3,
        R3,
        SL,
        SR,
        Left,
        Right,
        Up,
        Down,
        LeftSL,
        LeftSR,
        RightSL,
        RightSR,
        //MODDED: New keymap members
        Enter,
        Cancel,
	}
}
