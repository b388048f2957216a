// Stand-in for the game's map engine, which is not part of this project. It builds no terrain and
// places nothing: it keeps the game's variables, draws seeded random numbers, and appends one line
// to Log for each call that shapes the map.
using System;
using System.Collections.Generic;
using System.Globalization;

public abstract class RandomMap
{
    // The game's variables, as the game passes them to the script
    public static readonly Dictionary<string, string> Variables = new Dictionary<string, string>();

    // What the script asked of the map, a line a call
    public static readonly List<string> Log = new List<string>();

    private static Random m_Random = new Random();
    private static int m_Width;
    private static int m_Height;
    private static int m_EffectLine = -1;

    // The game calls this to lay out the map
    public abstract void Main();

    // The host seeds the random numbers before it calls Main
    public static void Seed(int seed)
    {
        m_Random = new Random(seed);
    }

    // Appends one line of the given parts, numbers in the invariant culture
    internal static void Write(params object[] parts)
    {
        Log.Add(Join(parts));
    }

    internal static string Join(params object[] parts)
    {
        string[] texts = new string[parts.Length];
        for (int i = 0; i < parts.Length; i++)
            texts[i] = Convert.ToString(parts[i], CultureInfo.InvariantCulture);
        return string.Join(" ", texts);
    }

    // The game's variables
    public static string VariableGet(string strName, string strDefaultValue)
    {
        return Variables.TryGetValue(strName, out string value) ? value : strDefaultValue;
    }

    // Random numbers; RandInt includes both ends
    public static int RandInt(int min, int max)
    {
        return m_Random.Next(min, max + 1);
    }

    public static float RandFloat(float min, float max)
    {
        return min + (float)m_Random.NextDouble() * (max - min);
    }

    // Status text and info messages are shown by the game, not by the map
    public static void SetStatusText(string strText, float progress)
    {
    }

    public static void Info(string strMessage)
    {
    }

    // The map
    public static void SetMapSize(int width, int height)
    {
        m_Width = width;
        m_Height = height;
        Write("SetMapSize", width, height);
    }

    public static void InitializeAsWater(string strWaterType, float waveHeight, float depth)
    {
        Write("InitializeAsWater", strWaterType, waveHeight, depth);
    }

    public static void SetMapType(string strMapType)
    {
        Write("SetMapType", strMapType);
    }

    // Converts a count of tiles to a fraction of the map, and a fraction of its width to meters
    public static float AreaTilesToFraction(int tiles)
    {
        return (float)tiles / (m_Width * m_Height);
    }

    public static float XFractionToMeters(float fraction)
    {
        return fraction * m_Width;
    }

    // Players: who they are and what they start with is the game's
    public static void SetPlacementTeam(int team)
    {
        Write("SetPlacementTeam", team);
    }

    public static void SetPlacementSection(float from, float to)
    {
        Write("SetPlacementSection", from, to);
    }

    public static void PlacePlayersCircular(float minFraction, float maxFraction, float angle)
    {
        Write("PlacePlayersCircular", minFraction, maxFraction, angle);
    }

    public static void CreatePlayerAreas(Class playerClass, int size, bool flag)
    {
        Write("CreatePlayerAreas", playerClass.Name, size, flag);
    }

    // Quest rewards: what the quest areas hold is the game's
    public static void PlaceExternalObjects(Class targetClass, float distance)
    {
        Write("PlaceExternalObjects", targetClass.Name, distance);
    }

    // Triggers: an effect is a line, and each parameter is added to the effect last started
    public static void AddTriggerEffect(string strName)
    {
        Write("Effect", strName);
        m_EffectLine = Log.Count - 1;
    }

    public static void SetTriggerEffectParam(string strName, string strValue)
    {
        Log[m_EffectLine] += "; " + strName + "=" + strValue;
    }

    public static void SetTriggerEffectParamInt(string strName, int value)
    {
        SetTriggerEffectParam(strName, Join(value));
    }

    public static void SetTriggerEffectParamFloat(string strName, float value)
    {
        SetTriggerEffectParam(strName, Join(value));
    }

    public static void SetTriggerEffectParamArmy(string strName, int playerID, int armyID)
    {
        SetTriggerEffectParam(strName, Join(playerID) + "," + Join(armyID));
    }

    public static void SetTriggerEffectParamUnit(string strName, int unitID)
    {
        SetTriggerEffectParam(strName, Join(unitID));
    }
}
