// Plays the engine's part: takes a game setup, starts the map script and prints the triggers it made.
using System;
using System.Linq;

static class Program
{
    static int Main(string[] args)
    {
        int seed = 0;
        // Sized one less than the argument count, and clamped to zero so an empty command line
        // still gives a valid array.
        int[] teams = new int[Math.Max(args.Length - 1, 0)];
        // Any stops at the first team that fails to parse, and TryParse writes each team straight
        // into its slot. For example, "7 0 2 1" gives seed 7 and teams {0, 2, 1}.
        if (args.Length < 2 || !int.TryParse(args[0], out seed) || Enumerable.Range(0, teams.Length).Any(i => !int.TryParse(args[i + 1], out teams[i])))
        {
            Console.Error.WriteLine("usage: Example SEED TEAM_OF_PLAYER_0 [TEAM_OF_PLAYER_1 ...]");
            return 2;
        }
        // Runs before Run so that the script draws from this seed and reads these teams.
        RandomMap.SetupGame(seed, teams);
        RMScript script = new RMScript();
        script.Run();
        for (int i = 0; i < script.Triggers.Count; ++i)
        {
            Trigger trigger = script.Triggers[i];
            // Prints, for example, "#3 CT_DPSPopDrop0 [False, False, False, 4, False, False] if
            // TriggerCondition_PlayerPopulation(1, <, 50) do …".
            Console.WriteLine("#" + i + " " + trigger.Name + (trigger.Flags.Length > 0 ? " [" + string.Join(", ", trigger.Flags) + "]" : "") +
                              (trigger.RunImmediately ? " runs at once" : "") +
                              (trigger.Conditions.Count > 0 ? " if " + string.Join(" and ", trigger.Conditions) : "") +
                              " do " + string.Join("; ", trigger.Effects));
        }
        return 0;
    }
}
