using System.Collections.Generic;

public partial class RMScript : RandomMap
{
    /// <summary>
    /// The entry the engine calls once the map is set up.
    /// </summary>
    public void Run()
    {
        PostInitSetup(new Class("spawner"), new ExternalObjectSet(new Dictionary<string, ObjectDef>(), new Dictionary<string, Grouping>()));
    }

    /// <summary>
    /// A trigger that fires delay seconds into the game, creates each set's units for player at
    /// spawnLoc in a group of their own and hands that group to the AI function aiFunc.
    /// </summary>
    int UtilsAA_SpawnAIAttack(float delay, int player, List<UnitDataSet> units, string spawnLoc, string aiFunc)
    {
        string group = "AA_AttackGroup" + m_CurrentGroupIndex;
        int trigger = CreateTrigger("AA_SpawnAIAttack" + m_CurrentGroupIndex++);
        SwitchToTrigger(trigger);
        TriggerCondition_Timer(delay);
        foreach (UnitDataSet unitData in units)
        {
            TriggerEffect_CreateUnits(player, unitData.UnitType, unitData.UnitCount, spawnLoc, group);
        }
        TriggerEffect_RunAIFunction(aiFunc, group);
        return trigger;
    }

    void UtilsAH_SetAttackComplete(float seconds)
    {
        SwitchToTrigger(CreateTrigger("AH_SetAttackComplete" + m_CurrentForceCompleteIndex++));
        TriggerCondition_Timer(seconds);
        // A quest variable named like VILLAGES_DESTROYED, set to 1 once the attacks are over.
        TriggerEffect_QuestVarSet("ATTACKS_COMPLETE", 1);
    }

    void UtilsCT_ForcePlayerPopCosts(int player, List<string> units)
    {
        SwitchToTrigger(CreateTrigger("CT_ForcePlayerPopCosts" + m_CurrentCTTriggerIndex++));
        SetTriggerRunImmediately(true);
        foreach (string unit in units)
        {
            // A cost of 0: the spawned waves never meet the player's pop cap.
            TriggerEffect_ModifyProtounit(player, unit, ModifyProtoUnitFields.PopulationCount, 0);
        }
    }

    void UtilsCT_ModifyUnitDPS(int player, List<string> units, float vsCavalry, float vsInfantry, float vsArcher, float vsSiege, bool physical)
    {
        SwitchToTrigger(CreateTrigger("CT_ModifyUnitDPS" + m_CurrentCTTriggerIndex++));
        SetTriggerRunImmediately(true);
        ChangeUnitDPS(player, units, new float[] { vsCavalry, vsInfantry, vsArcher, vsSiege }, physical);
    }

    /// <summary>
    /// Two triggers that re-arm each other: the rise adds amount to the player's damage once the
    /// watched player's population reaches population, the drop takes it off again below that.
    /// </summary>
    void UtilsCT_SetDPSPopCheckToggle(float amount, List<string> units, int player, int watchedPlayer, int population, bool physical)
    {
        int index = m_CurrentCTTriggerIndex++;
        int rise = CreateTrigger("CT_DPSPopRise" + index);
        int drop = CreateTrigger("CT_DPSPopDrop" + index, false, false, false, 4, false, false);
        SwitchToTrigger(rise);
        TriggerCondition_PlayerPopulation(watchedPlayer, ">=", population);
        ChangeUnitDPS(player, units, new float[] { amount, amount, amount, amount }, physical);
        TriggerEffect_ActivateTrigger(drop);
        SwitchToTrigger(drop);
        TriggerCondition_PlayerPopulation(watchedPlayer, "<", population);
        ChangeUnitDPS(player, units, new float[] { -amount, -amount, -amount, -amount }, physical);
        TriggerEffect_ActivateTrigger(rise);
    }

    /// <summary>
    /// The four changes go to the damage bonuses against cavalry, infantry, archers and siege, in
    /// the enum's order: hand bonuses for physical damage, ranged bonuses for pierce.
    /// </summary>
    void ChangeUnitDPS(int player, List<string> units, float[] changes, bool physical)
    {
        ModifyProtoUnitFields first = physical ? ModifyProtoUnitFields.HandBonusVsAbstractCavalry : ModifyProtoUnitFields.RangedBonusVsAbstractCavalry;
        foreach (string unit in units)
        {
            for (int i = 0; i < changes.Length; ++i)
            {
                TriggerEffect_ModifyProtounit(player, unit, first + i, changes[i], true);
            }
        }
    }
}
