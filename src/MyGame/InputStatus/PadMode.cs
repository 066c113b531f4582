/*
 * Three pad modes, Single, Dual and Half, numbered 0 to 2.
 */
using System;

namespace MyGame.InputStatus
{
    public enum PadMode
    {
        Single,
        Dual,
        Half
    }
}
