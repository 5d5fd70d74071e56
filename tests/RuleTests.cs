/*
 * Runs the game's rules as end-to-end tests through the main controller and its clicks. Each fight
 * test builds a line-up, starts a fight, spins or clicks, waits for the timed steps to play out,
 * and then reads enemy and team Hp, gold, labels or saved data. Static state on C_Data and Main is
 * set before a click and read after it. StartFight and Spin fix the order of steps, so expected
 * values count down from a known enemy Hp.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The rules that the jobs rest on.</summary>
public class RuleTests : GameTest
{
    /// <summary>
    /// The enemy Hp is set after the start click so that every expected value below counts down
    /// from exactly 100.
    /// </summary>
    static void StartFight(params BaseMan[] lineUp)
    {
        LineUp(lineUp);
        Click("C_Main.click_StartGame");
        Main.tEnemy.Hp = 100;
    }

    /// <summary>Spins once and stops when the board has been checked, before the attack lands.</summary>
    static void Spin()
    {
        Main.click_Yao();
        Wait(1.6f);
    }

    /// <summary>
    /// With a Man_15 the fight allows 2 spins. After giving up and starting again, both the count
    /// and its base are still 2, so the extra spin does not build up from one fight to the next.
    /// </summary>
    [Fact]
    public void EachFightStartsWithOneSpinPlusWhiteMistersExtraOne()
    {
        StartFight(new Man_15(), new Man_2(), new Man_2(), new Man_2(), new Man_2());
        Assert.Equal(2, Main.canYaoCiShu);
        Main.click_GiveUp();
        Click("C_Main.click_StartGame");
        Assert.Equal(2, Main.canYaoCiShu);
        Assert.Equal(2, Main.canYaoCiShu_Base);
    }

    /// <summary>
    /// Launch runs after the start click, so the resumed fight must still show level 2, enemy Lv 20
    /// and the label "2-1". Lv 20 fits the wave test's rule of 10 times the level plus the wave
    /// minus 1.
    /// </summary>
    [Fact]
    public void AResumedFightKeepsItsEnemyLevel()
    {
        C_Data.tEnemyJieJi_Max = 2;
        C_Data.tEnemyJieJi_Now = 2;
        Click("C_Main.click_StartGame");

        Launch();

        Assert.Equal(2, Main.tEnemyJieJi);
        Assert.Equal(20, Main.tEnemy.Lv);
        Assert.Equal("2-1", Main.text_All[6].text);
    }

    [Theory]
    [InlineData(0, 1)]
    [InlineData(3, 2)]
    [InlineData(6, 3)]
    public void FireImp_ThrowsABombFromEachCellWhenASpinEnds(int star, int bomb)
    {
        // This test waits 2 seconds instead of calling Spin, so that both the bombs and the attack
        // have landed. At star 3, for example, 9 cells throw 2 each, so the enemy loses 18 plus 27
        // times the imp's Atk.
        Man_5 imp = WithStar(new Man_5(), star);
        StartFight(imp);
        Main.click_Yao();
        Wait(2f);
        Assert.Equal(100 - 9 * bomb - 27 * imp.Atk, Main.tEnemy.Hp);
    }

    [Theory]
    [InlineData(0, 4, 6)]
    [InlineData(0, 5, 3)]
    [InlineData(6, 1, 27)]
    public void Berserker_DoublesDamageUnderHalfHpAndTriplesItAtSixStars(int star, int hp, int cellDamage)
    {
        // Each cell's damage label is checked. At star 0 it is 6 with Hp 4 but 3 with Hp 5, and at
        // star 6 with Hp 1 it is 27.
        StartFight(WithStar(new Man_6(), star));
        Main.Hp = hp;
        Spin();
        Assert.All(Main.TMP_Dam, dam => Assert.Equal(cellDamage.ToString(), dam.text));
    }

    [Theory]
    [InlineData(0, 2)]
    [InlineData(3, 3)]
    [InlineData(6, 5)]
    public void Nun_HealsTheTeamForEachLine(int star, int heal)
    {
        // Team Hp is the base 5 times the nun's Hp plus 6 heals. At star 3 that adds 6 × 3 = 18.
        Man_7 nun = WithStar(new Man_7(), star);
        StartFight(nun);
        Spin();
        Assert.Equal(5 * nun.Hp + 6 * heal, Main.Hp);
    }

    [Theory]
    [InlineData(0, 2)]
    [InlineData(3, 3)]
    [InlineData(6, 5)]
    public void Musketeer_ShootsTheEnemyForEachLine(int star, int shot)
    {
        // The enemy loses 6 shots plus 27 times Atk, so at star 6 the shots alone take 30.
        Man_8 musketeer = WithStar(new Man_8(), star);
        StartFight(musketeer);
        Spin();
        Assert.Equal(100 - 6 * shot - 27 * musketeer.Atk, Main.tEnemy.Hp);
    }

    [Theory]
    [InlineData(0, 1)]
    [InlineData(3, 2)]
    [InlineData(6, 3)]
    public void Drummer_RaisesTheFightsBaseAttack(int star, int atk)
    {
        // The drummer's stars 0, 3 and 6 give a base attack of 1, 2 and 3, and the label
        // text_All[4] shows the same value.
        StartFight(WithStar(new Man_9(), star), new Man_2(), new Man_2(), new Man_2(), new Man_2());
        Assert.Equal(atk, Main.Atk_Base);
        Assert.Equal(atk.ToString(), Main.text_All[4].text);
    }

    [Fact]
    public void NewHeroes_StatsAndTextFollowTheirStar()
    {
        // These tables are indexed by star 0–6. Amounts are indexed by hero id minus 5 and then by
        // star / 3, so stars 0–2, 3–5 and 6 each share one value.
        int[] hp = { 2, 4, 6, 8, 10, 12, 14 }, atk = { 1, 1, 2, 2, 2, 2, 3 }, def = { 0, 0, 0, 0, 1, 1, 2 };
        var amounts = new[] { new[] { 1, 2, 3 }, new[] { 2, 2, 3 }, new[] { 2, 3, 5 }, new[] { 2, 3, 5 }, new[] { 1, 2, 3 } };
        for (int id = 5; id <= 9; id++)
        {
            for (int star = 0; star <= 6; star++)
            {
                // getAMan appends to All_U_Man, so Last() is the hero just made. For example, id 7
                // at star 4 must have Hp 10, Atk 2, Def 1, and "3" in its Info.
                Find<C_SaveAndLoad>().getAMan(id, star);
                BaseMan man = C_Data.All_U_Man.Last();
                Assert.Equal((id, hp[star], atk[star], def[star]), (man.Id, man.Hp, man.Atk, man.Def));
                Assert.Contains(amounts[id - 5][star / 3].ToString(), man.Info);
            }
        }
        Assert.Equal(new[] { 1, 2, 1, 1, 0 }, new BaseMan[] { new Man_5(), new Man_6(), new Man_7(), new Man_8(), new Man_9() }.Select(man => man.JieJi));
    }

    [Fact]
    public void Skulls_EachExtraSkullAddsOneDamage()
    {
        // A lone Man_0 makes every cell's damage label read "11".
        StartFight(new Man_0());
        Spin();
        Assert.All(Main.TMP_Dam, dam => Assert.Equal("11", dam.text));
    }

    [Fact]
    public void IceGirls_ThreeOnTheBoardFreezeTheEnemy()
    {
        // Three ice girls at star 0 leave the enemy with Atk 1, and at star 4 with Atk 0. Opening
        // the menu and giving up starts the second fight afresh.
        StartFight(new Man_14());
        Spin();
        Assert.Equal(1, Main.tEnemy.Atk);

        Click("C_Main.click_Menu");
        Main.click_GiveUp();
        StartFight(WithStar(new Man_14(), 4));
        Spin();
        Assert.Equal(0, Main.tEnemy.Atk);
    }

    [Fact]
    public void BloodCaptain_HealsAsMuchAsHeHits()
    {
        StartFight(new Man_17());
        Spin();
        // The extra 0.7 seconds lets the attack land after Spin, which stops before it, so the
        // team gains the 27 it dealt on top of 10.
        Wait(0.7f);
        Assert.Equal(10 + 27, Main.Hp);
    }

    [Fact]
    public void TurnStart_RangerShootsPredatorHealsAndGoldieGivesGoldFromTheSecondTurn()
    {
        LineUp(new Man_4(), new Man_16(), new Man_13(), new Man_2(), new Man_2());
        Click("C_Main.click_StartGame");
        // Right after the start the enemy has already been hit for 1 to 3 from 6, the team Hp is
        // 18, and no gold has been given.
        Assert.InRange(Main.tEnemy.Hp, 6 - 3, 6 - 1);
        Assert.Equal(2 + 3 + 2 + 5 + 5 + 1, Main.Hp);
        Assert.Equal(0, Main.Gold);

        Main.tEnemy.Hp = 100;
        int hp = Main.Hp;
        Click("C_Main.click_Yao");
        Assert.Equal(2, Main.tTurn);
        Assert.Equal(1, Main.Gold);
        // Math.Max keeps the enemy's hit at zero when the team's total Def is above its Atk. The
        // +1 is the Predator's heal for the turn.
        Assert.Equal(hp - System.Math.Max(Main.tEnemy.Atk - Main.tMan_Fight.Sum(man => man.Def), 0) + 1, Main.Hp);
    }

    [Theory]
    [InlineData(7, typeof(Enemy_2))]
    [InlineData(10, typeof(Enemy_3))]
    [InlineData(11, typeof(Enemy_4))]
    [InlineData(30, typeof(Enemy_6))]
    [InlineData(40, typeof(Enemy_5))]
    public void Waves_TheEnemyOfEachWave(int wave, System.Type enemy)
    {
        C_Data.tEnemyJieJi_Max = 1;
        C_Data.tEnemyJieJi_Now = 1;
        StartFight(new Man_2());
        // Setting beatHowEnemy to wave − 2 and enemy Hp to 1 lets one spin kill the enemy and
        // bring on the given wave. For wave 10 that means enemy Lv 19 and the label "1-10".
        Main.beatHowEnemy = wave - 2;
        Main.tEnemy.Hp = 1;
        Click("C_Main.click_Yao");
        Assert.IsType(enemy, Main.tEnemy);
        Assert.Equal(10 + wave - 1, Main.tEnemy.Lv);
        Assert.Equal("1-" + wave, Main.text_All[6].text);
    }

    [Fact]
    public void EnemyAbilities_FireOnTheEnemysTurn()
    {
        StartFight(new Man_2());
        // Setting team Hp to 1000 keeps the team alive through the enemy's turn, and the
        // 0.7-second wait lets that turn run. The function returns the enemy's Hp from before its
        // own ability, so the caller can measure heals.
        int EnemyTurn(BaseEnemy enemy)
        {
            Wait(Host.CommandTime);
            Main.tEnemy = enemy;
            enemy.Hp = 100;
            Spin();
            int before = enemy.Hp;
            Main.Hp = 1000;
            Wait(0.7f);
            return before;
        }

        var healer = new Enemy_1(10);
        Assert.Equal(EnemyTurn(healer) + 2, healer.Hp);
        var captain = new Enemy_3(10);
        Assert.Equal(EnemyTurn(captain) + captain.Atk, captain.Hp);
        var brute = new Enemy_6(10);
        EnemyTurn(brute);
        Assert.Equal(15 + 8, brute.Atk);
        Wait(0.5f);
        // The brute's Atk rises to 23, and after half a second the team takes 23 minus 9 Def.
        Assert.Equal(1000 - (23 - 9), Main.Hp); // nine pigs' Def
        var thief = new Enemy_4(0);
        EnemyTurn(thief);
        Assert.Equal(8, thief.giveGold);
        var orc = new Enemy_2(10);
        EnemyTurn(orc);
        Assert.InRange(Main.Hp, 1000 - 4, 1000 - 1);
    }

    [Fact]
    public void FirstWins_GiveXycAndUnlockTheNextEnemyLevel()
    {
        // The win at beatHowEnemy 19 raises the record to 20, unlocks level 1 and gives 20 XYC.
        // The later win at 5 is below the record, so XYC and the record stay the same.
        C_Data.beatEnemy_Record = 19;
        StartFight(new Man_2());
        Main.beatHowEnemy = 19;
        Main.tEnemy.Hp = 1;
        Click("C_Main.click_Yao");
        Assert.Equal(20, C_Data.beatEnemy_Record);
        Assert.Equal(1, C_Data.tEnemyJieJi_Max);
        Assert.Equal(20, C_Data.XYC);

        Main.beatHowEnemy = 5;
        Main.tEnemy.Hp = 1;
        Click("C_Main.click_Yao");
        Assert.Equal(20, C_Data.XYC);
        Assert.Equal(20, C_Data.beatEnemy_Record);
    }

    [Fact]
    public void StarUpMaterials_AnyKindForOddStarsTheSameKindOtherwiseNeverTheLineUp()
    {
        C_Data.All_U_Man[2].Star = 1;
        C_Data.All_U_Man[5].Star = 1;
        C_Data.All_U_Man[6].Star = 1;
        C_Data.Gold = 700;
        Click("C_Main.click_To_ManageMan");
        Click("card 2");
        Transform cards = Find<C_ManageMan>().Content.transform;
        // With card 2 selected, cards 0 and 7 are marked with Image_No and cannot be used, while
        // card 5 can.
        Assert.True(cards.GetChild(0).Find("Image_No").gameObject.activeSelf);
        Assert.True(cards.GetChild(7).Find("Image_No").gameObject.activeSelf);
        Assert.False(cards.GetChild(5).Find("Image_No").gameObject.activeSelf);
        Click("card 5");
        Click("card 6");
        Click("C_ManageMan.click_StarUp");
        Assert.Equal(2, C_Data.All_U_Man[2].Star);
        Assert.Equal(500, C_Data.Gold);
        // Going from star 1 to 2 costs 200 gold and uses up cards 5 and 6, so they leave the list
        // of ids.
        Assert.Equal(new[] { 0, 2, 3, 9, 8, 3 }, C_Data.All_U_Man.Select(man => man.Id));

        C_Data.All_U_Man[5].Star = 2;
        C_Data.All_U_Man.Add(WithStar(new Man_4(), 2));
        Click("C_ManageMan.click_To_Menu");
        Click("C_Main.click_To_ManageMan");
        Click("card 2");
        cards = Find<C_ManageMan>().Content.transform;
        // At star 2 only the same kind can be used: card 6, the added Man_4, is barred. This step
        // costs the remaining 500, and the new star 3 gives Hp 8.
        Assert.True(cards.GetChild(6).Find("Image_No").gameObject.activeSelf);
        Assert.False(cards.GetChild(5).Find("Image_No").gameObject.activeSelf);
        Click("card 5");
        Click("C_ManageMan.click_StarUp");
        Assert.Equal(3, C_Data.All_U_Man[2].Star);
        Assert.Equal(0, C_Data.Gold);
        Assert.Equal(8, C_Data.All_U_Man[2].Hp);
    }

    [Fact]
    public void WeightedPick_OnlyPicksWeightedIndexes()
    {
        // An empty weight array gives −1, and a single non-zero weight always gives its index.
        Assert.Equal(-1, QuanZhongClass.theOne_QuanZhong(new int[0]));
        Assert.Equal(1, QuanZhongClass.theOne_QuanZhong(new[] { 0, 5, 0 }));
        int[] picks = Enumerable.Range(0, 200).Select(_ => QuanZhongClass.theOne_QuanZhong(new[] { 3, 0, 2 })).ToArray();
        // Over 200 draws, index 1 with weight 0 never comes up, and both 0 and 2 must appear.
        Assert.Equal(new[] { 0, 2 }, picks.Distinct().OrderBy(pick => pick));
    }
}
