/*
 * Reads and writes memory of a simulation module loaded in the current process, addressing each
 * SimulationValue by its offset from the module's base address. The base is looked up on every
 * physics start and set to zero on physics stop. While it is zero, Read returns null and Write
 * does nothing, and ReadVector and Print turn the null into a zero vector or an empty string. The
 * struct helpers shift field descriptors by a struct offset, and the array helper shifts by i
 * times the struct size. The actual copying goes through the Win32 ReadProcessMemory and
 * WriteProcessMemory calls on this process's own handle.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using UnityEngine;
using Process = System.Diagnostics.Process;

namespace PMod.Simulation
{
    internal class SimulationMemory : SingletonMonoBehaviour<SimulationMemory>
    {
        /// <summary>
        /// Both handlers are registered when the object is constructed.
        /// </summary>
        public SimulationMemory()
        {
            var classId = this.GetType().ToString();

            eventBus.On(VOID_EVENT.GAME_PHYSICS_START, classId, 0, AfterPhysicsStart);
            eventBus.On(VOID_EVENT.GAME_PHYSICS_STOP, classId, 0, AfterPhysicsStop);
        }

        /// <summary>
        /// Being static, this is initialized before the instance constructor runs, so the
        /// constructor can subscribe through it.
        /// </summary>
        private static EventBus eventBus = SingletonMonoBehaviour<EventBus>.Instance;

        /// <summary>
        /// Compared by exact string equality against each loaded module's ModuleName.
        /// </summary>
        private const string SIMULATION_MODULE_NAME = "PS2KatamariSimulation.dll";

        // base address for simulation dll area
        private IntPtr baseAddress;

        /// <summary>
        /// The base address is looked up on every physics start. If the module is not found, it
        /// keeps its previous value, which is zero from a physics stop until the next successful
        /// lookup.
        /// </summary>
        private void AfterPhysicsStart()
        {
            // The first module whose name matches wins.
            var curProcess = Process.GetCurrentProcess();
            foreach (ProcessModule module in curProcess.Modules)
            {
                if (module?.ModuleName == SIMULATION_MODULE_NAME)
                {
                    baseAddress = module.BaseAddress;
                    break;
                }
            }
        }

        /// <summary>
        /// Until the next successful lookup, Read returns null and Write is skipped.
        /// </summary>
        private void AfterPhysicsStop()
        {
            baseAddress = IntPtr.Zero;
        }

        /// <summary>
        /// Public Win32 import; Write uses it through WriteSimulationMemory.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool WriteProcessMemory(
            IntPtr hProcess,
            IntPtr lpBaseAddress,
            byte[] lpBuffer,
            int nSize,
            out IntPtr lpNumberOfBytesWritten);

        /// <summary>
        /// Only this class calls it, from ReadSimulationMemory and ReadAbsolute.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool ReadProcessMemory(
            IntPtr hProcess,
            IntPtr lpBaseAddress,
            [Out] byte[] lpBuffer,
            int dwSize,
            out IntPtr lpNumberOfBytesRead);

        /// <summary>
        /// On success the result is a new buffer of value.bytes bytes.
        /// </summary>
        public byte[] Read(SimulationValue value)
        {
            return baseAddress == IntPtr.Zero
                ? null
                : ReadSimulationMemory(value.offset, value.bytes);
        }

        /// <summary>
        /// Decodes three 4-byte floats at offsets 0, 4 and 8, so the value must span at least 12
        /// bytes. It is the zero vector while no base address is known.
        /// </summary>
        public Vector3 ReadVector(SimulationValue value)
        {
            var bytes = Read(value);
            if (bytes == null)
            {
                return new Vector3();
            }

            return new Vector3(BitConverter.ToSingle(bytes, 0), BitConverter.ToSingle(bytes, 4),
                BitConverter.ToSingle(bytes, 8));
        }

        /// <summary>
        /// Each field is read at structOffset plus its own offset, so with structOffset 0x100 a
        /// field at 8 is read from 0x108. A field's entry is null while no base is known.
        /// </summary>
        public Dictionary<string, byte[]> ReadStruct(long structOffset,
            Dictionary<string, SimulationValue> structFields)
        {
            var structFieldValues = new Dictionary<string, byte[]>();

            foreach (var field in structFields)
            {
                structFieldValues[field.Key] = Read(field.Value.AddOffset(structOffset));
            }

            return structFieldValues;
        }

        /// <summary>
        /// Mirrors ReadStruct but formats each field with Print.
        /// </summary>
        public Dictionary<string, string> PrintStruct(long structOffset,
            Dictionary<string, SimulationValue> structFields)
        {
            var structFieldValues = new Dictionary<string, string>();

            foreach (var field in structFields)
            {
                structFieldValues[field.Key] = Print(field.Value.AddOffset(structOffset));
            }

            return structFieldValues;
        }

        /// <summary>
        /// Element i starts at structOffset + i * structSize, so with size 0x20 element 2 starts
        /// 0x40 past the first. All reads happen during this call.
        /// </summary>
        public IEnumerable<Dictionary<string, byte[]>> ReadStructArray(
            long structOffset,
            long structSize,
            int arrayLength,
            Dictionary<string, SimulationValue> structFields)
        {
            var structs = new List<Dictionary<string, byte[]>>();

            for (var i = 0; i < arrayLength; ++i)
            {
                structs.Add(ReadStruct(structOffset + i * structSize, structFields));
            }

            return structs;
        }

        /// <summary>
        /// Copies value.bytes bytes from data, so data must hold at least that many.
        /// </summary>
        public void Write(SimulationValue value, byte[] data)
        {
            if (baseAddress == IntPtr.Zero)
            {
                return;
            }

            WriteSimulationMemory(value.offset, value.bytes, data);
        }

        /// <summary>
        /// Inverse of the base-plus-offset addressing. While the base is zero, the address comes
        /// back unchanged.
        /// </summary>
        public long AbsoluteAddrToModuleOffset(long absoluteAddr)
        {
            return absoluteAddr - baseAddress.ToInt64();
        }

        /// <summary>
        /// The first 8 bytes of ptr are used as an absolute address, not a module offset. Returns
        /// null if that memory cannot be read.
        /// </summary>
        public byte[] ReadAbsolute(byte[] ptr, int bytes)
        {
            var buffer = new byte[bytes];
            IntPtr bytesRead;
            var addr = new IntPtr(BitConverter.ToInt64(ptr, 0));

            var res = ReadProcessMemory(
                Process.GetCurrentProcess().Handle,
                addr,
                buffer,
                bytes,
                out bytesRead
            );

            return res ? buffer : null;
        }


        /// <summary>
        /// Prints an empty string while no base address is known.
        /// </summary>
        public string Print(SimulationValue value)
        {
            var bytes = Read(value);
            if (bytes == null)
            {
                return string.Empty;
            }

            switch (value.tag)
            {
                // One byte prints unsigned, two and four bytes print signed, and any other width
                // is read as an 8-byte Int64.
                case SIMULATION_VALUE_TAG.INT:
                    switch (value.bytes)
                    {
                        case 1:
                            return bytes[0].ToString();
                        case 2:
                            return BitConverter.ToInt16(bytes, 0).ToString();
                        case 4:
                            return BitConverter.ToInt32(bytes, 0).ToString();
                        default:
                            return BitConverter.ToInt64(bytes, 0).ToString();
                    }

                default:
                // HEX and unknown tags print dash-separated hex pairs, such as "0A-FF".
                case SIMULATION_VALUE_TAG.HEX:
                    return BitConverter.ToString(bytes);
                // Four bytes are read as a float; any other width is read as an 8-byte double.
                case SIMULATION_VALUE_TAG.DECIMAL:
                {
                    if (value.bytes == 4)
                    {
                        return BitConverter.ToSingle(bytes, 0).ToString();
                    }
                    else
                    {
                        return BitConverter.ToDouble(bytes, 0).ToString();
                    }
                }
            }
        }

        private byte[] ReadSimulationMemory(long offset, int bytes)
        {
            var buffer = new byte[bytes];
            IntPtr bytesRead;
            // The absolute address is the module base plus the offset; callers have already
            // checked that the base is non-zero.
            var addr = new IntPtr(baseAddress.ToInt64() + offset);

            ReadProcessMemory(
                Process.GetCurrentProcess().Handle,
                addr,
                buffer,
                bytes,
                out bytesRead
            );

            return buffer;
        }

        private void WriteSimulationMemory(long offset, int bytes, byte[] data)
        {
            IntPtr bytesWritten;
            // Uses the same base-plus-offset addressing as ReadSimulationMemory.
            var addr = new IntPtr(baseAddress.ToInt64() + offset);

            WriteProcessMemory(
                Process.GetCurrentProcess().Handle,
                addr,
                data,
                bytes,
                out bytesWritten
            );
        }
    }
}
