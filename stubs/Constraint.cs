// Stand-in for the game's map engine: classes, constraints and the engine's enums. A constraint
// keeps what it was given; the engine, not this stand-in, would apply it.

// A class that areas and objects are put in, so that constraints can keep away from them
public class Class
{
    public static readonly Class All = new Class("all");

    public readonly string Name;

    public Class(string strName)
    {
        Name = strName;
    }
}

public class Constraint
{
    public readonly string Name;
    public readonly object[] Values;
    public float BufferDistance;

    public Constraint(string strName, params object[] values)
    {
        Name = strName;
        Values = values;
    }

    public void SetBufferDistance(float distance)
    {
        BufferDistance = distance;
    }
}

public class ClassDistanceConstraint : Constraint
{
    public ClassDistanceConstraint(string strName, Class avoidClass, float distance) : base(strName, avoidClass, distance)
    {
    }
}

public class TerrainDistanceConstraint : Constraint
{
    public TerrainDistanceConstraint(string strName, string strTerrainType, bool polarity, float distance) : base(strName, strTerrainType, polarity, distance)
    {
    }
}

public class TypeDistanceConstraint : Constraint
{
    public TypeDistanceConstraint(string strName, string strUnitType, float distance) : base(strName, strUnitType, distance)
    {
    }
}

public class BoxConstraint : Constraint
{
    public BoxConstraint(string strName, float minX, float minZ, float maxX, float maxZ) : base(strName, minX, minZ, maxX, maxZ)
    {
    }
}

public class CliffEdgeDistanceConstraint : Constraint
{
    public CliffEdgeDistanceConstraint(string strName, Class cliffClass, float distance) : base(strName, cliffClass, distance)
    {
    }
}

public enum ElevationType
{
    ElevationPeak
}

// The protounit fields that the nugget leveling writes; they are sent as their numbers
public enum ModifyProtoUnitFields
{
    Hitpoints,
    MeleeDPS,
    RangedDPS
}
