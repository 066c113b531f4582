/*
 * Controller kinds, with End at 9 following the nine real kinds.
 */
namespace MyGame.InputStatus
{
    public enum PadType
    {
        XInput,
        Steam,
        Switch,
        PS4,
        Xbox,
        SwitchProcon,
        SwitchJoyLeft,
        SwitchJoyRight,
        SwitchJoyHandheld,
        End
    }
}
