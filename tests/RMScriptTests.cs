/*
 * These xUnit tests drive the script through Program.Run and then check the recorded triggers,
 * their condition and effect strings, the log and the status text. The lookup helpers use Single,
 * so finding a trigger is itself an assertion.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

// Each test runs the script as the example host does: the default lobby, the arguments, Main()
public class RMScriptTests
{
    /// <summary>
    /// Single throws when no trigger, or more than one, has the name, so each lookup also checks
    /// that the name is unique.
    /// </summary>
    private static Trigger Named(RMScript map, string name)
    {
        return map.Triggers.Single(t => t.Name == name);
    }

    private static Trigger WithEffect(RMScript map, string effect)
    {
        // Matches a whole effect string exactly. A bare call whose result is ignored, as in the
        // difficulty test, therefore asserts that exactly one trigger carries that effect.
        return map.Triggers.Single(t => t.Effects.Contains(effect));
    }

    private static IEnumerable<string> AllEffects(RMScript map)
    {
        return map.Triggers.SelectMany(t => t.Effects);
    }

    [Fact]
    public void BuildsTheQuestMapWithTimedWaves()
    {
        // With no arguments, the map runs on Program.Run's default lobby and default variables.
        RMScript map = Program.Run();

        Assert.Equal("Done.", map.StatusText);
        Assert.Contains("No MainPlayerID specified, defaulting to 1", map.Log);
        Assert.Contains("MAP SETTINGS: bIsREPEAT:[False], bIsELITE:[False], bIsLEGENDARY:[False], region:[Greek Inland], MainPlayerID:[1]", map.Log);
        // Wave n waits 120 * n seconds, so WAVE_3 needs Timer(360). Each wave also needs
        // ATTACK_COMPLETE to still be 0.
        for (int wave = 1; wave <= 9; wave++)
        {
            Assert.Equal(new[] { "Timer(" + (120 * wave) + ")", "QuestVarCheck(ATTACK_COMPLETE, ==, 0)" }, Named(map, "WAVE_" + wave).Conditions);
        }
    }

    [Fact]
    public void EmptyScenarioFileFailsWithoutTriggers()
    {
        // The argument splits into the name scenarioFile and an empty value, so the variable is
        // present. The map must stop before creating any trigger.
        RMScript map = Program.Run("scenarioFile=");

        Assert.Equal("Failed to load. Invalid scenarioFile.", map.StatusText);
        Assert.Empty(map.Triggers);
    }

    [Fact]
    public void CoopNeedsAHumanInTheCoopSlot()
    {
        // P3=1,7,human makes player 3 a human on team 1 with civ 7, where the default lobby has an
        // AI. The coop setting then shows in the log, in the defeat condition and in an area
        // effect.
        RMScript coop = Program.Run("CoopPlayerID=3", "P3=1,7,human");
        Assert.Contains("MAP SETTINGS: bIsREPEAT:[False], bIsELITE:[False], bIsLEGENDARY:[False], region:[Greek Inland], MainPlayerID:[1], CoopPlayerID:[3]", coop.Log);
        Assert.Contains("PlayerUnitCount(3, LogicalTypeNeededForVictory, ==, 0)", Named(coop, "ATTACK_COMPLETE_1").Conditions);
        Assert.Contains(AllEffects(coop), e => e.EndsWith("area:Player3)"));

        // The same coop id with player 3 left as an AI drops the coop setting entirely.
        RMScript computer = Program.Run("CoopPlayerID=3");
        Assert.DoesNotContain(computer.Log, l => l.Contains("CoopPlayerID"));
        Assert.DoesNotContain("PlayerUnitCount(3, LogicalTypeNeededForVictory, ==, 0)", Named(computer, "ATTACK_COMPLETE_1").Conditions);
        Assert.DoesNotContain(AllEffects(computer), e => e.Contains("area:Player3"));
    }

    [Fact]
    public void WaveGroupsFollowTheirIntervalAndCycleTargets()
    {
        RMScript map = Program.Run();

        // The Count == 1 filter skips triggers that spawn several unit types. Triggers keep their
        // creation order, so Take(2) gets the wave's first two groups.
        List<Trigger> groups = map.Triggers.Where(t => t.Effects.Any(e => e.StartsWith("SpawnUnits(2, In_Shp_Vimana, 3,")) && t.Effects.Count == 1).Take(2).ToList();
        Assert.Equal(new[] { "Timer(480)" }, groups[0].Conditions);
        Assert.Equal(new[] { "SpawnUnits(2, In_Shp_Vimana, 3, area:Quest_Area_A, area:Quest_Area_C)" }, groups[0].Effects);
        Assert.Equal(new[] { "Timer(500)" }, groups[1].Conditions);
        Assert.Equal(new[] { "SpawnUnits(2, In_Shp_Vimana, 3, area:Quest_Area_A, area:Quest_Area_D)" }, groups[1].Effects);
    }

    [Theory]
    [InlineData("PlayerLevel=33", 2, "225")]
    [InlineData("PlayerLevel=55", 4, "700")]
    [InlineData("IsREPEAT=false", 0, "150")]
    public void PlayerLevelTunesTheNuggetGuardians(string arg, int tier, string hitpoints)
    {
        // The trigger is looked up by its exact name, so the test depends on the tracking
        // counter's starting value.
        Trigger tracking = Named(Program.Run(arg), "UtilsGT_Tracking_1001");

        // Effect order matters: the tier is set first, then hitpoints, as UtilsGT_Init adds them.
        // The third case passes no PlayerLevel, which gives tier 0.
        Assert.Equal("QuestVarSet(GT_PlayerTier, " + tier + ")", tracking.Effects[0]);
        Assert.Equal("ModifyProtoUnit(0, AbstractNuggetGuardian, Hitpoints, " + hitpoints + ")", tracking.Effects[1]);
    }

    // Upgrade set N is set active for player 2 at the Nth time
    private static void AssertUpgradeTimes(RMScript map, params string[] times)
    {
        for (int level = 1; level <= 4; level++)
        {
            // Each upgrade level must be the only trigger with its INF effect, and that trigger
            // must have a single timer condition.
            Assert.Equal(new[] { times[level - 1] }, WithEffect(map, "SetTechStatus(2, In_TechINF" + level + ", 2)").Conditions);
        }
    }

    [Fact]
    public void EnemyBoostsFollowTheDifficulty()
    {
        // P5 adds a fifth player, a human on team 2. The assertions check that boosts reach only
        // player 2 and that normal difficulty has no guard tower or wall triggers.
        RMScript normal = Program.Run("P5=2,7,human");
        WithEffect(normal, "ModifyProtoUnit(2, In_Bldg_Fortress, Hitpoints, 15000, 0)");
        Assert.DoesNotContain(AllEffects(normal), e => e.StartsWith("ModifyProtoUnit(5,") || e.StartsWith("SetTechStatus(5,") || e.Contains("GuardTower"));
        Assert.DoesNotContain(normal.Triggers, t => t.Name.StartsWith("p2setWallsAndTowers"));
        AssertUpgradeTimes(normal, "Timer(480)", "Timer(900)", "Timer(1200)", "Timer(1800)");

        // The legendary upgrade times are half the normal ones: 480 becomes 240, 1800 becomes 900.
        RMScript legendary = Program.Run("IsLEGENDARY=true");
        WithEffect(legendary, "ModifyProtoUnit(2, In_Bldg_Fortress, RangedDPS, 0, 0.5, 0.5, 0.5)");
        WithEffect(legendary, "ModifyProtoUnit(2, In_Bldg_GuardTower, Hitpoints, 5000, 0)");
        WithEffect(legendary, "ModifyProtoUnit(2, In_Bldg_GuardTower, RangedDPS, 0, 0.5, 0.5, 0.5)");
        // Builds WAL then TOW for each age from 1 to 4. Assert.Equal compares sequences, so the
        // effect order must match.
        string[] wallsAndTowers = Enumerable.Range(1, 4).SelectMany(age => new[] { "SetTechStatus(2, In_TechWAL" + age + ", 2)", "SetTechStatus(2, In_TechTOW" + age + ", 2)" }).ToArray();
        Assert.Equal(wallsAndTowers, Named(legendary, "p2setWallsAndTowersToAge4").Effects);
        AssertUpgradeTimes(legendary, "Timer(240)", "Timer(450)", "Timer(600)", "Timer(900)");

        // Elite gets the walls and towers trigger but no guard tower boosts.
        RMScript elite = Program.Run("bIsELITE=true");
        Assert.Equal(wallsAndTowers, Named(elite, "p2setWallsAndTowersToAge4").Effects);
        Assert.DoesNotContain(AllEffects(elite), e => e.Contains("GuardTower"));

        // P2=2,5,ai gives player 2 civ 5. SetWallsAndTowersToAgeS replaces the age 4 trigger with
        // one that sets numeric tech ids.
        RMScript ageS = Program.Run("bIsELITE=true", "SetWallsAndTowersToAgeS=true", "P2=2,5,ai");
        Assert.Equal(new[] { 53, 54, 268, 1502, 1503, 1504, 302 }.Select(tech => "SetTechStatus(2, " + tech + ", 2)"), Named(ageS, "p2setWallsAndTowersToAgeS").Effects);
        Assert.DoesNotContain(ageS.Triggers, t => t.Name == "p2setWallsAndTowersToAge4");
    }

    [Theory]
    [InlineData(7, "In", new[] { 2365, 2366, 2367 })]
    [InlineData(5, "Ba", new[] { 1483, 1418, 1419 })]
    [InlineData(2, "Ce", new int[0])]
    public void QuestPlayerIsForcedToAge4(int civ, string prefix, int[] ageTechs)
    {
        RMScript map = Program.Run("P1=1," + civ + ",human");

        Assert.Equal(ageTechs.Select(tech => "SetTechStatus(1, " + tech + ", 2)"), Named(map, "UtilsCeleste_Force_Age_4_P1").Effects);
        Trigger upgrades = WithEffect(map, "SetTechStatus(1, " + prefix + "_TechINF4, 1)");
        // The upgrades apply at time 0 with status 1, the obtainable default of
        // UtilsCH_UpgradeTech.
        Assert.Equal(new[] { "Timer(0)" }, upgrades.Conditions);
        // The order follows TechLevelSet: INF, ARC, CAV, SIE, SHP.
        Assert.Equal(new[] { "INF", "ARC", "CAV", "SIE", "SHP" }.Select(line => "SetTechStatus(1, " + prefix + "_Tech" + line + "4, 1)"), upgrades.Effects);
    }
}
