/*
 * Creates one active, run-immediately trigger per call that changes a proto unit's stats for one
 * player through ModifyProtoUnit effects. Each call gets a fresh, distinctly numbered trigger.
 */
using System.Collections.Generic;

public partial class RMScript
{
    private void UtilsCT_ModifyUnitHealth(int player, string protoUnit, float amount, float percent)
    {
        CreateTrigger("UtilsCT_" + m_CurrentCTTriggerIndex++, true, true);
        // For example, amount 15000 with percent 0 is recorded as ModifyProtoUnit(2,
        // In_Bldg_Fortress, Hitpoints, 15000, 0).
        TriggerEffect_ModifyProtoUnit(player, protoUnit, "Hitpoints", amount, percent);
    }

    private void UtilsCT_ModifyUnitRangedDPS(int player, string protoUnit, float amount, float percentVsUnits, float percentVsBuildings, float percentVsShips)
    {
        CreateTrigger("UtilsCT_" + m_CurrentCTTriggerIndex++, true, true);
        // The three percentages go out in the order units, buildings, ships.
        TriggerEffect_ModifyProtoUnit(player, protoUnit, "RangedDPS", amount, percentVsUnits, percentVsBuildings, percentVsShips);
    }

    // Pop costs forced to 0, so that the spawned waves never wait on population
    private void UtilsCT_ForcePlayerPopCosts(int player, List<string> protoUnits)
    {
        CreateTrigger("UtilsCT_" + m_CurrentCTTriggerIndex++, true, true);
        foreach (string protoUnit in protoUnits)
        {
            // Adds one effect per listed unit, so an empty list still leaves a trigger with no
            // effects.
            TriggerEffect_ModifyProtoUnit(player, protoUnit, "PopCost", 0);
        }
    }
}
