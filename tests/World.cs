// Each test starts from an empty world and the game's first-run state, one test at a time.
using System.Globalization;
using System.Reflection;
using StandIn;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// xUnit builds a new instance for each test, so this constructor runs before every test.
/// </summary>
public abstract class World
{
    protected World()
    {
        Host.Reset();
        Debug.unityLogger.logEnabled = false;
        // Invariant culture keeps number formats fixed, e.g. 6000 as "6,000". en-US is the default
        // language, and tests that need another set it after this.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        CultureInfo.CurrentUICulture = CultureInfo.GetCultureInfo("en-US");
        // The game keeps its run in static fields; a new run starts them as the game does.
        ScoreManager.score = 0;
        ScoreManager.checkedScore = 0;
        LevelManager.level = 1;
        PlayerBallHealth.destroyCount = 0;
        ZankiMugen.zankiMugenOnOff = false;
        // Every public static field must be an int, or SetValue throws.
        foreach (var f in typeof(GalleryFlags).GetFields(BindingFlags.Static | BindingFlags.Public)) f.SetValue(null, 0);
        // Each of these types must declare a private static scoreBonus, or GetField returns null
        // and the constructor throws.
        foreach (var t in new[] { typeof(EnemyHealth), typeof(ItemHealth), typeof(DropItemHealth), typeof(BossEnemyHealth), typeof(EncountEnemyHealth) })
            t.GetField("scoreBonus", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, 1f);
    }

    protected static string Scene => SceneManager.GetActiveScene().name;
    protected static string Text(string name) => GameObject.Find(name).GetComponent<TMPro.TextMeshProUGUI>().text;
    protected static int Count(string tag) => GameObject.FindGameObjectsWithTag(tag).Length;

    // The play's end: time slowed, the stop buttons and the screen gone, then GameOverScene with all put back.
    protected static void EndsInGameOver(float seconds)
    {
        // The ending first slows time to 0.01.
        Assert.Equal(0.01f, Time.timeScale);
        Assert.Null(GameObject.Find("StopButtonCanvas1"));
        Assert.True(GameObject.Find("FadeOutPanel_Black").GetComponent<UnityEngine.UI.Image>().enabled);
        Host.Run(seconds);
        Assert.Equal("GameOverScene", Scene);
        Assert.Equal(0, PlayerBallHealth.getDestroyCount());
        Assert.Equal(1f, Time.timeScale);
        Assert.NotNull(GameObject.Find("StopButtonCanvas1"));
    }

    // One hit: the two touch for a frame and part.
    protected static void Hit(GameObject a, GameObject b)
    {
        // The contact lasts one frame, and the two part before the caller's next frame.
        Host.Touch(a, b);
        Host.Frame();
        Host.Part(a, b);
    }

    protected static GameObject Prefab(string tag, params System.Type[] components)
    {
        var prefab = Host.Prefab(tag);
        prefab.tag = tag;
        foreach (var t in components) AddScript(prefab, t);
        return prefab;
    }

    // AddComponent for a type known only at run time, as the tests that go through several scripts need.
    protected static object AddScript(GameObject go, System.Type script) =>
        typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(script).Invoke(go, null);
}
