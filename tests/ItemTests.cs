// Special items, fireballs, sub players; and the drop chances.
using StandIn;
using UnityEngine;
using Xunit;
using static Scenes;

public class ItemTests : World
{
    /// <summary>
    /// Builds a prefab tagged with the given tag, with a collider, a body and controller T. Speed
    /// and hit effect are written by field name, so every controller used here must have fields
    /// named exactly speed and fireBallEffPrefab.
    /// </summary>
    static GameObject Fireball<T>(string tag) where T : Component, new()
    {
        var prefab = Prefab(tag, typeof(Collider2D), typeof(Rigidbody2D));
        var controller = prefab.AddComponent<T>();
        Host.SetField(controller, "speed", 2f);
        Host.SetField(controller, "fireBallEffPrefab", Prefab("HitEffect", typeof(ParticleSystem)));
        return prefab;
    }

    [Fact]
    public void Bomb_AppearsExplodesOnAnEnemyAndComesBack()
    {
        var enemy = Body("Enemy", "Enemy");
        var bomb = Body("Bomb", "Bomb").AddComponent<BombItem>();
        // The bomb stays away for 1 s at first and for 2 s after each explosion.
        bomb.startSpwanTime = 1f; bomb.respawnTime = 2f;
        bomb.spawnEffPrefab = Effect(); bomb.bombEffPrefab = Prefab("Explosion", typeof(ParticleSystem));
        bomb.transform.position = new Vector3(1, 1, 0);
        Host.Frame();
        // During the start delay the bomb cannot be found by name; by 1.35 s it can.
        Assert.Null(GameObject.Find("Bomb"));
        Host.Run(1.35f);
        Assert.NotNull(GameObject.Find("Bomb"));
        // Moving the bomb before the hit lets the end of the test show that a respawn puts it back
        // at its starting x of 1, not where it exploded.
        bomb.transform.position = new Vector3(4, 4, 0);
        Hit(bomb.gameObject, enemy);
        // Exactly one explosion is spawned, and the bomb is gone until it respawns.
        Assert.Equal(1, Count("Explosion"));
        Assert.Null(GameObject.Find("Bomb"));
        // 2.65 s covers the 2 s respawnTime with margin.
        Host.Run(2.65f);
        Assert.NotNull(GameObject.Find("Bomb"));
        Assert.Equal(1f, bomb.transform.position.x);
    }

    [Fact]
    public void SpecialAttack_DropsThenSlowsTimeAndFiresAtTheBoss()
    {
        var ball = Body("PlayerBall", "Player");
        var generator = ball.AddComponent<fireBall02Generator>();
        generator.fireBallPrefab = Fireball<fireBall02Controller>("SpecialFireball");
        generator.startEffPrefab = Effect();
        var boss = Body("Boss", "BossEnemy");
        boss.transform.position = new Vector3(0, 10, 0);
        // StopButtonCanvas1 is looked up by name below; it must disappear during the slowdown and
        // return afterwards.
        Obj("StopButtonCanvas1"); Obj("StopButtonCanvas2"); Obj("chara_Asset");
        var flipper = Obj("FlipperL", "Flipper_L");
        var dropper = Body("Chest", "Untagged", true).AddComponent<SpAttackDrop>();
        // A percent of 100 makes the drop certain, as the drop-chance test checks.
        dropper.percent = 100;
        var item = Prefab("SpAttackItem", typeof(Collider2D), typeof(Rigidbody2D));
        item.GetComponent<Collider2D>().isTrigger = true;
        var get = item.AddComponent<SpAttackGet>();
        get.deathEffPrefab = Effect(); get.spAtEffPrefab = Effect();
        dropper.spAtPrefab = item;
        // OtherChest carries the drop flag; after the drop no object with that tag remains.
        Obj("OtherChest", "SpAtDropFlag");
        Host.Frame();

        Host.Touch(ball, dropper.gameObject);
        Host.Frame();
        Assert.Equal(0, Count("SpAtDropFlag"));
        // The dropped item is found by its prefab tag, and Touch must report the contact with it
        // as made.
        Assert.True(Host.Touch(ball, GameObject.FindWithTag("SpAttackItem")));
        Host.Frame();
        // Picking up the item sets timeScale to 0.1, hides the stop canvas and disables the left
        // flipper.
        Assert.Equal(0.1f, Time.timeScale);
        Assert.Null(GameObject.Find("StopButtonCanvas1"));
        Assert.False(flipper.activeSelf);
        // After 2.15 s normal time is back, and the canvas and flipper are restored.
        Host.Run(2.15f);
        Assert.Equal(1f, Time.timeScale);
        Assert.NotNull(GameObject.Find("StopButtonCanvas1"));
        Assert.True(flipper.activeSelf);
        // 1.2 s later the item is gone and the special fireball exists.
        Host.Run(1.2f);
        Assert.Equal(0, Count("SpAttackItem"));
        var fireball = GameObject.FindWithTag("SpecialFireball");
        Assert.NotNull(fireball);
        Host.Run(2.1f);
        // The fireball ends at the boss's y of 10, to three decimals, so it homes onto the boss;
        // hitting the boss removes it.
        Assert.Equal(10f, fireball.transform.position.y, 3);
        Hit(fireball, boss);
        Assert.Equal(0, Count("SpecialFireball"));
    }

    [Fact]
    public void Key_DropsAndOpensTheTownDoor()
    {
        var ball = Body("PlayerBall", "Player");
        var door = Obj("Twon_a_door").AddComponent<Town_a_Door_OnOff>();
        door.doorObj = Obj("Door");
        var chest = Body("KeyChest", "Untagged", true).AddComponent<keyDrop>();
        chest.percent = 100;
        var key = Prefab("Key", typeof(Collider2D), typeof(Rigidbody2D));
        key.GetComponent<Collider2D>().isTrigger = true;
        key.AddComponent<KeyGet>().deathEffPrefab = Effect();
        chest.keyPrefab = key;
        Obj("OtherKeyChest", "KeyDropFlag");
        Host.Frame();
        Host.Touch(ball, chest.gameObject);
        Host.Frame();
        Assert.Equal(0, Count("KeyDropFlag"));
        Host.Touch(ball, GameObject.FindWithTag("Key"));
        // The door object is still visible 0.25 s after pickup and off by 0.35 s, so it opens
        // after a short delay; the key is used up.
        Host.Run(0.25f);
        Assert.True(door.doorObj.activeSelf);
        Host.Run(0.1f);
        Assert.False(door.doorObj.activeSelf);
        Assert.Equal(0, Count("Key"));
    }

    [Fact]
    public void DropChances_ZeroPercentNever_HundredPercentAlways()
    {
        var ball = Body("PlayerBall", "Player");
        var piece = Obj("PieceDropper").AddComponent<gDrop>();
        piece.gGetFlagItemPrefab = Prefab("Piece", typeof(Rigidbody2D));
        var oneUp = Obj("OneUpDropper").AddComponent<PlayerPlusItemDrop>();
        oneUp.PPIDPrefab = Prefab("OneUp", typeof(Rigidbody2D));
        var chest = Body("KeyChest", "Untagged", true).AddComponent<keyDrop>();
        chest.keyPrefab = Prefab("Key", typeof(Rigidbody2D));
        var special = Body("SpecialChest", "Untagged", true).AddComponent<SpAttackDrop>();
        special.spAtPrefab = Prefab("Special", typeof(Rigidbody2D));
        Host.Frame();
        // At 0 % none of the 40 tries drops anything and at 100 % every try does. Counts carry
        // over from the 0 % pass, which adds nothing.
        foreach (int percent in new[] { 0, 100 })
        {
            piece.percent = percent; oneUp.percent = percent; chest.percent = percent; special.percent = percent;
            for (int i = 0; i < 40; i++)
            {
                piece.gGetItemDrop();
                oneUp.PPItemDrop();
                Hit(ball, chest.gameObject);
                Hit(ball, special.gameObject);
            }
            int expected = percent == 0 ? 0 : 40;
            foreach (var tag in new[] { "Piece", "OneUp", "Key", "Special" }) Assert.Equal(expected, Count(tag));
        }

        // The draw is 1 to 100, so at 99 % a draw of 100 still drops nothing.
        oneUp.percent = 99; chest.percent = 99; special.percent = 99;
        for (int i = 0; i < 2000; i++)
        {
            oneUp.PPItemDrop();
            // Each chest try is a touch followed by a part, so the next touch begins a new
            // contact.
            foreach (var dropper in new[] { chest.gameObject, special.gameObject }) { Host.Touch(ball, dropper); Host.Part(ball, dropper); }
        }
        // Each tag already holds 40 from the 100 % pass. At 99 %, 2000 draws miss about 20 times
        // on average. The window needs at least 1900 drops and at most 1999, so at least one miss
        // must occur.
        foreach (var tag in new[] { "OneUp", "Key", "Special" }) Assert.InRange(Count(tag), 40 + 1900, 40 + 1999);
    }

    [Fact]
    public void Fireballs_FlyToTheNearestTarget_AndHomeOnTheBallUntilStopped()
    {
        var ball = Body("PlayerBall", "Player");
        // The shooters stand at the origin. The near target is 5 units away and the far one 50, so
        // the boss fireball must pick the nearer; the ball at y = -6 is what the enemy fireball
        // homes on.
        ball.transform.position = new Vector3(0, -6, 0);
        var near = Body("NearTarget", "FireBallTarget");
        near.transform.position = new Vector3(3, 4, 0);
        Body("FarTarget", "FireBallTarget").transform.position = new Vector3(30, 40, 0);
        var boss = Obj("BossShooter").AddComponent<fireBall00Generator1>();
        boss.fireBallPrefab = Fireball<fireBall00Controller>("BossFireball");
        boss.startEffPrefab = Effect(); boss.time = 1f;
        var enemy = Obj("EnemyShooter").AddComponent<fireBall01Generator>();
        enemy.fireBallPrefab = Fireball<fireBall01Controller>("EnemyFireball");
        enemy.startEffPrefab = Effect(); enemy.rapidFireTime = 1f; enemy.startFireTime = 0f;
        var late = Obj("LateShooter").AddComponent<fireBall01Generator>();
        late.fireBallPrefab = Prefab("LateFireball", typeof(Rigidbody2D));
        late.startEffPrefab = Effect(); late.rapidFireTime = 1f; late.startFireTime = 3f;
        Host.Frame();
        Host.Run(1.25f);
        // At 1.25 s the late shooter, with its 3 s startFireTime, has not fired yet.
        Assert.Equal(0, Count("LateFireball"));
        var bossBall = GameObject.FindWithTag("BossFireball");
        var enemyBall = GameObject.FindWithTag("EnemyFireball");
        // The boss fireball's collider is off right after launch and on a second later.
        Assert.False(bossBall.GetComponent<Collider2D>().enabled);
        Host.Run(1f);
        Assert.True(bossBall.GetComponent<Collider2D>().enabled);
        // The enemy fireball has already dropped below y = -1 on its way toward the ball.
        Assert.True(enemyBall.transform.position.y < -1f);
        Host.Run(1.05f);
        // By 3.3 s the boss fireball sits on the near target at (3, 4), to three decimals.
        Assert.Equal(3f, bossBall.transform.position.x, 3);
        Assert.Equal(4f, bossBall.transform.position.y, 3);
        // The target is retagged Enemy before the hit, so the removal checked next is the one an
        // enemy contact causes.
        near.tag = "Enemy";
        Hit(bossBall, near);
        Assert.DoesNotContain(bossBall, GameObject.FindGameObjectsWithTag("BossFireball"));
        Hit(enemyBall, ball);
        Assert.DoesNotContain(enemyBall, GameObject.FindGameObjectsWithTag("EnemyFireball"));

        // After StopFire, 6 s later the shooter object itself is gone and no enemy fireballs
        // remain.
        enemy.StopFire();
        Host.Run(6f);
        Assert.Null(GameObject.Find("EnemyShooter"));
        Assert.Equal(0, Count("EnemyFireball"));
    }

    [Fact]
    public void Fireballs_TwinGeneratorAndAnimatedGeneratorFire()
    {
        Body("Target", "FireBallTarget");
        var twin = Obj("Twin").AddComponent<fireBall00Generator2>();
        twin.fireBallPrefab = Fireball<fireBall00Controller>("TwinFireball");
        twin.startEffPrefab = Effect(); twin.time = 1f;
        var chara = Obj("Chara").AddComponent<fireBall00Generator1_chara02>();
        chara.fireBallPrefab = Fireball<fireBall00Controller>("CharaFireball");
        chara.startEffPrefab = Effect(); chara.time = 1f;
        chara.spineAnim = Obj("CharaSpine");
        var spine = chara.spineAnim.AddComponent<Spine.Unity.SkeletonAnimation>();
        Host.Frame();
        // Both generators fire once their 1 s time is up. The chara generator plays 01atk at 1.05
        // s and is back on 00idle by 1.4 s, and each generator has fired exactly once.
        Host.Run(1.05f);
        Assert.Equal("01atk", spine.state.GetCurrent(0).Animation.Name);
        Host.Run(0.35f);
        Assert.Equal("00idle", spine.state.GetCurrent(0).Animation.Name);
        Assert.Equal(1, Count("TwinFireball"));
        Assert.Equal(1, Count("CharaFireball"));
    }

    [Fact]
    public void SummonItemsBringTwoSubPlayersThatVanish_AndComeBack()
    {
        var ball = Body("PlayerBall", "Player");
        var sub = Prefab("SubPlayer", typeof(Collider2D));
        // The sub player prefab holds a child that removes it after destroyTime, here 2 s.
        var vanish = Obj("SubPlayerBody", null, sub).AddComponent<SubPlayer_Destroy>();
        vanish.destroyTime = 2f; vanish.deathEffPrefab = Effect();
        var solo = Body("SoloSummon", "Untagged", true).AddComponent<SubPlayer_Summon_Solo>();
        var twin = Body("TwinSummon", "Untagged", true).AddComponent<SubPlayer_Summon_Twin>();
        twin.twinObj = Obj("TwinMark");
        // Both summon classes get the same settings by field name, so each must declare every one
        // of these fields.
        foreach (var summon in new MonoBehaviour[] { solo, twin })
        {
            Host.SetField(summon, "summonItem", Obj(summon.name + "Item"));
            Host.SetField(summon, "subPlayerPrefab1", sub);
            Host.SetField(summon, "subPlayerPrefab2", sub);
            Host.SetField(summon, "startSpwanTime", 1f);
            Host.SetField(summon, "subPlayerActiveTime", 2f);
            Host.SetField(summon, "reSpwanTime", 1f);
            Host.SetField(summon, "spawnEffPrefab", Effect());
            Host.SetField(summon, "getEffPrefab", Effect());
        }
        Host.Frame();
        Assert.Null(GameObject.Find("SoloSummonItem"));
        Host.Run(1.35f);
        Assert.NotNull(GameObject.Find("SoloSummonItem"));

        Host.Touch(ball, solo.gameObject);
        Host.Touch(ball, twin.gameObject);
        // Each summon brings two sub players (prefabs 1 and 2 are the same), so the two touches
        // give four.
        Assert.Equal(4, Count("SubPlayer"));
        Assert.Null(GameObject.Find("TwinSummonItem"));
        // The twin summon also hides TwinMark along with its item.
        Assert.Null(GameObject.Find("TwinMark"));
        // At 2.05 s all four are gone, since subPlayerActiveTime and destroyTime are both 2 s.
        Host.Run(2.05f);
        Assert.Equal(0, Count("SubPlayer"));
        // 1.3 s more covers the 1 s reSpwanTime, so the item and the mark return.
        Host.Run(1.3f);
        Assert.NotNull(GameObject.Find("SoloSummonItem"));
        Assert.NotNull(GameObject.Find("TwinMark"));
    }

    [Fact]
    public void Followers_KeepTheirOffsetAndCloseInOnTheBall()
    {
        var ball = Obj("PlayerBall", "Player");
        ball.transform.position = new Vector3(2, 3, 0);
        // The follower sits at target plus offset: after the ball moves to (5, 5) it must be at
        // (5, 4).
        var follow = Obj("Shadow").AddComponent<PlayerBallFollow1>();
        follow.objTarget = ball; follow.offset = new Vector3(0, -1, 0);
        // The chaser is given no target. It starts 5 units right of the ball's new x and, after 1
        // s, must have closed in without passing x = 5.
        var chaser = Obj("SubPlayer", "SubPlayer").AddComponent<PlayerBallFollow2>();
        chaser.transform.position = new Vector3(10, 3, 0);
        Host.Frame();
        ball.transform.position = new Vector3(5, 5, 0);
        Host.Run(1f);
        Assert.Equal(5f, follow.transform.position.x);
        Assert.Equal(4f, follow.transform.position.y);
        Assert.InRange(chaser.transform.position.x, 5f, 9f);
    }
}
