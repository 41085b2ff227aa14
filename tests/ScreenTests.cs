// Pause, results, the trial limit, sharing, the debug menu.
using System;
using System.Globalization;
using StandIn;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scenes;

/// <summary>
/// The base World constructor runs before each test here, so every test starts with a reset Host,
/// an en-US UI culture, the invariant number culture and the game's static run values set back to a
/// new run.
/// </summary>
public class ScreenTests : World
{
    // The result scene's high-score label with its effects, one for each language.
    static HighScoreManager HighScoreLabel()
    {
        var label = Label<HighScoreManager>("HighScoreLabel");
        label.HighScoreTimeLabel = Obj("HighScoreTime").AddComponent<TextMeshProUGUI>();
        // Each effect object gets a ParticleSystem, so Playing can later look it up by its
        // HighScoreEffect_<lang> name and read whether it is playing.
        GameObject Effect(string lang)
        {
            var go = Obj("HighScoreEffect_" + lang);
            go.AddComponent<ParticleSystem>();
            go.AddComponent<HighScoreEffect_On>();
            return go;
        }
        // One effect per language slot; the result test sets zh-TW and expects only the cnT effect
        // to play.
        label.local_En = Effect("en"); label.local_Jp = Effect("jp"); label.local_CnS = Effect("cnS"); label.local_CnT = Effect("cnT");
        return label;
    }

    /// <summary>
    /// The name is looked up without a null check, so the object must exist.
    /// </summary>
    static bool Playing(string name) => GameObject.Find(name).GetComponent<ParticleSystem>().isPlaying;

    [Fact]
    public void StopPausesAndHidesFlippers_ContinueUndoes_QuitWorksWhileStopped()
    {
        // The trial test passes 60 and first reads "60" on the countdown, so 999 keeps this test's
        // trial limit far beyond the few seconds it runs.
        Field(999f);
        FadePanel("GameOver_FadeOutPanel");
        var flipper = Obj("FlipperL", "Flipper_L");
        Obj("StopBlackPanel").AddComponent<Image>().enabled = false;
        Obj("ReStartSE").AddComponent<AudioSource>();
        var stop = Obj("StopButton");
        stop.AddComponent<Button>();
        stop.AddComponent<AudioSource>();
        var manager = stop.AddComponent<StopButtonManager>();
        var goOn = Obj("GameReStartButton_Script");
        goOn.AddComponent<Image>();
        goOn.AddComponent<Button>();
        var quit = Obj("GameOverButton");
        quit.AddComponent<AudioSource>();
        quit.AddComponent<GameOverButton>().gameReScript = goOn;
        goOn.AddComponent<GameReStartButton>().gameOverButton = quit;
        manager.gameOverButton = quit;
        manager.gameReStartButton = goOn;
        // Continue and quit start hidden; pausing must show them, as checked after the Left
        // Control press.
        goOn.SetActive(false);
        quit.SetActive(false);
        // One frame lets the components start before any input arrives.
        Host.Frame();

        Host.Press(KeyCode.LeftControl);
        Host.Frame();
        Host.Release(KeyCode.LeftControl);
        Assert.Equal(0f, Time.timeScale);
        Assert.True(GameObject.Find("StopBlackPanel").GetComponent<Image>().enabled);
        Assert.False(stop.GetComponent<Button>().enabled);
        Assert.True(goOn.activeSelf && quit.activeSelf);
        Assert.False(flipper.activeSelf);
        // Half a second run while paused still gives a zero deltaTime, showing time is frozen and
        // not just slowed.
        Host.Run(0.5f);
        Assert.Equal(0f, Time.deltaTime);

        Host.Press(KeyCode.Backspace);
        Host.Frame();
        Host.Release(KeyCode.Backspace);
        Assert.Equal(1f, Time.timeScale);
        Assert.False(goOn.activeSelf || quit.activeSelf);
        Assert.True(flipper.activeSelf);
        Assert.True(stop.GetComponent<Button>().enabled);
        // Continuing plays the restart sound exactly once.
        Assert.Equal(1, GameObject.Find("ReStartSE").GetComponent<AudioSource>().oneShotsPlayed);

        // A non-zero count makes the later zero check prove that quitting resets it.
        PlayerBallHealth.destroyCount = 2;
        // The stop handler is called directly to pause again, so Escape can then be tested as quit
        // while time is stopped.
        manager.OnClick();
        Host.Frame();
        Host.Press(KeyCode.Escape);
        Host.Frame();
        Assert.False(goOn.activeSelf);
        Assert.Equal(1, quit.GetComponent<AudioSource>().oneShotsPlayed);
        // The scene change falls between 0.45 and 0.55 seconds after quitting, even though the
        // game was paused, and time scale is back to 1 when it lands.
        Host.Run(0.45f);
        Assert.NotEqual("GameOverScene", Scene);
        Host.Run(0.1f);
        Assert.Equal("GameOverScene", Scene);
        Assert.Equal(1f, GameObject.Find("GameOver_FadeOutPanel").GetComponent<Image>().canvasRenderer.GetAlpha());
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(0, PlayerBallHealth.getDestroyCount());
    }

    [Fact]
    public void ResultShowsTheRun_SavesAHigherScore_RetryResetsTheRun()
    {
        // A Taiwan UI culture selects the traditional Chinese effect, checked later.
        CultureInfo.CurrentUICulture = CultureInfo.GetCultureInfo("zh-TW");
        var ball = Field(999f);
        Host.Frame();
        // 6000 points and 6000 experience give level 3 and "Sc:6,000"; the comma grouping comes
        // from the invariant culture World sets.
        GameObject.Find("ScoreLabel").GetComponent<ScoreManager>().AddScore(6000);
        GameObject.Find("LevelLabel").GetComponent<LevelManager>().ExpScore(6000);
        // The saved best, 5000 at level 2, is lower than this run, so both values must be replaced
        // by 6000 and 3.
        PlayerPrefs.SetFloat("HighScore", 5000f);
        PlayerPrefs.SetInt("HighLevelup", 2);
        // OnloadObjects should be gone one frame after start, destroyed by the OnloadDestroy
        // object.
        Obj("OnloadObjects");
        Obj("OnloadDestroy").AddComponent<OnloadDestroy>();
        var result = Label<ResoltScoreManager>("ResultLabel");
        result.ThisScoreTimeLabel = Obj("ResultTime").AddComponent<TextMeshProUGUI>();
        var high = HighScoreLabel();
        var backgrounds = Obj("Backgrounds").AddComponent<BgChangeManager>();
        // The format {i:00} gives field names bgyPrfab01 to bgyPrfab13, each filled with a
        // Background-tagged object.
        for (int i = 1; i <= 13; i++) Host.SetField(backgrounds, $"bgyPrfab{i:00}", Obj("Bg" + i, "Background"));
        // With all backgrounds inactive first, the count of exactly one tagged Background after
        // the first frame shows that just one is in the scene.
        foreach (var bg in GameObject.FindGameObjectsWithTag("Background")) bg.SetActive(false);
        var retry = Label<GameRetry>("RetryButton");
        Host.Frame();

        Assert.Equal("Lv.3 / Sc:6,000", Text("ResultLabel"));
        // Only the first ten characters, the date part, are compared against today.
        Assert.Equal(DateTime.Now.ToString("yyyy/MM/dd"), result.ThisScoreTimeLabel.text.Substring(0, 10));
        Assert.Equal(6000f, PlayerPrefs.GetFloat("HighScore"));
        Assert.Equal(3, PlayerPrefs.GetInt("HighLevelup"));
        Assert.Equal(PlayerPrefs.GetString("HighTime"), high.HighScoreTimeLabel.text);
        Assert.Equal("Lv.3 / Sc:6,000", Text("HighScoreLabel"));
        Assert.Equal(1, high.GetComponent<AudioSource>().oneShotsPlayed);
        Assert.True(Playing("HighScoreEffect_cnT"));
        Assert.False(Playing("HighScoreEffect_en"));
        Assert.Equal(1, Count("Background"));
        Host.Frame();
        Assert.Null(GameObject.Find("OnloadObjects"));
        // A second frame plays no new sound, so the high-score sound plays once per new record.
        Assert.Equal(1, high.GetComponent<AudioSource>().oneShotsPlayed);

        Host.Press(KeyCode.Return);
        Host.Run(0.6f);
        // Return leads back to the first field within 0.6 seconds.
        Assert.Equal("OutField_a_Scene", Scene);
        Assert.Equal(0f, ScoreManager.getScore());
        Assert.Equal(1, LevelManager.getLevel());
        // One Item hit then brings the score to 100, showing the retried run counts from zero.
        Hit(ball, GameObject.Find("Item"));
        Host.Run(0.35f);
        Assert.Equal(100f, ScoreManager.score);
    }

    [Fact]
    public void TitleMove_BackToTitle_ResetsScoreLevelAndBonus()
    {
        var ball = Field(999f);
        Label<TitleMove>("TitleButton");
        Host.Frame();
        var levels = GameObject.Find("LevelLabel").GetComponent<LevelManager>();
        // 2500 experience is enough for level 2.
        levels.ExpScore(2500);
        Assert.Equal(2, LevelManager.getLevel());
        Host.Press("Special1Button");
        Host.Run(0.6f);
        Assert.Equal("TitleScene", Scene);
        Assert.Equal(1, LevelManager.getLevel());
        Hit(ball, GameObject.Find("Item"));
        Host.Run(0.35f);
        Assert.Equal(100f, ScoreManager.score);
        levels.ExpScore(2500);
        // The level counter still works after the title reset, so a second 2500 raises it again.
        Assert.Equal(2, LevelManager.getLevel()); // the next run levels up again
    }

    [Fact]
    public void HighScore_FirstRunDefaults_AndALowerScoreSavesNothing()
    {
        // No Field is built here, so the run values are World's defaults: score 0 and level 1.
        Obj("GalleryFlags").AddComponent<GalleryFlags>();
        var high = HighScoreLabel();
        Host.Frame();
        // With nothing saved, the first frame writes a high score of 0 and level 1 and plays no
        // record sound.
        Assert.Equal(0f, PlayerPrefs.GetFloat("HighScore"));
        Assert.Equal(1, PlayerPrefs.GetInt("HighLevelup"));
        Assert.Equal("Lv.1 / Sc:0", Text("HighScoreLabel"));
        Assert.Equal(0, high.GetComponent<AudioSource>().oneShotsPlayed);

        // A checked score of 3000 under the saved 5000 must leave both the score and its saved
        // time unchanged.
        ScoreManager.checkedScore = 3000f;
        PlayerPrefs.SetFloat("HighScore", 5000f);
        PlayerPrefs.SetString("HighTime", "2026/01/01 00:00:00");
        HighScoreLabel();
        Host.Frame();
        Assert.Equal(5000f, PlayerPrefs.GetFloat("HighScore"));
        Assert.Equal("2026/01/01 00:00:00", PlayerPrefs.GetString("HighTime"));
        Assert.Equal(0, GameObject.Find("HighScoreLabel").GetComponent<AudioSource>().oneShotsPlayed);
    }

    [Fact]
    public void HighScore_UnlocksPieces11To16AtTheirThresholds()
    {
        Obj("GalleryFlags").AddComponent<GalleryFlags>();
        // 149999 unlocks pieces 11 and 12 only; 250000 unlocks 11 to 15; 300000 adds 16.
        PlayerPrefs.SetFloat("HighScore", 149999f);
        HighScoreLabel();
        Host.Frame();
        Assert.Equal(new[] { 1, 1, 0, 0, 0, 0 }, Array.ConvertAll(new[] { 11, 12, 13, 14, 15, 16 }, i => PlayerPrefs.GetInt($"GalleryFlags{i}")));
        PlayerPrefs.SetFloat("HighScore", 250000f);
        // Only one frame passes after the saved score changes, so the unlock check runs again
        // within a frame.
        Host.Frame();
        Assert.Equal(new[] { 1, 1, 1, 1, 1, 0 }, Array.ConvertAll(new[] { 11, 12, 13, 14, 15, 16 }, i => PlayerPrefs.GetInt($"GalleryFlags{i}")));
        PlayerPrefs.SetFloat("HighScore", 300000f);
        Host.Frame();
        Assert.Equal(1, PlayerPrefs.GetInt("GalleryFlags16"));
    }

    [Fact]
    public void TrialCountdown_EndsThePlayInGameOverScene()
    {
        var ball = Field(60f);
        var label = GameObject.Find("TrialCountDown");
        Host.Frame();
        // The count is set so EndsInGameOver can show game over resets it to zero.
        PlayerBallHealth.destroyCount = 1;
        Assert.Equal("60", Text("TrialCountDown"));
        // After 11.3 seconds the label reads 50, and after 61.7 seconds in all it reads 0 and has
        // played one sound.
        Host.Run(11.3f);
        Assert.Equal("50", Text("TrialCountDown"));
        Host.Run(50.4f);
        Assert.Equal("0", Text("TrialCountDown"));
        Assert.Equal(1, label.GetComponent<AudioSource>().oneShotsPlayed);
        EndsInGameOver(4.1f);
    }

    [Fact]
    public void Share_TakesAScreenshotAndSharesTheHashtagOfTheSystemLanguage()
    {
        CultureInfo.CurrentUICulture = CultureInfo.GetCultureInfo("ja-JP");
        var share = Label<ShareController>("ShareButton");
        var icon = Obj("ShareIcon");
        icon.SetActive(false);
        // ShareButton_OnOff must turn on the hidden icon during the first frame.
        share.gameObject.AddComponent<ShareButton_OnOff>().iconObj = icon;
        Host.Frame();
        Assert.True(icon.activeSelf);

        share.Share();
        Assert.Equal(1, share.GetComponent<AudioSource>().oneShotsPlayed);
        // Sharing captures exactly one screenshot, and its file name ends in .png.
        var file = Assert.Single(ScreenCapture.captured);
        Assert.EndsWith(".png", file);
        // The share request is sent between 0.9 and 1.1 seconds after the capture.
        Host.Run(0.9f);
        Assert.Empty(SocialConnector.SocialConnector.requests);
        Host.Run(0.2f);
        var request = Assert.Single(SocialConnector.SocialConnector.requests);
        Assert.Equal("\n#ピンボルアの勇者 ", request.text);
        Assert.Equal("", request.url);
        // The image path is the persistent data path joined by a slash to the captured file name.
        Assert.Equal(Application.persistentDataPath + "/" + file, request.imagePath);
    }

    [Fact]
    public void DebugMenu_StopsTimeAndOpensTheJumps_EachJumpLoadsItsMapWithTheBall()
    {
        var debug = Obj("DebugToggle").AddComponent<DebugMode>();
        debug.toggle = debug.gameObject.AddComponent<Toggle>();
        debug.canvas = Obj("DebugCanvas");
        debug.canvas.AddComponent<Canvas>();
        debug.mugen = Obj("Mugen"); debug.mapMove = Obj("MapMove"); debug.black = Obj("Black"); debug.stopButton = Obj("StopButton");
        // The three panels start hidden so opening the menu is shown to turn them on.
        foreach (var go in new[] { debug.mugen, debug.mapMove, debug.black }) go.SetActive(false);
        var mugen = debug.mugen.AddComponent<ZankiMugen>();
        mugen.toggle = debug.mugen.AddComponent<Toggle>();
        var jumps = debug.mapMove.AddComponent<MapMove>();
        jumps.player = Obj("PlayerBall", "Player");
        Host.Frame();

        debug.toggle.isOn = true;
        // The handler is called directly after the toggle value is set.
        debug.OnToggleChanged();
        // Opening the menu gives sorting order 66 and closing it gives 44; it also hides the stop
        // button and stops time.
        Assert.Equal(66, debug.canvas.GetComponent<Canvas>().sortingOrder);
        Assert.True(debug.mugen.activeSelf && debug.mapMove.activeSelf && debug.black.activeSelf);
        Assert.False(debug.stopButton.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        mugen.toggle.isOn = true;
        mugen.OnToggleChanged();
        Assert.True(ZankiMugen.getMugenOnOff());

        // Entry i lists what jump method number i + 1 must produce: the active scene and the
        // ball's x and y.
        var maps = new (string scene, float x, float y)[]
        {
            ("OutField_a_Scene", 8.64f, 5f), ("Sky_Scene", -2.15f, 30f), ("OutField_b_Scene", 10f, 13.5f),
            ("Dungeon_a00_Scene", 7f, 6f), ("Dungeon_a01_Scene", 8.15f, 21.5f), ("BigTree_Scene", 7.5f, 8f),
            ("Dungeon_b00_Scene", 8f, 6.8f), ("Town_a_Scene", 8.64f, 12f), ("Town_a_Room_Scene", 5.1f, 2.8f),
            ("Dungeon_c00_Scene", -7.9f, 2.9f), ("Dungeon_c01_Scene", 5.75f, 30.2f), ("Dungeon_c02_Scene", -8.17f, 25f),
            ("Dungeon_d00_Scene", 8f, 7.35f), ("EncountBattle_a_Scene", -8f, 0.6f), ("EncountBattle_b_Scene", -8f, 0.6f),
            ("Dungeon_b01_Scene", -7f, 6.5f), ("Dungeon_d01_Scene", -7f, 6.5f), ("BossBattle_a_Z_Scene", -8f, 11.3f),
            ("BossBattle_b_Z_Scene", -8f, 11.3f),
        };
        for (int i = 0; i < maps.Length; i++)
        {
            // The name is built as jump01 for i = 0 up to jump19 for i = 18, then invoked by
            // reflection with no arguments.
            typeof(MapMove).GetMethod($"jump{i + 1:00}").Invoke(jumps, null);
            Assert.Equal(maps[i].scene, Scene);
            Assert.Equal((maps[i].x, maps[i].y), (jumps.player.transform.position.x, jumps.player.transform.position.y));
            // A w of 1 means each jump leaves the ball with no rotation.
            Assert.Equal(1f, jumps.player.transform.rotation.w);
            Assert.True(jumps.player.activeSelf);
        }

        // Closing the menu puts back the sorting order, the stop button and a time scale of 1.
        debug.toggle.isOn = false;
        debug.OnToggleChanged();
        Assert.Equal(44, debug.canvas.GetComponent<Canvas>().sortingOrder);
        Assert.False(debug.mapMove.activeSelf);
        Assert.True(debug.stopButton.activeSelf);
        Assert.Equal(1f, Time.timeScale);
    }
}
