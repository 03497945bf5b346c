// A plain stand-in for the game's map host, which is not on these machines. It keeps what the host
// hands in (the lobby and the quest variables) and records what a script builds (triggers, log
// lines, the status text), instead of running a game.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

public class Player
{
    public int Team;
    public int Civ;
    public bool IsHuman;

    public Player(int team, int civ, bool isHuman)
    {
        Team = team;
        Civ = civ;
        IsHuman = isHuman;
    }
}

public class Trigger
{
    public string Name;
    public bool Active;
    public bool RunImmediately;
    public bool Loop;
    public int Priority;
    public bool Option6;
    public bool Option7;
    public List<string> Conditions = new List<string>();
    public List<string> Effects = new List<string>();
}

public abstract class RandomMap
{
    // Host side, filled before Main(): players by id (0 = nature) and the quest variables
    public Dictionary<int, Player> Players = new Dictionary<int, Player>();
    public Dictionary<string, string> Variables = new Dictionary<string, string>();

    // Read after Main()
    public List<Trigger> Triggers = new List<Trigger>();
    public List<string> Log = new List<string>();
    public string StatusText = "";

    protected string region = "";
    private Trigger m_CurrentTrigger;

    public abstract void Main();

    public int cNumberPlayers
    {
        get { return Players.Count; }
    }

    public T VariableGet<T>(string name, T defaultValue)
    {
        if (!Variables.TryGetValue(name, out string value))
        {
            return defaultValue;
        }
        return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
    }

    public int GetPlayerTeam(int player)
    {
        return Players[player].Team;
    }

    public bool IsPlayerHuman(int player)
    {
        return Players[player].IsHuman;
    }

    public int GetPlayerCiv(int player)
    {
        return Players[player].Civ;
    }

    // Map steps
    public void SetStatusText(string text, float progress)
    {
        StatusText = text;
        Log.Add(Line("SetStatusText", text, progress));
    }

    public void Info(string text)
    {
        Log.Add(text);
    }

    public void GetTerrain(string name)
    {
        region = name;
        Log.Add(Line("GetTerrain", name));
    }

    public void InitializeFromScenario(string scenarioFile)
    {
        Log.Add(Line("InitializeFromScenario", scenarioFile));
    }

    public void SetSkipBeautify(bool skip)
    {
        Log.Add(Line("SetSkipBeautify", skip));
    }

    public void PlaceExternalObjects(Class avoid, int count)
    {
        Log.Add(Line("PlaceExternalObjects", avoid.Name, count));
    }

    // Triggers
    public void CreateTrigger(string name, bool active = true, bool runImmediately = false, bool loop = false, int priority = 4, bool option6 = false, bool option7 = false)
    {
        m_CurrentTrigger = new Trigger { Name = name, Active = active, RunImmediately = runImmediately, Loop = loop, Priority = priority, Option6 = option6, Option7 = option7 };
        Triggers.Add(m_CurrentTrigger);
    }

    public void SwitchToTrigger(string name)
    {
        m_CurrentTrigger = Triggers.First(t => t.Name == name);
    }

    public void TriggerCondition_Timer(float seconds)
    {
        m_CurrentTrigger.Conditions.Add(Line("Timer", seconds));
    }

    public void TriggerCondition_QuestVarCheck(string name, string op, int value)
    {
        m_CurrentTrigger.Conditions.Add(Line("QuestVarCheck", name, op, value));
    }

    public void TriggerCondition_PlayerUnitCount(int player, string unitType, string op, int count)
    {
        m_CurrentTrigger.Conditions.Add(Line("PlayerUnitCount", player, unitType, op, count));
    }

    public void TriggerEffect_QuestVarSet(string name, int value)
    {
        m_CurrentTrigger.Effects.Add(Line("QuestVarSet", name, value));
    }

    public void TriggerEffect_SetTechStatus(int player, int techId, int status)
    {
        m_CurrentTrigger.Effects.Add(Line("SetTechStatus", player, techId, status));
    }

    public void TriggerEffect_SetTechStatus(int player, string techName, int status)
    {
        m_CurrentTrigger.Effects.Add(Line("SetTechStatus", player, techName, status));
    }

    // Spawns the units, then attack-moves them to the target area
    public void TriggerEffect_SpawnUnits(int player, string protoUnit, int count, string spawnArea, string targetArea)
    {
        m_CurrentTrigger.Effects.Add(Line("SpawnUnits", player, protoUnit, count, spawnArea, targetArea));
    }

    public void TriggerEffect_ModifyProtoUnit(int player, string protoUnit, string field, params float[] values)
    {
        m_CurrentTrigger.Effects.Add(Line("ModifyProtoUnit", new object[] { player, protoUnit, field }.Concat(values.Cast<object>()).ToArray()));
    }

    // A readable line such as "SetTechStatus(2, 53, 2)"
    private static string Line(string name, params object[] args)
    {
        return name + "(" + string.Join(", ", args.Select(a => Convert.ToString(a, CultureInfo.InvariantCulture))) + ")";
    }
}

public class Class
{
    public string Name;

    public Class(string name)
    {
        Name = name;
    }
}

public class ClassDistanceConstraint
{
    public ClassDistanceConstraint(string name, Class avoid, float distance)
    {
    }
}

public class TerrainData
{
}

public enum TerrainPickerRegionType
{
}

public class AnimalCollective
{
}
