// J1 to J5: boot, title, credits, gallery, saved data.
using StandIn;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : World
{
    [Fact]
    public void J2_ReturnOnTitle_FadesOutOnceAndLoadsTheField()
    {
        var title = Scenes.Title();
        var bgm = GameObject.FindGameObjectWithTag("Audio").GetComponent<AudioSource>();
        var panel = GameObject.Find("FadeOutPanel_Black").GetComponent<Image>();
        int loads = 0;
        SceneManager.sceneLoaded += (scene, mode) => loads++;
        Host.Frame();
        Assert.False(panel.enabled);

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

        Host.Run(2f); // the key is still held
        Assert.Equal(1, title.GetComponent<AudioSource>().oneShotsPlayed);
        Assert.Equal(1, loads);
    }
}
