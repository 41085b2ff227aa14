// Boot, title, credits, gallery, saved data.
using StandIn;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static Scenes;

public class MenuTests : World
{
    /// <summary>
    /// Returns an inactive object, so tests can see whether code switches it on. GameObject.Find
    /// cannot see inactive objects, which is why name lookups below tell shown from hidden.
    /// </summary>
    static GameObject Hidden(string name)
    {
        var go = Obj(name);
        go.SetActive(false);
        return go;
    }

    static GalleryFlags SavePieces(int count)
    {
        var flags = Obj("GalleryFlags").AddComponent<GalleryFlags>();
        // Invokes GalleryFlag01_On up to GalleryFlagNN_On with two-digit numbers. If a method is
        // missing, GetMethod returns null and the call throws.
        for (int i = 1; i <= count; i++) typeof(GalleryFlags).GetMethod($"GalleryFlag{i:00}_On").Invoke(flags, null);
        return flags;
    }

    [Fact]
    public void Logo_FadesInHoldsFadesOutThenTitleLoads()
    {
        // Timeline checked: half faded in at 0.5 s, full by 2 s, half faded out at 3.5 s, fully
        // out by 4.4 s, and the title loads between 4.4 and 4.6 s.
        Logo();
        var logo = GameObject.Find("CorporateMark").GetComponent<SpriteRenderer>();
        Host.Run(0.5f);
        Assert.InRange(logo.color.a, 0.3f, 0.7f);
        Host.Run(1.5f);
        Assert.True(logo.color.a >= 1f);
        Host.Run(1.5f);
        Assert.InRange(logo.color.a, 0.3f, 0.7f);
        Host.Run(0.9f);
        Assert.True(logo.color.a <= 0f);
        Assert.NotEqual("TitleScene", Scene);
        Host.Run(0.2f);
        Assert.Equal("TitleScene", Scene);
    }

    [Fact]
    public void ReturnOnTitle_FadesOutOnceAndLoadsTheField()
    {
        var title = Title();
        var bgm = GameObject.FindGameObjectWithTag("Audio").GetComponent<AudioSource>();
        var panel = GameObject.Find("FadeOutPanel_Black").GetComponent<Image>();
        int loads = 0;
        // Counting scene loads lets the end of the test prove that a held key loads the field only
        // once.
        SceneManager.sceneLoaded += (scene, mode) => loads++;
        Host.Frame();
        Assert.False(panel.enabled);

        // At 0.25 s the black panel is on and half opaque. By 0.55 s the field has loaded, the
        // panel is opaque and the music is silenced and stopped.
        Host.Press(KeyCode.Return);
        Host.Run(0.25f);
        Assert.True(panel.enabled);
        Assert.InRange(panel.canvasRenderer.GetAlpha(), 0.3f, 0.7f);
        Assert.NotEqual("OutField_a_Scene", Scene);
        Host.Run(0.3f);
        Assert.Equal("OutField_a_Scene", Scene);
        Assert.Equal(1f, panel.canvasRenderer.GetAlpha());
        Assert.Equal(0f, bgm.volume);
        Assert.False(bgm.isPlaying);

        // Two more seconds with Return still held still give one title sound and one load.
        Host.Run(2f); // the key is still held
        Assert.Equal(1, title.GetComponent<AudioSource>().oneShotsPlayed);
        Assert.Equal(1, loads);
    }

    [Fact]
    public void Credits_LeftShiftOpensThemAndOkButtonGoesBack()
    {
        FadePanel("FadeOutPanel_Black");
        Bgm();
        Label<CreditMove1>("CreditButton");
        Host.Frame();
        Host.Press(KeyCode.LeftShift);
        Host.Run(0.6f);
        Assert.Equal("CreditScene", Scene);

        Label<CreditMove2>("BackButton");
        Host.Frame();
        // Pressing OK returns to the title between 0.4 and 0.6 s later.
        Host.Press("OkButton");
        Host.Run(0.4f);
        Assert.Equal("CreditScene", Scene);
        Host.Run(0.2f);
        Assert.Equal("TitleScene", Scene);
    }

    [Fact]
    public void Gallery_ShowsSavedPiecesAndTheCompletionArt()
    {
        FadePanel("FadeOutPanel_Black");
        Bgm();
        Label<GalleryMove1>("GalleryButton");
        Host.Frame();
        Host.Press(KeyCode.RightShift);
        Host.Run(0.6f);
        Assert.Equal("GalleryScene", Scene);

        // All 16 pieces plus the first extra boss win are saved before the gallery objects are
        // built.
        SavePieces(16).ExBoss1Won_On();
        var gallery = Obj("Gallery").AddComponent<GalleryManager>();
        for (int i = 1; i <= 16; i++) Host.SetField(gallery, $"galleryCG{i:00}", Hidden("CG" + i));
        var comp = Obj("Comp00").AddComponent<GalleryComp00>();
        comp.CompGraph = Hidden("CompGraph"); comp.Font1 = Obj("Font1"); comp.Font2 = Hidden("Font2");
        comp.exBossGraph1 = Hidden("ExBoss1"); comp.exBossGraph2 = Hidden("ExBoss2");
        var bosses = Obj("Comp01").AddComponent<GalleryComp01>();
        bosses.CompBoss1 = Hidden("CompBoss1"); bosses.CompBoss2 = Hidden("CompBoss2");
        Obj("Comp02").AddComponent<GalleryComp02>().stopperGraph = Obj("Stopper");
        var epilogue = Obj("Epilogue").AddComponent<EpilogueManager1>();
        epilogue.botton = Hidden("EpilogueButton"); epilogue.bottonIcon_winXb = Hidden("EpilogueIcon");
        Host.Frame();

        // Every CG was created hidden, so finding each one by name proves the manager switched all
        // 16 on.
        for (int i = 1; i <= 16; i++) Assert.True(GameObject.Find("CG" + i) != null, "CG" + i);
        // On completion the art and Font2 show and Font1 hides. Only the first extra boss art
        // shows, matching the single saved win.
        Assert.True(comp.CompGraph.activeSelf && comp.Font2.activeSelf && !comp.Font1.activeSelf);
        Assert.True(comp.exBossGraph1.activeSelf);
        Assert.False(comp.exBossGraph2.activeSelf);
        Assert.True(bosses.CompBoss1.activeSelf && bosses.CompBoss2.activeSelf);
        Assert.Null(GameObject.Find("Stopper"));
        Assert.True(epilogue.botton.activeSelf && epilogue.bottonIcon_winXb.activeSelf);

        Label<GalleryMove2>("BackButton");
        Host.Frame();
        Host.Press(KeyCode.Backspace);
        Host.Run(0.6f);
        Assert.Equal("TitleScene", Scene);
    }

    [Fact]
    public void Gallery_FifteenPieces_ShowNeitherCompletionNorEpilogue()
    {
        // With 15 pieces, CG15 is shown, CG16 stays hidden, and neither the completion art nor the
        // epilogue button appears.
        SavePieces(15);
        var comp = Obj("Comp00").AddComponent<GalleryComp00>();
        comp.CompGraph = Hidden("CompGraph"); comp.Font1 = Obj("Font1"); comp.Font2 = Hidden("Font2");
        comp.exBossGraph1 = Hidden("ExBoss1"); comp.exBossGraph2 = Hidden("ExBoss2");
        var epilogue = Obj("Epilogue").AddComponent<EpilogueManager1>();
        epilogue.botton = Hidden("EpilogueButton"); epilogue.bottonIcon_winXb = Hidden("EpilogueIcon");
        var gallery = Obj("Gallery").AddComponent<GalleryManager>();
        for (int i = 1; i <= 16; i++) Host.SetField(gallery, $"galleryCG{i:00}", Hidden("CG" + i));
        Host.Frame();

        Assert.True(comp.Font1.activeSelf);
        Assert.False(comp.CompGraph.activeSelf || comp.exBossGraph1.activeSelf || epilogue.botton.activeSelf);
        Assert.NotNull(GameObject.Find("CG15"));
        Assert.Null(GameObject.Find("CG16"));
    }

    [Fact]
    public void SaveDeleteRemovesTheGamesKeysOnly_HSresetRemovesAll()
    {
        var flags = SavePieces(16);
        flags.ExBoss1Won_On();
        flags.ExBoss2Won_On();
        PlayerPrefs.SetFloat("HighScore", 5000f);
        PlayerPrefs.SetInt("HighLevelup", 3);
        PlayerPrefs.SetString("HighTime", "2026/12/10 10:00:00");
        PlayerPrefs.SetInt("Volume", 7);
        var menu = Obj("Settings");
        // SaveDelete must remove the gallery flags, scores and boss wins while keeping Volume;
        // HSreset must then remove Volume as well.
        menu.AddComponent<SaveDelete>().OnClick();

        for (int i = 1; i <= 16; i++) Assert.False(PlayerPrefs.HasKey($"GalleryFlags{i:00}"));
        foreach (var key in new[] { "HighScore", "HighLevelup", "ExBoss1Won", "ExBoss2Won", "HighTime" })
            Assert.False(PlayerPrefs.HasKey(key), key);
        Assert.Equal(7, PlayerPrefs.GetInt("Volume"));

        menu.AddComponent<HSreset>().OnClick();
        Assert.False(PlayerPrefs.HasKey("Volume"));
    }
}
