using System;

// Does the game's part: passes the variables, seeds the random numbers, calls Main and prints
// what the script asked of the map
public static class Program
{
    public static void Main(string[] args)
    {
        // The game's variables, given as name=value
        foreach (string arg in args)
        {
            int split = arg.IndexOf('=');
            RandomMap.Variables[arg.Substring(0, split)] = arg.Substring(split + 1);
        }

        // The seed of the random numbers
        if (RandomMap.Variables.TryGetValue("seed", out string seed))
            RandomMap.Seed(int.Parse(seed));

        // The game calls the script, then lays out what it logged
        new RMScript().Main();
        foreach (string line in RandomMap.Log)
            Console.WriteLine(line);
    }
}
