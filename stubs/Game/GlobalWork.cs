// Stand-in for the game's own classes that the mod reads and calls: the global work area, the
// global manager, attachable props and Define. Plain fields, filled by the host; the tables are
// allocated so that a fresh game has empty tables.
using UnityEngine;

public class GlobalWork : SingletonMonoBehaviour<GlobalWork>
{
    public const int AREA_MAX = 4;
    public const int PROP_MAX = 4000;

    public struct Player
    {
        public byte u8SwChange;
    }

    public class Mission
    {
        public string COMBINE_NAME = "";
    }

    public byte[][] monoData = new byte[(int)DefineEnum.GAMEINFO_MIS.GAMEINFO_MIS_MAX][];
    public AttachableProp[] listProp = new AttachableProp[PROP_MAX];
    public object[] monoCtrlIndex = new object[PROP_MAX];
    public bool[] activeProp = new bool[PROP_MAX];
    public Vector3 katamariPosition;
    public float[] katamariDiameter = new float[2];
    public DefineEnum.GAMEINFO_MIS playMission;
    public int playArea;
    public Player[] player = new Player[2];
    public GameObject[] objSceneTop = new GameObject[AREA_MAX];
    public Mission mission = new Mission();
    public string[] missionPropSceneName = new string[AREA_MAX];
}

public class GlobalManager : SingletonMonoBehaviour<GlobalManager>
{
    public void SetActiveStageObject()
    {
    }

    public void SetWaterStageObject()
    {
    }

    public void SetStageObjectHitLayer()
    {
    }
}

public class AttachableProp : MonoBehaviour
{
    public int monoControlIndex;
    public short s16MonoMoveTypeNo;
    public sbyte s8MonoDispOffAreaNo;
    public bool isDisp;
}

public static class Define
{
    public const int OFF = 0;
}

namespace StartsMover
{
    public enum STAR_KIND
    {
    }
}
