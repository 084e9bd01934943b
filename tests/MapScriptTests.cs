using System.Collections.Generic;
using System.Linq;
using Xunit;
using Fields = RMScript.ModifyProtoUnitFields;

// The stand-in's random source and game setup are shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// What the map does, through the entry the engine calls, read from the triggers the stand-in recorded.
/// </summary>
public class MapScriptTests
{
    /// <summary>
    /// Five players, player 0 first: only player 2 is on team 1, and the damage checks expect
    /// player 2's units to be the ones modified.
    /// </summary>
    static readonly int[] Teams = { 0, 2, 1, 2, 2 };

    /// <summary>
    /// Resets the static random source, so the same seed and teams give the same triggers on every
    /// call.
    /// </summary>
    static RMScript Start(int seed, params int[] teams)
    {
        RandomMap.SetupGame(seed, teams);
        RMScript script = new RMScript();
        script.Run();
        return script;
    }

    /// <summary>
    /// The match is case-sensitive and by prefix, so "CT_DPSPop" catches both the rise and the drop
    /// triggers of each damage toggle.
    /// </summary>
    static List<Trigger> Named(RMScript script, string prefix)
    {
        return script.Triggers.Where(t => t.Name.StartsWith(prefix)).ToList();
    }

    /// <summary>
    /// Single throws when the call is missing or occurs twice, so it also checks that the call is
    /// unique on that trigger.
    /// </summary>
    static TriggerCall Call(List<TriggerCall> calls, string name) { return calls.Single(c => c.Name == name); }

    /// <summary>
    /// Relies on the timer being each spawn trigger's first condition, as the spawn utility records
    /// it. The float comparison is exact, so delay must equal the recorded value.
    /// </summary>
    static List<Trigger> Spawns(RMScript script, float delay)
    {
        return Named(script, "AA_SpawnAIAttack").Where(t => (float)t.Conditions[0].Args[0] == delay).ToList();
    }

    /// <summary>
    /// The AI function's name serves as the route; its second argument is the attack group.
    /// </summary>
    static string Route(Trigger spawn) { return (string)Call(spawn.Effects, "TriggerEffect_RunAIFunction").Args[0]; }
    /// <summary>
    /// The count the market condition compares against, such as 4 in "&gt;= 4".
    /// </summary>
    static int Markets(Trigger spawn) { return (int)Call(spawn.Conditions, "TriggerCondition_PlayerUnitCount").Args[3]; }

    [Fact]
    public void AttackWavesSpawnOnEachRouteOfTheirListHeldByMarkets()
    {
        RMScript script = Start(7, Teams);
        List<Trigger> first = Spawns(script, 0f);
        Assert.Equal(new[] { "AIAttack_Route01", "AIAttack_Route04", "AIAttack_Route06", "AIAttack_Route08" }, first.Select(Route));
        // Read from the AI call, so the check doesn't depend on the running group counter.
        string group = (string)Call(first[0].Effects, "TriggerEffect_RunAIFunction").Args[1];
        Assert.Equal(new object[] { 2, "Gr_Inf_Spearman", 1, "543,0,573", group }, Call(first[0].Effects, "TriggerEffect_CreateUnits").Args);
        // A count of ">= 0" markets holds from the start, so these waves are ungated.
        Assert.Equal(new object[] { 4, "Pe_Bldg_Market", ">=", 0 }, Call(first[0].Conditions, "TriggerCondition_PlayerUnitCount").Args);

        // At 760 seconds every route gets a wave: the first list needs no markets, the other list
        // needs four.
        Assert.Equal(new[] { ("AIAttack_Route01", 0), ("AIAttack_Route04", 0), ("AIAttack_Route06", 0), ("AIAttack_Route08", 0),
                             ("AIAttack_Route02", 4), ("AIAttack_Route03", 4), ("AIAttack_Route05", 4), ("AIAttack_Route07", 4) },
                     Spawns(script, 760f).Select(t => (Route(t), Markets(t))));
        Assert.Equal(new[] { "AIAttack_RouteNaval" }, Spawns(script, 545f).Select(Route));
        Assert.Equal(new[] { "AIAttack_Route03Direct", "AIAttack_Route07Direct" }, Spawns(script, 845f).Select(Route));
    }

    [Fact]
    public void RamPairAt1020HoldsExactlyOneListForSevenMarkets()
    {
        string[] list01 = { "AIAttack_Route01", "AIAttack_Route04", "AIAttack_Route06", "AIAttack_Route08" };
        string[] list02 = { "AIAttack_Route02", "AIAttack_Route03", "AIAttack_Route05", "AIAttack_Route07" };
        HashSet<string> heldLists = new HashSet<string>();
        // Which list the seven-market condition falls on depends on the seed, so ten seeds are
        // tried and both outcomes are expected.
        for (int seed = 0; seed < 10; ++seed)
        {
            List<Trigger> rams = Spawns(Start(seed, Teams), 1020f)
                .Where(t => (string)Call(t.Effects, "TriggerEffect_CreateUnits").Args[1] == "Gr_Sie_BatteringRam").ToList();
            Assert.Equal(8, rams.Count);
            // The held routes must match one whole list, in trigger order.
            string[] held = rams.Where(t => Markets(t) == 7).Select(Route).ToArray();
            Assert.True(held.SequenceEqual(list01) || held.SequenceEqual(list02));
            Assert.All(rams.Where(t => Markets(t) != 7), t => Assert.Equal(0, Markets(t)));
            // The first held route is enough to tell the two lists apart.
            heldLists.Add(held[0]);
        }
        Assert.Equal(2, heldLists.Count);
    }

    [Fact]
    public void EnemyDamageScalesOnlyForPlayersOnTeamOne()
    {
        RMScript script = Start(7, Teams);
        List<Trigger> handlers = Named(script, "CT_ModifyUnitDPS");
        Assert.Equal(2, handlers.Count);
        // Both the fixed damage triggers and the toggles modify player 2 only.
        Assert.All(handlers.Concat(Named(script, "CT_DPSPop")).SelectMany(t => t.Effects.Where(e => e.Name == "TriggerEffect_ModifyProtounit")),
                   e => Assert.Equal(2, e.Args[0]));
        // Physical steps change hand bonuses, pierce steps ranged ones.
        var steps = Named(script, "CT_DPSPopRise")
            .GroupBy(t => ((int)t.Conditions.Single().Args[0], (Fields)t.Effects[0].Args[2] == Fields.HandBonusVsAbstractCavalry))
            .Select(g => (g.Key.Item1, g.Key.Item2, g.Count()));
        // The key is the watched player and whether the first effect is a hand bonus, that is,
        // physical. Here 16 + 18 + 16 + 18 = 68 rise triggers, matching the 68 drops, so each rise
        // has exactly one drop.
        Assert.Equal(new[] { (1, true, 16), (1, false, 18), (3, true, 16), (3, false, 18) }, steps);
        Assert.Equal(68, Named(script, "CT_DPSPopDrop").Count);

        // With no player on team 1, no damage trigger is made at all.
        RMScript noTeamOne = Start(7, 0, 2, 2, 2, 2);
        Assert.Empty(Named(noTeamOne, "CT_ModifyUnitDPS").Concat(Named(noTeamOne, "CT_DPSPop")));
    }

    [Fact]
    public void DamageToggleRisesAtItsStepAndDropsBackBelowIt()
    {
        RMScript script = Start(7, Teams);
        int rise = script.Triggers.FindIndex(t => t.Name.StartsWith("CT_DPSPopRise"));
        Trigger up = script.Triggers[rise];
        // The drop is found through the rise's activate effect rather than by guessing its index.
        int drop = (int)Call(up.Effects, "TriggerEffect_ActivateTrigger").Args[0];
        Trigger down = script.Triggers[drop];
        Assert.Equal(new object[] { 1, ">=", 50 }, up.Conditions.Single().Args);
        Assert.Equal(new object[] { 1, "<", 50 }, down.Conditions.Single().Args);
        // The drop starts inactive, so only the rise can fire until the rise switches the drop on.
        Assert.Equal(false, down.Flags[0]);
        Assert.Equal(rise, (int)Call(down.Effects, "TriggerEffect_ActivateTrigger").Args[0]);

        List<TriggerCall> raises = up.Effects.Where(e => e.Name == "TriggerEffect_ModifyProtounit").ToList();
        List<TriggerCall> lowers = down.Effects.Where(e => e.Name == "TriggerEffect_ModifyProtounit").ToList();
        // Eleven units, each with four bonus fields.
        Assert.Equal(11 * 4, raises.Count);
        // Each raise adds 0.05 as a relative change.
        Assert.All(raises, e => Assert.Equal(new object[] { 0.05f, true }, e.Args.Skip(3)));
        // The drop undoes the rise exactly: the same unit and field, in the same order, with the
        // amount negated.
        Assert.Equal(raises.Select(e => new[] { e.Args[1], e.Args[2], -(float)e.Args[3] }), lowers.Select(e => new[] { e.Args[1], e.Args[2], e.Args[3] }));
    }

    [Fact]
    public void EachCountOfDestroyedVillagesShowsItsOwnPopup()
    {
        List<Trigger> popups = Named(Start(7, Teams), "DISPLAY_TEXT_V");
        // Seven popups, one for each count from 1 to 7, in that order, each checked with equality.
        Assert.Equal(Enumerable.Range(1, 7).Select(i => new object[] { "VILLAGES_DESTROYED", "==", i }), popups.Select(t => t.Conditions.Single().Args));
        Assert.All(popups, t => Assert.Equal("TriggerEffect_PopupText", t.Effects.Single().Name));
    }

    [Fact]
    public void EliteCavalryHitpointsAreRaisedAtOnce()
    {
        Trigger buff = Start(7, Teams).Triggers.Single(t => t.Name == "Buff Power Units");
        Assert.True(buff.RunImmediately);
        // An absolute set, not a relative one: player 2's elite unit gets exactly 800 hitpoints.
        Assert.Equal(new object[] { 2, "Gr_Cav_Hetairoi_E", Fields.Hitpoints, 800f, false }, buff.Effects.Single().Args);
    }

    [Fact]
    public void SpawnedUnitsGetPlayerTwosPopulationCosts()
    {
        Trigger costs = Named(Start(7, Teams), "CT_ForcePlayerPopCosts").Single();
        Assert.True(costs.RunImmediately);
        Assert.Equal(new[] { "Gr_Inf_Spearman", "Gr_Inf_Hypaspist", "Gr_Inf_Hoplite", "Gr_Arc_Toxotai", "Gr_Arc_Peltast",
                             "Gr_Cav_Sarissophoroi", "Gr_Cav_Podromos", "Gr_Cav_Hippikon", "Gr_Shp_Trireme", "Gr_Shp_Trireme",
                             "Gr_Shp_CatTrireme", "Gr_Sie_BatteringRam", "Gr_Sie_Ballista", "Gr_Sie_Palintonon", "Gr_Inf_Phalanx_R",
                             "Gr_Inf_Pezhetairoi_R", "Gr_Inf_Somatophylaz_R", "Gr_Cav_Hetairoi_R", "Gr_Sie_Helepolis_R" },
                     costs.Effects.Select(e => (string)e.Args[1]));
        // Each effect sets player 2's population cost field.
        Assert.All(costs.Effects, e => Assert.Equal(new object[] { 2, Fields.PopulationCount }, new[] { e.Args[0], e.Args[2] }));
    }

    [Fact]
    public void AttacksAreMarkedCompleteAt1500Seconds()
    {
        Trigger done = Named(Start(7, Teams), "AH_SetAttackComplete").Single();
        // A plain 1500-second timer, after which the quest variable becomes 1.
        Assert.Equal(new object[] { 1500f }, done.Conditions.Single().Args);
        Assert.Equal(new object[] { "ATTACKS_COMPLETE", 1 }, done.Effects.Single().Args);
    }
}

/// <summary>
/// The types other map scripts call.
/// </summary>
public class ScriptTypeTests
{
    static List<string> Placed(RMScript.HuntingArea area)
    {
        // Each placement holds a single item; its type is listed in the order placed.
        return area.MainArea.Placed.Select(p => p.Def.Items.Single().Type).ToList();
    }

    [Fact]
    public void HuntingAreasPickTerrainAndTreesByRegionIgnoringCase()
    {
        RandomMap.SetupGame(7, new[] { 0 });
        // The region is matched without regard to case, so "CELTIC alps" takes the Celtic alpine
        // terrain and trees.
        RMScript.HuntingArea alps = new RMScript.DeerHuntingArea("CELTIC alps", 5);
        RMScript.HuntingArea marshDeer = new RMScript.DeerHuntingArea("Indian Marsh", 5);
        RMScript.HuntingArea marshGeneric = new RMScript.GenericHuntingArea("Indian Marsh", "Boar", 5);
        RMScript.HuntingArea unknown = new RMScript.DeerHuntingArea("Mars", 5);
        foreach (RMScript.HuntingArea area in new[] { alps, marshDeer, marshGeneric, unknown })
        {
            area.Place();
        }

        Assert.Equal("Celt\\forestfloor41_df", alps.MainArea.TerrainType);
        Assert.Equal(new[] { "deer", "TreeCeltAlpPine" }, Placed(alps));
        Assert.Equal("Indian\\ForestFloor01_df", marshDeer.MainArea.TerrainType);
        Assert.Equal(new[] { "deer", "TreeIndianPalm" }, Placed(marshDeer));
        // The generic marsh area and the unknown region both end up with the Greek terrain, pine
        // and one Greek decoration.
        foreach (RMScript.HuntingArea greek in new[] { marshGeneric, unknown })
        {
            Assert.Equal("Greek\\forestfloor11_df", greek.MainArea.TerrainType);
            Assert.Equal("TreeGreekPine", Placed(greek)[1]);
            Assert.Contains(Placed(greek)[2], new[] { "Env_GreekBush", "Env_GreekRocks" });
        }
    }

    [Fact]
    public void PlaceBuildsTheAreaThenPlacesTheHerdAndEachDecoration()
    {
        RandomMap.SetupGame(7, new[] { 0 });
        RMScript.HuntingArea area = new RMScript.GenericHuntingArea("Greek Inland", "Boar", 0);
        // Set after construction, replacing the count of 0 given to the constructor.
        area.NumAnimals = 9;
        Assert.True(area.Place());
        Assert.True(area.MainArea.Built);
        var placed = area.MainArea.Placed;
        // Three placements in order: the herd, the trees, then one decoration.
        Assert.Equal(3, placed.Count);
        Assert.Equal(("Boar", 9), (placed[0].Def.Items.Single().Type, placed[0].Count));
        Assert.Equal("TreeGreekOak", placed[1].Def.Items.Single().Type);
        Assert.InRange(placed[1].Count, 1, 2);
        Assert.InRange(placed[2].Count, 1, 3);
    }

    [Fact]
    public void RandomAnimalNeverComesFromAnEntryThatExcludesTheRegionCaseSensitively()
    {
        RandomMap.SetupGame(7, new[] { 0 });
        List<RMScript.AnimalCollective.AnimalData> list = new List<RMScript.AnimalCollective.AnimalData> {
            new RMScript.AnimalCollective.AnimalData { Protounit = "Boar", ExcludeList = new List<string> { "Greek" } },
            new RMScript.AnimalCollective.AnimalData { Protounit = "Deer" } };
        RMScript.AnimalCollective animals = new RMScript.AnimalCollective();
        // The exclusion list is matched case-sensitively, so "Greek" always rules out the boar.
        Assert.All(Enumerable.Range(0, 40), _ => Assert.Equal("Deer", animals.GetRandomAnimalData(list, "Greek").Protounit));
        // A lower-case "greek" doesn't match the exclusion, so the boar should appear within 40
        // draws.
        Assert.Contains("Boar", Enumerable.Range(0, 40).Select(_ => animals.GetRandomAnimalData(list, "greek").Protounit));
    }

    [Theory]
    [InlineData(1, 2)]
    [InlineData(2, 4)]
    [InlineData(3, 6)]
    [InlineData(4, 8)]
    [InlineData(5, 10)]
    [InlineData(6, 1)]
    public void UnitTierPicksItsCountAndAnyOtherTierKeepsOne(int tier, int count)
    {
        // Tiers 1 to 5 pick the matching one of the five counts; tier 6 is outside them and gives
        // 1.
        Assert.Equal(count, new RMScript.UnitDataSet("Gr_Inf_Spearman", 2, 4, 6, 8, 10, tier).UnitCount);
    }
}
