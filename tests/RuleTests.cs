using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The rules that the jobs rest on.</summary>
public class RuleTests : GameTest
{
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
}
