/*
 * Calls the script's trigger effect helpers straight, without Main, and checks that each writes
 * one Effect line whose parameters follow in call order, since every parameter is appended to the
 * line of the effect last started.
 */
using Xunit;

public class TriggerEffectTests
{
    [Fact]
    public void HelpersSendEffectsWithParametersInOrder()
    {
        // Log is static, so it is cleared first, or lines from other tests would break the
        // whole-log comparison.
        RandomMap.Log.Clear();
        RMScript script = new RMScript();

        script.TriggerEffect_UnitCreateMulti(1, "Villager", "10,0,20", 3, 90);
        script.TriggerEffect_AttachEffect(42, "glow.xml");
        script.TriggerEffect_ArmyDeploy(2, 5, "Spearman", "30,0,40", 4, 180, "true");
        script.TriggerEffect_PlayerDestroyAllUnits(3);
        script.TriggerEffect_PlayerDestroyAllBuildings(3);
        script.TriggerEffect_FlareMinimap(1, 2.5f, "50,0,60", "false");
        script.TriggerEffect_CounterAddTimer("countdown", 0, 120, "msg", 7);

        Assert.Equal(new[] {
            "Effect Unit Create Multi; PlayerID=1; ProtoName=Villager; Location=10,0,20; Count=3; Heading=90",
            "Effect Attach Effect; SrcObject=42; Filename=glow.xml",
            "Effect Army Deploy; SrcArmy=2,5; ProtoName=Spearman; Location=30,0,40; Count=4; Heading=180; Clear=true",
            "Effect Player Destroy All Units; Player=3",
            "Effect Player Destroy All Buildings; Player=3",
            "Effect Flare Minimap; PlayerID=1; Duration=2.5; Position=50,0,60; Flash=false",
            "Effect Counter:Add Timer; Name=countdown; Start=0; Stop=120; Msg=msg; Event=7",
        }, RandomMap.Log);
    }

    [Fact]
    public void ArmyDeployWithoutHeadingSendsHeadingZero()
    {
        RandomMap.Log.Clear();

        // The overload without a heading still sends Heading=0, in the same place in the order.
        new RMScript().TriggerEffect_ArmyDeploy(2, 5, "Spearman", "30,0,40", 4, "true");

        Assert.Equal("Effect Army Deploy; SrcArmy=2,5; ProtoName=Spearman; Location=30,0,40; Count=4; Heading=0; Clear=true", Assert.Single(RandomMap.Log));
    }
}
