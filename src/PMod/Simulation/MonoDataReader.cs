using UnityEngine;

namespace PMod.Simulation
{
    /// <summary>
    /// Reads point lists out of the per-mission data held in gWork.monoData.
    /// </summary>
    class MonoDataReader : SingletonMonoBehaviour<MonoDataReader>
    {
        GlobalWork gWork = SingletonMonoBehaviour<GlobalWork>.Instance;

        public static SimulationValue MONO_DATA_ADDR = new SimulationValue
        {
            offset = 0xfffca8,
            bytes = 0x8,
            tag = SIMULATION_VALUE_TAG.HEX
        };


        public Vector3[] ReadVaultPoints(DefineEnum.GAMEINFO_MIS mission, int monoNameIndex, int numVaultPoints)
        {
            byte[] monoData = gWork.monoData[(int)mission];
            // Records are 44 bytes each and start at byte 40. The offset is the int at byte 32 of
            // a record. For example, index 2 reads byte 40+88+32=160.
            int vaultPointsOffset = System.BitConverter.ToInt32(monoData, 40 + monoNameIndex * 44 + 32);
            Vector3[] res = new Vector3[numVaultPoints];

            int totalOffset = vaultPointsOffset;
            for (int i = 0; i < numVaultPoints; i++)
            {
                res[i] = new Vector3();
                for (int j = 0; j < 3; j++)
                {
                    res[i][j] = System.BitConverter.ToSingle(monoData, totalOffset);
                    totalOffset += 4;
                }
                // Each point takes 16 bytes, so the fourth float is skipped. Values are returned
                // unscaled, with no -100 division.
                totalOffset += 4;  // there's a zero after Z component...
            }

            return res;
        }

    }
}
