/*
 * Tunes the nugget guardians, which belong to player 0, by the quest player's level.
 * UtilsGT_PreInit must run before UtilsGT_Init, because Init reads the tier that PreInit computes.
 */
using System;

public partial class RMScript
{
    // The player's level, held between the starting and the max level, picks the guardians' tier
    private void UtilsGT_PreInit()
    {
        // A missing PlayerLevel falls back to the starting level, which gives tier 0.
        int playerLevel = Math.Clamp(VariableGet("PlayerLevel", _gtStartingPlayerLevel), _gtStartingPlayerLevel, _gtMaxPlayerLevel);
        // Integer division, so each full _gtLevelsPerTier levels above the start moves the tier up
        // by one.
        _gtCurrentTier = (playerLevel - _gtStartingPlayerLevel) / _gtLevelsPerTier;
    }

    private void UtilsGT_Init()
    {
        CreateTrigger("UtilsGT_Tracking_" + _gtCurrentTrackingIndex++, true, true);
        TriggerEffect_QuestVarSet(_gtPlayerTier, _gtCurrentTier);
        // The tier indexes each stat array, so every array needs an entry for the tier reached at
        // the max level.
        TriggerEffect_ModifyProtoUnit(0, "AbstractNuggetGuardian", "Hitpoints", _gtNuggetHp[_gtCurrentTier]);
        TriggerEffect_ModifyProtoUnit(0, "AbstractNuggetGuardian", "MeleeDPS", _gtNuggetMeleeDps[_gtCurrentTier]);
        TriggerEffect_ModifyProtoUnit(0, "AbstractNuggetGuardian", "RangedDPS", _gtNuggetRangedDps[_gtCurrentTier]);
    }
}
