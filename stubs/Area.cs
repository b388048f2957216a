// Stand-in for the game's map engine: an area keeps each setting it is given, and Build logs the
// area's name, with its size and location where they were set, and reports success. No terrain is
// painted and no place is searched for.
using System.Collections.Generic;

public class Area
{
    public readonly string Name;
    private readonly Dictionary<string, object[]> m_Settings = new Dictionary<string, object[]>();
    private readonly List<Constraint> m_Constraints = new List<Constraint>();
    private readonly List<Class> m_Classes = new List<Class>();
    private readonly List<float[]> m_InfluenceSegments = new List<float[]>();

    public Area(string strName)
    {
        Name = strName;
    }

    // Keeps a setting under its name
    private void Keep(string strSetting, params object[] values)
    {
        m_Settings[strSetting] = values;
    }

    public void SetSize(float minFraction, float maxFraction) { Keep("size", minFraction, maxFraction); }
    public void SetLocation(float x, float z) { Keep("at", x, z); }
    public void SetBaseHeight(float height) { Keep("base height", height); }
    public void SetHeightBlend(int blend) { Keep("height blend", blend); }
    public void SetMix(string strMix) { Keep("mix", strMix); }
    public void SetMinBlobs(int count) { Keep("min blobs", count); }
    public void SetMaxBlobs(int count) { Keep("max blobs", count); }
    public void SetMinBlobDistance(float distance) { Keep("min blob distance", distance); }
    public void SetMaxBlobDistance(float distance) { Keep("max blob distance", distance); }
    public void SetCoherence(float coherence) { Keep("coherence", coherence); }
    public void SetSmoothDistance(float distance) { Keep("smooth distance", distance); }
    public void SetObeyWorldCircleConstraint(bool obey) { Keep("obey world circle", obey); }
    public void SetQuest(bool quest) { Keep("quest", quest); }
    public void SetWarnFailure(bool warn) { Keep("warn failure", warn); }
    public void SetElevationType(ElevationType type) { Keep("elevation type", type); }
    public void SetElevationEdgeFalloffDist(float distance) { Keep("elevation falloff", distance); }
    public void SetElevationRelative(bool relative) { Keep("elevation relative", relative); }
    public void SetCliffType(string strCliffType) { Keep("cliff type", strCliffType); }
    public void SetCliffEdge(int count, float size, float variance, float spacing, int mapEdge) { Keep("cliff edge", count, size, variance, spacing, mapEdge); }
    public void SetCliffHeight(float height, float startHeight, float endHeight, bool flat) { Keep("cliff height", height, startHeight, endHeight, flat); }
    public void SetForestType(string strForestType) { Keep("forest type", strForestType); }
    public void SetForestDensity(float density) { Keep("forest density", density); }
    public void SetForestClumpiness(float clumpiness) { Keep("forest clumpiness", clumpiness); }
    public void SetForestUnderbrush(float underbrush) { Keep("forest underbrush", underbrush); }

    public void AddInfluenceSegment(float x1, float z1, float x2, float z2)
    {
        m_InfluenceSegments.Add(new float[] { x1, z1, x2, z2 });
    }

    public void AddConstraint(Constraint constraint)
    {
        m_Constraints.Add(constraint);
    }

    public void AddToClass(Class areaClass)
    {
        m_Classes.Add(areaClass);
    }

    // Logs the area with its size and location where they were set
    public bool Build()
    {
        string line = RandomMap.Join("Area", Name);
        foreach (string setting in new string[] { "size", "at" })
        {
            if (m_Settings.TryGetValue(setting, out object[] values))
                line += " " + setting + " " + RandomMap.Join(values);
        }
        RandomMap.Log.Add(line);
        return true;
    }
}
