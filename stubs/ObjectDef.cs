// Stand-in for the game's map engine: an object definition keeps its items, distances and
// constraints, and each placement logs the definition's name, its items with their counts, the
// count and where. Nothing is placed.
using System.Collections.Generic;

public class ObjectDef
{
    private readonly string m_Name;
    private readonly List<string> m_Items = new List<string>();
    private readonly List<Constraint> m_Constraints = new List<Constraint>();
    private float m_MinDistance;
    private float m_MaxDistance;

    public ObjectDef(string strName)
    {
        m_Name = strName;
    }

    public void AddItem(string strUnitType, int count, float clusterDistance)
    {
        m_Items.Add(RandomMap.Join(strUnitType, count));
    }

    public void SetMinDistance(float distance)
    {
        m_MinDistance = distance;
    }

    public void SetMaxDistance(float distance)
    {
        m_MaxDistance = distance;
    }

    public void AddConstraint(Constraint constraint)
    {
        m_Constraints.Add(constraint);
    }

    // Logs count placements of the items around (x, z) for the player
    public void PlaceAtLoc(int playerID, float x, float z, int count)
    {
        RandomMap.Write("Place", m_Name, "(" + string.Join(", ", m_Items) + ")", "x" + count, "for player", playerID, "at", x, z);
    }

    // Logs count placements of the items inside the area for the player
    public void PlaceInArea(int playerID, Area area, int count)
    {
        RandomMap.Write("Place", m_Name, "(" + string.Join(", ", m_Items) + ")", "x" + count, "for player", playerID, "in", area.Name);
    }
}
