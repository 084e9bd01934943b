/*
 * Declares the shared state of RMScript: terrain and animal lookups, fixed tables of tech IDs,
 * tuning values, index counters starting at 1001 or 1, and lists of base data sets.
 */
using System.Collections.Generic;

public partial class RMScript : RandomMap
{
    /// <summary>
    /// Keyed by string, so each terrain name maps to one TerrainData entry.
    /// </summary>
    public Dictionary<string, TerrainData> terrainList = new Dictionary<string, TerrainData>();
    public Dictionary<TerrainPickerRegionType, AnimalCollective> animalList = new Dictionary<TerrainPickerRegionType, AnimalCollective>();

    Class playerGroupingClass = new Class("player Grouping");

    string m_PopupTextResourceBonus = "{61954}";
    private int m_CurrentCTTriggerIndex = 1001;
    private int m_CurrentCHTriggerIndex = 1001;

    int m_TechStatusActive = 2;
    int m_TechStatusObtainable = 1;

    /// <summary>
    /// Define the different ages you can advance to.
    /// </summary>
    int[] m_TechData_Start = new int[] { 74, 113, 780, 833, 1916, 1420, 1576, 2364 };
    /// <summary>
    /// Each of the eight rows holds three IDs and lines up by position with the matching entry of
    /// m_TechData_Start; the champion and dummy tables use the same eight-by-three shape.
    /// </summary>
    int[,] m_TechData_Age = new int[,] { { 0, 1, 2 }, { 110, 111, 112 }, { 773, 774, 775 }, { 830, 831, 832 }, { 1917, 1918, 1919 }, { 1483, 1418, 1419 }, { 1573, 1574, 1575 }, { 2365, 2366, 2367 } };
    int[,] m_TechData_ChampionAge = new int[,] { { 0, 1498, 1179 }, { 110, 111, 112 }, { 1777, 1499, 1181 }, { 1757, 1500, 1180 }, { 1917, 1992, 1993 }, { 1483, 1501, 1505 }, { 1744, 1646, 1648 }, { 2365, 2467, 2468 } };
    /// <summary>
    /// A value of -1 marks a position with no entry; only rows 1 and 5 carry any IDs.
    /// </summary>
    int[,] m_TechData_DummyAge = new int[,] { { -1, -1, -1 }, { 442, 443, 444 }, { -1, -1, -1 }, { -1, -1, -1 }, { -1, -1, -1 }, { 1484, -1, -1 }, { -1, -1, -1 }, { -1, -1, -1 } };
    int _gtCurrentTrackingIndex = 1001;
    private readonly int _gtLevelsPerTier = 5;
    private readonly int _gtMaxPlayerLevel = 40;
    /// <summary>
    /// The three nugget arrays each hold five values, matched by position.
    /// </summary>
    private readonly float[] _gtNuggetHp = new float[] { 150.0f, 180.0f, 225.0f, 450.0f, 700.0f };
    private readonly float[] _gtNuggetMeleeDps = new float[] { 0.18f, 0.18f, 0.27f, 0.55f, 0.7f };
    private readonly float[] _gtNuggetRangedDps = new float[] { 0.15f, 0.15f, 0.27f, 0.55f, 0.7f };
    private readonly string _gtPlayerTier = "GT_PlayerTier";
    private readonly int _gtStartingPlayerLevel = 20;
    private int m_CurrentCampIndex = 1001;
    private int m_CurrentGroupIndex = 1001;
    private int m_CurrentForceCompleteIndex = 1;
    private int m_CurrentObjectIndex = 1;
    private int m_CurrentAreaIndex = 1;

    int m_MaxPopAllowed = 180;
    string m_DefaultTerrain = "Greek Coast";

    // Bases
    int Base1ID = 1;
    /// <summary>
    /// Base IDs run 1 to 8, and the naval base takes 9 so it stays distinct from them.
    /// </summary>
    int Base2ID = 2;
    int Base3ID = 3;
    int Base4ID = 4;
    int Base5ID = 5;
    int Base6ID = 6;
    int Base7ID = 7;
    int Base8ID = 8;
    int BaseNavalID = 9;

    List<BaseDataSet> m_BaseList01 = new List<BaseDataSet>();
    List<BaseDataSet> m_BaseList02 = new List<BaseDataSet>();
    List<BaseDataSet> m_BaseListNaval = new List<BaseDataSet>();
    List<BaseDataSet> m_BaseListDirectAttack = new List<BaseDataSet>();
    List<BaseDataSet> m_BaseListWestSeeker = new List<BaseDataSet>();
    List<BaseDataSet> m_BaseListEastSeeker = new List<BaseDataSet>();
}
