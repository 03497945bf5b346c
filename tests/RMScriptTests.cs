using System.Collections.Generic;
using System.Linq;
using Xunit;

// Each test runs the script as the example host does: the default lobby, the arguments, Main()
public class RMScriptTests
{
    private static Trigger Named(RMScript map, string name)
    {
        return map.Triggers.Single(t => t.Name == name);
    }

    private static Trigger WithEffect(RMScript map, string effect)
    {
        return map.Triggers.Single(t => t.Effects.Contains(effect));
    }

    private static IEnumerable<string> AllEffects(RMScript map)
    {
        return map.Triggers.SelectMany(t => t.Effects);
    }

    [Fact]
    public void BuildsTheQuestMapWithTimedWaves()
    {
        RMScript map = Program.Run();

        Assert.Equal("Done.", map.StatusText);
        Assert.Contains("No MainPlayerID specified, defaulting to 1", map.Log);
        Assert.Contains("MAP SETTINGS: bIsREPEAT:[False], bIsELITE:[False], bIsLEGENDARY:[False], region:[Greek Inland], MainPlayerID:[1]", map.Log);
        for (int wave = 1; wave <= 9; wave++)
        {
            Assert.Equal(new[] { "Timer(" + (120 * wave) + ")", "QuestVarCheck(ATTACK_COMPLETE, ==, 0)" }, Named(map, "WAVE_" + wave).Conditions);
        }
    }

    [Fact]
    public void EmptyScenarioFileFailsWithoutTriggers()
    {
        RMScript map = Program.Run("scenarioFile=");

        Assert.Equal("Failed to load. Invalid scenarioFile.", map.StatusText);
        Assert.Empty(map.Triggers);
    }

    [Fact]
    public void CoopNeedsAHumanInTheCoopSlot()
    {
        RMScript coop = Program.Run("CoopPlayerID=3", "P3=1,7,human");
        Assert.Contains("MAP SETTINGS: bIsREPEAT:[False], bIsELITE:[False], bIsLEGENDARY:[False], region:[Greek Inland], MainPlayerID:[1], CoopPlayerID:[3]", coop.Log);
        Assert.Contains("PlayerUnitCount(3, LogicalTypeNeededForVictory, ==, 0)", Named(coop, "ATTACK_COMPLETE_1").Conditions);
        Assert.Contains(AllEffects(coop), e => e.EndsWith("area:Player3)"));

        RMScript computer = Program.Run("CoopPlayerID=3");
        Assert.DoesNotContain(computer.Log, l => l.Contains("CoopPlayerID"));
        Assert.DoesNotContain("PlayerUnitCount(3, LogicalTypeNeededForVictory, ==, 0)", Named(computer, "ATTACK_COMPLETE_1").Conditions);
        Assert.DoesNotContain(AllEffects(computer), e => e.Contains("area:Player3"));
    }

    [Fact]
    public void WaveGroupsFollowTheirIntervalAndCycleTargets()
    {
        RMScript map = Program.Run();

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
        Trigger tracking = Named(Program.Run(arg), "UtilsGT_Tracking_1001");

        Assert.Equal("QuestVarSet(GT_PlayerTier, " + tier + ")", tracking.Effects[0]);
        Assert.Equal("ModifyProtoUnit(0, AbstractNuggetGuardian, Hitpoints, " + hitpoints + ")", tracking.Effects[1]);
    }
}
