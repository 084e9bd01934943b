/*
 * Declares the data types and helpers a random-map script uses to describe and place content. An
 * animal catalog draws random entries while skipping any entry that excludes the current region.
 * Hunting areas each create an area, a herd definition and decoration definitions, and build and
 * place them in Place. The region-specific subclasses swap the area's terrain and decorations by
 * region name. The remaining structs and enums are plain records of tech levels, units, factories,
 * terrain choices and spawn data. The static HuntingArea.Counter is shared by every hunting area
 * and keeps the names of generated areas, constraints and object definitions distinct.
 */
using System;
using System.Collections.Generic;

public partial class RMScript : RandomMap {
    /// <summary>
    /// Pairs an object-definition dictionary with a grouping dictionary so both can be passed
    /// around as one value.
    /// </summary>
    private struct ExternalObjectSet {
        public Dictionary<string, ObjectDef> ObjectList;
        public Dictionary<string, Grouping> GroupingList;

        /// <summary>
        /// Stores the references passed in, so later changes to either dictionary are seen through
        /// this struct.
        /// </summary>
        public ExternalObjectSet(Dictionary<string, ObjectDef> ObjectDefIDList,
                                 Dictionary<string, Grouping> GroupingIDList) {
            ObjectList = ObjectDefIDList;
            GroupingList = GroupingIDList;
        }
    }

    /// <summary>
    /// Holds four separate animal pools; because the fields are lists, copies of this struct share
    /// the same list objects.
    /// </summary>
    public struct AnimalCollective {
        public List<AnimalData> Predators;
        public List<AnimalData> Dangerous;
        public List<AnimalData> Herdables;
        public List<AnimalData> Huntables;

        /// <summary>
        /// Redraws until it finds an entry usable in regionName, so dataList must hold at least one
        /// entry whose ExcludeList is null or lacks that name, or the loop never ends.
        /// </summary>
        public AnimalData GetRandomAnimalData(List<AnimalData> dataList, string regionName) {
            bool GoodToUse = false;
            AnimalData Data = new AnimalData();
            do {
                // The index is drawn between 0 and Count - 1, so every entry can be picked on each
                // try.
                int index = RandInt(0, dataList.Count - 1);
                Data = dataList[index];
                // A null ExcludeList means the animal is allowed in every region.
                if ((Data.ExcludeList == null) || (!Data.ExcludeList.Contains(regionName))) {
                    GoodToUse = true;
                }
            } while (GoodToUse == false);
            return (Data);
        }

        /// <summary>
        /// One catalog entry: the proto unit to place, a count to suggest, and the region names
        /// where it must not be used.
        /// </summary>
        public struct AnimalData {
            public string Protounit;
            public int SuggestedNumber;
            public List<string> ExcludeList;
        }
    }

    /// <summary>
    /// Builds one hunting patch: an area with its own terrain, a herd constrained inside it, and
    /// any decorations added before Place is called.
    /// </summary>
    public class HuntingArea {
        public Area MainArea = null;
        public ObjectDef Animals = null;
        public int NumAnimals = 0;
        /// <summary>
        /// Decoration requests are only stored here and are placed later by Place, in the order
        /// they were added.
        /// </summary>
        List<ObjectInfo> Decorations = new List<ObjectInfo>();
        Constraint AreaEdgeConstraint = null;
        Constraint AreaNearEdgeConstraint = null;
        /// <summary>
        /// Shared by all instances and incremented at the end of each constructor, so each area,
        /// constraint and animal definition gets a distinct name suffix.
        /// </summary>
        static int Counter = 0;

        public HuntingArea(string terrainTexture, string animalType) {
            MainArea = new Area("hunting area" + Counter);
            // Area size is given in tiles and converted to map fractions, from 60 tiles at the
            // smallest to 80 at the largest.
            MainArea.SetSize(AreaTilesToFraction(60), AreaTilesToFraction(80));
            MainArea.SetTerrainType(terrainTexture);
            MainArea.SetCoherence(0.6f);
            MainArea.SetSmoothDistance(3);
            MainArea.SetConstraintBufferParameters(3.0f, 0.3f, 0.7f);
            MainArea.SetWarnFailure(false);
            // Two constraints tied to MainArea at 2.0: this one is used for the animals and inside
            // decorations, and the max-distance one below is used for edge decorations.
            AreaEdgeConstraint = new EdgeDistanceConstraint("deer edge" + Counter,
                                                            MainArea, 2.0f);
            AreaNearEdgeConstraint = new EdgeMaxDistanceConstraint("deer near edge" +
                                                                   Counter, MainArea,
                                                                   2.0f);
            // The herd holds one item of animalType; how many are placed is decided by NumAnimals
            // when Place runs, not here.
            Animals = new ObjectDef("hunting animal" + Counter);
            Animals.AddItem(animalType, 1, 1.0f);
            Animals.SetMinDistance(0.0f);
            Animals.SetMaxDistance(0.0f);
            // With min and max distance both 0 and herd creation on, the animals are placed as one
            // herd, kept under AreaEdgeConstraint.
            Animals.SetCreateHerd(true);
            Animals.AddConstraint(AreaEdgeConstraint);
            // After this, Counter is one higher than the number in this area's own name, and
            // decorations added later use that higher value. For example, the first area is
            // "hunting area0", but its decorations are named with 1.
            Counter++;
        }

        /// <summary>
        /// Adds an inside decoration, placed under the same edge-distance constraint as the
        /// animals.
        /// </summary>
        public void AddInsideDecoration(string decorationType, int count) {
            ObjectInfo Info = new ObjectInfo();
            // Decorations.Count is used as a suffix so that several decorations on one area get
            // different names.
            Info.Def = new ObjectDef("hunting area inside def " + Counter + "-" +
                                     Decorations.Count);
            Info.Count = count;
            Info.Def.AddItem(decorationType, 1, 1.0f);
            Info.Def.SetMinDistance(0.0f);
            Info.Def.SetMaxDistance(0.0f);
            Info.Def.AddConstraint(AreaEdgeConstraint);
            Decorations.Add(Info);
        }

        /// <summary>
        /// Same as AddInsideDecoration, except it uses AreaNearEdgeConstraint, so these objects go
        /// under the max-distance constraint instead.
        /// </summary>
        public void AddEdgeDecoration(string decorationType, int count) {
            ObjectInfo Info = new ObjectInfo();
            Info.Def = new ObjectDef("hunting area edge def " + Counter + "-" +
                                     Decorations.Count);
            Info.Count = count;
            Info.Def.AddItem(decorationType, 1, 1.0f);
            Info.Def.SetMinDistance(0.0f);
            Info.Def.SetMaxDistance(0.0f);
            Info.Def.AddConstraint(AreaNearEdgeConstraint);
            Decorations.Add(Info);
        }

        /// <summary>
        /// Call this only after NumAnimals and all decorations are set. The area is built first
        /// because every placement that follows targets MainArea.
        /// </summary>
        public bool Place() {
            // The build result is only reported. The animal and decoration placements below run
            // even when the build fails.
            bool success = MainArea.Build();
            // NumAnimals starts at 0, so a base-class area that nobody sets NumAnimals on places
            // no animals.
            Animals.PlaceInArea(0, MainArea, NumAnimals);
            foreach (ObjectInfo Info in Decorations) {
                Info.Def.PlaceInArea(0, MainArea, Info.Count);
            }
            return (success);
        }

        /// <summary>
        /// Pairs a decoration definition with how many of it Place should put in the area.
        /// </summary>
        private class ObjectInfo {
            public ObjectDef Def = null;
            public int Count = 0;
        }
    }

    /// <summary>
    /// A deer hunting area whose terrain and decorations follow the region name. The base call sets
    /// a Greek floor and "deer"; the matching branch then replaces the terrain.
    /// </summary>
    public class DeerHuntingArea: HuntingArea {
        public DeerHuntingArea(string regionName, int count):
            base("Greek\\forestfloor11_df", "deer") {

            NumAnimals = count;
            // Region names are compared with NoCaseCompare, and the first branch that matches
            // wins. Each branch adds 1–2 edge trees. Only "Greek Inland" and the fallback also add
            // 1–3 bushes or rocks, picked by a 0/1 draw.
            if (NoCaseCompare(regionName, "Greek Inland")) {
                MainArea.SetTerrainType("Greek\\forestfloor21_df");
                AddEdgeDecoration("TreeGreekOak", RandInt(1, 2));
                if (RandInt(0, 1) == 0) {
                    AddInsideDecoration("Env_GreekBush", RandInt(1, 3));
                } else {
                    AddInsideDecoration("Env_GreekRocks", RandInt(1, 3));
                }
            } else if (NoCaseCompare(regionName, "Celtic Alps")) {
                MainArea.SetTerrainType("Celt\\forestfloor41_df");
                AddEdgeDecoration("TreeCeltAlpPine", RandInt(1, 2));
            } else if (NoCaseCompare(regionName, "Celtic Valley")) {
                MainArea.SetTerrainType("Celt\\forestfloor44_df");
                AddEdgeDecoration("TreeCeltMaple", RandInt(1, 2));
            } else if (NoCaseCompare(regionName, "Celtic Shore")) {
                MainArea.SetTerrainType("Celt\\forestfloor47_df");
                AddEdgeDecoration("TreeCeltBeech", RandInt(1, 2));
            } else if (NoCaseCompare(regionName, "Egyptian Sand")) {
                MainArea.SetTerrainType("Egyptian\\forestfloor01_df");
                AddEdgeDecoration("TreeEgyptianPalm", RandInt(1, 2));
            } else if (NoCaseCompare(regionName, "Egyptian Marsh")) {
                // Egyptian Marsh uses the same floor and palm as Egyptian Sand.
                MainArea.SetTerrainType("Egyptian\\forestfloor01_df");
                AddEdgeDecoration("TreeEgyptianPalm", RandInt(1, 2));
            } else if (NoCaseCompare(regionName, "Egyptian Rock")) {
                MainArea.SetTerrainType("Egyptian\\forestfloor01_df");
                AddEdgeDecoration("TreeEgyptianSycamore", RandInt(1, 2));
            } else if (NoCaseCompare(regionName, "Persian Rock")) {
                MainArea.SetTerrainType("Persian\\PersianRock_ForestFloor_df");
                AddEdgeDecoration("TreeEgyptianSycamore", RandInt(1, 2));
            } else if (NoCaseCompare(regionName, "Minoan Crete")) {
                MainArea.SetTerrainType("Minoan\\forestfloor51_df");
                AddEdgeDecoration("TreeMinoanOlive", RandInt(1, 2));
            } else if (NoCaseCompare(regionName, "Persian Valley")) {
                MainArea.SetTerrainType("Persian\\PersianValley_ForestFloor_df");
                AddEdgeDecoration("TreePersianSycamore", RandInt(1, 2));
            } else if (NoCaseCompare(regionName, "Celtic Autumn")) {
                MainArea.SetTerrainType("Celeste\\AutumnForestFloor44_df");
                AddEdgeDecoration("TreeAutumnMaple", RandInt(1, 2));
            } else if (NoCaseCompare(regionName, "Northern Tundra")) {
                MainArea.SetTerrainType("Celt\\TundraForestFloor51_df");
                AddEdgeDecoration("TreeTundraWillow", RandInt(1, 2));
            } else if (NoCaseCompare(regionName, "Roman Inland")) {
                MainArea.SetTerrainType("Roman\\RomanForestFloor21_df");
                AddEdgeDecoration("TreeRomanPine", RandInt(1, 2));
            } else if (NoCaseCompare(regionName, "Roman Country")) {
                MainArea.SetTerrainType("Roman\\RomanCountryForestFloor01_df");
                AddEdgeDecoration("TreeRomanSycamore", RandInt(1, 2));
            } else if (NoCaseCompare(regionName, "Indian Marsh")) {
                MainArea.SetTerrainType("Indian\\ForestFloor01_df");
                AddEdgeDecoration("TreeIndianPalm", RandInt(1, 2));
            } else if (NoCaseCompare(regionName, "Indian Rocky")) {
                MainArea.SetTerrainType("Indian\\ForestFloor02_df");
                AddEdgeDecoration("TreeIndianTeak", RandInt(1, 2));
	    } else {
                // Any region name not listed above lands here: the same floor as the base call,
                // Greek pines at the edge, and a random bush or rock inside.
                MainArea.SetTerrainType("Greek\\forestfloor11_df");
                AddEdgeDecoration("TreeGreekPine", RandInt(1, 2));
                if (RandInt(0, 1) == 0) {
                    AddInsideDecoration("Env_GreekBush", RandInt(1, 3));
                } else {
                    AddInsideDecoration("Env_GreekRocks", RandInt(1, 3));
                }
            }
        }
    }

    /// <summary>
    /// The same region table as DeerHuntingArea, but the animal type is given by the caller. It has
    /// no Indian Marsh or Indian Rocky branch, so those names take the Greek fallback branch here.
    /// </summary>
    public class GenericHuntingArea: HuntingArea {
        public GenericHuntingArea(string regionName, string huntableName, int count):
            base("Greek\\forestfloor11_df", huntableName) {

            // Set before the branch chain; none of the branches change it.
            NumAnimals = count;
            if (NoCaseCompare(regionName, "Greek Inland")) {
                MainArea.SetTerrainType("Greek\\forestfloor21_df");
                AddEdgeDecoration("TreeGreekOak", RandInt(1, 2));
                if (RandInt(0, 1) == 0) {
                    AddInsideDecoration("Env_GreekBush", RandInt(1, 3));
                } else {
                    AddInsideDecoration("Env_GreekRocks", RandInt(1, 3));
                }
            } else if (NoCaseCompare(regionName, "Celtic Alps")) {
                MainArea.SetTerrainType("Celt\\forestfloor41_df");
                AddEdgeDecoration("TreeCeltAlpPine", RandInt(1, 2));
            } else if (NoCaseCompare(regionName, "Celtic Valley")) {
                MainArea.SetTerrainType("Celt\\forestfloor44_df");
                AddEdgeDecoration("TreeCeltMaple", RandInt(1, 2));
            } else if (NoCaseCompare(regionName, "Celtic Shore")) {
                MainArea.SetTerrainType("Celt\\forestfloor47_df");
                AddEdgeDecoration("TreeCeltBeech", RandInt(1, 2));
            } else if (NoCaseCompare(regionName, "Egyptian Sand")) {
                MainArea.SetTerrainType("Egyptian\\forestfloor01_df");
                AddEdgeDecoration("TreeEgyptianPalm", RandInt(1, 2));
            } else if (NoCaseCompare(regionName, "Egyptian Marsh")) {
                MainArea.SetTerrainType("Egyptian\\forestfloor01_df");
                AddEdgeDecoration("TreeEgyptianPalm", RandInt(1, 2));
            } else if (NoCaseCompare(regionName, "Egyptian Rock")) {
                MainArea.SetTerrainType("Egyptian\\forestfloor01_df");
                AddEdgeDecoration("TreeEgyptianSycamore", RandInt(1, 2));
            } else if (NoCaseCompare(regionName, "Persian Rock")) {
                MainArea.SetTerrainType("Persian\\PersianRock_ForestFloor_df");
                AddEdgeDecoration("TreeEgyptianSycamore", RandInt(1, 2));
            } else if (NoCaseCompare(regionName, "Minoan Crete")) {
                MainArea.SetTerrainType("Minoan\\forestfloor51_df");
                AddEdgeDecoration("TreeMinoanOlive", RandInt(1, 2));
            } else if (NoCaseCompare(regionName, "Persian Valley")) {
                MainArea.SetTerrainType("Persian\\PersianValley_ForestFloor_df");
                AddEdgeDecoration("TreePersianSycamore", RandInt(1, 2));
            } else if (NoCaseCompare(regionName, "Celtic Autumn")) {
                MainArea.SetTerrainType("Celeste\\AutumnForestFloor44_df");
                AddEdgeDecoration("TreeAutumnMaple", RandInt(1, 2));
            } else if (NoCaseCompare(regionName, "Northern Tundra")) {
                MainArea.SetTerrainType("Celt\\TundraForestFloor51_df");
                AddEdgeDecoration("TreeTundraWillow", RandInt(1, 2));
            } else if (NoCaseCompare(regionName, "Roman Inland")) {
                MainArea.SetTerrainType("Roman\\RomanForestFloor21_df");
                AddEdgeDecoration("TreeRomanPine", RandInt(1, 2));
            } else if (NoCaseCompare(regionName, "Roman Country")) {
                MainArea.SetTerrainType("Roman\\RomanCountryForestFloor01_df");
                AddEdgeDecoration("TreeRomanSycamore", RandInt(1, 2));
            } else {
                // Fallback for unmatched regions, including the two Indian regions that
                // DeerHuntingArea handles on its own.
                MainArea.SetTerrainType("Greek\\forestfloor11_df");
                AddEdgeDecoration("TreeGreekPine", RandInt(1, 2));
                if (RandInt(0, 1) == 0) {
                    AddInsideDecoration("Env_GreekBush", RandInt(1, 3));
                } else {
                    AddInsideDecoration("Env_GreekRocks", RandInt(1, 3));
                }
            }
        }
    }

    /// <summary>
    /// Per-category tech levels plus the player age. The category fields are in the same order as
    /// the members of MiscTechType.
    /// </summary>
    public struct TechLevelSet {
        public int PlayerAge;
        public int TOW_TechLevel;
        public int WAL_TechLevel;
        public int ECO_TechLevel;
        public int ARM_TechLevel;
        public int HAL_TechLevel;
        public int INF_TechLevel;
        public int ARC_TechLevel;
        public int CAV_TechLevel;
        public int NAV_TechLevel;
        public int SIE_TechLevel;
        public int SPC_TechLevel;

        /// <summary>
        /// Every field, PlayerAge included, starts at defaultLevel. For example, new
        /// TechLevelSet(2) gives age 2 and level 2 in all eleven categories.
        /// </summary>
        public TechLevelSet(int defaultLevel) {
            PlayerAge = defaultLevel;
            TOW_TechLevel = defaultLevel;
            WAL_TechLevel = defaultLevel;
            ECO_TechLevel = defaultLevel;
            ARM_TechLevel = defaultLevel;
            HAL_TechLevel = defaultLevel;
            INF_TechLevel = defaultLevel;
            ARC_TechLevel = defaultLevel;
            CAV_TechLevel = defaultLevel;
            NAV_TechLevel = defaultLevel;
            SIE_TechLevel = defaultLevel;
            SPC_TechLevel = defaultLevel;
        }
    };

    /// <summary>
    /// Describes one trainable unit: the tech that champions it, the minimum age, which factory
    /// subtype it belongs to, whether it is an advisor, and its class, role and attack kind.
    /// </summary>
    public struct UnitTechInfo {
        public string UnitType;
        public int ChampionTech;
        public int MinAge;
        public FactorySubType SubType;
        public bool IsAdvisor;
        public UnitClassType UnitClass;
        public UnitRoleType UnitRole;
        public UnitAttackInfo Attack;

        public UnitTechInfo(string strUnitType, int nChampionTech, int nMinAge, FactorySubType nSubType, bool bIsAdvisor, UnitClassType nClass, UnitRoleType nRole, UnitAttackInfo nUnitAttackInfo) {
            UnitType = strUnitType;
            ChampionTech = nChampionTech;
            MinAge = nMinAge;
            SubType = nSubType;
            IsAdvisor = bIsAdvisor;
            UnitClass = nClass;
            UnitRole = nRole;
            Attack = nUnitAttackInfo;
        }
    };

    /// <summary>
    /// SubType and UnitProductionType share the FactorySubType enum: one classifies the factory and
    /// the other names what it produces.
    /// </summary>
    public struct FactoryTechInfo {
        public string FactoryType;
        public int MinAge;
        public FactorySubType SubType;
        public FactorySubType UnitProductionType;

        public FactoryTechInfo(string strFactoryType, int nMinAge, FactorySubType nSubType, FactorySubType nUnitProductionType) {
            FactoryType = strFactoryType;
            MinAge = nMinAge;
            SubType = nSubType;
            UnitProductionType = nUnitProductionType;
        }
    }

    /// <summary>
    /// Members take implicit values 0 to 13 in the order listed, so adding a member anywhere but
    /// the end changes the values of those after it.
    /// </summary>
    public enum FactorySubType { INF01, INF02, ARC01, ARC02, CAV01, CAV02, NAV01, SIE01, SPC01, SPC02, SPC03, OFC01, FORT, PALI };


    /// <summary>
    /// Links a building and a tech ID to a minimum age and a category, and records whether the tech
    /// is granted automatically.
    /// </summary>
    public struct MiscTechInfo {
        public string BuildingType;
        public int TechID;
        public int MinAge;
        public MiscTechType TechType;
        public bool IsAutoGranted;

        public MiscTechInfo(string strBuildingType, int nTechID, int nMinAge, MiscTechType nTechType, bool bIsAutoGranted) {
            BuildingType = strBuildingType;
            TechID = nTechID;
            MinAge = nMinAge;
            TechType = nTechType;
            IsAutoGranted = bIsAutoGranted;
        }
    };

    public struct MilestoneTechInfo {
        public string MilestoneTech;
        public int TechID;

        public MilestoneTechInfo(string strMilestoneTech, int nTechID) {
            MilestoneTech = strMilestoneTech;
            TechID = nTechID;
        }
    };

    /// <summary>
    /// A two-axis value with X and Z only. The parameterless constructor leaves both at default(T).
    /// </summary>
    public class Vector<T> {
        public T X { get; set; }
        public T Z { get; set; }

        public Vector() { }
        public Vector(T newX, T newZ) { X = newX; Z = newZ; }
    }

    /// <summary>
    /// A unit type with a count and a maintain count. MaintainCount is -1 unless the second
    /// constructor sets it.
    /// </summary>
    public struct UnitDataSet {
        public string UnitType;
        public int UnitCount;
        public int MaintainCount;

        public UnitDataSet(string strUnitType, int nUnitCount) {
            UnitType = strUnitType;
            UnitCount = nUnitCount;
            // -1 is the value every constructor uses when no maintain count is given.
            MaintainCount = -1;
        }

        public UnitDataSet(string strUnitType, int nUnitCount, int nMaintainCount) {
            UnitType = strUnitType;
            UnitCount = nUnitCount;
            MaintainCount = nMaintainCount;
        }

        /// <summary>
        /// Chooses one of five counts by tier. For example, counts (2, 4, 6, 8, 10) with nTier 3
        /// give UnitCount 6.
        /// </summary>
        public UnitDataSet(string strUnitType, int nUnitCountT1, int nUnitCountT2, int nUnitCountT3, int nUnitCountT4, int nUnitCountT5, int nTier) {
            UnitType = strUnitType;
            UnitCount = 1;
            MaintainCount = -1;

            // A tier outside 1–5 matches no case and leaves the UnitCount of 1 set above.
            switch (nTier) {
                case 1:
                    UnitCount = nUnitCountT1;
                    break;
                case 2:
                    UnitCount = nUnitCountT2;
                    break;
                case 3:
                    UnitCount = nUnitCountT3;
                    break;
                case 4:
                    UnitCount = nUnitCountT4;
                    break;
                case 5:
                    UnitCount = nUnitCountT5;
                    break;
            }
        }
    };

    /// <summary>
    /// The order matches the category fields of TechLevelSet, from TOW through SPC.
    /// </summary>
    public enum MiscTechType { TechTOW, TechWAL, TechECO, TechARM, TechHAL, TechINF, TechARC, TechCAV, TechNAV, TechSIE, TechSPC };

    /// <summary>
    /// Names the proto-unit attributes that can be changed. The implicit values start at 0 in the
    /// order listed, so the order must not be changed wherever the numeric value is used.
    /// </summary>
    public enum ModifyProtoUnitFields {
        Hitpoints,
        Speed,
        LOS,
        TrainPoints,
        BuildPoints,
        MaxContained,
        PopulationCount,
        PopCapAddition,
        Lifespan,
        RechargeTime,
        BuildLimit,
        Range,
        MinimumRange,
        HealingRate,
        HealingRange,
        CostGold,
        CostWood,
        CostFood,
        CostStone,
        CostHomeCityResources,
        CostXP,
        CostShips,
        CarryCapacityGold,
        CarryCapacityWood,
        CarryCapacityFood,
        CarryCapacityStone,
        CarryCapacityHomeCityResources,
        CarryCapacityXP,
        CarryCapacityShips,
        ArmorHack,
        ArmorPierce,
        ArmorCrush,
        HandAttackHack,
        HandAttackPierce,
        HandAttackCrush,
        RangedAttackHack,
        RangedAttackPierce,
        RangedAttackCrush,
        HandBonusVsHero,
        HandBonusVsAbstractCavalry,
        HandBonusVsAbstractInfantry,
        HandBonusVsAbstractArcher,
        HandBonusVsAbstractSiege,
        HandBonusVsTower,
        HandBonusVsShip,
        HandBonusVsBuilding,
        HandBonusVsAbstractVillager,
        HandBonusVsHuntable,
        RangedBonusVsHero,
        RangedBonusVsAbstractCavalry,
        RangedBonusVsAbstractInfantry,
        RangedBonusVsAbstractArcher,
        RangedBonusVsAbstractSiege,
        RangedBonusVsTower,
        RangedBonusVsShip,
        RangedBonusVsBuilding,
        RangedBonusVsAbstractVillager,
        RangedBonusVsHuntable,
        HitPercent,
        HitPercentDamageMultiplier,
        HitPercentType,
        BuildingWorkRate,
        ResearchPoints,
        BuildBounty,
        PopulationCapBonus,
        PopulationCapExtra,
        RevealLOS,
        WorkRateSpecific,
        XPRate
    };

    /// <summary>
    /// Everything chosen for one terrain set: mixes and textures, tree, water and cliff types, the
    /// animal and fish species, suggested animal counts, lighting sets, and flags for PvP use and
    /// herdable placement in skirmish.
    /// </summary>
    public struct TerrainData {
        public string BaseMix;
        public string ForestMix;
        public string ForestType;
        public string WaterType;
        public string CliffType;
        public string Standard01TreeType;
        public string Standard02TreeType;
        public string Standard2x2TreeType;
        public string Alt2x2TreeType;
        public string StragglerTreeType;
        public string GrassBladesType;
        public string ForestTerrainTexture;
        public string FishType;
        public string PredatorType;
        public string DangerousType;
        public string HerdableType;
        public string HuntableType;
        /// <summary>
        /// Each suggested count goes with the animal type field of the same category above it.
        /// </summary>
        public int SuggestedPredatorNum;
        public int SuggestedDangerousNum;
        public int SuggestedHerdableNum;
        public int SuggestedHuntableNum;
        public string BirdType;
        public List<string> LightingSets;
        public bool AllowedInPvP;
        public TerrainPickerRegionType RegionType;
        public bool PlaceHerdablesInSkirmish;
    };

    public enum TerrainPickerRegionType { Greek, Egypt, Celt }
    public enum UnitAttackInfo { None, Melee, Ranged, Both }
    public enum UnitClassType { Infantry, Archery, Cavalry, Siege, Priest, Ship }
    public enum UnitRoleType { Basic, AntiInfantry, AntiArchery, AntiCavalry, Ranged, Heavy, Ram, RangedSiege, Trebuchet, HealOnly, Unique, Convert, AntiShip, AdvisorUnit, Any }
    /// <summary>
    /// eNumTimesOfDay comes after the five real entries, so its value is 5, the count of those
    /// entries, which include eTimeOfDayRandom.
    /// </summary>
    public enum timeOfDay { eTimeOfDayMorning, eTimeOfDayNoon, eTimeOfDayAfternoon, eTimeOfDayEvening, eTimeOfDayRandom, eNumTimesOfDay };
};

/// <summary>
/// Declared outside RMScript: a spawn location name paired with an AI function name.
/// </summary>
public struct BaseDataSet {
    public string SpawnLoc;
    public string AIFunc;

    public BaseDataSet(string lSpawnLoc,
                       string lAIFunc) {
        SpawnLoc = lSpawnLoc;
        AIFunc = lAIFunc;
    }
};
