// Plays the map host's part: builds the lobby, sets the quest variables from the arguments, runs the
// script's Main() and prints what it built.
using System;

public static class Program
{
    // Arguments: P<id>=<team>,<civ>,<human|ai> sets a player; any other name=value is a quest variable
    public static RMScript Run(params string[] args)
    {
        RMScript script = new RMScript();
        script.Players[0] = new Player(0, 0, false); // nature
        script.Players[1] = new Player(1, 7, true);
        script.Players[2] = new Player(2, 7, false); // the attacker
        script.Players[3] = new Player(1, 7, false);
        script.Players[4] = new Player(1, 7, false); // the wonder's owner

        foreach (string arg in args)
        {
            string[] pair = arg.Split('=', 2);
            if (pair[0].StartsWith("P") && int.TryParse(pair[0].Substring(1), out int id))
            {
                string[] player = pair[1].Split(',');
                script.Players[id] = new Player(int.Parse(player[0]), int.Parse(player[1]), player[2] == "human");
            }
            else
            {
                script.Variables[pair[0]] = pair[1];
            }
        }

        script.Main();
        return script;
    }

    public static void Main(string[] args)
    {
        RMScript script = Run(args);
        foreach (string line in script.Log)
        {
            Console.WriteLine(line);
        }
        foreach (Trigger trigger in script.Triggers)
        {
            Console.WriteLine("Trigger " + trigger.Name);
            foreach (string condition in trigger.Conditions)
            {
                Console.WriteLine("    if " + condition);
            }
            foreach (string effect in trigger.Effects)
            {
                Console.WriteLine("    do " + effect);
            }
        }
        Console.WriteLine("Status: " + script.StatusText);
    }
}
