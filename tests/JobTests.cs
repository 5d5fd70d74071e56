/*
 * Plays each feature through Host commands and direct script calls, then checks C_Data, C_Main,
 * PlayerPrefs keys and what shows on screen. GameTest gives each test a fresh launch in its own
 * save folder. Click runs a command followed by Host.CommandTime of frames. A direct call followed
 * by Wait runs only the frames asked for, so a test can look at the screen right after a click or
 * partway through an animation. Tests that need the fight to go on set the enemy's Hp to 100 after
 * starting, so one attack does not beat it.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>One test a job, clicking what a player clicks.</summary>
public class JobTests : GameTest
{
    /// <summary>
    /// Ids come out in list order, so equal arrays mean the same kinds of hero in the same places.
    /// </summary>
    static int[] Ids(System.Collections.Generic.IEnumerable<BaseMan> men) => men.Select(man => man.Id).ToArray();

    /// <summary>
    /// Opens the menu, where the give-up button shows, before giving up; each Click runs its own
    /// CommandTime of frames.
    /// </summary>
    static void GiveUp()
    {
        Click("C_Main.click_Menu");
        Click("C_Main.click_GiveUp");
    }

    [Fact]
    public void Launch_SetsTheStartingRosterPlaysMusicAndLaterLoadsTheSave()
    {
        // The starting roster holds eight heroes, three of them of id 3, and its first five make
        // the line-up.
        Assert.Equal(new[] { 0, 2, 3, 9, 8, 4, 3, 3 }, Ids(C_Data.All_U_Man));
        Assert.Equal(new[] { 0, 2, 3, 9, 8 }, Ids(C_Data.Man_ShangChang));
        Assert.True(C_Data.Man_ShangChang.All(man => man.isShangChang));
        Assert.True(Shown("pf_tMusic(Clone)").GetComponent<AudioSource>().isPlaying);

        // Launch resets the game's statics to their start values, so XYC 77 and the star 2 can
        // come back only from saves written on the way through the fight.
        C_Data.XYC = 77;
        C_Data.All_U_Man[6].Star = 2;
        Click("C_Main.click_StartGame");
        GiveUp();
        Launch();

        Assert.Equal(77, C_Data.XYC);
        Assert.Equal(2, C_Data.All_U_Man[6].Star);
        Assert.Equal(new[] { 0, 2, 3, 9, 8, 4, 3, 3 }, Ids(C_Data.All_U_Man));
        // The loaded line-up holds the roster's own hero objects, not copies.
        Assert.Same(C_Data.All_U_Man[3], C_Data.Man_ShangChang[3]);
        Assert.True(Shown("pf_tMusic(Clone)").GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void StartFight_TeamHpIsTheLineUpsSumAndTheFirstEnemyShows()
    {
        Click("C_Main.click_StartGame");

        // The Hp of the five starting heroes summed, Man_8's star-0 Hp of 2 among them;
        // text_All[3] shows the same 13.
        Assert.Equal(2 + 5 + 2 + 2 + 2, Main.Hp);
        Assert.Equal("13", TextOf("text_All[3]"));
        Assert.IsType<Enemy_0>(Main.tEnemy);
        // Host.Make names a prefab array's sprite from the field name's last part and the index:
        // pf_Image_Enemy at index 0 gives Enemy_0, so this checks that enemy 0's image shows.
        Assert.Equal("Enemy_0", Shown("pf_Image_Enemy[0](Clone)").GetComponent<Image>().sprite.name);
        Assert.Equal("0-1", TextOf("text_All[6]"));
        Assert.Equal(1, C_Data.isFighting);
        // Gone from the screen once the fight runs.
        Assert.Null(Shown("btn_StartGame"));
    }

    [Fact]
    public void Spin_FillsTheBoardFromTheLineUpAndAtkIsTheSumOfTheShownDamage()
    {
        Click("C_Main.click_StartGame");
        Main.tEnemy.Hp = 100;
        Main.click_Yao();
        Wait(1.6f);

        for (int i = 0; i < 9; i++)
        {
            Assert.Contains(Main.tMan_Fight[i], Main.tMan_Ready);
            // Each board image's override sprite carries the id of the hero drawn into that cell.
            Assert.Equal("Man_" + Main.tMan_Fight[i].Id, Main.Image_Man[i].overrideSprite.name);
            Assert.True(Main.TMP_Dam[i].gameObject.activeSelf);
        }
        int shown = Main.TMP_Dam.Sum(dam => int.Parse(dam.text));
        // Atk is Atk_Base plus the sum of the nine shown figures, and text_All[4] shows it.
        Assert.Equal(Main.Atk_Base + shown, Main.Atk);
        Assert.Equal(Main.Atk.ToString(), TextOf("text_All[4]"));
    }

    [Fact]
    public void Spin_ALineOfThreeAlikeLightsAndMultipliesDamage()
    {
        // LineUp repeats its one hero into all five slots, so every cell holds a Man_2 and every
        // line matches.
        LineUp(new Man_2());
        Click("C_Main.click_StartGame");
        Main.tEnemy.Hp = 100;
        // Gives the turn a second spin.
        Main.canYaoCiShu = 2;
        Main.click_Yao();
        Wait(1.6f);
        Main.click_Yao(); // a second spin of the turn counts its own lines only
        Wait(1.6f);

        Assert.All(Main.Image_ManLight, light => Assert.True(light.gameObject.activeSelf));
        Assert.All(Main.TMP_Dam, dam => Assert.Equal("3", dam.text)); // a row and a column: damage x3
        // Nine figures of 3 sum to 27, so none of the first spin's damage stays in Atk.
        Assert.Equal(27, Main.Atk);
    }

    [Fact]
    public void ReRoll_ChangesOnlyTheChosenColumnOrRow()
    {
        // The five slots hold Man_15, Man_2, Man_3, Man_15 and Man_2.
        LineUp(new Man_15(), new Man_2(), new Man_3());
        Click("C_Main.click_StartGame");
        Main.tEnemy.Hp = 100;
        Click("C_Main.click_Yao");
        // Man_17 is not in the line-up, so cells 0, 3 and 6 pass the checks below only if the
        // re-roll redraws them from tMan_Ready.
        var stranger = new Man_17();
        foreach (int cell in new[] { 0, 3, 6 })
        {
            Main.tMan_Fight[cell] = stranger;
        }
        // A snapshot of the board that proves the six other cells keep their very objects.
        BaseMan[] before = (BaseMan[])Main.tMan_Fight.Clone();

        // Called directly so that the next check runs before any frame; argument 0 picks the cells
        // whose index is a multiple of 3.
        Main.click_Random_theMan(0);
        Assert.Null(Shown("btn_Att")); // no attack while the column rolls
        Wait(Host.CommandTime);

        for (int cell = 0; cell < 9; cell++)
        {
            if (cell % 3 == 0)
            {
                Assert.Contains(Main.tMan_Fight[cell], Main.tMan_Ready);
            }
            else
            {
                Assert.Same(before[cell], Main.tMan_Fight[cell]);
            }
        }

        Main.tMan_Fight[3] = stranger;
        // Argument 4 picks a line that holds cell 3 but not cell 8.
        Click("C_Main.click_Random_theMan 4");
        Assert.Contains(Main.tMan_Fight[3], Main.tMan_Ready);
        Assert.Same(before[8], Main.tMan_Fight[8]);
    }

    [Fact]
    public void Attack_CostsTheEnemyAtkPaysForAWinAndTheEnemyStrikesBack()
    {
        LineUp(new Man_15(), new Man_2(), new Man_2(), new Man_2(), new Man_2());
        Click("C_Main.click_StartGame");
        Main.tEnemy.Hp = 100;
        Click("C_Main.click_Yao");
        Assert.True(Shown("btn_Att") != null);

        BaseEnemy enemy = Main.tEnemy;
        // Kept to compare against once the attack and the strike back are over.
        int hp = Main.Hp, atk = Main.Atk;
        enemy.Atk = Main.Def + 3;
        // Called directly: the enemy's Hp drops before any frame runs, while the strike back needs
        // the frames of the Wait below.
        Main.click_Att();
        Assert.Equal(100 - atk, enemy.Hp);
        Assert.Null(Shown("btn_Att")); // no second attack or spin while this one lands
        Assert.Null(Shown("btn_Yao"));
        Wait(Host.CommandTime);
        Assert.Equal(hp - 3, Main.Hp); // the enemy's Atk less the team's Def
        // text_All[0] shows the enemy's Hp.
        Assert.Equal((100 - atk).ToString(), TextOf("text_All[0]"));

        Click("C_Main.click_Yao");
        // Hp 1 makes the attack that follows the last spin beat this enemy.
        enemy.Hp = 1;
        Main.click_Yao(); // the turn's last spin: no attack button while it rolls, the attack follows it
        Assert.Null(Shown("btn_Att"));
        Wait(Host.CommandTime);
        // Beating the enemy pays its giveGold into the fight's Main.Gold, counts the win and
        // brings the next enemy.
        Assert.Equal(enemy.giveGold, Main.Gold);
        Assert.Equal(1, Main.beatHowEnemy);
        Assert.NotSame(enemy, Main.tEnemy);

        // Team Hp 1 against an enemy Atk of 100, with enemy Hp 100 so that the attack does not
        // beat it first: the strike back ends the fight.
        Main.tEnemy.Hp = 100;
        Main.tEnemy.Atk = 100;
        Main.Hp = 1;
        Click("C_Main.click_Yao");
        Click("C_Main.click_Att");
        Assert.Equal(0, C_Data.isFighting);
        Assert.NotNull(Shown("Image_FightEnd"));
    }

    [Fact]
    public void GiveUp_EndsTheFightAndBanksItsGold()
    {
        Click("C_Main.click_StartGame");
        Main.Gold = 7;
        Click("C_Main.click_Menu");
        Assert.NotNull(Shown("btn_GiveUp"));
        Click("C_Main.click_GiveUp");

        // Giving up banks the fight's 7 gold into C_Data.Gold and into the Gold key of
        // PlayerPrefs.
        Assert.Equal(7, C_Data.Gold);
        Assert.Equal(0, C_Data.isFighting);
        Assert.NotNull(Shown("Image_FightEnd"));
        // The brackets around 7 keep a figure such as 17 or 70 from passing.
        Assert.Contains(">7<", TextOf("text_FightEnd_Get[1]"));
        Assert.Equal(7, PlayerPrefs.GetInt("Gold"));
    }

    [Fact]
    public void Resume_ANewStartContinuesTheSavedFight()
    {
        Click("C_Main.click_StartGame");
        Main.tEnemy.Hp = 100;
        Click("C_Main.click_Yao");
        int hp = Main.Hp, enemyHp = Main.tEnemy.Hp, turn = Main.tTurn;

        // Launch destroys every object and resets the statics, then starts again on the same save
        // folder.
        Launch();

        Assert.Equal(1, C_Data.isFighting);
        Assert.Equal(hp, Main.Hp);
        Assert.Equal(enemyHp, Main.tEnemy.Hp);
        Assert.Equal(turn, Main.tTurn);
        // A saved fight skips the start screen.
        Assert.Null(Shown("Image_Start"));
        Click("C_Main.click_Yao");
        // The restored fight plays on: a spin still hurts the enemy.
        Assert.True(Main.tEnemy.Hp < enemyHp);
    }

    [Fact]
    public void Ad_AfterAFightBanksItsGoldOnceMore()
    {
        Click("C_Main.click_StartGame");
        Main.Gold = 7;
        GiveUp();
        Together.TGSDK.AdShowSuccessCallback("scene", "ad");
        Together.TGSDK.AdCloseCallback("scene", "ad", false); // closed before its end
        // An ad closed before its end banks nothing more.
        Assert.Equal(7, C_Data.Gold);

        // A full ad banks the fight's 7 gold once more, 7 to 14.
        Click("C_Main.click_Show_Ads");
        Assert.Equal(14, C_Data.Gold);
        Assert.NotNull(Shown("Image_Menu"));
        // A second ad after the same fight adds nothing.
        Click("C_Main.click_Show_Ads");
        Assert.Equal(14, C_Data.Gold);
        Assert.Equal(14, PlayerPrefs.GetInt("Gold"));
    }

    [Fact]
    public void Menu_EnemyLevelSettingsMusicAndFirstRecharge()
    {
        Click("C_Main.click_StartGame");
        GiveUp();
        Click("C_Main.click_To_Menu");
        // With tEnemyJieJi_Max at its start value the level choice is locked and its buttons are
        // hidden.
        Assert.NotNull(Shown("text_tEnemyJieJi_Lock"));
        Assert.Null(Shown("btn_tEnemyJieJi[0]"));

        C_Data.tEnemyJieJi_Max = 2;
        // Clicked again so that the menu shows the new maximum of 2.
        Click("C_Main.click_To_Menu");
        Assert.Null(Shown("text_tEnemyJieJi_Lock"));
        Click("C_Main.click_tEnemyJieJi_Now_Min");
        Assert.Equal("2", TextOf("text_tEnemyJieJi_Now"));
        // Raising from 2, the maximum, wraps round to 0.
        Click("C_Main.click_tEnemyJieJi_Now_Add");
        Assert.Equal(0, C_Data.tEnemyJieJi_Now);

        Click("C_Main.click_Setting");
        Assert.NotNull(Shown("Image_Setting"));
        Assert.True(Main.toggle_Music.isOn);
        // Host's music command flips the toggle and calls click_Music; the music pauses and
        // music_isOn is saved as 0.
        Click("music");
        Assert.False(Shown("pf_tMusic(Clone)").GetComponent<AudioSource>().isPlaying);
        Assert.Equal(0, PlayerPrefs.GetInt("music_isOn"));
        Click("C_Main.click_Setting");
        Assert.Null(Shown("Image_Setting"));
        // The saved setting keeps the music paused after a relaunch.
        Launch();
        Assert.False(Shown("pf_tMusic(Clone)").GetComponent<AudioSource>().isPlaying);

        // The same click opens the first-recharge panel and then closes it.
        Click("C_Main.click_ShouChong");
        Assert.NotNull(Shown("image_ShouChong"));
        Click("C_Main.click_ShouChong");
        Assert.Null(Shown("image_ShouChong"));
    }

    [Fact]
    public void ExtraLocalSave_RestoresTheRosterOrSaysThereIsNone()
    {
        // No extra save exists yet in this test's fresh folder.
        Click("SaveTo_iCloud.click_LoadTo_iCloud");
        Assert.Equal("没发现额外一个本地存档！", TextOf("text_iCloud_Say"));

        Click("SaveTo_iCloud.click_SaveTo_iCloud 1");
        Assert.Equal("存储额外一个本地存档成功！", TextOf("text_iCloud_Say"));
        // Changed after saving: one hero fewer, a raised star and gold; loading must undo all
        // three.
        C_Data.All_U_Man.RemoveAt(7);
        C_Data.All_U_Man[0].Star = 4;
        C_Data.Gold = 5;
        Click("SaveTo_iCloud.click_LoadTo_iCloud");

        Assert.Equal("额外一个本地存档读取成功！", TextOf("text_iCloud_Say"));
        Assert.Equal(new[] { 0, 2, 3, 9, 8, 4, 3, 3 }, Ids(C_Data.All_U_Man));
        Assert.Equal(0, C_Data.All_U_Man[0].Star);
        Assert.Equal(0, C_Data.Gold);
        // Loading links the line-up to the loaded roster's objects.
        Assert.Same(C_Data.All_U_Man[4], C_Data.Man_ShangChang[4]);
    }

    [Fact]
    public void Recruit_CostsThirtyXycForOneHero()
    {
        Click("C_Main.click_To_BuyMan");
        C_BuyMan buy = Host.Find<C_BuyMan>();
        // 40 XYC pays for one 30 XYC recruit and leaves 10, too few for another.
        C_Data.XYC = 40;
        Click("C_BuyMan.click_BuyMan");

        Assert.Equal(10, C_Data.XYC);
        Assert.Equal(9, C_Data.All_U_Man.Count);
        Assert.Equal(9, PlayerPrefs.GetInt("U_have_HowMuch_Man"));
        // The file sits in this test's own save folder, the one GameTest points persistentDataPath
        // at.
        Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "iCloudSaveData.dat")));
        // The shown card belongs to the new ninth hero, by the id in its sprite name.
        Assert.Equal("Man_" + C_Data.All_U_Man[8].Id, Shown("pf_image_BuyMan(Clone)").GetComponent<Image>().overrideSprite.name);

        // Called directly and checked 0.1 s later, so the warning is read soon after the click
        // rather than after Click's CommandTime.
        buy.click_BuyMan();
        Wait(0.1f);
        Assert.NotNull(Shown("Image_XYCNoEnough"));
        Assert.Equal(9, C_Data.All_U_Man.Count);
        Assert.Equal(10, C_Data.XYC);

        C_Data.XYC = 30;
        // 30 XYC is enough, so only the cap of 9 heroes, already reached, blocks the recruit.
        C_Data.MaxPeople = 9;
        buy.click_BuyMan();
        Wait(0.1f);
        Assert.NotNull(Shown("Image_PeopleMax"));
        Assert.Equal(9, C_Data.All_U_Man.Count);
        Assert.Equal(30, C_Data.XYC);
    }

    [Fact]
    public void StarUp_TwoMatchingCardsAndGoldRaiseAHerosStar()
    {
        Click("C_Main.click_To_ManageMan");
        Host.Find<C_ManageMan>().click_StarUp(); // no card chosen yet: nothing to star up
        // Roster index 2, id 3; cards 2, 6 and 7 are the three id-3 heroes, this one and two
        // matching copies.
        BaseMan pig = C_Data.All_U_Man[2];
        C_Data.Gold = 59;
        Click("card 2");
        // The first chosen card shows the price, 60 gold, one more than the player holds.
        Assert.Contains(">60<", TextOf("text_NeedGold"));
        Click("card 6");
        Click("card 7");
        Host.Find<C_ManageMan>().click_StarUp();
        Wait(0.1f);
        Assert.NotNull(Shown("image_GoldNoEnough"));
        // The failed star-up takes no hero away.
        Assert.Equal(8, C_Data.All_U_Man.Count);

        C_Data.Gold = 60;
        Click("C_ManageMan.click_StarUp");

        Assert.Equal(1, pig.Star);
        Assert.Equal(0, C_Data.Gold);
        // The copies at indexes 6 and 7 are gone, which leaves six heroes and six cards.
        Assert.Equal(new[] { 0, 2, 3, 9, 8, 4 }, Ids(C_Data.All_U_Man));
        // All_U_Man_Star2 keeps the new star of roster index 2.
        Assert.Equal(1, PlayerPrefs.GetInt("All_U_Man_Star2"));
        Assert.Equal(6, Host.Find<C_ManageMan>().Content.transform.childCount);
    }

    [Fact]
    public void LineUp_AHeroReplacesASlotUnlessItsKindIsOnTheField()
    {
        Click("C_Main.click_To_ShangChang");
        // Card 5 is the roster's id-4 hero, a kind that is not on the field.
        Click("card 5");
        Assert.NotNull(Shown("btn_TiHuan[0]"));
        Click("C_Manage_ShangChang.click_TiHuan 0");

        Assert.Equal(4, C_Data.Man_ShangChang[0].Id);
        // The slot is saved as the roster index, 5, not as the id, 4.
        Assert.Equal(5, PlayerPrefs.GetInt("Man_ShangChang0"));
        Assert.False(C_Data.All_U_Man[0].isShangChang);

        // Card 6 is an id-3 hero and slot 2 already holds one, so no replace button shows and the
        // click leaves slot 1 at id 2.
        Click("card 6");
        Assert.Null(Shown("btn_TiHuan[1]"));
        Click("C_Manage_ShangChang.click_TiHuan 1");
        Assert.Equal(2, C_Data.Man_ShangChang[1].Id);
    }

    [Fact]
    public void Mall_AdsGiveXycThreeADayAndPurchasesPayOnlyWhenTheStoreSaysPaid()
    {
        Click("C_Main.click_To_Mall");
        C_Mall mall = Host.Find<C_Mall>();
        Together.TGSDK.AdShowSuccessCallback("scene", "ad");
        Together.TGSDK.AdCloseCallback("scene", "ad", false); // closed before its end
        Assert.Equal(0, C_Data.XYC);
        // Each ad adds 10 XYC: 10, 20, then 30.
        for (int i = 1; i <= 3; i++)
        {
            Click("C_Mall.click_Show_Ads");
            Assert.Equal(10 * i, C_Data.XYC);
        }
        Assert.Equal("观看视频(3/3)", TextOf("text_WatchAds_Title"));
        // A fourth ad, read 0.1 s after the call, is refused for the day.
        mall.click_Show_Ads();
        Wait(0.1f);
        Assert.Equal("今天广告次数已看完", Shown("Text_Say_GetXYC").GetComponent<Text>().text);
        Assert.Equal(30, C_Data.XYC);

        Assert.Equal("首充翻倍", TextOf("text_BuyXYC_Info[0]"));
        Wait(Host.CommandTime);
        // AppStore.Buy answers unpaid on every call, so the mall reports no purchase and XYC stays
        // 30.
        AppStore.Buy(mall, 0);
        Wait(0.1f);
        Assert.Equal("未购买成功", Shown("Text_Say_GetXYC").GetComponent<Text>().text);
        Assert.Equal(30, C_Data.XYC);

        mall.buyXYC(0);
        // First purchase of offer 0: the 30 held, plus its 60 doubled to 120, plus 100 more, and a
        // hero of id 16 joins the roster.
        Assert.Equal(30 + 60 * 2 + 100, C_Data.XYC);
        Assert.Equal(16, C_Data.All_U_Man[8].Id);
        Assert.Equal("", TextOf("text_BuyXYC_Info[0]"));
        mall.buyXYC(0);
        // A second purchase adds the plain 60, from 250 to 310, and no new hero.
        Assert.Equal(310, C_Data.XYC);
        Assert.Equal(9, C_Data.All_U_Man.Count);
        Assert.Equal(310, PlayerPrefs.GetInt("XYC"));
    }

    [Fact]
    public void SceneChanges_TheMenuReachesEachSceneAndTheMallReturnsWhereItWasOpened()
    {
        var scenes = new[]
        {
            ("ManageMan", "Scene_ManStarUp", "C_ManageMan"),
            ("ShangChang", "Scene_ManageMan_ShangChang", "C_Manage_ShangChang"),
            ("BuyMan", "Scene_BuyMan", "C_BuyMan"),
        };
        foreach ((string button, string scene, string script) in scenes)
        {
            Click("C_Main.click_To_" + button);
            Assert.Equal(scene, Host.SceneName);
            Click(script + ".click_To_Mall");
            Assert.Equal("Scene_Mall", Host.SceneName);
            // The mall goes back to the scene it was opened from.
            Click("C_Mall.click_toBackScene");
            Assert.Equal(scene, Host.SceneName);
            Click(script + ".click_To_Menu");
            Assert.Equal("SampleScene", Host.SceneName);
        }
        // Opened from the menu, the mall returns to SampleScene.
        Click("C_Main.click_To_Mall");
        Click("C_Mall.click_toBackScene");
        Assert.Equal("SampleScene", Host.SceneName);
    }
}
