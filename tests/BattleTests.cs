// Encounters, mini bosses and bosses, gallery pieces.
using System;
using System.Globalization;
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scenes;

public class BattleTests : World
{
    /// <summary>
    /// The objects the encounter and win scripts hide and bring back; each test checks every name
    /// is missing from the scene and then present again.
    /// </summary>
    static readonly string[] Ui = { "Player", "ScoreCanvas", "ButtonCanvas", "StopButtonCanvas1", "StopButtonCanvas2" };

    /// <summary>
    /// Creates the canvases these scripts look up. PieceGetCanvas and ZankiCanvas are left out of
    /// Ui so they can be checked on their own.
    /// </summary>
    static void Canvases()
    {
        foreach (var name in new[] { "Player", "ScoreCanvas", "ButtonCanvas", "LvUpCanvas", "PieceGetCanvas", "ZankiCanvas" }) Obj(name);
    }

    /// <summary>
    /// Second argument is the tag. The mini-boss test looks up "Flipper_R" by tag, and the boss
    /// test looks up "FlipperL" by name.
    /// </summary>
    static GameObject[] Flippers() => new[] { Obj("FlipperL", "Flipper_L"), Obj("FlipperR", "Flipper_R") };

    [Fact]
    public void BossDefeat_ScoresSavesItsFlagsAndGoesToTheWinEvent()
    {
        var ball = Field(999f);
        var flippers = Flippers();
        var boss = GameObject.Find("Boss");
        var health = boss.GetComponent<BossEnemyHealth>();
        // Only the flags set here should be saved. The defeat assertions check that GalleryFlags10
        // and ExBoss2Won stay unwritten.
        health.galleryflag09 = true;
        health.exBoss1_Won = true;
        // One frame first, so the scripts have started before the first hit.
        Host.Frame();
        // Four hits leave the slider at 1 and time at normal speed, so the fifth hit is the
        // defeating one.
        for (int i = 0; i < 4; i++) Hit(ball, boss);
        Assert.Equal(1f, health.hpSlider.value);
        Assert.Equal(1f, Time.timeScale);

        Hit(ball, boss);
        // Defeat slows time to a tenth and adds 10000 points, which is enough to show "Lv.3".
        Assert.Equal(0.1f, Time.timeScale);
        Assert.Equal(10000f, ScoreManager.score);
        Assert.Equal("Lv.3", Text("LevelLabel"));
        Assert.Equal(1, PlayerPrefs.GetInt("GalleryFlags09"));
        Assert.Equal(1, PlayerPrefs.GetInt("ExBoss1Won"));
        Assert.False(PlayerPrefs.HasKey("GalleryFlags10") || PlayerPrefs.HasKey("ExBoss2Won"));
        Assert.True(GameObject.Find("Win_Exit_Block").GetComponent<Collider2D>().enabled);
        // GameObject.Find returns only active objects. Null here means hidden, and flippers[0] is
        // still held to check that it comes back.
        Assert.Null(GameObject.Find("StopButtonCanvas1"));
        Assert.Null(GameObject.Find("FlipperL"));
        Assert.False(boss.GetComponent<Collider2D>().enabled);

        // Move the ball away so the position check after the wait shows where the defeat put it.
        ball.transform.position = new Vector3(-5, -5, 0);
        Host.Run(5.2f);
        Assert.True(GameObject.Find("FadeOutPanel_White").GetComponent<Image>().enabled);
        Assert.Equal("BossWinEvent", Scene);
        Assert.Null(GameObject.Find("Boss"));
        // The win event puts the ball at x 8.64, compared to three decimal places.
        Assert.Equal(8.64f, ball.transform.position.x, 3);
        Assert.Equal(1f, Time.timeScale);
        Assert.NotNull(GameObject.Find("StopButtonCanvas2"));
        Assert.True(flippers[0].activeSelf && flippers[1].activeSelf);
    }

    [Fact]
    public void MiniBossDefeats_SlowDownAndMoveOnToTheirBossMaps()
    {
        var ball = Field(999f);
        var flippers = Flippers();
        var block = GameObject.Find("Win_Exit_Block").GetComponent<Collider2D>();
        // Both mini-boss scripts run the same steps, and each one leads to its own boss map.
        foreach (var (script, scene) in new[] { (typeof(MiniBossHealth1), "BossBattle_a_Scene"), (typeof(MiniBossHealth2), "BossBattle_b_Scene") })
        {
            var miniBoss = Body("MiniBoss", "Untagged");
            var health = AddScript(miniBoss, script);
            // Two HP, so the two hits below defeat it.
            Host.SetField(health, "enemyHP", 2);
            Host.SetField(health, "hpSlider", HpBar(miniBoss));
            Host.SetField(health, "deathEffPrefab", Effect());
            Host.Frame();
            // Turned off on every pass, so the check that follows shows this defeat turned it on,
            // not the previous one.
            block.enabled = false;
            Hit(ball, miniBoss);
            Hit(ball, miniBoss);
            Assert.Equal(0.1f, Time.timeScale);
            Assert.True(block.enabled);
            Assert.Null(GameObject.Find("StopButtonCanvas2"));
            Assert.Null(GameObject.FindWithTag("Flipper_R"));
            Host.Run(5.2f);
            Assert.Equal(scene, Scene);
            Assert.Null(GameObject.Find("MiniBoss"));
            // Both mini bosses leave the ball at (-8, 11.3) on the next map.
            Assert.Equal(-8f, ball.transform.position.x, 3);
            Assert.Equal(11.3f, ball.transform.position.y, 3);
            Assert.Equal(1f, Time.timeScale);
            Assert.True(flippers[1].activeSelf);
            Assert.True(GameObject.Find("FadeOutPanel_White").GetComponent<Image>().enabled);
        }
    }

    [Fact]
    public void Encounters_HideTheUiForThreeSecondsThenLoadTheBattleMap()
    {
        Canvases();
        Obj("StopButtonCanvas1");
        Obj("StopButtonCanvas2");
        var sounds = Obj("EncountSE");
        // Two sources. After all six events each has played exactly one sound, not one per event.
        sounds.AddComponent<AudioSource>();
        sounds.AddComponent<AudioSource>();
        sounds.AddComponent<EncountEventSE>();
        var events = new (Type script, string scene)[]
        {
            (typeof(EncountEvent00Script), "Dungeon_b01_Scene"), (typeof(EncountEvent00Script_Z), "BossBattle_a_Z_Scene"),
            (typeof(EncountEvent01Script), "EncountBattle_a_Scene"), (typeof(EncountEvent02Script), "Dungeon_d01_Scene"),
            (typeof(EncountEvent02Script_Z), "BossBattle_b_Z_Scene"), (typeof(EncountEvent03Script), "EncountBattle_b_Scene"),
        };
        foreach (var (script, scene) in events)
        {
            AddScript(Obj("Event"), script);
            Host.Frame();
            // The UI is hidden, but PieceGetCanvas stays visible.
            foreach (var name in Ui) Assert.Null(GameObject.Find(name));
            Assert.NotNull(GameObject.Find("PieceGetCanvas"));
            // 2.9 s is too early and 3.1 s is too late, which brackets the three-second wait to
            // within 0.1 s either way.
            Host.Run(2.9f);
            Assert.NotEqual(scene, Scene);
            Host.Run(0.2f);
            Assert.Equal(scene, Scene);
            foreach (var name in Ui) Assert.NotNull(GameObject.Find(name));
        }
        var se = sounds.GetComponents<AudioSource>();
        Assert.Equal(1, se[0].oneShotsPlayed);
        Assert.Equal(1, se[1].oneShotsPlayed);
    }

    [Fact]
    public void BossWinEvent_PlaysItsSounds_ReturnsToFieldA_AndTheWarpAppears()
    {
        Canvases();
        Obj("StopButtonCanvas1");
        Obj("StopButtonCanvas2");
        FadePanel("FadeOutPanel_Black");
        var sounds = Obj("WinSE");
        // Four sources in order. The first plays at once, the second and third by 1.6 s, and the
        // fourth by 5.3 s.
        for (int i = 0; i < 4; i++) sounds.AddComponent<AudioSource>();
        sounds.AddComponent<BossWinSE>();
        Obj("WinEvent").AddComponent<BossWinEventScript>();
        var warp = Obj("Warp").AddComponent<BossWarp_On>();
        warp.warpObj = Obj("WarpGate");
        warp.warpObj.SetActive(false);
        Host.Frame();
        foreach (var name in Ui) Assert.Null(GameObject.Find(name));
        // ZankiCanvas is hidden too, although it is not in Ui.
        Assert.Null(GameObject.Find("ZankiCanvas"));
        var se = sounds.GetComponents<AudioSource>();
        Assert.Equal(new[] { 1, 0, 0, 0 }, Array.ConvertAll(se, s => s.oneShotsPlayed));
        Host.Run(1.6f);
        Assert.Equal(new[] { 1, 1, 1, 0 }, Array.ConvertAll(se, s => s.oneShotsPlayed));
        Host.Run(3.7f);
        Assert.Equal(1, se[3].oneShotsPlayed);
        Assert.True(GameObject.Find("FadeOutPanel_Black").GetComponent<Image>().enabled);
        // At 6.15 s in total the event has loaded OutField_a_Scene and shown the UI again.
        Host.Run(0.85f);
        Assert.Equal("OutField_a_Scene", Scene);
        foreach (var name in Ui) Assert.NotNull(GameObject.Find(name));
        Assert.NotNull(GameObject.Find("ZankiCanvas"));

        // The gate was made inactive above. A zero argument has to switch it on without waiting
        // for any frame.
        warp.BossWarpOn(0f);
        Assert.True(warp.warpObj.activeSelf);
    }

    [Fact]
    public void EncountEnemy_FallsAndDrops_FloatsBack_EffectOnTouch_CameraAttachFollows()
    {
        var ball = Field(999f);
        var encount = GameObject.Find("EncountEnemy");
        // Tag the drop prefab so Count can find its copies.
        encount.GetComponent<EncountEnemyHealth>().dropItemPrefab.tag = "Coin";
        var mover = Body("Floating", "Untagged");
        // Off at the start, so the later check shows the mover turned its own collider on.
        mover.GetComponent<Collider2D>().enabled = false;
        var move = mover.AddComponent<EncountEnemyMove>();
        move.spawmTime = 1f;
        move.shadowGraf = Obj("Shadow");
        var effect = Body("EncountMark", "Untagged", true);
        effect.AddComponent<Encount_Ef_On>().encountEffPrefab = Prefab("EncountEffect", typeof(ParticleSystem));
        var camera = Obj("Main Camera");
        camera.transform.position = new Vector3(1, 2, -10);
        var attached = Obj("Banner");
        // The banner is parented to the camera and takes its z of -10. After 0.35 + 0.7 + 2 = 3.05
        // s it is past its 3 s wait and removed.
        attached.AddComponent<CameraAttach>().wait = 3f;
        Host.Frame();
        Assert.Equal(camera.transform, attached.transform.parent);
        Assert.Equal(-10f, attached.transform.position.z);

        Hit(ball, encount);
        Hit(ball, encount);
        // The collider goes off at once, but the object stays for a short while before it is
        // removed.
        Assert.False(encount.GetComponent<Collider2D>().enabled);
        Host.Run(0.35f);
        Assert.Null(GameObject.Find("EncountEnemy"));
        Assert.Equal(1000f, ScoreManager.score);
        Assert.Equal(6, Count("Coin"));

        Host.Touch(ball, effect);
        Assert.Equal(1, Count("EncountEffect"));
        // Pushed off to (3, 3); within 0.7 s it is back at x 0 while its shadow is not.
        mover.transform.position = new Vector3(3, 3, 0);
        Host.Run(0.7f);
        Assert.True(mover.GetComponent<Collider2D>().enabled);
        Assert.Equal(0f, mover.transform.position.x);
        Assert.NotEqual(0f, move.shadowGraf.transform.position.x);
        Host.Run(2f);
        Assert.Null(GameObject.Find("Banner"));
    }

    [Fact]
    public void EachPieceSavesItsFlagAndShowsPieceGetInTheSystemLanguage()
    {
        // With a zh-CN UI culture only the "cnS" image should react; the "en" one stays silent.
        CultureInfo.CurrentUICulture = CultureInfo.GetCultureInfo("zh-CN");
        var ball = Body("PlayerBall", "Player");
        Obj("GalleryFlags").AddComponent<GalleryFlags>();
        foreach (var lang in new[] { "en", "jp", "cnS", "cnT" }) Picture<PieceGet>("PieceGetImage_" + lang);
        var pieces = new[] { typeof(gGetFlag01), typeof(gGetFlag02), typeof(gGetFlag03), typeof(gGetFlag04),
                             typeof(gGetFlag05), typeof(gGetFlag06), typeof(gGetFlag07), typeof(gGetFlag08) };
        foreach (var piece in pieces) AddScript(Body(piece.Name, "Untagged", true), piece);
        Host.Frame();
        var shown = GameObject.Find("PieceGetImage_cnS");
        // Pieces are numbered 1 to 8 and keys use two digits: i = 1 gives "GalleryFlags01".
        for (int i = 1; i <= 8; i++)
        {
            // The key is absent until its own piece is touched, so no piece writes another's flag.
            Assert.False(PlayerPrefs.HasKey($"GalleryFlags{i:00}"));
            Host.Touch(ball, GameObject.Find(pieces[i - 1].Name));
            Assert.Equal(1, PlayerPrefs.GetInt($"GalleryFlags{i:00}"));
            // The count rises by one per piece, so every piece uses the same image.
            Assert.Equal(i, shown.GetComponent<AudioSource>().oneShotsPlayed);
        }
        Assert.True(shown.GetComponent<Image>().enabled);
        Assert.Equal(0, GameObject.Find("PieceGetImage_en").GetComponent<AudioSource>().oneShotsPlayed);
        // About 2.2 s after the last piece the image is hidden again.
        Host.Run(2.2f);
        Assert.False(shown.GetComponent<Image>().enabled);
    }
}
