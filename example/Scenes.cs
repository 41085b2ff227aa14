// The host's part: the objects each scene would hold, named, tagged and filled in as the scene files do.
// The art is missing: effects and drops are blank placeholder prefabs.
using StandIn;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// The tag is set only when one is given, so the engine's default stays otherwise; parenting
    /// goes through Transform.parent, which keeps the object's world position.
    /// </summary>
    public static GameObject Obj(string name, string tag = null, GameObject parent = null)
    {
        var go = new GameObject(name);
        if (tag != null) go.tag = tag;
        if (parent != null) go.transform.parent = parent.transform;
        return go;
    }

    /// <summary>
    /// Adds a ParticleSystem to the object Host.Prefab gives, so a copy made from it by Instantiate
    /// carries one too; Drop does the same with a Rigidbody2D.
    /// </summary>
    public static GameObject Effect()
    {
        var prefab = Host.Prefab("Effect");
        prefab.AddComponent<ParticleSystem>();
        return prefab;
    }

    public static GameObject Drop()
    {
        var prefab = Host.Prefab("Drop");
        prefab.AddComponent<Rigidbody2D>();
        return prefab;
    }

    // A label (text and its SE) or an image (with its SE) carrying the script that drives it.
    public static T Label<T>(string name) where T : Component, new()
    {
        var go = Obj(name);
        go.AddComponent<TextMeshProUGUI>();
        go.AddComponent<AudioSource>();
        return go.AddComponent<T>();
    }

    // Images start hidden; their scripts show them.
    public static T Picture<T>(string name) where T : Component, new()
    {
        var go = Obj(name);
        go.AddComponent<Image>().enabled = false;
        go.AddComponent<AudioSource>();
        return go.AddComponent<T>();
    }

    public static FadeOutManager FadePanel(string name)
    {
        var fade = Picture<FadeOutManager>(name);
        Host.SetField(fade, "Background", fade.GetComponent<Image>());
        return fade;
    }

    /// <summary>
    /// The AudioSource is put in play before AudioFade is added, so it already reports isPlaying
    /// when the scripts first run.
    /// </summary>
    public static AudioFade Bgm()
    {
        var bgm = Obj("BGM", "Audio");
        bgm.AddComponent<AudioSource>().Play();
        return bgm.AddComponent<AudioFade>();
    }

    /// <summary>
    /// Each body gets a Collider2D, which the engine's contact code needs on both objects; the
    /// trigger flag decides whether a contact is reported as OnTrigger or OnCollision messages.
    /// </summary>
    public static GameObject Body(string name, string tag, bool trigger = false)
    {
        var go = Obj(name, tag);
        go.AddComponent<Collider2D>().isTrigger = trigger;
        return go;
    }

    /// <summary>
    /// The bar is a child named after its owner plus HP, e.g. Enemy gives EnemyHP, so it is
    /// destroyed or copied along with its owner.
    /// </summary>
    public static Slider HpBar(GameObject owner) => Obj(owner.name + "HP", null, owner).AddComponent<Slider>();

    // The boot scene: the logo, transparent at first.
    public static void Logo()
    {
        var logo = Obj("CorporateMark");
        logo.AddComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        logo.AddComponent<CorporateMarkManager>();
        logo.AddComponent<MarkFade>().stopperGraf = logo;
    }

    public static TitleManager Title()
    {
        FadePanel("FadeOutPanel_Black");
        Bgm();
        return Label<TitleManager>("TitleManager");
    }

    // Field A with the objects its scripts look up; returns the ball.
    public static GameObject Field(float trialTime)
    {
        FadePanel("FadeOutPanel_Black");
        FadePanel("FadeOutPanel_White");
        Bgm();
        // Program reads the text of ScoreLabel and LevelLabel every frame through GameObject.Find,
        // so these two names must stay as they are.
        Label<ScoreManager>("ScoreLabel");
        Label<LevelManager>("LevelLabel");
        Label<ScoreBonusManager>("ScoreBonusLabel");
        // One LvUpImage1 per language code: LvUpImage1_en, LvUpImage1_jp, LvUpImage1_cnS and
        // LvUpImage1_cnT, each with LevelUp1.
        foreach (var lang in new[] { "en", "jp", "cnS", "cnT" }) Picture<LevelUp1>("LvUpImage1_" + lang);
        Picture<LevelUp2>("LvUpImage2");
        Obj("GalleryFlags").AddComponent<GalleryFlags>();
        // ZankiImage1 and ZankiImage2 both carry ZankiInfo1; only ZankiImage3 carries ZankiInfo2.
        Picture<ZankiInfo1>("ZankiImage1");
        Picture<ZankiInfo1>("ZankiImage2");
        Picture<ZankiInfo2>("ZankiImage3");
        Obj("StopButtonCanvas1");
        Obj("StopButtonCanvas2");
        Body("Win_Exit_Block", null).AddComponent<BossWin_Exit_Block_On>();
        // Launcher is a trigger, so any contact with it is a trigger contact.
        Body("Launcher", "Controller_OnOff", true);

        // The ball's collider is solid, so contacts with the solid Enemy, Boss and EncountEnemy
        // bodies arrive as OnCollision messages, while the trigger bodies give OnTrigger ones.
        var ball = Body("PlayerBall", "Player");
        ball.AddComponent<Rigidbody2D>();
        for (int i = 0; i < 3; i++) ball.AddComponent<AudioSource>(); // launcher, stairs, game over
        var position = ball.AddComponent<PlayerBallPosition>();
        position.ball = ball;
        position.playerGraph = Obj("PlayerGraph", null, ball);
        position.smokeEf = Obj("Smoke", null, ball);
        position.spwanEffPrefab = Effect();
        ball.AddComponent<PlayerBallHealth>().playerIcons = new[] { Obj("PlayerIcon1"), Obj("PlayerIcon2"), Obj("PlayerIcon3") };
        ball.AddComponent<PlayerBallController>().ball = ball;

        // These numbers are set before any Start is sent, so the enemy's scripts first see HP 3,
        // score 500, respawn time 2 and drop value 2.
        var enemy = Body("Enemy", "Enemy").AddComponent<EnemyHealth>();
        enemy.enemyHP = 3; enemy.scoreValue = 500; enemy.respawnTime = 2; enemy.dropItemValue = 2;
        enemy.hpSlider = HpBar(enemy.gameObject);
        enemy.dropItemPrefab = Drop(); enemy.spawnEffPrefab = Effect(); enemy.deathEffPrefab = Effect();

        // The drop item's sprite is a child object, so it goes with the drop item when that is
        // destroyed or copied.
        var item = Body("Item", "Item", true).AddComponent<ItemHealth>();
        item.itemHP = 1; item.scoreValue = 100; item.respawnTime = 2;
        item.spawnEffPrefab = Effect(); item.deathEffPrefab = Effect();

        var drop = Body("DropItem", "DropItem", true).AddComponent<DropItemHealth>();
        drop.itemHP = 1; drop.scoreValue = 10; drop.deathEffPrefab = Effect();
        Obj("DropItemSprite", null, drop.gameObject).AddComponent<SpriteRenderer>();

        var boss = Body("Boss", "BossEnemy").AddComponent<BossEnemyHealth>();
        boss.enemyHP = 5; boss.scoreValue = 10000;
        boss.hpSlider = HpBar(boss.gameObject); boss.deathEffPrefab = Effect();

        var encount = Body("EncountEnemy", "EncountEnemy").AddComponent<EncountEnemyHealth>();
        encount.enemyHP = 2; encount.scoreValue = 1000;
        encount.hpSlider = HpBar(encount.gameObject); encount.dropItemPrefab = Drop(); encount.deathEffPrefab = Effect();

        Label<TrialCountDown>("TrialCountDown").totalTime = trialTime;
        return ball;
    }
}
