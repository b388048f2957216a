using System;

// Terrain selection, GT nugget leveling and nuggets
public partial class RMScript : RandomMap
{
    // Failed builds in a row, counted by Main's build loops
    private int m_FailCount = 0;

    // The nugget protounit that GT leveling modifies and GenerateNuggets places
    private readonly string m_NuggetProtoUnit = "Nugget";

    // The terrain and animal types that GetTerrain picks
    private string waterType;
    private string baseMix;
    private string cliffType;
    private string forestType;
    private string stragglerTreeType;
    private string grassBladesType;
    private TerrainPickerRegionType region;
    private string huntableType;
    private string predatorType;
    private string dangerousType;
    private string fishType;
    private int suggestedPredatorNum;
    private int suggestedDangerousTypeNum;

    public void UtilsGT_PreInit()
    {
        // The default terrain
        terrainList[m_DefaultTerrain] = new TerrainData {
            waterType = "Coast Water",
            baseMix = "coast_grass",
            cliffType = "Coast Cliff",
            forestType = "Coast Forest",
            stragglerTreeType = "Tree",
            grassBladesType = "Grass Blades",
            region = TerrainPickerRegionType.Greek
        };

        // The animals of its region
        animalList[TerrainPickerRegionType.Greek] = new AnimalCollective {
            huntableType = "Deer",
            predatorType = "Wolf",
            dangerousType = "Boar",
            fishType = "Fish",
            suggestedPredatorNum = 3,
            suggestedDangerousTypeNum = 2
        };
    }

    public void GetTerrain(string strTerrain)
    {
        // The terrain types of the named terrain
        TerrainData terrain = terrainList[strTerrain];
        waterType = terrain.waterType;
        baseMix = terrain.baseMix;
        cliffType = terrain.cliffType;
        forestType = terrain.forestType;
        stragglerTreeType = terrain.stragglerTreeType;
        grassBladesType = terrain.grassBladesType;
        region = terrain.region;

        // The animals of its region
        AnimalCollective animals = animalList[region];
        huntableType = animals.huntableType;
        predatorType = animals.predatorType;
        dangerousType = animals.dangerousType;
        fishType = animals.fishType;
        suggestedPredatorNum = animals.suggestedPredatorNum;
        suggestedDangerousTypeNum = animals.suggestedDangerousTypeNum;
    }

    public void UtilsGT_Init()
    {
        // The player's tier, held between the first and the last tier
        int topTier = (_gtMaxPlayerLevel - _gtStartingPlayerLevel) / _gtLevelsPerTier;
        int tier = int.Parse(RandomMap.VariableGet(_gtPlayerTier, "0"));
        tier = Math.Max(0, Math.Min(tier, topTier));

        // The tier's per-level values, times the levels per tier, written to the nugget
        TriggerEffect_ModifyProtounit(0, m_NuggetProtoUnit, ModifyProtoUnitFields.Hitpoints, _gtNuggetHp[tier] * _gtLevelsPerTier);
        TriggerEffect_ModifyProtounit(0, m_NuggetProtoUnit, ModifyProtoUnitFields.MeleeDPS, _gtNuggetMeleeDps[tier] * _gtLevelsPerTier);
        TriggerEffect_ModifyProtounit(0, m_NuggetProtoUnit, ModifyProtoUnitFields.RangedDPS, _gtNuggetRangedDps[tier] * _gtLevelsPerTier);
    }

    public void GenerateNuggets(string strMapSize, Class playerClass, Class questTargetClass, Class cliffClass, bool polarity)
    {
        // The count scales with the map size, as Main's counts do
        int multiplier = m_MapSizeMultiplier;
        if (string.Compare(strMapSize, "Small", true) == 0)
            multiplier = m_MapSizeMultiplierS;
        else if (string.Compare(strMapSize, "Large", true) == 0)
            multiplier = m_MapSizeMultiplierL;

        // Nuggets keep away from players, quest targets, cliffs and each other, on land or in
        // water as polarity says
        ObjectDef nugget = new ObjectDef("nugget");
        nugget.AddItem(m_NuggetProtoUnit, 1, 0.0f);
        nugget.SetMinDistance(0.0f);
        nugget.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
        nugget.AddConstraint(new ClassDistanceConstraint("nugget vs player", playerClass, 35));
        nugget.AddConstraint(new ClassDistanceConstraint("nugget vs quest target", questTargetClass, 15));
        nugget.AddConstraint(new ClassDistanceConstraint("nugget vs cliff", cliffClass, 10));
        nugget.AddConstraint(new TypeDistanceConstraint("nugget vs nugget", m_NuggetProtoUnit, 40));
        nugget.AddConstraint(new TerrainDistanceConstraint("nugget land", "Land", polarity, 10.0f));
        nugget.PlaceAtLoc(0, 0.5f, 0.5f, 5 * multiplier);
    }
}
