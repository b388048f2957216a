using System;
using System.Collections.Generic;

public partial class RMScript : RandomMap
{
    public override void Main()
    {

        // Pre-init runs before any map size or terrain is set. UtilsGT_Init runs later, only after
        // the quest areas and their rewards exist.
        UtilsGT_PreInit();

        RandomMap.SetStatusText("", 0.01f);


        //DEFINE THE RANDOM PARAMETERS
        //Map size options
        m_MapSize = RandomMap.VariableGet("mapSize", m_MapSize);
        // The comparison ignores case. Any value other than Small or Large, including the default
        // "Standard", keeps the field defaults of 60000 tiles and multiplier 3.
        if (string.Compare(m_MapSize, "Small", true) == 0)
        {
            m_PlayerTiles = m_PlayerTilesS;
            m_MapSizeMultiplier = m_MapSizeMultiplierS;
        }
        else if (string.Compare(m_MapSize, "Large", true) == 0)
        {
            m_PlayerTiles = m_PlayerTilesL;
            m_MapSizeMultiplier = m_MapSizeMultiplierL;
        }

        // Map edge length is twice the square root of the player tile budget. For example, the
        // default 60000 tiles gives (int)(2 * 244.9) = 489 per side, Small (40000) gives 400, and
        // Large (80000) gives 565.
        int MapSize = (int)(2 * System.Math.Sqrt(m_PlayerTiles));

        RandomMap.Info("Map size=" + MapSize + "m x " + MapSize + "m");

        // Set the size of the map
        RandomMap.SetMapSize(MapSize, MapSize);

        // This must run before InitializeAsWater, because waterType and the mixes used below are
        // expected to be filled in by the terrain lookup.
        GetTerrain(m_DefaultTerrain);

        //Now fill the map with water before we start doing anything interesting
        RandomMap.InitializeAsWater(waterType, 5.0f, 2.0f);

        // set the map type
        RandomMap.SetMapType(m_MapType);


        //Now we're ready to start building up the actual game area!
        RandomMap.SetStatusText("", 0.1f);

        //DEFINE THE CLASSES THAT THE OBJECTS WILL BE PLACED IN
        //Classes are used to control how close different objects of the same type can be placed

        Class playerClass = new Class("player");
        Class cliffClass = new Class("cliff");
        Class forestClass = new Class("forest");
        Class questTargetClass = new Class("questTargets");
        Class HillsClass = new Class("hill");



        //DEFINE CONSTRAINTS FOR THE CLIFFS, TERRAIN, AND NUGGETS
        //Next, we define a bunch of constraints that we'll use to place many of the
        //objects used in the game

        //This constraint is used to keep all objects away from each other a little bit
        Constraint avoidAll = new ClassDistanceConstraint("avoid all", Class.All, 2);

        //This constraint makes sure objects aren't placed too close to water
        Constraint avoidWater = new TerrainDistanceConstraint("avoid water", "Land", false, 10.0f);

        //This constraint makes sure objects aren't placed too close to water
        Constraint avoidWaterFar = new TerrainDistanceConstraint("avoid water far", "Land", false, 40.0f);

        //This constraint keeps objects at least 10 m away from land, so they are placed in the water
        Constraint avoidImpassableLand = new TerrainDistanceConstraint("land constraint", "Land", true, 10.0f);

        Constraint avoidForest = new ClassDistanceConstraint("avoid forest", forestClass, 5.0f);

        //This constraint is used to ensure that the player's gold stays away from other objects
        Constraint playerConstraint = new ClassDistanceConstraint("keep away from the player", playerClass, 35);

        Constraint goldPlayerConstraint = new ClassDistanceConstraint("keep coast away from the player", playerClass, 10);

        Constraint questTargetConstraint = new ClassDistanceConstraint("quest target constraint", questTargetClass, 15);

        Constraint questTargetConstraintCoast = new ClassDistanceConstraint("quest target constraint coast", questTargetClass, 10);

        Constraint questTargetConstraintFar = new ClassDistanceConstraint("quest target constraint far", questTargetClass, 30);

        // This constraint is used to ensure that trees are placed away from each other
        Constraint forestConstraint = new TypeDistanceConstraint("forest", "resource", 4.0f);

        // This constraint is used to ensure that forests are placed away from each other
        Constraint forestForestConstraint = new ClassDistanceConstraint("forest vs forest", forestClass, 30);

        // This constraint is used to ensure that forests are placed away from each other
        Constraint forestForestConstraint2 = new ClassDistanceConstraint("forest vs forest close", forestClass, 20);

        // This constraint is used to ensure gold mines are placed away from each other
        Constraint goldGoldConstraint = new TypeDistanceConstraint("gold vs gold", "MineGold", 75.0f);

        // This constraint is used to ensure stone mines are placed away from each other
        Constraint stoneStoneConstraint = new TypeDistanceConstraint("stone vs stone", "MineStone", 75.0f);

        // This constraint is used to ensure hills are placed away from each other
        Constraint hillHillConstraint = new ClassDistanceConstraint("hill v hill", HillsClass, 20.0f);

        // This constraint is used to ensure deer and sheep are placed away from each other
        Constraint prongHuntableConstraintDeer = new TypeDistanceConstraint("deer vs deer", huntableType, 40);

        Constraint prongHuntableConstraintGold = new TypeDistanceConstraint("deer vs gold", "gold", 5);
        // The 10 m buffer is added to the 5 m base distance.
        prongHuntableConstraintGold.SetBufferDistance(10.0f);//10
        Constraint prongHuntableConstraintStone = new TypeDistanceConstraint("deer vs stone", "stone", 5);
        prongHuntableConstraintStone.SetBufferDistance(10.0f);
        Constraint prongHuntableConstraintTree = new TypeDistanceConstraint("deer vs tree", "tree", 6);
        prongHuntableConstraintTree.SetBufferDistance(10.0f);

        // This constraint is used to ensure cliffs are placed away from each other
        Constraint cliffConstraint = new ClassDistanceConstraint("cliff vs cliff", cliffClass, 30);

        // This constraint is used to make sure animals aren't placed on top of each other
        Constraint predatorConstraint = new TypeDistanceConstraint("predator vs predator", predatorType, 80);

        // This constraint is used to ensure predators are away from forests
        Constraint predatorForestConstraint = new ClassDistanceConstraint("predator vs forest", forestClass, 10);

        // This constraint is used to make sure animals aren't placed on top of each other
        Constraint dangerousConstraint = new TypeDistanceConstraint("dangerous vs dangerous", dangerousType, 60);

        // This constraint is used to ensure dangerous animals are away from forests
        Constraint dangerousForestConstraint = new ClassDistanceConstraint("dangerous vs forest", forestClass, 10);

        //This constraint is used to ensure the fish are placed away from each other
        Constraint prongFishConstraint = new TypeDistanceConstraint("fish vs fish", "Resource_Fish", 15);

        // These are fractional box bounds. The edge box leaves a 10% margin on each side, and the
        // mid box covers the central half of the map.
        BoxConstraint edgeConstraint = new BoxConstraint("map edge constraint", 0.1f, 0.1f, 0.9f, 0.9f);

        BoxConstraint midConstraint = new BoxConstraint("map mid constraint", 0.25f, 0.25f, 0.75f, 0.75f);

        // Forest areas use this to stay 5 m from cliff edges.
        Constraint avoidCliffEdge = new CliffEdgeDistanceConstraint("avoid Cliff Edge", null, 5);

        //PLACE PLAYERS IN CIRCLED RESPAWN AREA
        RandomMap.SetStatusText("", 0.30f);

        //Create the area where our first player will start.
        Area areaCoast = new Area("coast");

        // These set the size and location of the area
        // The first parameter sets how large the area should be, relative to the total map size
        areaCoast.SetSize(0.83f, 0.83f);

        // Set the height of the area (as above)
        areaCoast.SetBaseHeight(4);

        //Set the level of avoidance for the actual shape to create a smoother area edge.
        areaCoast.SetHeightBlend(3);

        // Assign the area a terrain type, or a terrain mix
        areaCoast.SetMix(baseMix);

        //This next bit of code avoids player areas being too close together. This specific
        //command makes sure the edge of the created area is at least as far away as the
        //specified distance from the edge of any existing area.
        areaCoast.SetMinBlobDistance(20.0f);

        //This next bit of code avoids player areas being too close together. This specific
        //command makes sure the edge of the created area is no farther away than as far away
        //as mentioned here, from the edge of an existing area.
        areaCoast.SetMaxBlobDistance(30.0f);

        // Picks which map side becomes the coast; RandInt's upper bound is taken as inclusive
        // here, since every switch below handles 1 through 4. If it returned an exclusive range,
        // case 4 would never run.
        int coastSide = RandomMap.RandInt(1, 4);

        // Each case puts the coast centre on one edge and stretches its influence along that whole
        // edge: 1 is the x=1 side, 2 is x=0, 3 is y=1, 4 is y=0. Every later switch on
        // coastSide assumes this mapping.
        switch (coastSide)
        {
            case 1:
                areaCoast.SetLocation(1, 0.5f);
                areaCoast.AddInfluenceSegment(1, 0.0f, 1, 1);
                break;
            case 2:
                areaCoast.SetLocation(0.0f, 0.5f);
                areaCoast.AddInfluenceSegment(0.0f, 0.0f, 0.0f, 1.0f);
                break;
            case 3:
                areaCoast.SetLocation(0.5f, 1);
                areaCoast.AddInfluenceSegment(0.0f, 1.0f, 1.0f, 1.0f);
                break;
            case 4:
                areaCoast.SetLocation(0.5f, 0.0f);
                areaCoast.AddInfluenceSegment(0.0f, 0.0f, 1.0f, 0.0f);
                break;
        }


        // coherence
        areaCoast.SetCoherence(0.75f);

        areaCoast.SetSmoothDistance(70);

        areaCoast.SetObeyWorldCircleConstraint(false);
        areaCoast.Build();
        //END COAST AREA CREATION

        RandomMap.SetPlacementTeam(0);
        // The placement section must match the coast side chosen above, so that players start on
        // the land side of the coast. Case 4 uses 0.9 to 1.1, a section that wraps past 1.0.
        switch (coastSide)
        {
            case 1:
                RandomMap.SetPlacementSection(0.65f, 0.85f);
                break;
            case 2:
                RandomMap.SetPlacementSection(0.15f, 0.35f);
                break;
            case 3:
                RandomMap.SetPlacementSection(0.4f, 0.6f);
                break;
            case 4:
                RandomMap.SetPlacementSection(0.9f, 1.1f);
                break;
        }

        // Determine where the player should start inside the area we created.
        // Since only one area exists on the map, the player will be placed there.
        RandomMap.PlacePlayersCircular(0.265f, 0.265f, 0);

        //Now that the player has a spot on the island, create the people

        // Create the player's civilization. This adds the initial civilization resources,
        // such as wood, gold, and starting army.
        CreatePlayerAreas(playerClass, 200, false);

        RandomMap.SetStatusText("", 0.40f);

        //done.

        //Quest areas

        // Create quest areas that contain the loot.
        //Create the quest areas that will contain the pugs.
        Area areaQA = new Area("Quest_Area_A");
        //This tells the program that the area is a quest area, which modifies
        //the behavior of some area commands.
        areaQA.SetQuest(true);
        //This places the area somewhere possible. The specific placement can be overridden.
        areaQA.SetSize(RandomMap.AreaTilesToFraction(70), RandomMap.AreaTilesToFraction(70));

        // Quest area A sits near the centre line on the side of the map that faces the coast. Its
        // axis swaps between cases 1-2 and 3-4 because the coast direction swaps.
        switch (coastSide)
        {
            case 1:
                areaQA.SetLocation(RandomMap.RandFloat(0.5f, 0.55f), RandomMap.RandFloat(0.75f, 0.9f));
                break;
            case 2:
                areaQA.SetLocation(RandomMap.RandFloat(0.45f, 0.5f), RandomMap.RandFloat(0.75f, 0.9f));
                break;
            case 3:
                areaQA.SetLocation(RandomMap.RandFloat(0.75f, 0.9f), RandomMap.RandFloat(0.5f, 0.55f));
                break;
            case 4:
                areaQA.SetLocation(RandomMap.RandFloat(0.75f, 0.9f), RandomMap.RandFloat(0.45f, 0.5f));
                break;
        }
        areaQA.SetCoherence(1);
        // Build the area.
        areaQA.Build();

        Area areaQB = new Area("Quest_Area_B");
        areaQB.SetQuest(true);
        areaQB.SetSize(RandomMap.AreaTilesToFraction(600), RandomMap.AreaTilesToFraction(600));
        // This location is always overwritten by the switch below. It only remains if
        // coastSide falls outside 1 to 4.
        areaQB.SetLocation(RandomMap.RandFloat(0.45f, 0.55f), RandomMap.RandFloat(0.45f, 0.55f));

        switch (coastSide)
        {
            case 1:
                areaQB.SetLocation(RandomMap.RandFloat(0.50f, 0.55f), RandomMap.RandFloat(0.40f, 0.6f));
                break;
            case 2:
                areaQB.SetLocation(RandomMap.RandFloat(0.45f, 0.50f), RandomMap.RandFloat(0.40f, 0.6f));
                break;
            case 3:
                areaQB.SetLocation(RandomMap.RandFloat(0.40f, 0.6f), RandomMap.RandFloat(0.50f, 0.55f));
                break;
            case 4:
                areaQB.SetLocation(RandomMap.RandFloat(0.40f, 0.6f), RandomMap.RandFloat(0.45f, 0.50f));
                break;
        }
        areaQB.SetCoherence(1);
        areaQB.Build();

        Area areaQC = new Area("Quest_Area_C");
        areaQC.SetQuest(true);
        areaQC.SetSize(RandomMap.AreaTilesToFraction(70), RandomMap.AreaTilesToFraction(70));

        switch (coastSide)
        {
            case 1:
                areaQC.SetLocation(RandomMap.RandFloat(0.50f, 0.55f), RandomMap.RandFloat(0.10f, 0.25f));
                break;
            case 2:
                areaQC.SetLocation(RandomMap.RandFloat(0.45f, 0.50f), RandomMap.RandFloat(0.10f, 0.25f));
                break;
            case 3:
                areaQC.SetLocation(RandomMap.RandFloat(0.10f, 0.25f), RandomMap.RandFloat(0.50f, 0.55f));
                break;
            case 4:
                areaQC.SetLocation(RandomMap.RandFloat(0.10f, 0.25f), RandomMap.RandFloat(0.45f, 0.50f));
                break;
        }
        areaQC.SetCoherence(1);
        areaQC.Build();

        Area areaQD = new Area("Quest_Area_D");
        areaQD.SetQuest(true);
        areaQD.SetSize(RandomMap.AreaTilesToFraction(70), RandomMap.AreaTilesToFraction(70));
        // This fixed location is always replaced in the switch, which puts area D in a strip near
        // the coast side.
        areaQD.SetLocation(0.85f, 0.6f);
        switch (coastSide)
        {
            case 1:
                areaQD.SetLocation(RandomMap.RandFloat(0.80f, 0.9f), RandomMap.RandFloat(0.20f, 0.8f));
                break;
            case 2:
                areaQD.SetLocation(RandomMap.RandFloat(0.1f, 0.2f), RandomMap.RandFloat(0.20f, 0.8f));
                break;
            case 3:
                areaQD.SetLocation(RandomMap.RandFloat(0.20f, 0.8f), RandomMap.RandFloat(0.8f, 0.9f));
                break;
            case 4:
                areaQD.SetLocation(RandomMap.RandFloat(0.20f, 0.8f), RandomMap.RandFloat(0.1f, 0.2f));
                break;
        }
        areaQD.SetCoherence(1);
        areaQD.Build();

        Area areaQE = new Area("Quest_Area_E");
        areaQE.SetQuest(true);
        areaQE.SetSize(RandomMap.AreaTilesToFraction(600), RandomMap.AreaTilesToFraction(600));
        areaQE.SetLocation(0.85f, 0.6f);
        // Area E is pushed to the edge opposite the coast and held at least 10 m inside land, so
        // it stays on the far land edge.
        areaQE.AddConstraint(avoidWater);

        switch (coastSide)
        {
            case 1:
                areaQE.SetLocation(0.05f, 0.50f);
                break;
            case 2:
                areaQE.SetLocation(0.95f, 0.50f);
                break;
            case 3:
                areaQE.SetLocation(0.50f, 0.05f);
                break;
            case 4:
                areaQE.SetLocation(0.50f, 0.95f);
                break;
        }
        areaQE.SetCoherence(1);
        areaQE.Build();

        //done

        //Now place the rewards for the quest areas.
        PlaceExternalObjects(questTargetClass, 0.0f);

        //Okay, now that we've got some properly generic stuff going on, let's do some creative things!
        UtilsGT_Init();

        // Text
        RandomMap.SetStatusText("", 0.50f);


        for (int i = 0; i < 15; i++)
        {
            //Heights
            Area hill = new Area("hill" + i);
            int hillTiles = RandomMap.RandInt(200, 500);
            float hillFraction = RandomMap.AreaTilesToFraction(hillTiles);
            hill.SetSize(hillFraction, hillFraction);
            // Now set the actual area to be a bit more random. The coherence is a real number between
            // 0.0 and 1.0, where a higher number will give a more circular shape.
            hill.SetCoherence(RandomMap.RandFloat(0.7f, 0.9f));
            hill.SetSmoothDistance(RandomMap.RandInt(5, 10));
            //We can also control how fragmented the area is with these commands
            // This means that we need at least this many blobs.
            hill.SetMinBlobs(2);
            // This means that the area should be composed of at most this many blobs.
            hill.SetMaxBlobs(4);
            //This says that the blobs should be at least this far apart from each other
            hill.SetMinBlobDistance(4);
            //This says that the blobs can't be any further apart than this. For best results,
            //always use this command when you're using SetMinBlobs.
            hill.SetMaxBlobDistance(16);
            // The peak height grows with hill size. For example, 200 tiles gives a ceiling of 2.0
            // and 500 tiles gives 3.0, and the base height is then drawn between 2.0 and that
            // ceiling.
            float maxHeight = 2.0f + (hillTiles - 200) * 1.0f / 300;
            float hillBaseHeight = RandomMap.RandFloat(2.0f, maxHeight); // this adds a random height
            hill.SetBaseHeight(hillBaseHeight);
            hill.SetElevationType(ElevationType.ElevationPeak);

            //This is the height of the falloff on the edge of the area.
            //If the number is the same as SetBaseHeight() above, there will be no
            //flat space. Increasing it will make it adjust over more space.
            hill.SetElevationEdgeFalloffDist(6);
            //This command changes the way the base height is interpreted. In this case,
            //the height of the island is dependant on how high the terrain the area
            //was placed on. If the indepentent command is used, the area's height will
            //be set by the map's base terrain regardless of whatever was underneath.
            hill.SetElevationRelative(true);
            hill.SetHeightBlend(2);
            //It suppresses the error message that says it couldn't place areas.
            //If you use it, the script will fail silently if it can't place all the areas.
            hill.SetWarnFailure(false);

            //Heights: Constraints
            hill.AddConstraint(hillHillConstraint);
            // Hills keep 10 m from water and 15 m from quest targets, so they cannot lift the
            // coastline or the quest areas.
            hill.AddConstraint(avoidWater);
            hill.AddConstraint(questTargetConstraint);

            hill.AddToClass(HillsClass);
            hill.Build();

        }


        //TERRAIN CLIFFS

        //Cliffs are used to give the map a strategic element
        RandomMap.SetStatusText("", 0.50f);
        // Create some large cliffs in the middle area.
        int cliffCount = 1;
        // A single draw from 1 to 3 chooses the map variant: 2 adds one big cliff and raises small
        // cliffs from 3 to 12, 3 adds big forests and lets regular forests pack closer together,
        // and 1 adds neither.
        int mapVariant = RandomMap.RandInt(1, 3);

        if (mapVariant == 2)
        {
            // The failure counter is reset before each placement batch. Every loop gives up after
            // 5 failed builds in a row, and any success resets the count.
            m_FailCount = 0;
            for (int i = 0; i < cliffCount; i++)
            {
                Area bigCliffArea = new Area("big cliff" + i);
                bigCliffArea.SetSize(0.075f, 0.075f);
                bigCliffArea.SetWarnFailure(false);
                bigCliffArea.SetCliffType(cliffType);
                bigCliffArea.AddToClass(cliffClass);
                bigCliffArea.AddConstraint(cliffConstraint);
                bigCliffArea.AddConstraint(questTargetConstraint);
                bigCliffArea.AddConstraint(avoidAll);
                bigCliffArea.AddConstraint(avoidWaterFar);
                bigCliffArea.AddConstraint(playerConstraint);
                // Big cliffs are limited to the central 25% to 75% box and must stay 35 m from
                // players and 40 m from water.
                bigCliffArea.AddConstraint(midConstraint);

                // Set up the area to be on the edge of the terrain (mostly)
                bigCliffArea.SetCliffEdge(2, 0.4f, 0.0f, 1.0f, 0);

                // Specifies the height of the cliff base, and the start and end heights of
                // the cliff walkway
                bigCliffArea.SetCliffHeight(8.0f, 1.00f, 1.00f, false);

                bigCliffArea.SetMinBlobs(2);
                bigCliffArea.SetMaxBlobs(4);
                bigCliffArea.SetMinBlobDistance(10.0f);
                bigCliffArea.SetMaxBlobDistance(20.0f);
                // This value defines how smooth the interior should join with the terrain underneath
                // the higher the number (measured in meters), the smoother the cliff gets
                bigCliffArea.SetSmoothDistance(12);

                bigCliffArea.SetCoherence(0.5f);
                // A failed build still uses up a loop index, so fewer areas than the count may be
                // built.
                if (!bigCliffArea.Build())
                {
                    m_FailCount++;
                    if (m_FailCount < 5)
                        continue;
                    else
                        break;
                }
                else
                    m_FailCount = 0;
            }
        }

        //Large cliffs done
        //This does the small cliffs
        RandomMap.SetStatusText("", 0.6f);

        int smallCliffCount = 3;

        if (mapVariant == 2)
        {
            smallCliffCount = 12;
        }

        m_FailCount = 0;
        for (int i = 0; i < smallCliffCount; i++)
        {
            Area cliffArea = new Area("small cliff" + i);
            cliffArea.SetSize(0.01f, 0.01f);
            cliffArea.SetWarnFailure(false);
            cliffArea.SetCliffType(cliffType);
            cliffArea.AddToClass(cliffClass);
            cliffArea.AddConstraint(cliffConstraint);
            cliffArea.AddConstraint(questTargetConstraint);
            cliffArea.AddConstraint(avoidAll);
            cliffArea.AddConstraint(avoidWaterFar);
            cliffArea.AddConstraint(playerConstraint);
            // Small cliffs may go anywhere except the outer 10% border.
            cliffArea.AddConstraint(edgeConstraint);
            // Set up the area to be on the edge of the terrain (mostly)
            cliffArea.SetCliffEdge(2, 0.4f, 0.0f, 1.0f, 0);

            // Specifies the height of the cliff base, and the start and end heights of
            // the cliff walkway
            cliffArea.SetCliffHeight(5.0f, 1.00f, 1.00f, false);

            cliffArea.SetMinBlobs(2);
            cliffArea.SetMaxBlobs(4);
            cliffArea.SetMinBlobDistance(10.0f);
            cliffArea.SetMaxBlobDistance(20.0f);
            // This value defines how smooth the interior should join with the terrain underneath
            // the higher the number (measured in meters), the smoother the cliff gets
            cliffArea.SetSmoothDistance(12);

            cliffArea.SetCoherence(0.5f);
            if (!cliffArea.Build())
            {
                m_FailCount++;
                if (m_FailCount < 5)
                    continue;
                else
                    break;
            }
            else
                m_FailCount = 0;
        }

        //CLIFFS HERE
        RandomMap.SetStatusText("", 0.65f);

        // START FOREST AREAS (trees)
        //First we define a variable to let the computer easily know how many areas to make.
        //forestCount now determines the number of bonus forests.
        int forestCount = 3 * m_MapSizeMultiplier;

        m_FailCount = 0;

        // Big forests are built only in variant 3. They are placed before the regular forests, so
        // the regular forests have to avoid them.
        if (mapVariant == 3)
        {
            for (int i = 0; i < forestCount; i++)
            {
                Area treeArea = new Area("Bigforest" + i);
                treeArea.SetWarnFailure(false);

                // The size is given as a range of 450 to 750 tiles, each converted to a map
                // fraction.
                treeArea.SetSize(RandomMap.AreaTilesToFraction(450), RandomMap.AreaTilesToFraction(750));

                treeArea.SetForestType(forestType);
                // This command determines how intensely the trees are packed into the area.
                treeArea.SetForestDensity(1.0f);
                // This gives the area a rough circular shape.
                treeArea.SetForestClumpiness(0.5f);
                // This is used to set up a series of startingUnits specific to some forest type.
                // In this example none of the forests define startingUnits, so this command
                // won't do anything - here is just for completeness.
                treeArea.SetForestUnderbrush(0.0f);
                // This determines how many blobs the tree are composed of.
                treeArea.SetMinBlobs(3);
                treeArea.SetMaxBlobs(5);
                // This determines how dispersed the blobs are
                treeArea.SetMinBlobDistance(3.0f);
                treeArea.SetMaxBlobDistance(12.0f);
                // This gives the area a rough circular shape.
                treeArea.SetCoherence(0.5f);
                // This value defines how smooth the interior should join with the
                // terrain underneath. A higher number smoothes it more (measured in meters).
                treeArea.SetSmoothDistance(5);

                // Add all the constraint areas to the terrain
                treeArea.AddToClass(forestClass);
                treeArea.AddConstraint(avoidAll);
                treeArea.AddConstraint(forestForestConstraint);
                treeArea.AddConstraint(avoidWater);
                treeArea.AddConstraint(forestConstraint);

                treeArea.AddConstraint(avoidCliffEdge);
                treeArea.AddConstraint(playerConstraint);
                treeArea.AddConstraint(questTargetConstraint);

                if (!treeArea.Build())
                {
                    m_FailCount++;
                    if (m_FailCount < 5)
                        continue;
                    else
                        break;
                }
                else
                    m_FailCount = 0;
            }
        }

        //Now we add more trees, a little more random.
        forestCount = 10 * m_MapSizeMultiplier;

        // The counter is reset so that failures from the big forests do not cut short this loop.
        m_FailCount = 0;  // reset counter for bonus area bitmap collisions

        for (int i = 0; i < forestCount; i++)
        {
            // Now we get into the randomized aspects of making a map. In this case, we're
            // going to create a unique forest area. We're then going to specify some randomized
            // parameters, and constrain the forest to various places on the map to give us
            // something sufficiently random to appear more natural.

            // First we create a new standard area like we have above.
            Area tree = new Area("forest" + i);
            // We're also going to suppress any complaint if the forest fails to build. It should
            // build reasonably, but if again if not, we're failing silently.
            tree.SetWarnFailure(false);

            // OK, now we set some parameters of the forest.

            // First, we want to specify how big the forest should get. Our general parameter is to
            // specify the tree size in tiles, rather than just the size - we're going to be dynamic
            // on the map size, so the forests need to be dynamic as well.
            tree.SetSize(RandomMap.AreaTilesToFraction(150), RandomMap.AreaTilesToFraction(250));

            tree.SetForestType(forestType);
            // This command determines how intensely the trees are packed into the area.
            tree.SetForestDensity(1.0f);
            // This gives the area a rough circular shape.
            tree.SetForestClumpiness(0.5f);
            // This is used to set up a series of startingUnits specific to some forest type.
            // In this example none of the forests define startingUnits, so this command
            // won't do anything - here is just for completeness.
            tree.SetForestUnderbrush(0.0f);
            // This determines how many blobs the tree are composed of.
            tree.SetMinBlobs(1);
            tree.SetMaxBlobs(3);
            // This determines how dispersed the blobs are
            tree.SetMinBlobDistance(3.0f);
            tree.SetMaxBlobDistance(12.0f);
            // This gives the area a rough circular shape.
            tree.SetCoherence(0.5f);
            // This value defines how smooth the interior should join with the
            // terrain underneath. A higher number smoothes it more (measured in meters).
            tree.SetSmoothDistance(5);

            // Add all the constraint areas to the terrain
            tree.AddToClass(forestClass);
            tree.AddConstraint(avoidAll);
            // In variant 3 the regular forests use a 20 m forest-to-forest gap instead of 30 m, so
            // they still fit around the big forests.
            if (mapVariant == 3)
            {
                tree.AddConstraint(forestForestConstraint2);
            }
            else
            {
                tree.AddConstraint(forestForestConstraint);
            }

            tree.AddConstraint(avoidWater);
            tree.AddConstraint(forestConstraint);
            tree.AddConstraint(avoidCliffEdge);
            tree.AddConstraint(playerConstraint);
            tree.AddConstraint(questTargetConstraint);

            if (!tree.Build())
            {
                m_FailCount++;
                if (m_FailCount < 5)
                    continue;
                else
                    break;
            }
            else
                m_FailCount = 0;
        }
        //END FOREST AREA CREATION (trees)
        //Forests area done

        RandomMap.SetStatusText("", 0.7f);

        //GOLD MINE
        int goldMineCount = 4 * m_MapSizeMultiplier;
        ObjectDef goldMine = new ObjectDef("GoldMine");
        goldMine.AddItem("MineGold", 1, 0.0f);
        goldMine.SetMinDistance(0.0f);
        // Mines spread from the centre out to at most half the map width.
        goldMine.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));  // Make sure it doesn't actually go offscreen
        goldMine.AddConstraint(avoidAll);
        goldMine.AddConstraint(questTargetConstraint);
        // Mines of the same kind must be at least 75 m apart, so on small maps fewer than the
        // requested number may fit.
        goldMine.AddConstraint(goldGoldConstraint);
        goldMine.PlaceAtLoc(0, 0.5f, 0.5f, goldMineCount);

        //STONE MINE
        int stoneMineCount = 9 * m_MapSizeMultiplier;
        ObjectDef stoneMine = new ObjectDef("StoneMine");
        stoneMine.AddItem("MineStone", 1, 0.0f);
        stoneMine.SetMinDistance(0.0f);
        stoneMine.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));  // Make sure it doesn't actually go offscreen
        stoneMine.AddConstraint(avoidAll);
        stoneMine.AddConstraint(questTargetConstraint);
        stoneMine.AddConstraint(stoneStoneConstraint);
        stoneMine.PlaceAtLoc(0, 0.5f, 0.5f, stoneMineCount);

        //GOLD AND STONE DONE

        //PROJENIES AND RANDOM ANIMAL PLACEMENT
        RandomMap.SetStatusText("", 0.8f);
        // Create some pronghorn. We use the standard regional patch methodology.
        int herdSize = RandomMap.RandInt(6, 8);
        // The loop starts at 1, so it runs 4*multiplier-1 times. For example, Standard gives 11
        // herds, each of 6 to 8 animals.
        for (int i = 1; i < 4 * m_MapSizeMultiplier; i++)
        {
            // region and huntableType are expected to be set by earlier terrain setup.
            GenericHuntingArea huntArea = new GenericHuntingArea(region, huntableType, herdSize);
            huntArea.MainArea.AddConstraint(questTargetConstraint);
            huntArea.MainArea.AddConstraint(prongHuntableConstraintDeer);
            huntArea.MainArea.AddConstraint(avoidWater);
            // Huntables keep a 5 m distance plus a 10 m buffer from gold, stone and trees.
            huntArea.MainArea.AddConstraint(prongHuntableConstraintGold);
            huntArea.MainArea.AddConstraint(prongHuntableConstraintStone);
            huntArea.MainArea.AddConstraint(prongHuntableConstraintTree);
            huntArea.Place();
        }
        //END PRONGHORN

        RandomMap.SetStatusText("", 0.83f);

        int predatorGroupSize = -1;
        ObjectDef predator = new ObjectDef("predator");
        // A single random group size from 1 to suggestedPredatorNum is used for every predator
        // group. If suggestedPredatorNum is below 1, the range is invalid.
        predatorGroupSize = RandomMap.RandInt(1, suggestedPredatorNum);
        predator.AddItem(predatorType, predatorGroupSize, 4.0f);
        predator.SetMinDistance(0.0f);
        predator.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));  // Make sure it doesn't actually go offscreen
        predator.AddConstraint(avoidAll);
        predator.AddConstraint(avoidWater);
        predator.AddConstraint(predatorConstraint);
        predator.AddConstraint(predatorForestConstraint);
        predator.AddConstraint(questTargetConstraintFar);
        // The number of predator groups is 2*multiplier. They also stay 30 m from quest targets,
        // which is farther than the other animals.
        predator.PlaceAtLoc(0, 0.5f, 0.5f, 2 * m_MapSizeMultiplier);

        //DANGEROUS ANIMALS
        RandomMap.SetStatusText("", 0.86f);

        ObjectDef dangerous = new ObjectDef("dangerous");
        dangerous.AddItem(dangerousType, suggestedDangerousTypeNum, 4.0f);
        dangerous.SetMinDistance(0.0f);
        dangerous.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));  // Make sure it doesn't actually go offscreen
        dangerous.AddConstraint(avoidAll);
        dangerous.AddConstraint(avoidWater);
        dangerous.AddConstraint(playerConstraint);
        dangerous.AddConstraint(dangerousConstraint);
        dangerous.AddConstraint(dangerousForestConstraint);
        dangerous.AddConstraint(questTargetConstraint);
        // The loop starts at 1, so it places 3*multiplier-1 single groups. For example, Standard
        // gives 8.
        for (int i = 1; i < 3 * m_MapSizeMultiplier; i++)
        {
            dangerous.PlaceAtLoc(0, 0.5f, 0.5f, 1);
        }

        // Create some fish - we only need one new fish area
        RandomMap.SetStatusText("", 0.89f);
        ObjectDef fish = new ObjectDef("fish");
        fish.AddItem(fishType, 1, 0.0f);
        fish.SetMinDistance(0.0f);
        // A range of 1.5 map widths from the centre reaches every corner. Because
        // avoidImpassableLand has inverted polarity, the fish stay at least 10 m into the water.
        fish.SetMaxDistance(RandomMap.XFractionToMeters(1.5f));
        fish.AddConstraint(prongFishConstraint);
        fish.AddConstraint(avoidImpassableLand);
        // The fish count is 4*(multiplier+2). For example, Small gives 16, Standard 20 and Large
        // 24.
        fish.PlaceAtLoc(0, 0.5f, 0.5f, 4 * (m_MapSizeMultiplier + 2));
        //END FISH
        //END RANDOM ANIMAL PLACEMENT

        //STRAGGLER TREES
        // Before we finish we might as well put in some stragglers and uniques.
        RandomMap.SetStatusText("", 0.92f);
        ObjectDef stragglerTrees = new ObjectDef("straggler tree");
        stragglerTrees.AddItem(stragglerTreeType, 1, 0.0f);
        // Each tree brings 2 grass blades placed within 2 m of it.
        stragglerTrees.AddItem(grassBladesType, 2, 2.0f);
        stragglerTrees.SetMinDistance(0.0f);
        stragglerTrees.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));  // Make sure it doesn't actually go offscreen
        stragglerTrees.AddConstraint(avoidAll);
        stragglerTrees.AddConstraint(avoidWater);
        stragglerTrees.AddConstraint(questTargetConstraint);
        // Straggler trees come after all other objects, so they only fill the gaps left over. The
        // count of 50 does not scale with map size.
        stragglerTrees.PlaceAtLoc(0, 0.5f, 0.5f, 50);
        //END STRAGGLER TREES

        //NUGGETS
        //Function-driven nugget creation

        RandomMap.SetStatusText("", 0.98f);

        // m_MapSize is passed as the raw user string, such as "Standard", rather than the numeric
        // edge length.
        GenerateNuggets(m_MapSize, playerClass, questTargetClass, cliffClass, false);

        RandomMap.SetStatusText("", 1.00f);
    }

    public Dictionary<string, TerrainData> terrainList = new Dictionary<string, TerrainData>();
    public Dictionary<TerrainPickerRegionType, AnimalCollective> animalList = new Dictionary<TerrainPickerRegionType, AnimalCollective>();

    private Class playerGroupingClass = new Class("player Grouping");

    private string m_PopupTextResourceBonus = "{61954}";
    private int m_CurrentCTTriggerIndex = 1001;
    private int m_CurrentCHTriggerIndex = 1001;
    private int m_TechStatusActive = 2;
    private int m_TechStatusObtainable = 1;

    /*                       
    * m_TechData_Start: converts from start value (eg. 74 (Agriculture) becomes 75 (cost reduction by civ)) 
    * m_TechData_Age: converts by age (eg. Economy: 2 (loom) > 110   (advanced trade) > 111 (advanced trade) > 112 (advanced trade))  
    * m_TechData_ChampionAge: same as above, except for champion units      
    * m_TechData_DummyAge: dummy techs used to prevent further upgrading - based on existing entries ResourceCost. When a cost condition is 
    *                        added to a tech with no ResourceCost tag defined, then  ResourceCost can be triggered by a tech being in place. For 
    *                        instance, for tech 433, the True case was satisfied when 430 or 431 were in place, but the False case was satisfied 
    *                        when 432 and 433 were in place. Therefore, a dummy tech is needed to allow this.
  */
    // arrangement of this is important, the relative positions define age context for disposition
    private int[] m_TechData_Start = new int[] { 74, 113, 780, 833, 1916, 1420, 1576, 2364 };
    private int[,] m_TechData_Age = new int[,] {
    { 0, 1, 2 },
    { 110, 111, 112 },
    { 773, 774, 775 },
    { 830, 831, 832 },
    { 1917, 1918, 1919 },
    { 1483, 1418, 1419 },
    { 1573, 1574, 1575 },
    { 2365, 2366, 2367 }
};
    private int[,] m_TechData_ChampionAge = new int[,]
    {
    { 0, 1498, 1179 },
    { 110, 111, 112 },
    { 1777, 1499, 1181 },
    { 1757, 1500, 1180 },
    { 1917, 1992, 1993 },
    { 1483, 1501, 1505 },
    { 1744, 1646, 1648 },
    { 2365, 2467, 2468 }
    };
    /// <summary>
    /// A value of -1 marks an age with no dummy tech.
    /// </summary>
    private int[,] m_TechData_DummyAge = new int[,]
    {
    { -1, -1, -1 },
    { 442, 443, 444 },
    { -1, -1, -1 },
    { -1, -1, -1 },
    { -1, -1, -1 },
    { 1484, -1, -1 },
    { -1, -1, -1 },
    { -1, -1, -1 }
    };
    //constants: GT nugget leveling math
    private int _gtCurrentTrackingIndex = 1001;
    private readonly int _gtLevelsPerTier = 5;
    private readonly int _gtMaxPlayerLevel = 40;
    private readonly string _gtPlayerTier = "GT_PlayerTier";
    private readonly int _gtStartingPlayerLevel = 20;

    //These are per-level values. They're converted to per tier in the nugget code.
    private readonly float[] _gtNuggetHp = new float[] { 150.0f, 180f, 225f, 450f, 700.0f };
    private readonly float[] _gtNuggetMeleeDps = new float[] { 0.18f, 0.18f, 0.27f, 0.55f, 0.70f };
    private readonly float[] _gtNuggetRangedDps = new float[] { 0.15f, 0.15f, 0.27f, 0.55f, 0.70f };

    //terrain selection related variables

    private string m_DefaultTerrain = "Greek Coast"; // filler, rewritten by runtime for region
    private string m_MapSize = "Standard";
    private string m_MapType = "grass"; // always grass for this    

    /// <summary>
    /// The player tile budget sets the map edge length, while the multiplier sets the object
    /// counts. Both must be changed together for each size.
    /// </summary>
    private int m_PlayerTiles = 60000; // default decides size, which scales multiplier
    private int m_PlayerTilesS = 40000; // country series, players can face eachother
    private int m_PlayerTilesL = 80000; // micro maps (10 nations)
    private int m_MapSizeMultiplier = 3;
    private int m_MapSizeMultiplierS = 2; //For smaller maps
    private int m_MapSizeMultiplierL = 4; //For larger maps 
}
