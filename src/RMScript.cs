/*
 * Builds a quest map by loading a scenario instead of generating terrain. Main reads the quest
 * variables, loads the scenario and places objects away from a quest target class. It then ages up
 * the human players and boosts the computer players on player 2's team, and finally calls
 * SetupWaves for the timed content. SetupWaves adds end-condition triggers, nine WAVE_ triggers
 * that set WAVECOUNT on a fixed schedule, and a long list of timed spawns for player 2, with extra
 * spawns and larger Vimana groups in co-op. The difficulty flags, player ids and co-op flag are
 * fields that Main sets and SetupWaves reads, so Main must fill them before SetupWaves runs.
 */
using System;
using System.Collections.Generic;

public partial class RMScript : RandomMap
{
    /// <summary>
    /// Applies difficulty boosts to every non-human player on team nTeam. All of them get fortress
    /// health, and legendary adds fortress and guard tower stats. Elite or legendary adds wall and
    /// tower techs, or the S set replaces them when that quest variable is on. When upgradeTech is
    /// true, tech upgrades are added on a timer. Human players on the team are left untouched.
    /// </summary>
    private void AddSpecialEnemyBoosts(bool bIsElite, bool bIsLegendary, int nTeam, bool upgradeTech)
    {
        // Starts at 1, so player 0 is never boosted, and stops before cNumberPlayers.
        for (int i = 1; i < cNumberPlayers; i++)
        {
            if (GetPlayerTeam(i) == nTeam)
            {
                if (IsPlayerHuman(i))
                {
                }
                else
                {
                    // 1. Aid Components
                    UtilsCT_ModifyUnitHealth(i, UtilsCH_GetFortress(i), 15000, 0); //fortresses

                    // Legendary only: this ranged DPS change comes on top of the 15000 fortress
                    // health that every difficulty gets.
                    if (bIsLegendary)
                    {
                        UtilsCT_ModifyUnitRangedDPS(i, UtilsCH_GetFortress(i), 0f, 0.5f, 0.5f, 0.5f);
                    }

                    if (bIsLegendary)
                    {
                        // Guard towers get both their health and ranged DPS changes only on
                        // legendary; at other difficulties this method leaves them alone.
                        UtilsCT_ModifyUnitHealth(i, UtilsCH_GetGuardtower(i), 5000, 0); //guard towers
                        UtilsCT_ModifyUnitRangedDPS(i, UtilsCH_GetGuardtower(i), 0f, 0.5f, 0.5f, 0.5f);
                    }

                    // 2. Enemy Castle Level
                    if (VariableGet("SetWallsAndTowersToAgeS", false))
                    {
                        // The quest variable takes priority over difficulty: when it is set, the
                        // elite and legendary branch below is skipped, so an elite player gets the
                        // S set instead of the age 1 to 4 loop.
                        SetWallsAndTowersToAgeS(i);
                    }
                    else if (bIsElite || bIsLegendary)
                    {
                        // The trigger name embeds the player id, so player 3 gives
                        // "p3setWallsAndTowersToAge4" and each boosted player gets its own
                        // trigger. The tech effects are issued right after it is created.
                        CreateTrigger("p" + i + "setWallsAndTowersToAge4", true, true);
                        // Wall and tower techs for ages 1 through 4 are all set active.
                        for (int j = 1; j <= 4; j++)
                        {
                            // Each age's wall and tower tech is looked up per player, so a civ
                            // with different tech IDs still resolves its own.
                            TriggerEffect_SetTechStatus(i, UtilsCH_GetMiscTechByTypeAndAge(i, MiscTechType.TechWAL, j), m_TechStatusActive);
                            TriggerEffect_SetTechStatus(i, UtilsCH_GetMiscTechByTypeAndAge(i, MiscTechType.TechTOW, j), m_TechStatusActive);
                        }
                    }

                    // 3. Enemy Tech
                    if (upgradeTech)
                    {
                        // Seconds before each upgrade set is applied: 480, 900, 1200 and 1800 at
                        // non-legendary difficulty.
                        float min2Upgrades = 8 * 60;
                        float min3Upgrades = 15 * 60;
                        float min4Upgrades = 20 * 60;
                        float min5Upgrades = 30 * 60;

                        // Legendary halves every threshold: 240, 450, 600 and 900 seconds.
                        if (bIsLegendary)
                        {
                            min2Upgrades = 4 * 60;
                            min3Upgrades = 7.5f * 60;
                            min4Upgrades = 10 * 60;
                            min5Upgrades = 15 * 60;
                        }

                        // Each TechLevelSet from 1 to 4 is paired with its own time: set 1 uses
                        // min2Upgrades and set 4 uses min5Upgrades, so on legendary set 4 lands at
                        // 900 seconds.
                        UtilsCH_UpgradeTech(i, new TechLevelSet(1), min2Upgrades, true);
                        UtilsCH_UpgradeTech(i, new TechLevelSet(2), min3Upgrades, true);
                        UtilsCH_UpgradeTech(i, new TechLevelSet(3), min4Upgrades, true);
                        UtilsCH_UpgradeTech(i, new TechLevelSet(4), min5Upgrades, true);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Activates a fixed set of wall and tower techs for one player, inside a trigger named after
    /// that player. The UtilsCH_IsCivMatching check against 5 picks one of two four-tech groups,
    /// and tech 302 is activated in both groups.
    /// </summary>
    private void SetWallsAndTowersToAgeS(int playerId)
    {
        CreateTrigger("p" + playerId + "setWallsAndTowersToAgeS", true, true);
        TriggerEffect_SetTechStatus(playerId, 53, m_TechStatusActive);
        TriggerEffect_SetTechStatus(playerId, 54, m_TechStatusActive);
        TriggerEffect_SetTechStatus(playerId, 268, m_TechStatusActive);

        if (UtilsCH_IsCivMatching(playerId, 5))
        {
            TriggerEffect_SetTechStatus(playerId, 1502, m_TechStatusActive);
            TriggerEffect_SetTechStatus(playerId, 1503, m_TechStatusActive);
            TriggerEffect_SetTechStatus(playerId, 1504, m_TechStatusActive);
            TriggerEffect_SetTechStatus(playerId, 302, m_TechStatusActive);
        }
        else
        {
            TriggerEffect_SetTechStatus(playerId, 57, m_TechStatusActive);
            TriggerEffect_SetTechStatus(playerId, 58, m_TechStatusActive);
            TriggerEffect_SetTechStatus(playerId, 59, m_TechStatusActive);
            TriggerEffect_SetTechStatus(playerId, 302, m_TechStatusActive);
        }
    }

    /// <summary>
    /// Brings a player up to the given age. It optionally upgrades the player's techs at once (time
    /// 0), then, for age 1 or more, creates a trigger named after age and player and activates the
    /// age tech of each age from 2 up to the target.
    /// </summary>
    private void ForcePlayerAgeUp(int playerId, int age, bool upgradeTech)
    {
        if (upgradeTech)
        {
            // Runs before the age < 1 check, so the tech upgrade still happens for age 0 or below
            // even though no trigger is made.
            UtilsCH_UpgradeTech(playerId, new TechLevelSet(age), 0);
        }

        if (age < 1) { return; }

        // The name combines age and player id, so each pair gets its own trigger.
        CreateTrigger("UtilsCeleste_Force_Age_" + age + "_P" + playerId, true, true, false, 4, false, false);

        // For age 4 this activates ages 2, 3 and 4; age 1 creates the trigger above but never
        // enters the loop.
        for (int ageIndex = 2; ageIndex <= age; ageIndex++)
        {
            // && binds tighter than ||, so the loop stops at any age when the civ check against 2
            // matches, but stops on the check against 5 only when the target age is 2. A break on
            // the first pass activates no age tech at all.
            if (UtilsCH_IsCivMatching(playerId, 2) || age == 2 && UtilsCH_IsCivMatching(playerId, 5)) { break; }
            TriggerEffect_SetTechStatus(playerId, UtilsCH_GetAgeTechID(playerId, ageIndex), m_TechStatusActive);
        }
    }


    // MAIN SCRIPT CALL
    public override void Main()
    {
        // Runs before the scenario is read; its counterpart UtilsGT_Init waits until the scenario
        // and external objects are placed.
        UtilsGT_PreInit();

        SetStatusText("", 0.01f);

        // Elite and legendary can both be true. AddSpecialEnemyBoosts treats either one as
        // enabling the wall and tower techs, and legendary adds the tower stats and faster
        // upgrades.
        _bIsLegendary = VariableGet("IsLEGENDARY", false);
        _bIsRepeat = VariableGet("IsREPEAT", false);
        _bIsElite = VariableGet("bIsELITE", false);

        string scenarioFile = VariableGet("scenarioFile", "Celeste/AshokasConquestOfIndia/ACOI_M91_Quest10.age4scn");
        // A null or empty path stops Main before any map, trigger or wave is built.
        if (String.IsNullOrEmpty(scenarioFile))
        {
            // Show an error message if our scenario file is invalid. Nothing will generate
            SetStatusText("Failed to load. Invalid scenarioFile.", 1f);
            return;
        }

        // Get our continent's terrain
        GetTerrain("Greek Inland");


        // No need to generate a map. We're loading a scenario
        InitializeFromScenario(scenarioFile);
        SetSkipBeautify(true);

        // Own class to grab direction values securely if needed
        Class questTargets = new Class("questTargets");

        // Move all player related things away from our targets
        new ClassDistanceConstraint("quest target constraint", questTargets, 30f);

        // Move all external objects away from our targets
        PlaceExternalObjects(questTargets, 5);

        // Called only after InitializeFromScenario and PlaceExternalObjects, so it runs on the
        // loaded scenario.
        UtilsGT_Init();

        _mainPlayerId = VariableGet("MainPlayerID", -1);
        // -1 is the default passed to VariableGet, so it means the quest named no main player;
        // player 1 is used then.
        if (_mainPlayerId == -1)
        {
            Info("No MainPlayerID specified, defaulting to 1");
            _mainPlayerId = 1;
        }

        _coopPlayerId = VariableGet("CoopPlayerID", -1);
        // Co-op needs both a set CoopPlayerID and a human in that slot. && short-circuits, so
        // IsPlayerHuman is never asked about -1, and a computer in that slot gives the solo
        // schedule.
        _isMapCoop = _coopPlayerId != -1 && IsPlayerHuman(_coopPlayerId);

        if (_isMapCoop)
        {
            Info("MAP SETTINGS: bIsREPEAT:[" + _bIsRepeat + "], bIsELITE:[" + _bIsElite + "], bIsLEGENDARY:[" + _bIsLegendary + "], region:[" + region + "], MainPlayerID:[" + _mainPlayerId + "], CoopPlayerID:[" + _coopPlayerId + "]");
        }
        else
        {
            Info("MAP SETTINGS: bIsREPEAT:[" + _bIsRepeat + "], bIsELITE:[" + _bIsElite + "], bIsLEGENDARY:[" + _bIsLegendary + "], region:[" + region + "], MainPlayerID:[" + _mainPlayerId + "]");
        }

        // The quest's players start in age 4; the attacker's computer team gets the difficulty's boosts
        ForcePlayerAgeUp(_mainPlayerId, 4, true);
        if (_isMapCoop)
        {
            ForcePlayerAgeUp(_coopPlayerId, 4, true);
        }
        // The team is read from player 2, the player id every spawn call in SetupWaves passes.
        // Every computer on that team gets the boosts; humans on it do not.
        AddSpecialEnemyBoosts(_bIsElite, _bIsLegendary, GetPlayerTeam(2), true);

        // Must come after the player ids and co-op flag are set, since the end triggers and wave
        // group counts read them.
        SetupWaves();

        SetStatusText("Done.", 1f);
    }

    /// <summary>
    /// Schedules all quest content for player 2. The first argument of every UtilsWA_SpawnWave call
    /// is a time in seconds, as the StartDelay formula in the Vimana loop shows. The pop cost list
    /// holds every unit type spawned here, plus two types that no call spawns.
    /// </summary>
    public void SetupWaves()
    {
        // Spawn Locations
        string playerArea = UtilsAH_ConvertAreaToTriggerString("Player1");
        // The coop area list is used only in the co-op block at the end.
        string coopArea = UtilsAH_ConvertAreaToTriggerString("Player3");

        // Target locations
        string questTarget1 = UtilsAH_ConvertAreaToTriggerString("Quest_Area_A");
        // C, D, E and F go into one list for the Vimana waves; A and B each get a one-element
        // list.
        string questTarget2 = UtilsAH_ConvertAreaToTriggerString("Quest_Area_B");
        string questTarget3 = UtilsAH_ConvertAreaToTriggerString("Quest_Area_C");
        string questTarget4 = UtilsAH_ConvertAreaToTriggerString("Quest_Area_D");
        string questTarget5 = UtilsAH_ConvertAreaToTriggerString("Quest_Area_E");
        string questTarget6 = UtilsAH_ConvertAreaToTriggerString("Quest_Area_F");
        string questTarget7 = UtilsAH_ConvertAreaToTriggerString("Quest_Area_G");
        string questTarget8 = UtilsAH_ConvertAreaToTriggerString("Quest_Area_H");

        // Target lists
        List<string> aArea1 = new List<string>() { questTarget1 };
        List<string> aSpawnPlayer1 = new List<string>() { playerArea };
        List<string> aSpawnPlayer3 = new List<string>() { coopArea };
        List<string> aAreaCDEF = new List<string>() { questTarget3, questTarget4, questTarget5, questTarget6 };
        List<string> aArea2 = new List<string>() { questTarget2 };

        // Unit list
        List<string> spawnedUnits = new List<string>() { "In_Inf_Spearman", "In_Inf_GadaWarrior", "In_Inf_Monkey1", "In_Arc_Ranger", "In_Arc_Bowman",
			"In_Cav_Turanga", "In_Arc_BladeChariot", "In_Arc_ElephantArcher", "In_Arc_Monkey2", "In_Spc_Guru",
			"In_Sie_Ram", "In_Cav_WarElephant", "In_Cav_Juggernaut", "In_Shp_Vimana", "In_Shp_Fireship" };

        // Force Player Pops
        UtilsCT_ForcePlayerPopCosts(2, spawnedUnits);

        // Destroy Wonder Victory
        SwitchToTrigger(UtilsAH_AddTrigger_ATTACK_COMPLETE(0f, true));
        // Added to the trigger switched to just above; in co-op a second count condition for the
        // co-op player is added to the same trigger.
        TriggerCondition_PlayerUnitCount(_mainPlayerId, "LogicalTypeNeededForVictory", "==", 0);
        if (_isMapCoop)
        {
            TriggerCondition_PlayerUnitCount(_coopPlayerId, "LogicalTypeNeededForVictory", "==", 0);
        }

        // Destroy Wonder Defeat
        SwitchToTrigger(UtilsAH_AddTrigger_ATTACK_COMPLETE(0f, true));
        // A separate trigger from the same helper, this one waiting until player 4 has no
        // In_Bldg_Wonder left.
        TriggerCondition_PlayerUnitCount(4, "In_Bldg_Wonder", "==", 0);

        // Delay Waves with Quest Vars
        for (int waveIndex = 1; waveIndex <= 9; waveIndex++)
        {
            // Creates WAVE_1 to WAVE_9. Each waits for its time and for ATTACK_COMPLETE to be 0,
            // then sets WAVECOUNT to its index.
            CreateTrigger("WAVE_" + waveIndex);
            // For example, wave 3 fires at 120 + 2 * 120 = 360 seconds and wave 9 at 120 + 8 * 120
            // = 1080 seconds.
            float delayTime = StartDelay + ((waveIndex - 1) * WaveInterval);
            TriggerCondition_Timer(delayTime);
            TriggerCondition_QuestVarCheck("ATTACK_COMPLETE", "==", 0);
            TriggerEffect_QuestVarSet("WAVECOUNT", waveIndex);
        }

        // Vimana waves
        List<WaveDataSet> vimanaWaves = new List<WaveDataSet>
        {
            //                        wave. count    groupcount       groupinterval     targets          startloc
            new WaveDataSet(1, new List<UnitDataSet> { new UnitDataSet("In_Shp_Vimana", 1) }, _isMapCoop ? 1 : 2, 10f, aAreaCDEF, aArea1)
            , new WaveDataSet(2, new List<UnitDataSet> { new UnitDataSet("In_Shp_Vimana", 1) }, _isMapCoop ? 1 : 3, 5f, aAreaCDEF, aArea1)
            , new WaveDataSet(3, new List<UnitDataSet> { new UnitDataSet("In_Shp_Vimana", 2), new UnitDataSet("In_Shp_Fireship", 1) }, _isMapCoop ? 2 : 2, 55f, aAreaCDEF, aArea1)
            , new WaveDataSet(4, new List<UnitDataSet> { new UnitDataSet("In_Shp_Vimana", 3) }, _isMapCoop ? 2 : 2, 20f, aAreaCDEF, aArea1)
            , new WaveDataSet(5, new List<UnitDataSet> { new UnitDataSet("In_Shp_Vimana", 3), new UnitDataSet("In_Shp_Fireship", 2) }, _isMapCoop ? 3 : 2, 40f, aAreaCDEF, aArea1)
            , new WaveDataSet(6, new List<UnitDataSet> { new UnitDataSet("In_Shp_Vimana", 3), new UnitDataSet("In_Shp_Fireship", 2) }, _isMapCoop ? 3 : 3, 40f, aAreaCDEF, aArea1)
            , new WaveDataSet(7, new List<UnitDataSet> { new UnitDataSet("In_Shp_Vimana", 4), new UnitDataSet("In_Shp_Fireship", 3) }, _isMapCoop ? 4 : 3, 40f, aAreaCDEF, aArea1)
            , new WaveDataSet(8, new List<UnitDataSet> { new UnitDataSet("In_Shp_Vimana", 5), new UnitDataSet("In_Shp_Fireship", 4) }, _isMapCoop ? 7 : 3, 30f, aAreaCDEF, aArea1)
            , new WaveDataSet(9, new List<UnitDataSet> { new UnitDataSet("In_Shp_Vimana", 4), new UnitDataSet("In_Shp_Fireship", 4) }, _isMapCoop ? 8 : 6, 30f, aAreaCDEF, aArea1)
        };

        // Each row's spawn time uses the same formula as the WAVE_ triggers, so Vimana wave 5
        // spawns at 120 + 4 * 120 = 600 seconds, when WAVE_5 sets WAVECOUNT to 5. The co-op flag
        // already chose each row's group count: row 8 gives 7 groups in co-op and 3 solo.
        foreach (WaveDataSet waveData in vimanaWaves)
        {
            UtilsWA_SpawnWave(StartDelay + ((waveData.WaveIndex - 1) * WaveInterval), 2, waveData.UnitData, waveData.GroupCount, waveData.GroupInterval, waveData.SpawnLocList, waveData.TargetLocList);
        }


        // Soul repel
        UtilsWA_SpawnWave(80, 2, "In_Inf_Spearman", 1, 2, 5f, aArea2, aSpawnPlayer1);
        // Calls that share a time run side by side. At 80 seconds one spawn uses the player list
        // and the other the A list, while both pass aArea2 first, as every single-type spawn here
        // does.
        UtilsWA_SpawnWave(80, 2, "In_Inf_Spearman", 2, 1, 0, aArea2, aArea1);

        // 1st group at connector 1&3
        UtilsWA_SpawnWave(120, 2, "In_Inf_GadaWarrior", 1, 2, 50f, aArea2, aSpawnPlayer1);
        UtilsWA_SpawnWave(120, 2, "In_Inf_GadaWarrior", 2, 2, 50f, aArea2, aArea1);

        // New group to A
        UtilsWA_SpawnWave(180, 2, "In_Inf_Spearman", 3, 1, 0, aArea2, aArea1);
        UtilsWA_SpawnWave(180, 2, "In_Inf_GadaWarrior", 2, 2, 30f, aArea2, aArea1);

        // New group to P1
        UtilsWA_SpawnWave(242, 2, "In_Inf_GadaWarrior", 3, 1, 0, aArea2, aSpawnPlayer1);

        // New group to P1
        UtilsWA_SpawnWave(240, 2, "In_Cav_Turanga", 2, 2, 20f, aArea2, aArea1);
        // The Turanga spawns at 240 and 300 seconds are split across the A list and the player
        // list.
        UtilsWA_SpawnWave(300, 2, "In_Cav_Turanga", 2, 1, 0, aArea2, aSpawnPlayer1);

        // New group to P1
        UtilsWA_SpawnWave(302, 2, "In_Inf_Spearman", 3, 2, 40f, aArea2, aSpawnPlayer1);

        // New group to P1
        UtilsWA_SpawnWave(340, 2, "In_Inf_GadaWarrior", 2, 3, 40f, aArea2, aSpawnPlayer1);

        // 1st group of war elephants on A and P1
        UtilsWA_SpawnWave(380, 2, "In_Cav_WarElephant", 1, 1, 40f, aArea2, aSpawnPlayer1);
        UtilsWA_SpawnWave(380, 2, "In_Cav_WarElephant", 1, 1, 0, aArea2, aArea1);
        UtilsWA_SpawnWave(400, 2, "In_Cav_WarElephant", 1, 1, 40f, aArea2, aSpawnPlayer1);
        UtilsWA_SpawnWave(400, 2, "In_Cav_WarElephant", 1, 1, 40f, aArea2, aArea1);
        // 1ST New group of turangas on A and P1
        UtilsWA_SpawnWave(405, 2, "In_Cav_Turanga", 2, 1, 0, aArea2, aSpawnPlayer1);
        UtilsWA_SpawnWave(405, 2, "In_Cav_Turanga", 2, 1, 0, aArea2, aArea1);

        // New group to A
        UtilsWA_SpawnWave(500, 2, "In_Cav_Turanga", 2, 2, 40f, aArea2, aArea1);
        UtilsWA_SpawnWave(500, 2, "In_Arc_BladeChariot", 1, 2, 40f, aArea2, aArea1);

        // Elephants to P1
        UtilsWA_SpawnWave(540, 2, "In_Cav_WarElephant", 2, 1, 0, aArea2, aSpawnPlayer1);

        // Juggernauts to P1
        UtilsWA_SpawnWave(560, 2, "In_Cav_Juggernaut", 1, 1, 0, aArea2, aSpawnPlayer1);

        // spear gada to P1
        UtilsWA_SpawnWave(660, 2, "In_Inf_Spearman", 4, 2, 5f, aArea2, aSpawnPlayer1);
        // Both infantry types spawn at 660 seconds with the same numbers and the player list.
        UtilsWA_SpawnWave(660, 2, "In_Inf_GadaWarrior", 4, 2, 5f, aArea2, aSpawnPlayer1);

        // Siege ram
        UtilsWA_SpawnWave(665, 2, "In_Sie_Ram", 2, 2, 10f, aArea2, aArea1);

        // Elephant warrior
        UtilsWA_SpawnWave(670, 2, "In_Cav_WarElephant", 1, 1, 0, aArea2, aSpawnPlayer1);

        // Juggernaut to A
        UtilsWA_SpawnWave(685, 2, "In_Cav_Juggernaut", 1, 1, 0, aArea2, aArea1);

        // New group to A
        UtilsWA_SpawnWave(720, 2, "In_Cav_WarElephant", 1, 1, 0, aArea2, aArea1);
        UtilsWA_SpawnWave(721, 2, "In_Arc_ElephantArcher", 2, 1, 0, aArea2, aArea1);
        UtilsWA_SpawnWave(722, 2, "In_Arc_BladeChariot", 2, 1, 0, aArea2, aArea1);

        // Juggernaut to A
        UtilsWA_SpawnWave(733, 2, "In_Cav_Juggernaut", 1, 1, 0, aArea2, aArea1);

        // Undead
        UtilsWA_SpawnWave(839, 2, "In_Sie_Ram", 3, 1, 0, aArea2, aArea1);
        UtilsWA_SpawnWave(840, 2, "In_Inf_GadaWarrior", 8, 1, 0, aArea2, aArea1);
        UtilsWA_SpawnWave(840, 2, "In_Spc_Guru", 3, 1, 0, aArea2, aArea1);
        UtilsWA_SpawnWave(845, 2, "In_Cav_Juggernaut", 1, 1, 0, aArea2, aArea1);

        // Elite Large Waves
        UtilsWA_SpawnWave(900, 2, "In_Cav_Turanga", 7, 1, 0, aArea2, aSpawnPlayer1);
        // The 900 to 1090 second block has the largest per-call counts of the ground schedule, up
        // to 8 of a type.
        UtilsWA_SpawnWave(902, 2, "In_Arc_BladeChariot", 7, 1, 0, aArea2, aSpawnPlayer1);
        UtilsWA_SpawnWave(903, 2, "In_Cav_WarElephant", 3, 1, 0, aArea2, aSpawnPlayer1);

        UtilsWA_SpawnWave(960, 2, "In_Cav_WarElephant", 4, 1, 0, aArea2, aArea1);
        UtilsWA_SpawnWave(961, 2, "In_Arc_ElephantArcher", 5, 1, 0, aArea2, aArea1);
        UtilsWA_SpawnWave(962, 2, "In_Cav_Juggernaut", 3, 1, 0, aArea2, aArea1);

        UtilsWA_SpawnWave(1020, 2, "In_Cav_WarElephant", 3, 1, 0, aArea2, aSpawnPlayer1);
        UtilsWA_SpawnWave(1021, 2, "In_Cav_WarElephant", 5, 1, 0, aArea2, aArea1);
        UtilsWA_SpawnWave(1022, 2, "In_Cav_Turanga", 5, 1, 0, aArea2, aSpawnPlayer1);
        UtilsWA_SpawnWave(1023, 2, "In_Cav_Turanga", 8, 1, 0, aArea2, aArea1);

        UtilsWA_SpawnWave(1080, 2, "In_Inf_Spearman", 8, 1, 0, aArea2, aSpawnPlayer1);
        UtilsWA_SpawnWave(1080, 2, "In_Inf_GadaWarrior", 8, 1, 0, aArea2, aSpawnPlayer1);
        UtilsWA_SpawnWave(1085, 2, "In_Sie_Ram", 6, 1, 0, aArea2, aArea1);
        UtilsWA_SpawnWave(1090, 2, "In_Cav_WarElephant", 4, 1, 0, aArea2, aSpawnPlayer1);
        UtilsWA_SpawnWave(1090, 2, "In_Cav_Juggernaut", 6, 1, 0, aArea2, aArea1);

        // Monkey dudes
        UtilsWA_SpawnWave(1200, 2, "In_Inf_Monkey1", 30, 1, 0, aArea2, aArea1);
        // The last spawns of the schedule, at 1200 and 1202 seconds with 30 of each type, come
        // after the final WAVE_ trigger at 1080 seconds.
        UtilsWA_SpawnWave(1202, 2, "In_Arc_Monkey2", 30, 1, 0, aArea2, aArea1);

        // Each spawn above that uses the player list has a mirror here with the same time, type
        // and player, using the co-op area instead. The two 660 second mirrors pass numbers that
        // differ from their originals.
        if (_isMapCoop)
        {
            // Player 3 mirror versions
            UtilsWA_SpawnWave(80, 2, "In_Inf_Spearman", 1, 2, 5f, aArea2, aSpawnPlayer3);
            UtilsWA_SpawnWave(120, 2, "In_Inf_GadaWarrior", 1, 2, 50f, aArea2, aSpawnPlayer3);
            UtilsWA_SpawnWave(242, 2, "In_Inf_GadaWarrior", 3, 1, 0, aArea2, aSpawnPlayer3);
            UtilsWA_SpawnWave(300, 2, "In_Cav_Turanga", 2, 1, 0, aArea2, aSpawnPlayer3);
            UtilsWA_SpawnWave(302, 2, "In_Inf_Spearman", 3, 2, 40f, aArea2, aSpawnPlayer3);
            UtilsWA_SpawnWave(340, 2, "In_Inf_GadaWarrior", 2, 3, 40f, aArea2, aSpawnPlayer3);
            UtilsWA_SpawnWave(380, 2, "In_Cav_WarElephant", 1, 1, 40f, aArea2, aSpawnPlayer3);
            UtilsWA_SpawnWave(400, 2, "In_Cav_WarElephant", 1, 1, 40f, aArea2, aSpawnPlayer3);
            UtilsWA_SpawnWave(405, 2, "In_Cav_Turanga", 2, 1, 0, aArea2, aSpawnPlayer3);
            UtilsWA_SpawnWave(540, 2, "In_Cav_WarElephant", 2, 1, 0, aArea2, aSpawnPlayer3);
            UtilsWA_SpawnWave(560, 2, "In_Cav_Juggernaut", 1, 1, 0, aArea2, aSpawnPlayer3);
            UtilsWA_SpawnWave(660, 2, "In_Inf_Spearman", 4, 1, 0, aArea2, aSpawnPlayer3);
            UtilsWA_SpawnWave(660, 2, "In_Inf_GadaWarrior", 4, 1, 0, aArea2, aSpawnPlayer3);
            UtilsWA_SpawnWave(670, 2, "In_Cav_WarElephant", 1, 1, 0, aArea2, aSpawnPlayer3);
            UtilsWA_SpawnWave(900, 2, "In_Cav_Turanga", 7, 1, 0, aArea2, aSpawnPlayer3);
            UtilsWA_SpawnWave(902, 2, "In_Arc_BladeChariot", 7, 1, 0, aArea2, aSpawnPlayer3);
            UtilsWA_SpawnWave(903, 2, "In_Cav_WarElephant", 3, 1, 0, aArea2, aSpawnPlayer3);
            UtilsWA_SpawnWave(1020, 2, "In_Cav_WarElephant", 3, 1, 0, aArea2, aSpawnPlayer3);
            UtilsWA_SpawnWave(1022, 2, "In_Cav_Turanga", 5, 1, 0, aArea2, aSpawnPlayer3);
            UtilsWA_SpawnWave(1080, 2, "In_Inf_Spearman", 8, 1, 0, aArea2, aSpawnPlayer3);
            UtilsWA_SpawnWave(1080, 2, "In_Inf_GadaWarrior", 8, 1, 0, aArea2, aSpawnPlayer3);
            UtilsWA_SpawnWave(1090, 2, "In_Cav_WarElephant", 4, 1, 0, aArea2, aSpawnPlayer3);
        }
    }

    public Dictionary<string, TerrainData> terrainList = new Dictionary<string, TerrainData>();
    public Dictionary<TerrainPickerRegionType, AnimalCollective> animalList = new Dictionary<TerrainPickerRegionType, AnimalCollective>();
    // VARIABLES ===================================================================================

    // Class variables ---------------------------------------------------------
    private Class playerGroupingClass = new Class("player Grouping");
    // END Class variables -----------------------------------------------------

    // Global const variable declarations -------------------------------------------
    private string m_PopupTextResourceBonus = "{61954}";
    // END Global const variable declarations ---------------------------------------------

    // Quest settings, read in Main()
    private bool _bIsLegendary;
    private bool _bIsRepeat;
    private bool _bIsElite;
    private bool _isMapCoop;
    private int _mainPlayerId;
    private int _coopPlayerId;

    // Wave N starts at StartDelay + (N-1) * WaveInterval seconds
    private const float StartDelay = 120f;
    private const float WaveInterval = 120f;

    // Counters
    private int m_CurrentCTTriggerIndex = 1001;
    private int m_CurrentCHTriggerIndex = 1001;
    private int m_CurrentCampIndex = 1001;
    private int m_CurrentGroupIndex = 1001;
    private int m_CurrentForceCompleteIndex = 1;
    private int m_CurrentObjectIndex = 1;
    private int m_CurrentAreaIndex = 1;

    /// <summary>
    /// 2 marks a tech as active and 1 as obtainable.
    /// </summary>
    private int m_TechStatusActive = 2;
    private int m_TechStatusObtainable = 1;

    /// <summary>
    /// Eight entries, one per prefix in m_CivPrefixes. m_TechData_Age, m_TechData_ChampionAge and
    /// m_TechData_DummyAge also have eight rows of three, so all five arrays must stay the same
    /// length.
    /// </summary>
    private int[] m_TechData_Start = new int[] { 74, 113, 780, 833, 1916, 1420, 1576, 2364 };
    private int[,] m_TechData_Age = new int[,] { { 0, 1, 2 }, { 110, 111, 112 }, { 773, 774, 775 }, { 830, 831, 832 }, { 1917, 1918, 1919 }, { 1483, 1418, 1419 }, { 1573, 1574, 1575 }, { 2365, 2366, 2367 } };
    private int[,] m_TechData_ChampionAge = new int[,] { { 0, 1498, 1179 }, { 110, 111, 112 }, { 1777, 1499, 1181 }, { 1757, 1500, 1180 }, { 1917, 1992, 1993 }, { 1483, 1501, 1505 }, { 1744, 1646, 1648 }, { 2365, 2467, 2468 } };
    /// <summary>
    /// Only the Eg and Ba rows hold anything other than -1.
    /// </summary>
    private int[,] m_TechData_DummyAge = new int[,] { { -1, -1, -1 }, { 442, 443, 444 }, { -1, -1, -1 }, { -1, -1, -1 }, { -1, -1, -1 }, { 1484, -1, -1 }, { -1, -1, -1 }, { -1, -1, -1 } };
    // The civ's prefix of unit, building and tech names, in the same row order
    private string[] m_CivPrefixes = new string[] { "Gr", "Eg", "Ce", "Pe", "Ro", "Ba", "No", "In" };

    // Variables
    private readonly int _gtMaxPlayerLevel = 40;
    /// <summary>
    /// (40 - 20) / 5 = 4, the last index of the five-entry nugget arrays below.
    /// </summary>
    private readonly int _gtLevelsPerTier = 5;
    private readonly int _gtStartingPlayerLevel = 20;
    /// <summary>
    /// One nugget stat entry per tier: levels 20 to 40, 5 levels per tier, give tiers 0 to 4.
    /// </summary>
    private readonly float[] _gtNuggetHp = new float[] { 150f, 180f, 225f, 450f, 700f };
    /// <summary>
    /// Shares the tier index with _gtNuggetHp: index 3 gives 450 hp, 0.55 melee and 0.55 ranged
    /// DPS, so all three arrays need five entries.
    /// </summary>
    private readonly float[] _gtNuggetMeleeDps = new float[] { 0.18f, 0.18f, 0.27f, 0.55f, 0.7f };
    private readonly float[] _gtNuggetRangedDps = new float[] { 0.15f, 0.15f, 0.27f, 0.55f, 0.7f };

    private readonly string _gtPlayerTier = "GT_PlayerTier";
    private int _gtCurrentTier;

    private int _gtCurrentTrackingIndex = 1001;
    private int m_MaxPopAllowed = 180;
}
