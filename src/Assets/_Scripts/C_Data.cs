/*
 * Keeps global game state in static fields, with a scene component that starts the ad SDK and,
 * after a 0.1 second delay, either builds a new roster or loads a save. The static GameHaveStart
 * flag makes that setup run only once while the static state lives. A saved fight triggers a
 * second load and tells C_Main to go to the menu. Gold and XYC change through static helpers that
 * also add to running totals.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class C_Data : MonoBehaviour
{
  public C_SaveAndLoad tC_SaveAndLoad;
  public C_SaveAndLoad_Fighting tC_SaveAndLoad_Fighting;
  public C_Main tMain;

  public static List<BaseMan> All_U_Man = new List<BaseMan>();

  /// <summary>
  /// Five field slots holding the same objects as All_U_Man, so changes to one show in the other.
  /// </summary>
  public static BaseMan[] Man_ShangChang = new BaseMan[5];


  public static int XYC ;
  public static int Gold;

  public static int XYC_CostHowMuch_DataAll;
  public static int beatHowEnemy_DataAll;
  public static int getGold_DataAll;

  /// <summary>
  /// A value of 1 means a fight was saved in progress and is restored in Start.
  /// </summary>
  public static int isFighting = 0;
  public static int music_isOn = 1;

  public static int beatEnemy_Record ;
  public static int tEnemyJieJi_Max ;
  public static int tEnemyJieJi_Now ;

  public static int bool_HaveShouChong_aboutAll = 0;
  public static int[] bool_HaveShouChong = new int[6];

  /// <summary>
  /// Daily ad allowance, reset to 3 when today's day of month differs from tDay_Save.
  /// </summary>
  public static int howTimeCanWatchAds = 3;
  public static int tDay_Save ;

  public static bool GameHaveStart = false;
  void Start()
  {
    Together.TGSDK.Initialize("YOUR_TGSDK_APP_ID");
    Together.TGSDK.PreloadAd();

    Timer.Wait(0.1f , () => {
      if(GameHaveStart == false){
        GameHaveStart = true;
        // Without the isSave key the default roster is built; otherwise the save loads first,
        // because the day and fight checks read the loaded values.
        if(!PlayerPrefs.HasKey("isSave")){
          firstSet();
        }else{
          tC_SaveAndLoad.Load();

          int Day_Save = System.DateTime.Now.Day;
          if(Day_Save != tDay_Save){
            tDay_Save = Day_Save;
            howTimeCanWatchAds = 3;
          }

          if(isFighting == 1){
            C_Main.isToMenu = true;
            tC_SaveAndLoad_Fighting.Load();
          }
        }
        tMain.playMusic();
      }
      
    });
  }

  /// <summary>
  /// Builds an eight-member roster, with three separate Man_3 instances, and puts the first five on
  /// the field, marking each isShangChang.
  /// </summary>
  private void firstSet(){
    All_U_Man.Add(new Man_0());
    All_U_Man.Add(new Man_2());
    All_U_Man.Add(new Man_3());
    All_U_Man.Add(new Man_9());
    All_U_Man.Add(new Man_8());
    All_U_Man.Add(new Man_4());
    All_U_Man.Add(new Man_3());
    All_U_Man.Add(new Man_3());
    
    for(int i = 0 ; i<5 ; i++){
      Man_ShangChang[i] = All_U_Man[i];
      Man_ShangChang[i].isShangChang = true;
    }
  }

  public static int MaxPeople = 100;

  public static void get_Gold(int how){
    Gold += how;
    getGold_DataAll += how;
  }

  public static void get_XYC(int how){
    XYC += how;
  }

  public static void cost_XYC(int how){
    // When XYC is short the call changes nothing and returns no signal.
    if(XYC>=how){
      XYC -= how;
      XYC_CostHowMuch_DataAll +=how;
    }
  }
}
