// Stand-in for the game's input controller: the host presses keys on a pad, and each Update
// makes the keys pressed since the last one "down" for that frame only.
using System.Collections.Generic;
using MyGame.InputStatus;
using UnityEngine;

namespace MyGame
{
    public class InputController : SingletonMonoBehaviour<InputController>
    {
        public class PadStatus
        {
            internal readonly HashSet<KeyMap> pressed = new HashSet<KeyMap>();
            internal readonly HashSet<KeyMap> down = new HashSet<KeyMap>();

            public void Press(KeyMap key) => pressed.Add(key);

            public bool IsDown(KeyMap key) => down.Contains(key);
        }

        private readonly PadStatus[] pads = { new PadStatus(), new PadStatus() };

        public PadStatus Pad(int index) => pads[index];

        public void Update()
        {
            foreach (var pad in pads)
            {
                pad.down.Clear();
                pad.down.UnionWith(pad.pressed);
                pad.pressed.Clear();
            }
        }
    }
}
