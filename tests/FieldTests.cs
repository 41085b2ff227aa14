// Enemies, items and drops, map travel, timed areas.
using System;
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scenes;

public class FieldTests : World
{
    [Fact]
    public void KilledEnemy_ScoresDropsHidesAndComesBackWithFullHp()
    {
        var ball = Field(999f);
        var enemyObj = GameObject.Find("Enemy");
        var enemy = enemyObj.GetComponent<EnemyHealth>();
        // Tag the drop prefab so Count can find its copies.
        enemy.dropItemPrefab.tag = "Coin";
        // Both flags turn on extra drops; each should give exactly one copy.
        enemy.galleryflag = true;
        enemyObj.AddComponent<gDrop>().gGetFlagItemPrefab = Prefab("Piece", typeof(Rigidbody2D));
        enemy.PlyPlusItemflag = true;
        enemyObj.AddComponent<PlayerPlusItemDrop>().PPIDPrefab = Prefab("OneUp", typeof(Rigidbody2D));
        Host.Frame();
        Host.Touch(ball, Body("DeadZone", "Destroy", true)); // a life lost first
        // Keep the start position, then move the enemy so the respawn check shows it goes back.
        var spawn = enemyObj.transform.position;
        enemyObj.transform.position = new Vector3(2, 3, 0);

        Hit(ball, enemyObj);
        // Three HP: one hit leaves 2, and the slider follows the HP.
        Assert.Equal(2, enemy.enemyHP);
        Assert.Equal(2f, enemy.hpSlider.value);
        Hit(ball, enemyObj);
        Hit(ball, enemyObj);
        Assert.Equal(0f, enemy.hpSlider.value);
        // The death effect shows at once, but the enemy stays until about 0.3 s later.
        Assert.NotNull(GameObject.Find("Effect"));
        Assert.NotNull(GameObject.Find("Enemy"));
        Host.Run(0.3f);
        Assert.Null(GameObject.Find("Enemy"));
        // One defeat gives 500 points and two coins.
        Assert.Equal(500f, ScoreManager.score);
        Assert.Equal(2, Count("Coin"));
        Assert.Equal(1, Count("Piece"));
        Assert.Equal(1, Count("OneUp"));

        // 2.7 s after the hits it is back at its start with 3 HP and a full slider.
        Host.Run(2.4f);
        Assert.NotNull(GameObject.Find("Enemy"));
        Assert.Equal(spawn.x, enemyObj.transform.position.x);
        Assert.Equal(spawn.y, enemyObj.transform.position.y);
        Assert.Equal(3, enemy.enemyHP);
        Assert.Equal(3f, enemy.hpSlider.value);
    }

    [Fact]
    public void Enemy_HpReachesZeroOnce_ExtraHitsScoreNothing()
    {
        var ball = Field(999f);
        var enemyObj = GameObject.Find("Enemy");
        Host.Frame();
        // Six hits on a 3 HP enemy must still score the 500 only once.
        for (int i = 0; i < 6; i++) Hit(ball, enemyObj);
        Host.Run(0.5f);
        Assert.Equal(500f, ScoreManager.score);
        Assert.Equal(0f, enemyObj.GetComponent<EnemyHealth>().hpSlider.value);
    }

    [Fact]
    public void StuckThreeSeconds_PassesThroughForTwo_AndGetsNoHitsMeanwhile()
    {
        var ball = Field(999f);
        var enemyObj = GameObject.Find("Enemy");
        var bumper = Body("Bumper", "Untagged");
        bumper.AddComponent<BoundObj_Collision>();
        var townsman = Body("Townsman", "Untagged");
        var people = townsman.AddComponent<TownPeopleHealth>();
        people.dropItemPrefab = Prefab("Apple", typeof(Rigidbody2D));
        var encount = GameObject.Find("EncountEnemy");
        encount.GetComponent<EncountEnemyHealth>().enemyHP = 9;
        Host.Frame();
        foreach (var stuck in new[] { enemyObj, bumper, townsman }) Host.Touch(ball, stuck);
        // After 2.9 s of contact the enemy is still solid; by 3.1 s all three are not.
        Host.Run(2.9f);
        Assert.Equal(6, Count("Apple")); // the townsman drops on the first touch
        Assert.True(enemyObj.GetComponent<Collider2D>().enabled);
        Host.Run(0.2f);
        foreach (var stuck in new[] { enemyObj, bumper, townsman }) Assert.False(stuck.GetComponent<Collider2D>().enabled);

        foreach (var stuck in new[] { enemyObj, bumper, townsman }) Host.Part(ball, stuck);
        // Touch reports no contact while passing through. The HP stays at 2, so only the first
        // touch counted as a hit.
        Assert.False(Host.Touch(ball, enemyObj));
        Assert.Equal(2, enemyObj.GetComponent<EnemyHealth>().enemyHP);
        // About two seconds later every collider is back and hits count again.
        Host.Run(2.1f);
        foreach (var stuck in new[] { enemyObj, bumper, townsman }) Assert.True(stuck.GetComponent<Collider2D>().enabled);
        Hit(ball, enemyObj);
        Assert.Equal(1, enemyObj.GetComponent<EnemyHealth>().enemyHP);

        // Two touches of two seconds each don't add up to being stuck.
        var brief = new[] { encount, bumper, townsman };
        foreach (var touched in brief) Host.Touch(ball, touched);
        Host.Run(2f);
        foreach (var touched in brief) Host.Part(ball, touched);
        foreach (var touched in brief) Host.Touch(ball, touched);
        Host.Run(2f);
        foreach (var touched in brief) Assert.True(touched.GetComponent<Collider2D>().enabled);
    }

    [Fact]
    public void ContactEffects_AtTheContactPointAndBumperSe()
    {
        var ball = Body("PlayerBall", "Player");
        var townsman = Body("Townsman", "Untagged");
        var touch = townsman.AddComponent<TownPeopleTouch>();
        touch.touchEffPrefab = Prefab("TouchEffect", typeof(ParticleSystem));
        touch.faceEffPrefab = Prefab("FaceEffect", typeof(ParticleSystem));
        // The effect copies this scale, which the check below reads as x 2.
        touch.touchEf_scale = new Vector3(2, 2, 2);
        var damaged = Body("Damaged", "Untagged");
        damaged.AddComponent<EnemyDamege>().damegeEffPrefab = Prefab("DamageEffect", typeof(ParticleSystem));
        var guard = Body("Guard", "Untagged");
        guard.AddComponent<EnemyGuard>().guardEffPrefab = Prefab("GuardEffect", typeof(ParticleSystem));
        var bumper = Body("Bumper", "Untagged");
        bumper.AddComponent<AudioSource>();
        bumper.AddComponent<BoundObj_SE>();
        // Ball at x 2. The touch effect is expected at x 1, the contact point, not at either body.
        ball.transform.position = new Vector3(2, 0, 0);
        Host.Frame();

        foreach (var other in new[] { townsman, damaged, guard, bumper }) Hit(ball, other);
        Assert.Equal(1f, GameObject.FindWithTag("TouchEffect").transform.position.x);
        Assert.Equal(2f, GameObject.FindWithTag("TouchEffect").transform.localScale.x);
        Assert.Equal(townsman.transform, GameObject.FindWithTag("FaceEffect").transform.parent);
        Assert.Equal(1, Count("DamageEffect"));
        Assert.Equal(1, Count("GuardEffect"));
        Assert.Equal(1, bumper.GetComponent<AudioSource>().oneShotsPlayed);
        // The damage effect is gone within 5.1 s.
        Host.Run(5.1f);
        Assert.Equal(0, Count("DamageEffect"));
    }

    [Fact]
    public void ItemBreaksScoresAndRespawns_DropIsCollectableAfterAFifthOfASecond()
    {
        var ball = Field(999f);
        var item = GameObject.Find("Item");
        var drop = GameObject.Find("DropItem");
        Host.Frame();
        // Not collectable yet. By 0.3 s after the break below it can be collected.
        Assert.False(Host.Touch(ball, drop));
        var spawn = item.transform.position;
        item.transform.position = new Vector3(4, 4, 0);

        Hit(ball, item);
        Host.Run(0.3f);
        Assert.Null(GameObject.Find("Item"));
        Assert.Equal(100f, ScoreManager.score);
        // Collecting the drop adds 10 to the 100 for breaking the item.
        Assert.True(Host.Touch(ball, drop));
        Host.Frame();
        Assert.Null(GameObject.Find("DropItem"));
        Assert.Equal(110f, ScoreManager.score);
        // At 2.7 s after the hit the item is back at its start with 1 HP.
        Host.Run(2.4f);
        Assert.NotNull(GameObject.Find("Item"));
        Assert.Equal(spawn.x, item.transform.position.x);
        Assert.Equal(1, item.GetComponent<ItemHealth>().itemHP);
    }

    [Fact]
    public void Drops_FadeAwayAfterTheirTime_AndAreDrawnToASubPlayer()
    {
        Field(999f);
        var subPlayer = Body("SubPlayer", "SubPlayer");
        subPlayer.transform.position = new Vector3(5, 0, 0);
        var range = Body("SubPlayerRange", "SubPlayerRange", true);
        var drop = Body("Coin", "DropItem", true).AddComponent<DropItemHealth>();
        // destroyTime is 1. It is half faded at 1.25 s in total and gone by 1.45 s.
        drop.itemHP = 1; drop.destroyTime = 1f; drop.deathEffPrefab = Effect();
        var sprite = Obj("CoinSprite", null, drop.gameObject).AddComponent<SpriteRenderer>();
        Host.Run(0.3f);
        // Touching the range pulls the drop toward the SubPlayer at x 5; half a second later it is
        // part way there.
        Host.Touch(drop.gameObject, range);
        Host.Run(0.5f);
        Assert.InRange(drop.transform.position.x, 0.5f, 5f);
        Host.Run(0.45f);
        Assert.True(sprite.color.a < 1f && sprite.color.a > 0f);
        Host.Run(0.2f);
        Assert.Null(GameObject.Find("Coin"));
    }

    [Fact]
    public void Generators_DropApplesOnAHit_LaunchBalloonsEverySpan_DropCollisionComesOn()
    {
        var ball = Body("PlayerBall", "Player");
        var tree = Body("AppleTree", "Untagged").AddComponent<AppleGenerator>();
        tree.applePrefab = Prefab("Apple", typeof(Rigidbody2D));
        var balloons = Obj("Balloons").AddComponent<BallonGenerator>();
        balloons.ballonPrefab = Prefab("Balloon");
        var coin = Body("Coin", "Untagged");
        coin.AddComponent<DropItemCollsionOn>();
        Host.Frame();
        Assert.False(coin.GetComponent<Collider2D>().enabled);
        Hit(ball, tree.gameObject);
        // With the default range a hit drops 5 to 7 apples, each starting between y 11 and 12.
        Assert.InRange(Count("Apple"), 5, 7);
        foreach (var apple in GameObject.FindGameObjectsWithTag("Apple"))
            Assert.InRange(apple.transform.position.y, 11f, 12f);
        // By 3.1 s the coin's collision is on and three balloons have been launched from y -7.
        Host.Run(3.1f);
        Assert.True(coin.GetComponent<Collider2D>().enabled);
        Assert.Equal(3, Count("Balloon"));
        Assert.Equal(-7f, GameObject.FindWithTag("Balloon").transform.position.y);

        var drops = new System.Collections.Generic.HashSet<int>(); // apple_max itself comes too
        // Forty fresh trees, so the upper bound has plenty of draws to turn up; each tree is new
        // so earlier hits don't carry over.
        for (int i = 0; i < 40; i++)
        {
            var another = Body("AppleTree", "Untagged").AddComponent<AppleGenerator>();
            another.applePrefab = tree.applePrefab; another.apple_min = 6; another.apple_max = 7;
            Host.Frame();
            int before = Count("Apple");
            Hit(ball, another.gameObject);
            drops.Add(Count("Apple") - before);
        }
        Assert.Contains(7, drops);
    }

    [Fact]
    public void TravelTag_PlaysStairsFadesBgmAndLoadsTheMapWithTheBall()
    {
        var ball = Field(999f);
        var stairs = Body("Stairs", "Dungeon_a_In", true);
        var bgm = GameObject.FindWithTag("Audio").GetComponent<AudioSource>();
        Host.Frame();
        Host.Touch(ball, stairs);
        // The stairs sound plays on the ball's second AudioSource.
        Assert.Equal(1, ball.GetComponents<AudioSource>()[1].oneShotsPlayed);
        Host.Frame();
        // The BGM starts fading a frame after the touch, and the map loads within 0.05 s more.
        Assert.True(bgm.volume < 1f);
        Assert.NotEqual("Dungeon_a00_Scene", Scene);
        Host.Run(0.05f);
        Assert.Equal("Dungeon_a00_Scene", Scene);
        // The ball lands at (7, 6), the same point the B1F countdown uses.
        Assert.Equal(7f, ball.transform.position.x);
        Assert.Equal(6f, ball.transform.position.y);
        Assert.Equal(1f, ball.transform.rotation.w); // upright, not a zero rotation
        Assert.True(ball.activeSelf);
    }

    [Fact]
    public void Fades_TriggersSlowTimeAndFade_WarpFadesOutAndBack_PlaceNameFades()
    {
        var ball = Body("PlayerBall", "Player");
        var black = FadePanel("FadeOutPanel_Black").GetComponent<Image>();
        var warpPanel = Picture<WarpFadeManager>("FadeOutPanel_Warpfade");
        Host.SetField(warpPanel, "Background", warpPanel.GetComponent<Image>());
        var warp = warpPanel.GetComponent<Image>();
        var blackTrigger = Body("ToBlack", "Untagged", true);
        blackTrigger.AddComponent<FadeOutTrigger_Black>();
        var white = FadePanel("FadeOutPanel_White").GetComponent<Image>();
        var whiteTrigger = Body("ToWhite", "Untagged", true);
        whiteTrigger.AddComponent<FadeOutTrigger_White>();
        var warpTrigger = Body("Warp", "Untagged", true);
        warpTrigger.AddComponent<WarpFadeTrigger>();
        warpTrigger.AddComponent<AudioSource>();
        warpTrigger.AddComponent<Warp_SE>();
        var fadeIn = Picture<FadeInManager>("FadeInPanel");
        Host.SetField(fadeIn, "Background", fadeIn.GetComponent<Image>());
        var placeName = Picture<PlaceNameManager>("PlaceName");
        placeName.GetComponent<Image>().enabled = true;
        Host.Frame();
        Assert.Equal(1f, fadeIn.GetComponent<Image>().canvasRenderer.GetAlpha(), 1);

        Host.Touch(ball, blackTrigger);
        // Each trigger slows time to 0.01. It is set back to 1 by hand so the next trigger's
        // change shows.
        Assert.Equal(0.01f, Time.timeScale);
        Host.Run(0.3f);
        Time.timeScale = 1f;
        Host.Touch(ball, whiteTrigger);
        Assert.Equal(0.01f, Time.timeScale);
        Host.Run(0.3f);
        // After 0.3 s the black panel is fully opaque, while the white one is only part way.
        Assert.Equal(1f, black.canvasRenderer.GetAlpha());
        Assert.InRange(white.canvasRenderer.GetAlpha(), 0.5f, 0.7f);
        Assert.NotNull(GameObject.Find("PlaceName")); // its wait is scaled
        Time.timeScale = 1f;
        Host.Run(1.3f);
        Assert.Null(GameObject.Find("PlaceName"));
        Assert.False(fadeIn.GetComponent<Image>().enabled);
        // By this point the fade-in panel, opaque at the start, is transparent and turned off.
        Assert.Equal(0f, fadeIn.GetComponent<Image>().canvasRenderer.GetAlpha());

        Host.Touch(ball, warpTrigger);
        Assert.Equal(1, warpTrigger.GetComponent<AudioSource>().oneShotsPlayed);
        Host.Run(0.35f);
        Assert.True(warp.enabled);
        // 0.35 s after the warp the panel is opaque; it clears within 0.65 s more and turns off
        // after that.
        Assert.Equal(1f, warp.canvasRenderer.GetAlpha());
        Time.timeScale = 1f; // the travel that comes with a warp puts time back
        Host.Run(0.65f);
        Assert.Equal(0f, warp.canvasRenderer.GetAlpha(), 2);
        Host.Run(0.35f);
        Assert.False(warp.enabled);
    }

    [Fact]
    public void EachCountdown_EndsInItsExitMapWithTheBallAtItsExitPoint()
    {
        var ball = Field(999f);
        var bgm = GameObject.FindWithTag("Audio").GetComponent<AudioSource>();
        var areas = new (Type script, string scene, float x, float y)[]
        {
            (typeof(CountDown_EnBattle_a), "OutField_a_Scene", 6.95f, 20.3f),
            (typeof(CountDown_EnBattle_b), "OutField_b_Scene", -2.5f, 22f),
            (typeof(CountDown_Sky), "OutField_a_Scene", 2.7f, 27f),
            (typeof(CountDown_BigTree), "OutField_a_Scene", 6.85f, 9.68f),
            (typeof(CountDown_Town_a), "OutField_b_Scene", 7.2f, -1.6f),
            (typeof(CountDown_Town_a_Room), "Town_a_Scene", -3.6f, 5.2f),
            (typeof(CountDown_Dungeon_a_B1F), "Dungeon_a00_Scene", 7f, 6f),
        };
        foreach (var area in areas)
        {
            // A fresh scene named "Area" on each pass, so Scene stays "Area" until the countdown's
            // exit loads.
            UnityEngine.SceneManagement.SceneManager.LoadScene("Area");
            var label = Obj(area.script.Name);
            label.AddComponent<TMPro.TextMeshProUGUI>();
            var se = label.AddComponent<AudioSource>();
            // totalTime 3 shows "3" on the first frame. At 4.6 s it shows "0": time is slowed, the
            // black fade is on, the BGM is silent, and the map has not changed yet.
            Host.SetField(AddScript(label, area.script), "totalTime", 3f);
            Host.Frame();
            Assert.Equal("3", label.GetComponent<TMPro.TextMeshProUGUI>().text);
            Host.Run(4.6f);
            Assert.Equal("0", label.GetComponent<TMPro.TextMeshProUGUI>().text);
            Assert.Equal(0.01f, Time.timeScale);
            Assert.Equal("Area", Scene);
            Assert.True(GameObject.Find("FadeOutPanel_Black").GetComponent<Image>().enabled);
            Assert.Equal(0f, bgm.volume);
            // By 8.7 s in total the sound has played once, the exit map is loaded, the ball is at
            // its exit point and time is back to 1.
            Host.Run(4.1f);
            Assert.Equal(1, se.oneShotsPlayed);
            Assert.Equal(area.scene, Scene);
            Assert.Equal(area.x, ball.transform.position.x, 3);
            Assert.Equal(area.y, ball.transform.position.y, 3);
            Assert.Equal(1f, Time.timeScale);
            UnityEngine.Object.Destroy(label);
        }
    }
}
