// Animations and movers, field gimmicks.
using Spine.Unity;
using StandIn;
using UnityEngine;
using Xunit;
using static Scenes;

public class GimmickTests : World
{
    /// <summary>
    /// Reads the name of the animation on track 0, the only track these tests check; if that track
    /// has no current entry, the chained read throws.
    /// </summary>
    static string Playing(SkeletonAnimation spine) => spine.state.GetCurrent(0).Animation.Name;

    [Fact]
    public void HitsPlayTheAttackOrDamageAnimationAndTheIdleComesBack()
    {
        var ball = Body("PlayerBall", "Player");
        var enemy = Body("Enemy", "Enemy");
        var hero = Body("Hero", "SubPlayer");
        var heroSpine = Obj("HeroSpine").AddComponent<SkeletonAnimation>();
        hero.AddComponent<AnimationController>().spineAnim = heroSpine.gameObject;
        var boss = Body("Boss", "BossEnemy");
        var bossSpine = Obj("BossSpine").AddComponent<SkeletonAnimation>();
        boss.AddComponent<BossAnimationController>().spineAnim = bossSpine.gameObject;
        var ssBoss = Body("SsBoss", "BossEnemy");
        var root = Obj("SsRoot").AddComponent<Script_SpriteStudio_Root>();
        ssBoss.AddComponent<BossAnimationController_SS>().ssAnim = root.gameObject;
        // One frame lets every controller start, so the heroes and bosses settle on their resting
        // animations before any hit; the SpriteStudio root reports index 0 for its rest.
        Host.Frame();
        Assert.Equal(("00idle", "animation", 0), (Playing(heroSpine), Playing(bossSpine), root.indexAnimation));

        // All three hits land before any frame runs, so the next assertion sees each controller
        // react to its own contact: the hero attacks, the Spine boss shows damage, and the
        // SpriteStudio boss moves to animation 1, played once.
        Hit(ball, ssBoss);
        Hit(ball, boss);
        Hit(hero, enemy);
        Assert.Equal(("01atk", "damage", 1, 1), (Playing(heroSpine), Playing(bossSpine), root.indexAnimation, root.timesPlay));
        // The attack does not loop, which is what lets the idle take over once it ends.
        Assert.False(heroSpine.state.GetCurrent(0).Loop);
        // After 0.22 s both bosses are back at rest while the hero is still attacking, so the boss
        // reaction is shorter than the hero's attack.
        Host.Run(0.22f);
        Assert.Equal(("01atk", "animation", 0, 0), (Playing(heroSpine), Playing(bossSpine), root.indexAnimation, root.timesPlay));
        // At 0.32 s in all, the attack has finished and the looping idle has returned.
        Host.Run(0.1f);
        Assert.Equal("00idle", Playing(heroSpine));
        Assert.True(heroSpine.state.GetCurrent(0).Loop);
    }

    [Fact]
    public void Movers_ReachTheirSpot_AndTheGuardedOneGuardsWhileItWaits()
    {
        var spot = Obj("Spot").transform;
        spot.position = new Vector3(5, 0, 0);
        var walker = Obj("Walker").AddComponent<EnemyMove01>();
        walker.speed = 10; walker.startWaitTime = 0.5f; walker.moveSpots = new[] { spot };
        var guarded = Obj("Guarded").AddComponent<EnemyMove02>();
        guarded.speed = 10; guarded.startWaitTime = 0.5f; guarded.moveSpots = new[] { spot };
        guarded.spineAnim = Obj("GuardedSpine");
        var spine = guarded.spineAnim.AddComponent<SkeletonAnimation>();
        guarded.gOnOff = guarded.gameObject.AddComponent<monster010_Guard_OnOff>();
        guarded.gOnOff.guradObj = Obj("Guard");
        Host.Frame();
        // At speed 10 the 5 units to the spot take 0.5 s, so after 0.3 s the walker is about 3
        // units along, inside the 2 to 4 window.
        Host.Run(0.3f);
        Assert.InRange(walker.transform.position.x, 2f, 4f);
        // By 0.7 s both movers have arrived and stop exactly at x = 5 without overshooting. The
        // guarded one starts its waiting animation and switches its guard on.
        Host.Run(0.4f);
        Assert.Equal(5f, walker.transform.position.x);
        Assert.Equal(5f, guarded.transform.position.x);
        Assert.Equal("action01a", Playing(spine));
        Assert.True(guarded.gOnOff.guradObj.activeSelf);
        // The current track entry is kept so the next frame can prove that the same entry is still
        // playing.
        var waiting = spine.state.GetCurrent(0);
        Host.Frame();
        Assert.Same(waiting, spine.state.GetCurrent(0)); // the waiting animation is not restarted each frame
        // The 0.5 s startWaitTime ends the wait within the loop. The loop stops as soon as the
        // moving animation is back, and the 40-frame cap makes a stuck wait fail the assertion
        // instead of hanging.
        for (int i = 0; i < 40 && Playing(spine) != "animation"; i++) Host.Frame();
        Assert.Equal("animation", Playing(spine)); // the wait is over: on to the next spot
        Assert.True(spine.state.GetCurrent(0).Loop);
        // Leaving the wait also switches the guard object off.
        Assert.False(guarded.gOnOff.guradObj.activeSelf);
    }

    [Fact]
    public void StoppersFadeAway_AndTheSecondComesBack()
    {
        var first = Obj("Stopper1");
        var firstSprite = first.AddComponent<SpriteRenderer>();
        var stopper1 = first.AddComponent<Stopper01>();
        stopper1.stopperGraf = first; stopper1.waitTime = 1f;
        var second = Obj("Stopper2Root");
        var graph = Obj("Stopper2", null, second);
        var secondSprite = graph.AddComponent<SpriteRenderer>();
        // No timings are set on the second stopper, so the times checked below are the ones it
        // starts with; its sprite sits on a child.
        second.AddComponent<Stopper02>().stopperGraf = graph;
        Host.Frame();
        // At about 1.5 s the first stopper is half faded, which puts its fade after the 1 s
        // waitTime. By 2.1 s it can no longer be found by name.
        Host.Run(1.5f);
        Assert.InRange(firstSprite.color.a, 0.3f, 0.7f);
        Host.Run(0.6f);
        Assert.Null(GameObject.Find("Stopper1"));

        Host.Run(12.4f); // 14.5 s
        // The second stopper's fade ends by deactivating the child graph rather than the root,
        // which is what lets it return later.
        Assert.InRange(secondSprite.color.a, 0.3f, 0.7f);
        Host.Run(0.6f);
        Assert.False(graph.activeSelf);
        Host.Run(17.5f); // 32.6 s: back and fading in
        Assert.True(graph.activeSelf);
        Assert.InRange(secondSprite.color.a, 0.3f, 0.7f);
        // From 32.6 s it takes 13 s more to reach full opacity. At 47.1 s the graph is hidden
        // again, so the cycle repeats.
        Host.Run(13f);
        Assert.True(secondSprite.color.a >= 1f);
        Host.Run(1.5f);
        Assert.False(graph.activeSelf);
    }

    [Fact]
    public void Gimmicks_ValvesSwitchWallSwordBlinksGravityIsInRangeEffectTurnsOff()
    {
        var ball = Body("PlayerBall", "Player");
        var valveOn = Body("ValveOn", "Untagged", true).AddComponent<Valve_On>();
        valveOn.collswitch1 = Obj("Gate1"); valveOn.collswitch2 = Obj("Gate2");
        // Gate1 starts off, and the first frame turns it back on, as the first check below shows.
        valveOn.collswitch1.SetActive(false);
        var valveOff = Body("ValveOff", "Untagged", true).AddComponent<Valve_Off>();
        valveOff.collswitch1 = valveOn.collswitch1; valveOff.collswitch2 = valveOn.collswitch2;
        var sword = Obj("WallSword");
        var particles = sword.AddComponent<ParticleSystem>();
        sword.AddComponent<ef_WallSword>().respawnTime = 17f;
        var falling = Obj("Falling");
        falling.AddComponent<Rigidbody2D>();
        var gravity = falling.AddComponent<GravityControl>();
        gravity.obj = falling; gravity.min = 2f; gravity.max = 3f;
        var rope = Obj("Rope").AddComponent<ef_BossStage_Off>();
        rope.ef = Obj("RopeEffect");
        Host.Frame();

        Assert.True(valveOn.collswitch1.activeSelf && valveOn.collswitch2.activeSelf);
        // Touching the On valve turns both gates off, and leaving it turns Gate1 back on.
        Host.Touch(ball, valveOn.gameObject);
        Assert.False(valveOn.collswitch1.activeSelf || valveOn.collswitch2.activeSelf);
        Host.Part(ball, valveOn.gameObject);
        Assert.True(valveOn.collswitch1.activeSelf);
        // With Gate1 off again, touching the Off valve turns it on.
        valveOn.collswitch1.SetActive(false);
        Host.Touch(ball, valveOff.gameObject);
        Assert.True(valveOn.collswitch1.activeSelf);

        // The gravity scale is picked inside min..max, here 2 to 3.
        Assert.InRange(falling.GetComponent<Rigidbody2D>().gravityScale, 2f, 3f);
        rope.efBossStageOff();
        Assert.False(rope.ef.activeSelf);

        Assert.True(particles.isPlaying);
        // The sword's particles stop at about 15 s. After the 17 s respawnTime, at 32.1 s, they
        // play again, and they stop again by 47.1 s.
        Host.Run(15.1f);
        Assert.False(particles.isPlaying);
        Host.Run(17f);
        Assert.True(particles.isPlaying);
        Host.Run(15f);
        Assert.False(particles.isPlaying);
    }
}
