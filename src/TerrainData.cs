// The regions that terrains belong to, the key of the animal list
public enum TerrainPickerRegionType
{
    Greek
}

// The terrain types of one entry of the terrain list, and its region
public class TerrainData
{
    public string waterType;
    public string baseMix;
    public string cliffType;
    public string forestType;
    public string stragglerTreeType;
    public string grassBladesType;
    public TerrainPickerRegionType region;
}

// One region's animals and fish, with the suggested predator and dangerous counts
public class AnimalCollective
{
    public string huntableType;
    public string predatorType;
    public string dangerousType;
    public string fishType;
    public int suggestedPredatorNum;
    public int suggestedDangerousTypeNum;
}
