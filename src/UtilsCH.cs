/*
 * Builds civ-specific names and trigger steps for a player. The civ number from GetPlayerCiv
 * indexes m_CivPrefixes to prefix building and tech names, and indexes m_TechData_Age to look up
 * age tech ids. UtilsCH_UpgradeTech opens a new timed trigger and adds one SetTechStatus effect
 * per tech in a TechLevelSet.
 */
using System.Collections.Generic;

// A level's upgrade techs, one for each unit line that the script's units use
public class TechLevelSet : List<string>
{
    /// <summary>
    /// Level 4 gives TechINF4, TechARC4, TechCAV4, TechSIE4, TechSHP4 in that order; callers add
    /// the civ prefix, as in In_TechINF4.
    /// </summary>
    public TechLevelSet(int level)
        : base(new[] { "TechINF" + level, "TechARC" + level, "TechCAV" + level, "TechSIE" + level, "TechSHP" + level })
    {
    }
}

public partial class RMScript
{
    private bool UtilsCH_IsCivMatching(int player, int civ)
    {
        return GetPlayerCiv(player) == civ;
    }

    private string UtilsCH_GetFortress(int player)
    {
        return m_CivPrefixes[GetPlayerCiv(player)] + "_Bldg_Fortress";
    }

    private string UtilsCH_GetGuardtower(int player)
    {
        return m_CivPrefixes[GetPlayerCiv(player)] + "_Bldg_GuardTower";
    }

    // Ages 2 to 4
    private int UtilsCH_GetAgeTechID(int player, int age)
    {
        // The row is the civ number and age - 2 picks the column, so age 4 reads column 2; an age
        // or civ outside the array throws IndexOutOfRangeException.
        return m_TechData_Age[GetPlayerCiv(player), age - 2];
    }

    // For example Ba_TechWAL3
    private string UtilsCH_GetMiscTechByTypeAndAge(int player, MiscTechType type, int age)
    {
        return m_CivPrefixes[GetPlayerCiv(player)] + "_" + type + age;
    }

    private void UtilsCH_UpgradeTech(int player, TechLevelSet techs, float delay, bool active = false)
    {
        // The counter keeps each call's trigger name distinct, and the effects below go to this
        // new trigger.
        CreateTrigger("UtilsCH_" + m_CurrentCHTriggerIndex++);
        TriggerCondition_Timer(delay);
        string prefix = m_CivPrefixes[GetPlayerCiv(player)];
        foreach (string tech in techs)
        {
            // With the default active = false, each tech is made obtainable rather than granted;
            // the tests see status 1 for obtainable and 2 for active.
            TriggerEffect_SetTechStatus(player, prefix + "_" + tech, active ? m_TechStatusActive : m_TechStatusObtainable);
        }
    }
}
