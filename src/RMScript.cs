/*
 * Builds trigger effects for a random map script. Each public method calls AddTriggerEffect with a
 * fixed effect name and then sets that effect's parameters one by one through the typed setters:
 * string, int, float, army and unit. No method reads state or returns a value, and in every method
 * the setter calls come after AddTriggerEffect. Booleans, positions, stances and resource names
 * are passed on unchanged as strings. Two overload pairs fill in defaults by forwarding to the
 * fuller form.
 */
using System;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Schema;

// Trigger Effects
public partial class RMScript : RandomMap {

    // Modify ProtoUnit
    public void TriggerEffect_ModifyProtounit(int playerID, string strUnit, ModifyProtoUnitFields field, float delta) {
        // Forwards with strRelativity fixed to "Absolute". Use the five-argument overload to pass
        // any other relativity string.
        TriggerEffect_ModifyProtounit(playerID, strUnit, field, delta, "Absolute");
    }

    public void TriggerEffect_ModifyProtounit(int playerID, string strUnit, ModifyProtoUnitFields field, float delta, string strRelativity) {
        // Effect names and parameter keys are literal strings that nothing here checks, so a
        // misspelled or renamed key is not caught at compile time.
        AddTriggerEffect("Modify ProtoUnit");

        SetTriggerEffectParamInt("PlayerID", playerID);
        SetTriggerEffectParam("ProtoUnit", strUnit);
        // The enum is cast to its underlying int, so the stored value is the member's number, and
        // renumbering ModifyProtoUnitFields changes what is written.
        SetTriggerEffectParamInt("Field", (int)field);
        SetTriggerEffectParamFloat("Delta", delta);
        SetTriggerEffectParam("Relativity", strRelativity);
    }

    // Unforbid and Enable Unit
    public void TriggerEffect_UnforbidAndEnableUnit(int playerID, string strUnit) {
        AddTriggerEffect("Unforbid and Enable Unit");

        SetTriggerEffectParamInt("PlayerID", playerID);
        SetTriggerEffectParam("ProtoUnit", strUnit);
    }

    // Set Player Defeated
    public void TriggerEffect_SetPlayerDefeated(int playerID) {
        AddTriggerEffect("Set Player Defeated");

        // This effect and the two destroy effects below use the key "Player", while most other
        // effects in this class use "PlayerID".
        SetTriggerEffectParamInt("Player", playerID);
    }

    // Player Destroy All Units
    public void TriggerEffect_PlayerDestroyAllUnits(int playerID) {
        AddTriggerEffect("Player Destroy All Units");

        SetTriggerEffectParamInt("Player", playerID);
    }

    // Player Destroy All Buildings
    public void TriggerEffect_PlayerDestroyAllBuildings(int playerID) {
        AddTriggerEffect("Player Destroy All Buildings");

        SetTriggerEffectParamInt("Player", playerID);
    }

    // Flare Minimap
    public void TriggerEffect_FlareMinimap(int playerID, float duration, string strPos, string strFlashBool) {
        AddTriggerEffect("Flare Minimap");

        SetTriggerEffectParamInt("PlayerID", playerID);
        SetTriggerEffectParamFloat("Duration", duration);
        SetTriggerEffectParam("Position", strPos);
        // The flash flag arrives as a string and is stored as written. No conversion to a boolean
        // or check happens here.
        SetTriggerEffectParam("Flash", strFlashBool);
    }

    // Flash UI
    public void TriggerEffect_FlashUI(string strName, int flashLimit, float colorR, float colorG, float colorB) {
        AddTriggerEffect("Flash UI");

        SetTriggerEffectParam("Name", strName);
        SetTriggerEffectParamInt("FlashLimit", flashLimit);
        SetTriggerEffectParamFloat("ColorR", colorR);
        SetTriggerEffectParamFloat("ColorG", colorG);
        SetTriggerEffectParamFloat("ColorB", colorB);
    }

    // Counter: Add Timer
    public void TriggerEffect_CounterAddTimer(string strName, int startTime, int endTime, string strMsg, int eventID) {
        // The effect name is written "Counter:Add Timer" with no spaces around the colon, unlike
        // the "Revealer : Create" names further down, and is passed exactly as written.
        AddTriggerEffect("Counter:Add Timer");

        SetTriggerEffectParam("Name", strName);
        // startTime and endTime are stored under the keys "Start" and "Stop", not under names
        // matching the parameters.
        SetTriggerEffectParamInt("Start", startTime);
        SetTriggerEffectParamInt("Stop", endTime);
        SetTriggerEffectParam("Msg", strMsg);
        SetTriggerEffectParamInt("Event", eventID);
    }

    // Set Lighting
    public void TriggerEffect_SetLighting(string setName, float fadeTime) {
        AddTriggerEffect("Set Lighting");

        SetTriggerEffectParam("SetName", setName);
        SetTriggerEffectParamFloat("FadeTime", fadeTime);
    }

    // Army Build Building
    public void TriggerEffect_ArmyBuildBuilding(int armyPlayerID, int armyID, string strUnit, string strPos) {
        AddTriggerEffect("Army Build Building");

        // An army is identified by two numbers, its owning player's ID and its army ID, which are
        // stored together under the single key "SrcArmy".
        SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID);
        SetTriggerEffectParam("ProtoUnit", strUnit);
        SetTriggerEffectParam("DstPoint", strPos);
    }

    // Army Flash
    public void TriggerEffect_ArmyFlash(int armyPlayerID, int armyID, float duration) {
        AddTriggerEffect("Army Flash");

        SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID);
        SetTriggerEffectParamFloat("Duration", duration);
    }

    // Army Convert
    public void TriggerEffect_ArmyConvert(int armyPlayerID, int armyID, int playerIDConvert) {
        AddTriggerEffect("Army Convert");

        SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID);
        SetTriggerEffectParamInt("PlayerID", playerIDConvert);
    }

    // Army Move
    public void TriggerEffect_ArmyMove(int armyPlayerID, int armyID, string strDestPos, string strBoolAttackMove) {
        AddTriggerEffect("Army Move");

        SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID);
        SetTriggerEffectParam("DstPoint", strDestPos);
        // strBoolAttackMove is a boolean held as a string and is stored without conversion.
        SetTriggerEffectParam("AttackMove", strBoolAttackMove);
    }

    // Army Move
    public void TriggerEffect_ArmyMove(int armyPlayerID, int armyID, string strDestPos, string strBoolAttackMove, int eventID) {
        // Same as the four-argument overload plus an EventID parameter. The shorter overload sets
        // no EventID at all rather than a default value.
        AddTriggerEffect("Army Move");

        SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID);
        SetTriggerEffectParam("DstPoint", strDestPos);
        SetTriggerEffectParam("AttackMove", strBoolAttackMove);
        SetTriggerEffectParamInt("EventID", eventID);
    }

    // Army Deploy
    public void TriggerEffect_ArmyDeploy(int armyPlayerID, int armyID, string strUnit, string strPos, int count, string strBoolClear) {
        // Forwards with heading 0, so every deploy made through this overload stores a Heading of
        // 0.
        TriggerEffect_ArmyDeploy(armyPlayerID, armyID, strUnit, strPos, count, 0, strBoolClear);
    }

    public void TriggerEffect_ArmyDeploy(int armyPlayerID, int armyID, string strUnit, string strPos, int count, int heading, string strBoolClear) {

        AddTriggerEffect("Army Deploy");

        SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID);
        // Deploy uses the keys "ProtoName" and "Location", while Army Build Building uses
        // "ProtoUnit" and "DstPoint" for similar values.
        SetTriggerEffectParam("ProtoName", strUnit);
        SetTriggerEffectParam("Location", strPos);
        SetTriggerEffectParamInt("Count", count);
        SetTriggerEffectParamInt("Heading", heading);
        SetTriggerEffectParam("Clear", strBoolClear);
    }

    // Army Set Stance
    public void TriggerEffect_ArmySetStance(int armyPlayerID, int armyID, string stanceStr) {
        AddTriggerEffect("Army Set Stance");

        SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID);
        SetTriggerEffectParam("Stance", stanceStr);
    }

    // Diplomacy
    public void TriggerEffect_Diplomacy(int player1ID, string strStatus, int player2ID) {
        AddTriggerEffect("Diplomacy");

        // Player1, Status and Player2 are set in the same order for Diplomacy and Diplomacy One
        // Way. The two methods differ only in the effect name.
        SetTriggerEffectParamInt("Player1", player1ID);
        SetTriggerEffectParam("Status", strStatus);
        SetTriggerEffectParamInt("Player2", player2ID);
    }

    // Diplomacy One Way
    public void TriggerEffect_DiplomacyOneWay(int player1ID, string strStatus, int player2ID) {
        AddTriggerEffect("Diplomacy One Way");

        SetTriggerEffectParamInt("Player1", player1ID);
        SetTriggerEffectParam("Status", strStatus);
        SetTriggerEffectParamInt("Player2", player2ID);
    }

    // Grant Resources
    public void TriggerEffect_GrantResources(int playerID, string strResource, int amount) {
        // The resource is named by a string and amount is an int, both stored as given with no
        // range check, so zero or negative amounts pass through.
        AddTriggerEffect("Grant Resources");

        SetTriggerEffectParamInt("PlayerID", playerID);
        SetTriggerEffectParam("ResName", strResource);
        SetTriggerEffectParamInt("Amount", amount);
    }

    // Revealer : Create
    public void TriggerEffect_RevealerCreate(int playerID, string strRevealerName, string strPos, float distLOS, string strBoolBlackmapOnly) {
        // distLOS is stored as a float under "RevealerLOS". The same "RevealerName" key is used by
        // TriggerEffect_RevealerSetActiveState below.
        AddTriggerEffect("Revealer : Create");

        SetTriggerEffectParamInt("PlayerID", playerID);
        SetTriggerEffectParam("RevealerName", strRevealerName);
        SetTriggerEffectParam("RevealerLoc", strPos);
        SetTriggerEffectParamFloat("RevealerLOS", distLOS);
        SetTriggerEffectParam("BlackmapOnly", strBoolBlackmapOnly);
    }


    // Revealer : SetActiveState
    public void TriggerEffect_RevealerSetActiveState(string strRevealerName, string strBool) {
        // The method name reads SetActiveState, but the effect literal is "Revealer : Set Active
        // State" with spaces.
        AddTriggerEffect("Revealer : Set Active State");

        SetTriggerEffectParam("RevealerName", strRevealerName);
        SetTriggerEffectParam("ActiveState", strBool);
    }

    // AI Func
    public void TriggerEffect_AIFunc(int playerID, string strFuncName, int parameter) {
        AddTriggerEffect("AI Func");

        SetTriggerEffectParamInt("PlayerID", playerID);
        // The function name goes through as a string and parameter as a single int, so only one
        // integer argument can be sent with each call.
        SetTriggerEffectParam("FnName", strFuncName);
        SetTriggerEffectParamInt("Parameter", parameter);
    }

    // Unit Create Multi
    public void TriggerEffect_UnitCreateMulti(int playerID, string strUnit, string strPos, int count, int heading) {
        // Unlike TriggerEffect_UnitCreate below, this effect also stores Count and Heading.
        // TriggerEffect_UnitCreate sets neither key.
        AddTriggerEffect("Unit Create Multi");

        SetTriggerEffectParamInt("PlayerID", playerID);
        SetTriggerEffectParam("ProtoName", strUnit);
        SetTriggerEffectParam("Location", strPos);
        SetTriggerEffectParamInt("Count", count);
        SetTriggerEffectParamInt("Heading", heading);
    }

    // Unit Create
    public void TriggerEffect_UnitCreate(int playerID, string strUnit, string strPos) {
        AddTriggerEffect("Unit Create");

        SetTriggerEffectParamInt("PlayerID", playerID);
        SetTriggerEffectParam("ProtoName", strUnit);
        SetTriggerEffectParam("Location", strPos);
    }

    // Set Tech Status
    public void TriggerEffect_SetTechStatus(int playerID, int techID, int statusToSet) {
        AddTriggerEffect("Set Tech Status");

        // techID and statusToSet are plain ints written as given, so the caller supplies the
        // numeric tech and status values.
        SetTriggerEffectParamInt("PlayerID", playerID);
        SetTriggerEffectParamInt("TechID", techID);
        SetTriggerEffectParamInt("Status", statusToSet);
    }

    // Fire Event
    public void TriggerEffect_FireEvent(int eventID) {
        AddTriggerEffect("Fire Event");

        // The ID of the event to fire
        SetTriggerEffectParamInt("EventID", eventID);
    }


    // Render Fog/Black Map
    public void TriggerEffect_RenderFogBlackMap(string boolShowFog, string boolShowBlackMap) {
        AddTriggerEffect("Render Fog/Black Map");

        // Both flags are strings under the keys "Fog" and "Black", passed through as given.
        SetTriggerEffectParam("Fog", boolShowFog);
        SetTriggerEffectParam("Black", boolShowBlackMap);
    }

    // Play SoundSet
    public void TriggerEffect_PlaySoundSet(string strSetName) {
        AddTriggerEffect("Play SoundSet");

        SetTriggerEffectParam("SetName", strSetName);
    }

    // Attach Effect
    public void TriggerEffect_AttachEffect(int unitID, string filename) {
        AddTriggerEffect("Attach Effect");

        // The unit is referenced by its numeric ID through SetTriggerEffectParamUnit, and the
        // filename string follows under "Filename".
        SetTriggerEffectParamUnit("SrcObject", unitID);
        SetTriggerEffectParam("Filename", filename);
    }
}
