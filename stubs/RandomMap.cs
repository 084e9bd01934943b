// Stand-in for the game engine that compiles and runs this map script, which can't be had here.
// It holds only the members the script calls and records what it is given (triggers, areas,
// placements) so that a host can read the result; it draws, simulates and decides nothing.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;

/// <summary>
/// One recorded trigger condition or effect: the call's name and its arguments.
/// </summary>
public class TriggerCall
{
    public string Name;
    public object[] Args;

    public override string ToString()
    {
        return Name + "(" + string.Join(", ", Args.Select(a => Convert.ToString(a, CultureInfo.InvariantCulture))) + ")";
    }
}

public class Trigger
{
    public string Name;
    /// <summary>The flags given to CreateTrigger, none for the short form.</summary>
    public object[] Flags;
    public bool RunImmediately;
    public List<TriggerCall> Conditions = new List<TriggerCall>();
    public List<TriggerCall> Effects = new List<TriggerCall>();
}

public class RandomMap
{
    static Random s_Random = new Random(0);
    static int[] s_PlayerTeams = new int[0];
    /// <summary>Tiles on a side of the map; the script's spawn points reach 578.</summary>
    public static int MapSize = 600;
    public static int cNumberPlayers;

    /// <summary>The host's game setup: the random seed and each player's team, player 0 first.</summary>
    public static void SetupGame(int seed, int[] playerTeams)
    {
        s_Random = new Random(seed);
        s_PlayerTeams = playerTeams;
        cNumberPlayers = playerTeams.Length;
    }

    public static int RandInt(int min, int max) { return s_Random.Next(min, max + 1); }
    public static bool NoCaseCompare(string a, string b) { return string.Equals(a, b, StringComparison.OrdinalIgnoreCase); }
    public static float AreaTilesToFraction(int tiles) { return (float)tiles / (MapSize * MapSize); }
    public static int GetPlayerTeam(int player) { return s_PlayerTeams[player]; }
    public void Info(string text) { Console.WriteLine(text); }

    /// <summary>
    /// Every trigger made, in order; a trigger's index is what SwitchToTrigger takes. A new trigger
    /// isn't made current: conditions and effects go to the trigger last switched to.
    /// </summary>
    public readonly List<Trigger> Triggers = new List<Trigger>();
    Trigger m_Current;

    public int CreateTrigger(string name) { return AddTrigger(name, new object[0]); }

    public int CreateTrigger(string name, bool active, bool runImmediately, bool loop, int priority, bool flag5, bool flag6)
    {
        return AddTrigger(name, new object[] { active, runImmediately, loop, priority, flag5, flag6 });
    }

    int AddTrigger(string name, object[] flags)
    {
        Triggers.Add(new Trigger { Name = name, Flags = flags });
        return Triggers.Count - 1;
    }

    public void SwitchToTrigger(int trigger) { m_Current = Triggers[trigger]; }
    public void SetTriggerRunImmediately(bool runImmediately) { m_Current.RunImmediately = runImmediately; }

    void Condition(object[] args, [CallerMemberName] string name = "") { m_Current.Conditions.Add(new TriggerCall { Name = name, Args = args }); }
    void Effect(object[] args, [CallerMemberName] string name = "") { m_Current.Effects.Add(new TriggerCall { Name = name, Args = args }); }

    public void TriggerCondition_Timer(float seconds) { Condition(new object[] { seconds }); }
    public void TriggerCondition_PlayerUnitCount(int player, string protounit, string op, int count) { Condition(new object[] { player, protounit, op, count }); }
    public void TriggerCondition_PlayerPopulation(int player, string op, int population) { Condition(new object[] { player, op, population }); }
    public void TriggerCondition_QuestVarCheck(string name, string op, int value) { Condition(new object[] { name, op, value }); }
    public void TriggerEffect_PopupText(string style, string text, float x, float y) { Effect(new object[] { style, text, x, y }); }
    public void TriggerEffect_QuestVarSet(string name, int value) { Effect(new object[] { name, value }); }
    public void TriggerEffect_CreateUnits(int player, string protounit, int count, string location, string group) { Effect(new object[] { player, protounit, count, location, group }); }
    public void TriggerEffect_RunAIFunction(string function, string group) { Effect(new object[] { function, group }); }
    public void TriggerEffect_ActivateTrigger(int trigger) { Effect(new object[] { trigger }); }

    /// <summary>Sets the field to value, or changes it by value when relative.</summary>
    public void TriggerEffect_ModifyProtounit(int player, string protounit, Enum field, float value, bool relative = false)
    {
        Effect(new object[] { player, protounit, field, value, relative });
    }
}

public class Class
{
    public string Name;
    public Class(string name) { Name = name; }
}

public class Grouping
{
}

public class Constraint
{
    public string Name;
    public Constraint(string name) { Name = name; }
}

public class EdgeDistanceConstraint : Constraint
{
    public EdgeDistanceConstraint(string name, Area area, float distance) : base(name) { }
}

public class EdgeMaxDistanceConstraint : Constraint
{
    public EdgeMaxDistanceConstraint(string name, Area area, float distance) : base(name) { }
}

public class Area
{
    public string Name;
    public string TerrainType;
    public bool Built;
    /// <summary>What was placed in this area, in order: the definition, the player and the count.</summary>
    public List<(ObjectDef Def, int Player, int Count)> Placed = new List<(ObjectDef, int, int)>();

    public Area(string name) { Name = name; }
    public void SetSize(float minFraction, float maxFraction) { }
    public void SetTerrainType(string terrainType) { TerrainType = terrainType; }
    public void SetCoherence(float coherence) { }
    public void SetSmoothDistance(int distance) { }
    public void SetConstraintBufferParameters(float buffer, float minFraction, float maxFraction) { }
    public void SetWarnFailure(bool warn) { }
    public bool Build() { Built = true; return true; }
}

public class ObjectDef
{
    public string Name;
    public List<(string Type, int Count, float Weight)> Items = new List<(string, int, float)>();

    public ObjectDef(string name) { Name = name; }
    public void AddItem(string type, int count, float weight) { Items.Add((type, count, weight)); }
    public void SetMinDistance(float distance) { }
    public void SetMaxDistance(float distance) { }
    public void SetCreateHerd(bool herd) { }
    public void AddConstraint(Constraint constraint) { }
    public void PlaceInArea(int player, Area area, int count) { area.Placed.Add((this, player, count)); }
}
