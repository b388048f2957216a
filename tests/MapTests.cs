using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Xunit;

// The engine stand-in keeps static state, so the tests run one at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MapTests
{
    // Does the game's part as the example does: variables, seed, Main; returns the log
    private static List<string> Run(int seed, params string[] variables)
    {
        // Both are static and outlive each run; without these clears a test would see the previous
        // test's lines and variables, and Line's Single would find duplicates.
        RandomMap.Log.Clear();
        RandomMap.Variables.Clear();
        for (int i = 0; i < variables.Length; i += 2)
            RandomMap.Variables[variables[i]] = variables[i + 1];
        RandomMap.Seed(seed);
        new RMScript().Main();
        return RandomMap.Log;
    }

    private static string Line(List<string> log, string strStart)
    {
        // Single throws unless exactly one line starts so, so each call also asserts the line is
        // unique; the callers' prefixes end in a space so a longer name that starts the same does
        // not match.
        return log.Single(line => line.StartsWith(strStart));
    }

    // The three leveling effects on the nugget: each per-level value times the 5 levels of a tier
    private static string[] NuggetLeveling(float hp, float meleeDps, float rangedDps)
    {
        float[] deltas = { hp * 5, meleeDps * 5, rangedDps * 5 };
        // Select's index becomes the field number, 0 to 2 for Hitpoints, MeleeDPS, RangedDPS, as
        // the enum is sent as its numbers; tier 2's 225 hit points give Delta=1125.
        return deltas.Select((delta, field) => "Effect Modify ProtoUnit; PlayerID=0; ProtoUnit=Nugget; Field=" + field
            + "; Delta=" + delta.ToString(CultureInfo.InvariantCulture) + "; Relativity=Absolute").ToArray();
    }

    [Fact]
    public void SmallMapIsLaidOut()
    {
        List<string> log = Run(7, "mapSize", "Small", "GT_PlayerTier", "2");

        Assert.Equal("SetMapSize 400 400", log[0]);
        Assert.Contains("InitializeAsWater Coast Water 5 2", log);
        Assert.StartsWith("Area coast size 0.83 0.83 at ", Line(log, "Area coast "));
        foreach (string quest in new[] { "A", "B", "C", "D", "E" })
            Assert.Contains(" at ", Line(log, "Area Quest_Area_" + quest + " "));
        Assert.Contains("Place GoldMine (MineGold 1) x8 for player 0 at 0.5 0.5", log);
        Assert.Equal(7, log.Count(line => line.StartsWith("Place Deer herd (Deer ") && line.EndsWith(" x1 for player 0 in Greek hunting area")));
        // The x10 is 5 nuggets times the small map multiplier, so that multiplier is 2.
        Assert.Contains("Place nugget (Nugget 1) x10 for player 0 at 0.5 0.5", log);
        Assert.Equal(NuggetLeveling(225f, 0.27f, 0.27f), log.Where(line => line.StartsWith("Effect ")));
    }

    [Theory]
    [InlineData("Large", "565", 16)]
    [InlineData("Huge", "489", 12)]
    public void MapSizeSetsEdgeAndCounts(string strMapSize, string strEdge, int goldMines)
    {
        List<string> log = Run(7, "mapSize", strMapSize);

        Assert.Equal("SetMapSize " + strEdge + " " + strEdge, log[0]);
        Assert.Contains("Place GoldMine (MineGold 1) x" + goldMines + " for player 0 at 0.5 0.5", log);
    }

    /// <summary>
    /// The seed alone picks the coast side; quest area E sits 0.05 in from the edge facing the
    /// coast, so a coast at x=1 puts it at x=0.05, and a coast at z=0 puts it at z=0.95.
    /// </summary>
    [Theory]
    [InlineData(1, "at 1 0.5", "0.65 0.85", "at 0.05 0.5")]
    [InlineData(3, "at 0 0.5", "0.15 0.35", "at 0.95 0.5")]
    [InlineData(13, "at 0.5 1", "0.4 0.6", "at 0.5 0.05")]
    [InlineData(2, "at 0.5 0", "0.9 1.1", "at 0.5 0.95")]
    public void CoastSideSetsPlayersAndQuestAreaE(int seed, string strCoast, string strSection, string strQuestE)
    {
        List<string> log = Run(seed);

        Assert.EndsWith(strCoast, Line(log, "Area coast "));
        Assert.Contains("SetPlacementSection " + strSection, log);
        Assert.EndsWith(strQuestE, Line(log, "Area Quest_Area_E "));
    }

    /// <summary>
    /// Without the variable the tier is "0"; 9 checks the upper end, which Math.Min holds at the
    /// top tier.
    /// </summary>
    [Theory]
    [InlineData(null, 150f, 0.18f, 0.15f)]
    [InlineData("9", 700f, 0.70f, 0.70f)]
    public void PlayerTierPicksNuggetLevel(string strTier, float hp, float meleeDps, float rangedDps)
    {
        List<string> log = strTier == null ? Run(7) : Run(7, "GT_PlayerTier", strTier);

        Assert.Equal(NuggetLeveling(hp, meleeDps, rangedDps), log.Where(line => line.StartsWith("Effect ")));
    }
}
