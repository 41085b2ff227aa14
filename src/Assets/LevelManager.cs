/*
 * Turns accumulated experience into a player level from 1 to 99, shows it as "Lv.N" on the
 * attached text component, and plays level-up effects. Start caches the text component, five
 * health components found by tag and the level-up effect components, choosing the localized
 * LevelUp1 image from the system language. Each ExpScore call adds experience, walks ascending
 * thresholds, raises the static level for every newly crossed one, then passes the resulting level
 * to all five health components and refreshes the label. One-shot flags stop a threshold from
 * firing twice until LevelReset restores level 1, zero experience and every flag.
 */
using UnityEngine;
using TMPro;

public class LevelManager : MonoBehaviour {

    //レベルを表示するテキスト
    TextMeshProUGUI levelLabel;
    //レベル
    public static int level = 1;
    /// <summary>
    /// Running experience total for this instance, raised only by ExpScore and set back to 0 by
    /// LevelReset. As a float it holds whole numbers exactly up to 16777216, which is beyond the
    /// last threshold of 9020000.
    /// </summary>
    float ScoreExp;

    /// <summary>
    /// Filled in Start and used only at the end of ExpScore, where each one is passed the current
    /// level.
    /// </summary>
    EnemyHealth eh;
    ItemHealth ih;
    DropItemHealth dih;
    BossEnemyHealth beh;
    EncountEnemyHealth eeh;

    /// <summary>
    /// One LevelUp1 per localized level-up image; Start copies one of them into plv1, and only plv1
    /// is ever played.
    /// </summary>
    LevelUp1 plv1_en;
    LevelUp1 plv1_jp;
    LevelUp1 plv1_cnS;
    LevelUp1 plv1_cnT;
    LevelUp1 plv1;
    /// <summary>
    /// ExpScore plays this second effect only at levels 2 to 10, at every multiple of 5 from 15 to
    /// 95, and at 97 to 99.
    /// </summary>
    LevelUp2 plv2;

    //レベルアップ時の判定
    bool lv02 = true;
    /// <summary>
    /// Each lvNN stays true until level NN is first reached, so its block fires once; without it
    /// every later call above 2500 would replay the level-2 effects. There is no lv01 because 1 is
    /// the starting level.
    /// </summary>
    bool lv03 = true;
    bool lv04 = true;
    bool lv05 = true;
    bool lv06 = true;
    bool lv07 = true;
    bool lv08 = true;
    bool lv09 = true;
    bool lv10 = true;
    bool lv11 = true;
    bool lv12 = true;
    bool lv13 = true;
    bool lv14 = true;
    bool lv15 = true;
    bool lv16 = true;
    bool lv17 = true;
    bool lv18 = true;
    bool lv19 = true;
    bool lv20 = true;
    bool lv21 = true;
    bool lv22 = true;
    bool lv23 = true;
    bool lv24 = true;
    bool lv25 = true;
    bool lv26 = true;
    bool lv27 = true;
    bool lv28 = true;
    bool lv29 = true;
    bool lv30 = true;
    bool lv31 = true;
    bool lv32 = true;
    bool lv33 = true;
    bool lv34 = true;
    bool lv35 = true;
    bool lv36 = true;
    bool lv37 = true;
    bool lv38 = true;
    bool lv39 = true;
    bool lv40 = true;
    bool lv41 = true;
    bool lv42 = true;
    bool lv43 = true;
    bool lv44 = true;
    bool lv45 = true;
    bool lv46 = true;
    bool lv47 = true;
    bool lv48 = true;
    bool lv49 = true;
    bool lv50 = true;
    bool lv51 = true;
    bool lv52 = true;
    bool lv53 = true;
    bool lv54 = true;
    bool lv55 = true;
    bool lv56 = true;
    bool lv57 = true;
    bool lv58 = true;
    bool lv59 = true;
    bool lv60 = true;
    bool lv61 = true;
    bool lv62 = true;
    bool lv63 = true;
    bool lv64 = true;
    bool lv65 = true;
    bool lv66 = true;
    bool lv67 = true;
    bool lv68 = true;
    bool lv69 = true;
    bool lv70 = true;
    bool lv71 = true;
    bool lv72 = true;
    bool lv73 = true;
    bool lv74 = true;
    bool lv75 = true;
    bool lv76 = true;
    bool lv77 = true;
    bool lv78 = true;
    bool lv79 = true;
    bool lv80 = true;
    bool lv81 = true;
    bool lv82 = true;
    bool lv83 = true;
    bool lv84 = true;
    bool lv85 = true;
    bool lv86 = true;
    bool lv87 = true;
    bool lv88 = true;
    bool lv89 = true;
    bool lv90 = true;
    bool lv91 = true;
    bool lv92 = true;
    bool lv93 = true;
    bool lv94 = true;
    bool lv95 = true;
    bool lv96 = true;
    bool lv97 = true;
    bool lv98 = true;
    bool lv99 = true;

    void Start() {
        levelLabel = this.gameObject.GetComponent<TextMeshProUGUI>();
        // level is static, so a LevelManager that starts after another has run shows the level
        // that one left behind, while its own ScoreExp and flags start at 0 and true.
        levelLabel.text = "Lv." + LevelManager.level;

        // Each tag must match an active object when Start runs, because FindGameObjectWithTag
        // returns null otherwise and GetComponent on that null throws. Only one object per tag is
        // kept, so only that one receives the level.
        eh = GameObject.FindGameObjectWithTag("Enemy").GetComponent<EnemyHealth>();
        ih = GameObject.FindGameObjectWithTag("Item").GetComponent<ItemHealth>();
        dih = GameObject.FindGameObjectWithTag("DropItem").GetComponent<DropItemHealth>();
        beh = GameObject.FindGameObjectWithTag("BossEnemy").GetComponent<BossEnemyHealth>();
        eeh = GameObject.FindGameObjectWithTag("EncountEnemy").GetComponent<EncountEnemyHealth>();
        // GameObject.Find also sees only active objects, so the four localized images and
        // LvUpImage2 must be active at this point.
        plv1_en = GameObject.Find("LvUpImage1_en").GetComponent<LevelUp1>();
        plv1_jp = GameObject.Find("LvUpImage1_jp").GetComponent<LevelUp1>();
        plv1_cnS = GameObject.Find("LvUpImage1_cnS").GetComponent<LevelUp1>();
        plv1_cnT = GameObject.Find("LvUpImage1_cnT").GetComponent<LevelUp1>();
        // plv2 has no language variants, so the same LevelupEffect2 object serves every language.
        plv2 = GameObject.Find("LvUpImage2").GetComponent<LevelUp2>();

        // English is the fallback; the system language has a single value, so at most one of the
        // three checks below replaces it.
        plv1 = plv1_en;
        if (Application.systemLanguage == SystemLanguage.Japanese) plv1 = plv1_jp;
        if (Application.systemLanguage == SystemLanguage.ChineseSimplified) plv1 = plv1_cnS;
        if (Application.systemLanguage == SystemLanguage.ChineseTraditional) plv1 = plv1_cnT;

    }

    void Update() {

    }

    /// <summary>
    /// Adds amount to the total, then runs every level block whose threshold is met and whose flag
    /// is still set. The blocks are checked in ascending order, so level ends at the highest
    /// threshold reached, and one large amount can cross several: going from 0 to 6000 passes 2500
    /// and 5500, sets level to 2 and then 3, and starts each effect twice. A negative amount lowers
    /// ScoreExp but restores no flag, so no level is taken back.
    /// </summary>
    public void ExpScore(float amount) {

        //代入
        ScoreExp += amount;

        //レベルアップ処理
        if (ScoreExp >= 2500 && lv02) {
            // Every block has this shape: set level, start LevelupEffect1 on the image chosen in
            // Start, on some levels also LevelupEffect2, then clear the flag so later calls skip
            // the block. Thresholds are totals, not increments: level 2 needs 2500 in all, level 3
            // needs 5500 in all.
            level = 2;
            // plv1, plv2 and the health references are set in Start, so ExpScore must not run
            // before Start or these calls meet null.
            plv1.LevelupEffect1();
            plv2.LevelupEffect2();
            lv02 = false;
        }
        // Early gaps roughly double: 3000 from level 2 to 3, then 5500, 12000, 24000 and 48000,
        // reaching level 7 at 95000.
        if (ScoreExp >= 5500 && lv03) {
            level = 3;
            plv1.LevelupEffect1();
            plv2.LevelupEffect2();
            lv03 = false;
        }
        if (ScoreExp >= 11000 && lv04) {
            level = 4;
            plv1.LevelupEffect1();
            plv2.LevelupEffect2();
            lv04 = false;
        }
        if (ScoreExp >= 23000 && lv05) {
            level = 5;
            plv1.LevelupEffect1();
            plv2.LevelupEffect2();
            lv05 = false;
        }
        if (ScoreExp >= 47000 && lv06) {
            level = 6;
            plv1.LevelupEffect1();
            plv2.LevelupEffect2();
            lv06 = false;
        }

        if (ScoreExp >= 95000 && lv07) {
            level = 7;
            plv1.LevelupEffect1();
            plv2.LevelupEffect2();
            lv07 = false;
        }
        // From level 7 the gap grows by 5000 per level: 50000 to reach level 8, 55000 to reach
        // level 9, and so on until it is 100000 between levels 17 and 18.
        if (ScoreExp >= 145000 && lv08) {
            level = 8;
            plv1.LevelupEffect1();
            plv2.LevelupEffect2();
            lv08 = false;
        }
        if (ScoreExp >= 200000 && lv09) {
            level = 9;
            plv1.LevelupEffect1();
            plv2.LevelupEffect2();
            lv09 = false;
        }
        if (ScoreExp >= 260000 && lv10) {
            level = 10;
            plv1.LevelupEffect1();
            plv2.LevelupEffect2();
            lv10 = false;
        }
        // Levels 11 to 14 play only the localized image effect; LevelupEffect2 comes back at level
        // 15.
        if (ScoreExp >= 325000 && lv11) {
            level = 11;
            plv1.LevelupEffect1();
            lv11 = false;
        }
        if (ScoreExp >= 395000 && lv12) {
            level = 12;
            plv1.LevelupEffect1();
            lv12 = false;
        }
        if (ScoreExp >= 470000 && lv13) {
            level = 13;
            plv1.LevelupEffect1();
            lv13 = false;
        }
        if (ScoreExp >= 550000 && lv14) {
            level = 14;
            plv1.LevelupEffect1();
            lv14 = false;
        }
        if (ScoreExp >= 635000 && lv15) {
            level = 15;
            plv1.LevelupEffect1();
            plv2.LevelupEffect2();
            lv15 = false;
        }
        if (ScoreExp >= 725000 && lv16) {
            level = 16;
            plv1.LevelupEffect1();
            lv16 = false;
        }
        if (ScoreExp >= 820000 && lv17) {
            level = 17;
            plv1.LevelupEffect1();
            lv17 = false;
        }
        if (ScoreExp >= 920000 && lv18) {
            level = 18;
            plv1.LevelupEffect1();
            lv18 = false;
        }
        // From level 18 on every level costs a flat 100000, so level n needs 1020000 + (n - 19) ×
        // 100000 in total; for n = 50 that gives 4120000, the value checked below.
        if (ScoreExp >= 1020000 && lv19) {
            level = 19;
            plv1.LevelupEffect1();
            lv19 = false;
        }
        // Level 20 starts the run of every fifth level, through 95, that plays LevelupEffect2
        // alongside the image effect.
        if (ScoreExp >= 1120000 && lv20) {
            level = 20;
            plv1.LevelupEffect1();
            plv2.LevelupEffect2();
            lv20 = false;
        }
        if (ScoreExp >= 1220000 && lv21) {
            level = 21;
            plv1.LevelupEffect1();
            lv21 = false;
        }
        if (ScoreExp >= 1320000 && lv22) {
            level = 22;
            plv1.LevelupEffect1();
            lv22 = false;
        }
        if (ScoreExp >= 1420000 && lv23) {
            level = 23;
            plv1.LevelupEffect1();
            lv23 = false;
        }
        if (ScoreExp >= 1520000 && lv24) {
            level = 24;
            plv1.LevelupEffect1();
            lv24 = false;
        }
        if (ScoreExp >= 1620000 && lv25) {
            level = 25;
            plv1.LevelupEffect1();
            plv2.LevelupEffect2();
            lv25 = false;
        }
        if (ScoreExp >= 1720000 && lv26) {
            level = 26;
            plv1.LevelupEffect1();
            lv26 = false;
        }
        if (ScoreExp >= 1820000 && lv27) {
            level = 27;
            plv1.LevelupEffect1();
            lv27 = false;
        }
        if (ScoreExp >= 1920000 && lv28) {
            level = 28;
            plv1.LevelupEffect1();
            lv28 = false;
        }
        if (ScoreExp >= 2020000 && lv29) {
            level = 29;
            plv1.LevelupEffect1();
            lv29 = false;
        }
        if (ScoreExp >= 2120000 && lv30) {
            level = 30;
            plv1.LevelupEffect1();
            plv2.LevelupEffect2();
            lv30 = false;
        }
        if (ScoreExp >= 2220000 && lv31) {
            level = 31;
            plv1.LevelupEffect1();
            lv31 = false;
        }
        if (ScoreExp >= 2320000 && lv32) {
            level = 32;
            plv1.LevelupEffect1();
            lv32 = false;
        }
        if (ScoreExp >= 2420000 && lv33) {
            level = 33;
            plv1.LevelupEffect1();
            lv33 = false;
        }
        if (ScoreExp >= 2520000 && lv34) {
            level = 34;
            plv1.LevelupEffect1();
            lv34 = false;
        }
        if (ScoreExp >= 2620000 && lv35) {
            level = 35;
            plv1.LevelupEffect1();
            plv2.LevelupEffect2();
            lv35 = false;
        }
        if (ScoreExp >= 2720000 && lv36) {
            level = 36;
            plv1.LevelupEffect1();
            lv36 = false;
        }
        if (ScoreExp >= 2820000 && lv37) {
            level = 37;
            plv1.LevelupEffect1();
            lv37 = false;
        }
        if (ScoreExp >= 2920000 && lv38) {
            level = 38;
            plv1.LevelupEffect1();
            lv38 = false;
        }
        if (ScoreExp >= 3020000 && lv39) {
            level = 39;
            plv1.LevelupEffect1();
            lv39 = false;
        }
        if (ScoreExp >= 3120000 && lv40) {
            level = 40;
            plv1.LevelupEffect1();
            plv2.LevelupEffect2();
            lv40 = false;
        }
        if (ScoreExp >= 3220000 && lv41) {
            level = 41;
            plv1.LevelupEffect1();
            lv41 = false;
        }
        if (ScoreExp >= 3320000 && lv42) {
            level = 42;
            plv1.LevelupEffect1();
            lv42 = false;
        }
        if (ScoreExp >= 3420000 && lv43) {
            level = 43;
            plv1.LevelupEffect1();
            lv43 = false;
        }
        if (ScoreExp >= 3520000 && lv44) {
            level = 44;
            plv1.LevelupEffect1();
            lv44 = false;
        }
        if (ScoreExp >= 3620000 && lv45) {
            level = 45;
            plv1.LevelupEffect1();
            plv2.LevelupEffect2();
            lv45 = false;
        }
        if (ScoreExp >= 3720000 && lv46) {
            level = 46;
            plv1.LevelupEffect1();
            lv46 = false;
        }
        if (ScoreExp >= 3820000 && lv47) {
            level = 47;
            plv1.LevelupEffect1();
            lv47 = false;
        }
        if (ScoreExp >= 3920000 && lv48) {
            level = 48;
            plv1.LevelupEffect1();
            lv48 = false;
        }
        if (ScoreExp >= 4020000 && lv49) {
            level = 49;
            plv1.LevelupEffect1();
            lv49 = false;
        }
        if (ScoreExp >= 4120000 && lv50) {
            level = 50;
            plv1.LevelupEffect1();
            plv2.LevelupEffect2();
            lv50 = false;
        }
        if (ScoreExp >= 4220000 && lv51) {
            level = 51;
            plv1.LevelupEffect1();
            lv51 = false;
        }
        if (ScoreExp >= 4320000 && lv52) {
            level = 52;
            plv1.LevelupEffect1();
            lv52 = false;
        }
        if (ScoreExp >= 4420000 && lv53) {
            level = 53;
            plv1.LevelupEffect1();
            lv53 = false;
        }
        if (ScoreExp >= 4520000 && lv54) {
            level = 54;
            plv1.LevelupEffect1();
            lv54 = false;
        }
        if (ScoreExp >= 4620000 && lv55) {
            level = 55;
            plv1.LevelupEffect1();
            plv2.LevelupEffect2();
            lv55 = false;
        }
        if (ScoreExp >= 4720000 && lv56) {
            level = 56;
            plv1.LevelupEffect1();
            lv56 = false;
        }
        if (ScoreExp >= 4820000 && lv57) {
            level = 57;
            plv1.LevelupEffect1();
            lv57 = false;
        }
        if (ScoreExp >= 4920000 && lv58) {
            level = 58;
            plv1.LevelupEffect1();
            lv58 = false;
        }
        if (ScoreExp >= 5020000 && lv59) {
            level = 59;
            plv1.LevelupEffect1();
            lv59 = false;
        }
        if (ScoreExp >= 5120000 && lv60) {
            level = 60;
            plv1.LevelupEffect1();
            plv2.LevelupEffect2();
            lv60 = false;
        }
        if (ScoreExp >= 5220000 && lv61) {
            level = 61;
            plv1.LevelupEffect1();
            lv61 = false;
        }
        if (ScoreExp >= 5320000 && lv62) {
            level = 62;
            plv1.LevelupEffect1();
            lv62 = false;
        }
        if (ScoreExp >= 5420000 && lv63) {
            level = 63;
            plv1.LevelupEffect1();
            lv63 = false;
        }
        if (ScoreExp >= 5520000 && lv64) {
            level = 64;
            plv1.LevelupEffect1();
            lv64 = false;
        }
        if (ScoreExp >= 5620000 && lv65) {
            level = 65;
            plv1.LevelupEffect1();
            plv2.LevelupEffect2();
            lv65 = false;
        }
        if (ScoreExp >= 5720000 && lv66) {
            level = 66;
            plv1.LevelupEffect1();
            lv66 = false;
        }
        if (ScoreExp >= 5820000 && lv67) {
            level = 67;
            plv1.LevelupEffect1();
            lv67 = false;
        }
        if (ScoreExp >= 5920000 && lv68) {
            level = 68;
            plv1.LevelupEffect1();
            lv68 = false;
        }
        if (ScoreExp >= 6020000 && lv69) {
            level = 69;
            plv1.LevelupEffect1();
            lv69 = false;
        }
        if (ScoreExp >= 6120000 && lv70) {
            level = 70;
            plv1.LevelupEffect1();
            plv2.LevelupEffect2();
            lv70 = false;
        }
        if (ScoreExp >= 6220000 && lv71) {
            level = 71;
            plv1.LevelupEffect1();
            lv71 = false;
        }
        if (ScoreExp >= 6320000 && lv72) {
            level = 72;
            plv1.LevelupEffect1();
            lv72 = false;
        }
        if (ScoreExp >= 6420000 && lv73) {
            level = 73;
            plv1.LevelupEffect1();
            lv73 = false;
        }
        if (ScoreExp >= 6520000 && lv74) {
            level = 74;
            plv1.LevelupEffect1();
            lv74 = false;
        }
        if (ScoreExp >= 6620000 && lv75) {
            level = 75;
            plv1.LevelupEffect1();
            plv2.LevelupEffect2();
            lv75 = false;
        }
        if (ScoreExp >= 6720000 && lv76) {
            level = 76;
            plv1.LevelupEffect1();
            lv76 = false;
        }
        if (ScoreExp >= 6820000 && lv77) {
            level = 77;
            plv1.LevelupEffect1();
            lv77 = false;
        }
        if (ScoreExp >= 6920000 && lv78) {
            level = 78;
            plv1.LevelupEffect1();
            lv78 = false;
        }
        if (ScoreExp >= 7020000 && lv79) {
            level = 79;
            plv1.LevelupEffect1();
            lv79 = false;
        }
        if (ScoreExp >= 7120000 && lv80) {
            level = 80;
            plv1.LevelupEffect1();
            plv2.LevelupEffect2();
            lv80 = false;
        }
        if (ScoreExp >= 7220000 && lv81) {
            level = 81;
            plv1.LevelupEffect1();
            lv81 = false;
        }
        if (ScoreExp >= 7320000 && lv82) {
            level = 82;
            plv1.LevelupEffect1();
            lv82 = false;
        }
        if (ScoreExp >= 7420000 && lv83) {
            level = 83;
            plv1.LevelupEffect1();
            lv83 = false;
        }
        if (ScoreExp >= 7520000 && lv84) {
            level = 84;
            plv1.LevelupEffect1();
            lv84 = false;
        }
        if (ScoreExp >= 7620000 && lv85) {
            level = 85;
            plv1.LevelupEffect1();
            plv2.LevelupEffect2();
            lv85 = false;
        }
        if (ScoreExp >= 7720000 && lv86) {
            level = 86;
            plv1.LevelupEffect1();
            lv86 = false;
        }
        if (ScoreExp >= 7820000 && lv87) {
            level = 87;
            plv1.LevelupEffect1();
            lv87 = false;
        }
        if (ScoreExp >= 7920000 && lv88) {
            level = 88;
            plv1.LevelupEffect1();
            lv88 = false;
        }
        if (ScoreExp >= 8020000 && lv89) {
            level = 89;
            plv1.LevelupEffect1();
            lv89 = false;
        }
        if (ScoreExp >= 8120000 && lv90) {
            level = 90;
            plv1.LevelupEffect1();
            plv2.LevelupEffect2();
            lv90 = false;
        }
        if (ScoreExp >= 8220000 && lv91) {
            level = 91;
            plv1.LevelupEffect1();
            lv91 = false;
        }
        if (ScoreExp >= 8320000 && lv92) {
            level = 92;
            plv1.LevelupEffect1();
            lv92 = false;
        }
        if (ScoreExp >= 8420000 && lv93) {
            level = 93;
            plv1.LevelupEffect1();
            lv93 = false;
        }
        if (ScoreExp >= 8520000 && lv94) {
            level = 94;
            plv1.LevelupEffect1();
            lv94 = false;
        }
        if (ScoreExp >= 8620000 && lv95) {
            level = 95;
            plv1.LevelupEffect1();
            plv2.LevelupEffect2();
            lv95 = false;
        }
        // Level 96 plays only the image effect; 97, 98 and 99 each add LevelupEffect2 again.
        if (ScoreExp >= 8720000 && lv96) {
            level = 96;
            plv1.LevelupEffect1();
            lv96 = false;
        }
        if (ScoreExp >= 8820000 && lv97) {
            level = 97;
            plv1.LevelupEffect1();
            plv2.LevelupEffect2();
            lv97 = false;
        }
        if (ScoreExp >= 8920000 && lv98) {
            level = 98;
            plv1.LevelupEffect1();
            plv2.LevelupEffect2();
            lv98 = false;
        }
        // Level 99 is the last block; once its flag is cleared no block can change level again
        // until LevelReset, however high ScoreExp grows.
        if (ScoreExp >= 9020000 && lv99) {
            level = 99;
            plv1.LevelupEffect1();
            plv2.LevelupEffect2();
            lv99 = false;
        }

        //敵キャラのレベルにプレイヤーのレベルを参照
        eh.LevelCheck1(level);
        // Together with the eh call above, these run on every ExpScore call whether or not a
        // threshold was crossed, so an amount of 0 still sends the current level to all five
        // components and rewrites the label.
        ih.LevelCheck2(level);
        dih.LevelCheck3(level);
        beh.LevelCheck4(level);
        eeh.LevelCheck5(level);
        // The label is written only here and in Start, so it changes only when experience is
        // added.
        levelLabel.text = "Lv." + LevelManager.level;
    }
    /// <summary>
    /// プレイヤーのレベルを返します.
    /// </summary>
    /// <returns>プレイヤーのレベル</returns>
    public static int getLevel() {
        // Static, so callers read the shared level without a LevelManager instance; until some
        // level block has run it returns the initial 1.
        return LevelManager.level;
    }

    /// <summary>
    /// Returns level, experience and flags to their start values. The label and the five health
    /// components are not updated here, so they keep showing and holding the old level until the
    /// next ExpScore call.
    /// </summary>
    public void LevelReset() {
        level = 1;
        ScoreExp = 0;
        // This chained assignment sets all 98 flags, lv02 to lv99, to true, so every threshold can
        // fire again.
        lv02 = lv03 = lv04 = lv05 = lv06 = lv07 = lv08 = lv09 = lv10 = lv11 = lv12 = lv13 = lv14 = lv15 =
            lv16 = lv17 = lv18 = lv19 = lv20 = lv21 = lv22 = lv23 = lv24 = lv25 = lv26 = lv27 = lv28 = lv29 =
            lv30 = lv31 = lv32 = lv33 = lv34 = lv35 = lv36 = lv37 = lv38 = lv39 = lv40 = lv41 = lv42 = lv43 =
            lv44 = lv45 = lv46 = lv47 = lv48 = lv49 = lv50 = lv51 = lv52 = lv53 = lv54 = lv55 = lv56 = lv57 =
            lv58 = lv59 = lv60 = lv61 = lv62 = lv63 = lv64 = lv65 = lv66 = lv67 = lv68 = lv69 = lv70 = lv71 =
            lv72 = lv73 = lv74 = lv75 = lv76 = lv77 = lv78 = lv79 = lv80 = lv81 = lv82 = lv83 = lv84 = lv85 =
            lv86 = lv87 = lv88 = lv89 = lv90 = lv91 = lv92 = lv93 = lv94 = lv95 = lv96 = lv97 = lv98 = lv99 = true;
    }
}
