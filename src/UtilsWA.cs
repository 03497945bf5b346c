/*
 * Turns a wave description into timed spawn triggers for one player. Each group becomes its own
 * trigger, with one SpawnUnits effect per unit type.
 */
using System.Collections.Generic;

public partial class RMScript
{
    // One trigger per group; group g fires groupInterval seconds after group g - 1 and cycles
    // through the spawn and target areas.
    private void UtilsWA_SpawnWave(float time, int player, List<UnitDataSet> units, int groupCount, float groupInterval, List<string> spawnLocs, List<string> targetLocs)
    {
        for (int group = 0; group < groupCount; group++)
        {
            CreateTrigger("UtilsWA_Group_" + m_CurrentGroupIndex++);
            // In the tests, time 480 with interval 20 puts group 0 at 480 and group 1 at 500.
            TriggerCondition_Timer(time + group * groupInterval);
            foreach (UnitDataSet unit in units)
            {
                // With targets C, D, group 0 goes to C and group 1 to D; an empty area list makes
                // the modulo throw DivideByZeroException.
                TriggerEffect_SpawnUnits(player, unit.UnitName, unit.Count, spawnLocs[group % spawnLocs.Count], targetLocs[group % targetLocs.Count]);
            }
        }
    }

    private void UtilsWA_SpawnWave(float time, int player, string unitName, int count, int groupCount, float groupInterval, List<string> spawnLocs, List<string> targetLocs)
    {
        // Wraps a single unit type in a one-item list. A groupCount of 0 or less creates no
        // triggers.
        UtilsWA_SpawnWave(time, player, new List<UnitDataSet> { new UnitDataSet(unitName, count) }, groupCount, groupInterval, spawnLocs, targetLocs);
    }
}
