/*
 * Immutable holders for wave data. WaveDataSet carries the same values that UtilsWA_SpawnWave
 * takes: unit names with counts, the group count and spacing in seconds, and the target and spawn
 * area lists.
 */
using System.Collections.Generic;

public class UnitDataSet
{
    public string UnitName { get; }
    public int Count { get; }

    public UnitDataSet(string unitName, int count)
    {
        UnitName = unitName;
        Count = count;
    }
}

public class WaveDataSet
{
    public int WaveIndex { get; }
    public List<UnitDataSet> UnitData { get; }
    public int GroupCount { get; }
    public float GroupInterval { get; }
    public List<string> TargetLocList { get; }
    public List<string> SpawnLocList { get; }

    public WaveDataSet(int waveIndex, List<UnitDataSet> unitData, int groupCount, float groupInterval, List<string> targetLocList, List<string> spawnLocList)
    {
        WaveIndex = waveIndex;
        // The lists are stored by reference, not copied, so later changes the caller makes to them
        // show through these properties.
        UnitData = unitData;
        GroupCount = groupCount;
        GroupInterval = groupInterval;
        TargetLocList = targetLocList;
        SpawnLocList = spawnLocList;
    }
}

/// <summary>
/// Member names are used as text: UtilsCH_GetMiscTechByTypeAndAge builds names such as In_TechTOW2
/// from them, so renaming a member changes the tech names.
/// </summary>
public enum MiscTechType
{
    TechWAL,
    TechTOW
}
