namespace MyGame.InputStatus
{
    public enum IconType
    {
        PC,
        PS4,
        Switch,
        /// <summary>
        /// Keybord is spelled this way in the code; use the name as it stands.
        /// </summary>
        Keybord,
        //MODED: Added controller type
        End
    }
}
