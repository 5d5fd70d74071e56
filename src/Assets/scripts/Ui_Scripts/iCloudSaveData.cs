/*
 * A serializable container that mirrors the values C_SaveAndLoad writes to PlayerPrefs. It holds
 * the roster as two lists and the lineup as five roster positions.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class iCloudSaveData
{
    //拥有多少个兵
    public int U_have_HowMuch_Man;
    //星原晶
    public int XYC;
    //金币
    public int Gold;



    //正在战斗
    public int isFighting;


    // ------------ 统计数据，就不重置了
    public int XYC_CostHowMuch_DataAll;
    public int beatHowEnemy_DataAll;
    public int getGold_DataAll;

    // ------ 关于首冲；

    public int bool_HaveShouChong_aboutAll;

    // ------- 关于打野和挑战。

    //这是第几次打
    public int beatEnemy_Record;
    //可以打的最高等级的野怪
    public int tEnemyJieJi_Max;
    //现在的野怪等级
    public int tEnemyJieJi_Now;



    // --- 新的13天签到
    public int tDay_Save;

    public int howTimeCanWatchAds;

    /// <summary>
    /// These are parallel lists: the id at each index pairs with the star level at the same index
    /// in All_U_Man_Star.
    /// </summary>
    public List<int> All_U_Man = new List<int>();
    public List<int> All_U_Man_Star = new List<int>();
    public int[] Man_ShangChang = new int[5];

    public int music_isOn = 1;


    public int[] bool_HaveShouChong = new int[6];

}
