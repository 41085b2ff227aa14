// Launching, flippers, score and level, lives.
using StandIn;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scenes;

public class PlayTests : World
{
    /// <summary>
    /// One frame runs before returning, so the controller has started before any input. The
    /// launcher is tagged Controller_OnOff.
    /// </summary>
    static GameObject LaunchBall(out GameObject launcher)
    {
        var ball = Body("PlayerBall", "Player");
        ball.AddComponent<Rigidbody2D>();
        ball.AddComponent<AudioSource>();
        ball.AddComponent<PlayerBallController>().ball = ball;
        launcher = Body("Launcher", "Controller_OnOff", true);
        Host.Frame();
        return ball;
    }

    // Kills the field's enemy with its three hits; its score is added 0.3 s later.
    static void Kill(GameObject ball, GameObject enemy)
    {
        for (int i = 0; i < 3; i++) Hit(ball, enemy);
        Host.Run(0.35f);
    }

    static PlayerPlusItem LifeItem()
    {
        // The item is tagged DropItem and carries a sprite child. Tests wait 0.3 s after creating
        // it before touching it.
        var item = Body("PlayerPlusItem", "DropItem", true).AddComponent<PlayerPlusItem>();
        item.deathEffPrefab = Effect();
        Obj("PlayerPlusSprite", null, item.gameObject).AddComponent<SpriteRenderer>();
        return item;
    }

    [Fact]
    public void ReleasingSpaceOnTheLauncherOrPushUpLaunchesTheBall()
    {
        var ball = LaunchBall(out var launcher);
        var body = ball.GetComponent<Rigidbody2D>();
        // Holding Space on the launcher does nothing. The release sets y velocity to 2000 and
        // plays one sound, and the next frame leaves it at 2000, so one release launches once.
        Host.Touch(ball, launcher);
        Host.Press(KeyCode.Space);
        Host.Run(0.5f);
        Assert.Equal(0f, body.velocity.y);
        Host.Release(KeyCode.Space);
        Host.Frame();
        Assert.Equal(2000f, body.velocity.y);
        Assert.Equal(1, ball.GetComponent<AudioSource>().oneShotsPlayed);
        Host.Frame();
        Assert.Equal(2000f, body.velocity.y);

        var controller = ball.GetComponent<PlayerBallController>();
        // pushDown then pushUp adds another 2000, making 4000 with x unchanged, so a launch adds
        // to the velocity rather than setting it.
        controller.pushDown();
        controller.pushUp();
        Assert.Equal(4000f, body.velocity.y);
        Assert.Equal(0f, body.velocity.x);

        Host.Press("PlayerFire"); // held: one launch, not one each step
        Host.Run(0.5f);
        // Holding PlayerFire adds one more 2000, for 6000, and the third sound.
        Assert.Equal(6000f, body.velocity.y);
        Assert.Equal(3, ball.GetComponent<AudioSource>().oneShotsPlayed);
    }

    [Fact]
    public void Launch_OffTheLauncher_DoesNothing()
    {
        var ball = LaunchBall(out var launcher);
        Host.Touch(ball, launcher);
        // After leaving the launcher, pressing and releasing Return launches nothing.
        Host.Part(ball, launcher);
        Host.Press(KeyCode.Return);
        Host.Frame();
        Host.Release(KeyCode.Return);
        Host.Frame();
        Assert.Equal(0f, ball.GetComponent<Rigidbody2D>().velocity.y);
    }

    [Fact]
    public void FlippersTurnEachFrameWhileHeld_LeftUpRightDown()
    {
        var left = Obj("FlipperL", "Flipper_L");
        var leftBody = left.AddComponent<Rigidbody2D>();
        var leftControl = left.AddComponent<Flipper_L_Conttoller>();
        leftControl.leftFlipper = left; leftControl.torqueForce = 100;
        var right = Obj("FlipperR", "Flipper_R");
        var rightBody = right.AddComponent<Rigidbody2D>();
        var rightControl = right.AddComponent<Flipper_R_Conttoller>();
        rightControl.rightFlipper = right; rightControl.torqueForce = 100;
        Host.Frame();

        // Z turns the left flipper and RightArrow the right one. Three frames at torque 100 give
        // +300 and -300, and releasing the keys adds nothing more.
        Host.Press(KeyCode.Z);
        Host.Press(KeyCode.RightArrow);
        Host.Run(0.05f); // three frames
        Host.Release(KeyCode.Z);
        Host.Release(KeyCode.RightArrow);
        Host.Run(0.05f);
        Assert.Equal(300f, leftBody.angularVelocity);
        Assert.Equal(-300f, rightBody.angularVelocity);

        // The button calls and the Flipper_R button each add one frame's push: 300 + 100 = 400.
        leftControl.LFlipperDown();
        Host.Press("Flipper_R");
        Host.Frame();
        leftControl.LFlipperUp();
        Host.Release("Flipper_R");
        Host.Frame();
        Assert.Equal(400f, leftBody.angularVelocity);
        Assert.Equal(-400f, rightBody.angularVelocity);
    }

    [Fact]
    public void KillsRaiseScoreAndLevel_AndTheBonusReachesEveryKind()
    {
        var ball = Field(999f);
        var enemy = GameObject.Find("Enemy");
        // 2500 is exactly the Lv.2 threshold checked in the level test.
        enemy.GetComponent<EnemyHealth>().scoreValue = 2500;
        Host.Frame();
        Assert.Equal("Sc:0", Text("ScoreLabel"));
        Assert.Equal("×1.0", Text("ScoreBonusLabel"));

        Kill(ball, enemy);
        // The first kill scores 2500 at ×1.0, which reaches Lv.2 and raises the bonus to ×1.1. The
        // second kill scores 2500 × 1.1 = 2750.
        Assert.Equal("Sc:2,500", Text("ScoreLabel"));
        Assert.Equal("Lv.2", Text("LevelLabel"));
        Assert.Equal("×1.1", Text("ScoreBonusLabel"));
        Assert.True(GameObject.Find("LvUpImage1_en").GetComponent<Image>().enabled);
        Assert.False(GameObject.Find("LvUpImage1_jp").GetComponent<Image>().enabled);
        Assert.True(GameObject.Find("LvUpImage2").GetComponent<Image>().enabled);
        Assert.Equal(1, GameObject.Find("LvUpImage1_en").GetComponent<AudioSource>().oneShotsPlayed);

        Host.Run(2.5f); // the enemy comes back
        Kill(ball, enemy);
        Assert.Equal(2500f + 2750f, ScoreManager.score, 2);
        Host.Touch(ball, GameObject.Find("Item"));
        Host.Run(0.35f);
        // The item adds 110 more, and the total stays below the next level.
        Assert.Equal(2500f + 2750f + 110f, ScoreManager.score, 2);
        Assert.Equal("Lv.2", Text("LevelLabel"));
    }

    [Fact]
    public void Level_ThresholdsSetLevelAndBonus()
    {
        Field(999f);
        Host.Frame();
        var levels = GameObject.Find("LevelLabel").GetComponent<LevelManager>();
        // ExpScore accumulates: 2499 stays Lv.1, 2500 gives Lv.2, 95000 gives Lv.7 at ×1.6, 260000
        // gives Lv.10 at ×2.0, and 9,280,000 in all gives Lv.99 at ×4.0.
        levels.ExpScore(2499);
        Assert.Equal("Lv.1", Text("LevelLabel"));
        Assert.Equal("×1.0", Text("ScoreBonusLabel"));
        levels.ExpScore(1);
        Assert.Equal("Lv.2", Text("LevelLabel"));
        levels.ExpScore(95000 - 2500);
        Assert.Equal("Lv.7", Text("LevelLabel"));
        Assert.Equal("×1.6", Text("ScoreBonusLabel"));
        levels.ExpScore(260000 - 95000);
        Assert.Equal("Lv.10", Text("LevelLabel"));
        Assert.Equal("×2.0", Text("ScoreBonusLabel"));
        levels.ExpScore(9020000);
        Assert.Equal("Lv.99", Text("LevelLabel"));
        Assert.Equal("×4.0", Text("ScoreBonusLabel"));
    }

    [Fact]
    public void Score_StopsAt999999999()
    {
        Field(999f);
        Host.Frame();
        var score = GameObject.Find("ScoreLabel").GetComponent<ScoreManager>();
        score.AddScore(20000000f);
        score.AddScore(1f);
        Assert.Equal("Sc:20,000,001", Text("ScoreLabel"));
        // 20,000,001 + 999,999,000 would pass 999,999,999, so the score is clamped there, and
        // later adds keep it there.
        score.AddScore(999999000f);
        Assert.Equal(999999999d, ScoreManager.getScore());
        Assert.Equal("Sc:999,999,999", Text("ScoreLabel"));
        score.AddScore(5000f);
        Assert.Equal(999999999d, ScoreManager.getScore());
        Assert.Equal("Sc:999,999,999", Text("ScoreLabel"));
    }

    [Fact]
    public void ThirdLostLife_EndsThePlayInGameOverScene()
    {
        var ball = Field(999f);
        var zone = Body("DeadZone", "Destroy", true);
        Host.Frame();

        Host.Touch(ball, zone);
        Host.Part(ball, zone);
        // A touch then part on the Destroy zone costs one life, removes PlayerIcon1 and shows
        // ZankiImage1. After 1.1 s the ball is back at (8.64, 5).
        Assert.Equal(1, PlayerBallHealth.getDestroyCount());
        Assert.Null(GameObject.Find("PlayerIcon1"));
        Assert.True(GameObject.Find("ZankiImage1").GetComponent<Image>().enabled);
        ball.transform.position = new Vector3(0, -10, 0);
        Host.Run(1.1f);
        Assert.Equal(8.64f, ball.transform.position.x, 3);
        Assert.Equal(5f, ball.transform.position.y, 3);

        Host.Touch(ball, zone);
        Host.Part(ball, zone);
        Assert.True(GameObject.Find("ZankiImage3").GetComponent<Image>().enabled);
        Host.Frame();
        // The ball's third AudioSource is silent after two losses and plays once on the third,
        // which ends in the game-over scene.
        Assert.Equal(0, ball.GetComponents<AudioSource>()[2].oneShotsPlayed);

        Host.Touch(ball, zone);
        Host.Frame();
        Assert.Equal(1, ball.GetComponents<AudioSource>()[2].oneShotsPlayed);
        EndsInGameOver(7f);
    }

    [Fact]
    public void LifeBack_RestoresALostLife_ButNotBelowZero()
    {
        var ball = Field(999f);
        var zone = Body("DeadZone", "Destroy", true);
        LifeItem();
        Host.Run(0.3f);
        Host.Touch(ball, GameObject.Find("PlayerPlusItem"));
        Host.Frame();
        // With no life lost, the item leaves the count at 0 and ZankiImage2 off, and the item is
        // used up.
        Assert.Equal(0, PlayerBallHealth.getDestroyCount());
        Assert.False(GameObject.Find("ZankiImage2").GetComponent<Image>().enabled);
        Assert.Null(GameObject.Find("PlayerPlusItem"));

        Host.Touch(ball, zone);
        LifeItem();
        Host.Run(0.3f);
        // After one loss, a second item restores it: the count is 0 again, PlayerIcon1 is present
        // and ZankiImage2 is on.
        Host.Touch(ball, GameObject.Find("PlayerPlusItem"));
        Host.Frame();
        Assert.Equal(0, PlayerBallHealth.getDestroyCount());
        Assert.NotNull(GameObject.Find("PlayerIcon1"));
        Assert.True(GameObject.Find("ZankiImage2").GetComponent<Image>().enabled);
    }

    [Fact]
    public void ZankiMugen_On_NoLifeIsLost()
    {
        var ball = Field(999f);
        var zone = Body("DeadZone", "Destroy", true);
        var toggle = Obj("MugenToggle").AddComponent<Toggle>();
        var mugen = toggle.gameObject.AddComponent<ZankiMugen>();
        mugen.toggle = toggle;
        Host.Frame();
        // The toggle is set and its handler called directly. After three hits on the dead zone and
        // 7 s, no life is lost and there is no game over.
        toggle.isOn = true;
        mugen.OnToggleChanged();
        for (int i = 0; i < 3; i++) Hit(ball, zone);
        Host.Run(7f);
        Assert.Equal(0, PlayerBallHealth.getDestroyCount());
        Assert.NotEqual("GameOverScene", Scene);
        Assert.NotNull(GameObject.Find("PlayerIcon1"));
    }

    [Fact]
    public void DesertZone_PutsTheBallBackAtTheDesertStartASecondLater()
    {
        var ball = Field(999f);
        var zone = Body("DesertEdge", "Destroy_b", true);
        Host.Frame();
        // A Destroy_b zone costs a life at once. After 1.1 s the ball is inactive at (9.5, 13.5),
        // and 1 s later it is active again with PlayerGraph findable.
        Host.Touch(ball, zone);
        Assert.Equal(1, PlayerBallHealth.getDestroyCount());
        Host.Run(1.1f);
        Assert.False(ball.activeSelf);
        Assert.Equal((9.5f, 13.5f), (ball.transform.position.x, ball.transform.position.y));
        Host.Run(1f);
        Assert.True(ball.activeSelf);
        Assert.NotNull(GameObject.Find("PlayerGraph"));
    }
}
