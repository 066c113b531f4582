// Stand-in for the game class that maps the native simulation module into the process. The module
// is the C stand-in in stubs/native, built beside the assemblies.
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace KatamariDamacy
{
    public static class Simulation
    {
        public const string MODULE_FILE = "PS2KatamariSimulation.dll";

        public static void LoadModule()
        {
            NativeLibrary.Load(Path.Combine(AppContext.BaseDirectory, MODULE_FILE));
        }
    }
}
