/*
 * Runs a 3×3 slot-style battle plus the surrounding menu on one Unity component. A battle starts
 * in click_StartGame, or in load_Fighting for saved progress: five ready characters are copied
 * from C_Data and an enemy is created. Each turn, rolls fill the nine cells from those five
 * characters. check_All then finds matching rows and columns, sums damage and defence, and either
 * re-enables the buttons or attacks once no rolls remain. Att leads to whenWin, which moves on to
 * the next enemy, or to whenNoWin, where the enemy strikes back until Hp reaches zero and FightEnd
 * pays out. Character and enemy abilities are dispatched by Id and act through the public
 * change_/cost_ methods, which keep every number on screen in sync.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;
using UnityEngine.SceneManagement;
using System;

public class C_Main : MonoBehaviour
{
    //---------------必要常量-----------------------

    public Canvas canvas_main;
    public AudioSource pf_tMusic;

    public Button btn_StartGame;
    public Text text_StartGame;
    public Button btn_Yao;
    public Button btn_Att;
    public Button btn_Menu;
    public Button btn_GiveUp;

    public Image image_ZiDan;
    public Image pf_image_Boom;
    public Image pf_image_RealBoom;
    public Image pf_image_EnemyAttBoom;
    public Image pf_image_TurnStartSkill_Say;

    public Image Image_Start;
    public Image Image_Menu;
    public Image Image_FightEnd;
    public Image Image_Setting;

    public Text pf_text_Dam;
    public Text pf_text_SkillSay;


    public Text text_Menu_Gold;
    public Text text_Menu_XYC;




    public C_SaveAndLoad tC_SaveAndLoad;
    public C_SaveAndLoad_Fighting tC_SaveAndLoad_Fighting;

    public C_ManImage tC_ManImage;




    //----------------关卡---------------------
    public BaseEnemy tEnemy;
    /// <summary>
    /// Stage tier chosen on the menu; every enemy level is tEnemyJieJi * 10 + beatHowEnemy, so tier
    /// 2 with 3 enemies beaten builds a level-23 enemy.
    /// </summary>
    public int tEnemyJieJi;
    /// <summary>
    /// Enemies beaten in the current fight; it drives which enemy type startTurn picks, the
    /// "tier-stage" label and the first-clear reward check.
    /// </summary>
    public int beatHowEnemy;
    //-------------人物------------------------

    public Image[] pf_Image_Enemy = new Image[30]; //对应30个敌人
    /// <summary>
    /// Six re-roll buttons whose indices map to click_Random_theMan: 0–2 re-roll a column, 3–5
    /// re-roll a row; startTurn and startTurn_isNoNewTurn hide all six.
    /// </summary>
    public Button[] btn_ReYao = new Button[6];

    /// <summary>
    /// Cell images indexed 0–8 in the same row-major order as tMan_Position, so cell i sits in
    /// column i % 3 and row i / 3.
    /// </summary>
    public Image[] Image_Man = new Image[9]; //背景
    public Image[] Image_ManLight = new Image[9];



    //----------------人物-----------------------
    //六颗星亮灭
    public Image[] Image_Man_Star_0 = new Image[6];
    /// <summary>
    /// Each of these nine arrays holds the six star icons of one cell; Start adds them to
    /// List_Image_Man_Star in cell order.
    /// </summary>
    public Image[] Image_Man_Star_1 = new Image[6];
    public Image[] Image_Man_Star_2 = new Image[6];
    public Image[] Image_Man_Star_3 = new Image[6];
    public Image[] Image_Man_Star_4 = new Image[6];
    public Image[] Image_Man_Star_5 = new Image[6];
    public Image[] Image_Man_Star_6 = new Image[6];
    public Image[] Image_Man_Star_7 = new Image[6];
    public Image[] Image_Man_Star_8 = new Image[6];

    /// <summary>
    /// List_Image_Man_Star[cell][star] is how Random_theMan reaches a cell's stars; its order must
    /// match the cell indices used everywhere else.
    /// </summary>
    public List<Image[]> List_Image_Man_Star = new List<Image[]>();

    //---------------所有文本---------------------

    public Text[] text_All = new Text[7]; //combo,敌人血量，获得金币数，显示血量，显示攻击力，显示防御力,打倒了几个

    public Text[] text_Dam = new Text[9]; //显示伤害值
    /// <summary>
    /// Per-cell damage labels: show_Dam fills and shows them, and reset_Light hides them again
    /// before the next roll.
    /// </summary>
    public TextMeshProUGUI[] TMP_Dam = new TextMeshProUGUI[9]; //显示伤害值

    /// <summary>
    /// Result-panel texts filled by FightEnd: index 0 holds the enemies beaten, index 1 the gold
    /// earned.
    /// </summary>
    public Text[] text_FightEnd_Get = new Text[2]; //结算界面
    //-------------------参数---------------------

    public int Hp_Base = 10; //血量基础
    /// <summary>
    /// Atk_Base and Def_Base are copied into Atk and Def at every turn start and again in
    /// check_AtkAndDef, so ability changes made directly to Atk/Def only last until the next
    /// recalculation.
    /// </summary>
    public int Atk_Base = 0; //攻击力基础
    public int Def_Base = 0;//防御力基础
    /// <summary>
    /// Rolls allowed per turn. With the value 1, the first click_Yao drops canYaoCiShu to 0, so
    /// check_All attacks straight away without showing the buttons.
    /// </summary>
    public int canYaoCiShu_Base = 1;//回合开始前最大遥次数

    //------------------回合开始重置内容-------------------

    public int Atk; //攻击力
    /// <summary>
    /// Atk is the total damage dealt by Att, and Def is subtracted from the enemy's attack in
    /// whenNoWin.
    /// </summary>
    public int Def; //防御力
    public int tTurn; //当前回合
    /// <summary>
    /// Player Hp is never reset by startTurn, so damage carries over between turns and enemies
    /// until FightEnd; whenNoWin ends the fight once it is 0 or below.
    /// </summary>
    public int Hp = 10; //现在血量
    public int canYaoCiShu = 1; //剩余遥动次数，回合开始时canYaoCiShu=canYaoCiShu_Base
    public int Gold; //金币

    //------------------------------------------------


    private int[] All_Dam = new int[9]; //九个位置伤害值
    /// <summary>
    /// Five characters available for rolling; every cell in tMan_Fight is filled from one of these
    /// entries.
    /// </summary>
    public BaseMan[] tMan_Ready = new BaseMan[5];//准备中的人物
    /// <summary>
    /// Cells stay empty until the first roll of a fight; check_Same and check_AtkAndDef read all
    /// nine, so they are only reached after a full roll has filled them.
    /// </summary>
    public BaseMan[] tMan_Fight = new BaseMan[9];//战斗中的人物
    /// <summary>
    /// Number of matching lines through each cell: 0, 1, or 2 when both its row and column match.
    /// Damage is multiplied by 1 + count, so a cell with Atk 3 on both lines deals 9.
    /// </summary>
    private int[] int_tFightMan_BaoJi = new int[9];//几连亮
    /// <summary>
    /// Transparent white, used as the start or target colour for fade-ins and fade-outs.
    /// </summary>
    private Color tFirstColor = new Color(1, 1, 1, 0);
    private Color tEndColor = new Color(1, 1, 1, 1);
    private Color tEndColor_black = new Color(0, 0, 0, 1);//颜色


    /// <summary>
    /// Delay between the end-of-roll abilities and check_All. click_Yao resets it to 0.1 s, and any
    /// cell holding Id 5 raises it to 0.5 s.
    /// </summary>
    private float whenYaoEnd_toCheck_Time = 0.1f;

    /// <summary>
    /// Anchored positions of the nine cells, filled in Start; the projectiles and skill texts start
    /// from here.
    /// </summary>
    private Vector2[] tMan_Position = new Vector2[9];//人物位置
    /// <summary>
    /// Anchor of the first yellow turn-start banner; later banners stack 70 units lower each.
    /// </summary>
    private Vector2 P_TurnStartSkill_Say = new Vector2(168.3f, 389f);
    private Vector2 P_TurnStartSkill_Say_Enemy = new Vector2(-168.3f, 389f);
    /// <summary>
    /// Number of player banners currently on screen, used to stack and time new ones.
    /// </summary>
    private int TurnStartSkill_Say_HowMuch;
    private int TurnStartSkill_Say_HowMuch_enemy;   //多少句
    private Vector2 tflyTo_Position = new Vector2(0, 230);
    /// <summary>
    /// Point the old enemy image slides up to while it fades out.
    /// </summary>
    private Vector2 enemy_tflyToDispear_Position = new Vector2(0, 570);
    /// <summary>
    /// Spawn point of each new enemy image.
    /// </summary>
    private Vector2 enemy_first_Position = new Vector2(0, 427);
    /// <summary>
    /// Centre used for hit points: player shots land within a box around it, and enemy attacks fall
    /// 350 units down from it.
    /// </summary>
    private Vector2 tEnemy_Position;


    /// <summary>
    /// Gold paid out by the last FightEnd; OnAdClose adds it to C_Data.Gold a second time when the
    /// ad grants a reward, then zeroes it.
    /// </summary>
    private int tGetGold;
    /// <summary>
    /// Static, so it survives scene loads. Once click_StartGame has set it, Start opens the menu
    /// directly whenever this scene is loaded again.
    /// </summary>
    public static bool isToMenu;
    /// <summary>
    /// ifHaveMusic and tMusic are static and the music object is kept with DontDestroyOnLoad, so
    /// only one music player exists across scene loads.
    /// </summary>
    public static bool ifHaveMusic;
    private static AudioSource tMusic;


    /// <summary>
    /// Holds the current enemy image so Show_Enemy can fade it out when the next enemy flies in.
    /// </summary>
    private Image tLastEnemyImage; //上个敌人的位置，用来让新敌人飞覆盖在上面

    public Text[] Text_FirstBeattEnemy = new Text[2];
    /// <summary>
    /// Banner shown for two seconds by check_FirstBeattEnemy.
    /// </summary>
    public Image image_FirstBeattEnemy; //最初击败敌人时

    /// <summary>
    /// These flags record which toggle panels are open; each click flips both the flag and the
    /// panel.
    /// </summary>
    private bool if_Showing_Setting;
    private bool ifShowingGiveUpBtn; //是否显示结束战斗的按钮
    public Toggle toggle_Music;

    public Button btn_ShouChong;
    public Image image_ShouChong;
    private bool if_ShowingShouChong;

    public Text text_tEnemyJieJi_Now;
    public Text text_tEnemyJieJi_Lock;
    public Button[] btn_tEnemyJieJi = new Button[2];

    public Image Image_iCloudDownload_Ask;
    public Image Image_iCloudDownload_Say;
    public Text text_iCloud_Say;

    // Start is called before the first frame update
    void Start()
    {
        // Grid positions below are row-major, with x at −140/0/140 and y at 132/−48/−228. The row
        // and column checks depend on this layout (0,1,2 top row; 0,3,6 left column).
        Application.targetFrameRate = 60;
        tMan_Ready = new BaseMan[5];
        tMan_Fight = new BaseMan[9];
        tEnemy_Position = new Vector2(0, 427);
        tMan_Position[0] = new Vector2(-140, 132);
        tMan_Position[1] = new Vector2(0, 132);
        tMan_Position[2] = new Vector2(140, 132);
        tMan_Position[3] = new Vector2(-140, -48);
        tMan_Position[4] = new Vector2(0, -48);
        tMan_Position[5] = new Vector2(140, -48);
        tMan_Position[6] = new Vector2(-140, -228);
        tMan_Position[7] = new Vector2(0, -228);
        tMan_Position[8] = new Vector2(140, -228);
        // Clearing first keeps exactly nine entries, even if the serialized list already held
        // some.
        List_Image_Man_Star.Clear();
        List_Image_Man_Star.Add(Image_Man_Star_0);
        List_Image_Man_Star.Add(Image_Man_Star_1);
        List_Image_Man_Star.Add(Image_Man_Star_2);
        List_Image_Man_Star.Add(Image_Man_Star_3);
        List_Image_Man_Star.Add(Image_Man_Star_4);
        List_Image_Man_Star.Add(Image_Man_Star_5);
        List_Image_Man_Star.Add(Image_Man_Star_6);
        List_Image_Man_Star.Add(Image_Man_Star_7);
        List_Image_Man_Star.Add(Image_Man_Star_8);
        // After a scene is reloaded, this skips the start screen and shows the menu.
        if (isToMenu)
        {
            click_To_Menu();
        }
        // Registers the ad callbacks. Only OnAdClose has an effect: it pays the reward gold.
        Together.TGSDK.AdShowSuccessCallback = OnAdShowSuccess;
        Together.TGSDK.AdShowFailedCallback = OnAdShowFailed;
        Together.TGSDK.AdCloseCallback = OnAdClose;
        Together.TGSDK.AdClickCallback = OnAdClick;
    }

    /// <summary>
    /// Refreshes the tier selector each time the menu opens.
    /// </summary>
    public void MenuDoTing()
    {
        show_tEnemyJieJi_OrNot();
    }


    public void playMusic()
    {
        // Creates the music player only on the first call; later calls keep the existing one and
        // its play/pause state.
        if (!ifHaveMusic)
        {
            tMusic = Instantiate(pf_tMusic);
            DontDestroyOnLoad(tMusic.gameObject);
            ifHaveMusic = true;
            if (C_Data.music_isOn == 1)
            {
                tMusic.Play();
            }
            else
            {
                tMusic.Pause();
            }
        }
        
    }

    /// <summary>
    /// Starts a new fight from the menu. Later scene loads will open the menu, and
    /// C_Data.isFighting marks a fight as in progress.
    /// </summary>
    public void click_StartGame()
    {
        isToMenu = true; 
        C_Data.isFighting = 1;//设置正在关卡
        tTurn = 0;
        Gold = 0;//金币从0开始积累
        tEnemyJieJi = C_Data.tEnemyJieJi_Now;
        beatHowEnemy = 0;//一开始打倒敌人数为0
        // Hp_Base is rebuilt from zero as the sum of the five ready characters' Hp.
        Hp_Base = 0;
        Atk_Base = 0;
        Def_Base = 0;
        canYaoCiShu_Base = 1;

        // The first enemy is always Enemy_0 at level tEnemyJieJi * 10. Because its Hp is above 0,
        // startTurn keeps it rather than rolling a new one.
        tEnemy = new Enemy_0(tEnemyJieJi * 10);
        Show_Enemy(tEnemy);

        for (int i = 0; i < 5; i++)
        {
            tMan_Ready[i] = C_Data.Man_ShangChang[i];
            Hp_Base += tMan_Ready[i].Hp;
            // Fight-start abilities run inside this loop, before Hp is taken from Hp_Base and
            // before startTurn copies the base stats, so any base changes they make count from the
            // first turn.
            active_Ability_FightStart(i);
        }
        Hp = Hp_Base;


        // startTurn raises tTurn from 0 to 1.
        startTurn();


        btn_StartGame.gameObject.SetActive(false);
        text_StartGame.gameObject.SetActive(false);
        // The start panel fades out over 0.5 s and is deactivated after the same delay.
        Image_Start.DOColor(tFirstColor, 0.5f);
        Timer.Wait(0.5, () => {
            Image_Start.gameObject.SetActive(false);
        });
        Image_FightEnd.gameObject.SetActive(false);
        Image_Menu.gameObject.SetActive(false);
        btn_GiveUp.gameObject.SetActive(false);
        ifShowingGiveUpBtn = false;
        tC_SaveAndLoad.Save();
    }

    /// <summary>
    /// Restores a saved fight. The enemy level uses whatever beatHowEnemy holds when this is
    /// called, and Hp_Base/Atk_Base/Def_Base keep their current values.
    /// </summary>
    public void load_Fighting(int tEnemyId,int tEnemyHp) //根据保存的战斗进度加载关卡
    {
        Image_Start.gameObject.SetActive(false);
        Image_FightEnd.gameObject.SetActive(false);
        btn_GiveUp.gameObject.SetActive(false);
        ifShowingGiveUpBtn = false;
        for (int i = 0; i < 5; i++)
        {
            tMan_Ready[i] = C_Data.Man_ShangChang[i];
        }
        tEnemyJieJi = C_Data.tEnemyJieJi_Now;
        // Rebuilds the saved enemy type by Id; an unknown Id falls back to Enemy_0.
        switch(tEnemyId)
        {
            case 0:tEnemy = new Enemy_0(tEnemyJieJi * 10 + beatHowEnemy); break;
            case 1:tEnemy = new Enemy_1(tEnemyJieJi * 10 + beatHowEnemy); break;
            case 2:tEnemy = new Enemy_2(tEnemyJieJi * 10 + beatHowEnemy); break;
            case 3:tEnemy = new Enemy_3(tEnemyJieJi * 10 + beatHowEnemy); break;
            case 4:tEnemy = new Enemy_4(tEnemyJieJi * 10 + beatHowEnemy); break;
            case 5:tEnemy = new Enemy_5(tEnemyJieJi * 10 + beatHowEnemy); break;
            case 6:tEnemy = new Enemy_6(tEnemyJieJi * 10 + beatHowEnemy); break;
            default:tEnemy = new Enemy_0(tEnemyJieJi * 10 + beatHowEnemy); break;
        }
        Show_Enemy(tEnemy);
        // Saved Hp overrides the value the constructor set; Show_Enemy only reads the Id, so the
        // order of these two lines does not matter.
        tEnemy.Hp = tEnemyHp;
        // The turn is prepared without raising tTurn or running turn-start abilities, so a reload
        // does not trigger them a second time.
        startTurn_isNoNewTurn();
    }

    /// <summary>
    /// Called by FightEnd to leave a fresh Enemy_0 and full Hp behind the result panel. Hp here is
    /// the plain sum of character Hp, with no fight-start ability changes.
    /// </summary>
    private void resetAll() //重置游戏
    {
        Gold=0;
        beatHowEnemy=0;
        show_beatHowEnemy();
        tEnemy = new Enemy_0(tEnemyJieJi * 10);
        Show_Enemy(tEnemy);
        Hp = 0;
        for (int i = 0; i < 5; i++)
        {
            tMan_Ready[i] = C_Data.Man_ShangChang[i];
            Hp += tMan_Ready[i].Hp;
        }
        tC_SaveAndLoad.Save();
    }

    /// <summary>
    /// Advances the turn, replaces a defeated enemy, resets per-turn state, runs turn-start
    /// abilities for both sides and saves the battle.
    /// </summary>
    public void startTurn() //一个回合开始，生成敌人，亮的初始化，重置伤害，遥，战斗图标隐藏，遥图标显示
    {
        tTurn++;
        // A new enemy is made only when the current one is dead. The first turn and turns after
        // whenNoWin keep the existing enemy.
        if (tEnemy.Hp <= 0)
        {
            // With n = beatHowEnemy + 1, the stage number shown in the label: stages not ending in
            // 0 get a normal enemy, and every tenth stage gets a stronger type.
            if ((beatHowEnemy + 1) % 10 != 0)
            {
                // Stage 7, 17, 27… is always Enemy_2. Stage 11, 21… is Enemy_4 (the beatHowEnemy
                // >= 10 test excludes stage 1); the rest are a 50/50 pick between Enemy_0 and
                // Enemy_1.
                if ((beatHowEnemy + 1) % 10 == 7)
                {
                    tEnemy = new Enemy_2(tEnemyJieJi * 10 + beatHowEnemy);
                }
                else if((beatHowEnemy + 1) % 10 == 1&&beatHowEnemy>=10)
                {
                    tEnemy = new Enemy_4(tEnemyJieJi * 10 + beatHowEnemy);
                }
                else if(UnityEngine.Random.Range(0,2)==0)
                {
                    tEnemy = new Enemy_0(tEnemyJieJi * 10 + beatHowEnemy);
                }
                else
                {
                    tEnemy = new Enemy_1(tEnemyJieJi * 10 + beatHowEnemy);
                }
            }
            else if ((beatHowEnemy + 1) % 40 == 0)
            {
                // Stages 40, 80, 120… get Enemy_5. This test runs first, so 120 picks Enemy_5
                // rather than Enemy_6.
                tEnemy = new Enemy_5(tEnemyJieJi * 10 + beatHowEnemy);
            }
            else if ((beatHowEnemy + 1) % 30 == 0)
            {
                // Stages 30, 60, 90… get Enemy_6; the remaining tens (10, 20, 50, 70…) get
                // Enemy_3.
                tEnemy = new Enemy_6(tEnemyJieJi * 10 + beatHowEnemy);
            }
            else
            {
                tEnemy = new Enemy_3(tEnemyJieJi * 10 + beatHowEnemy);
            }
            Show_Enemy(tEnemy);
        }
        // Clears the match counts and lights left from the last turn before anything is
        // recalculated.
        reset_Light();
        show_Enemy_Hp();show_Enemy_Atk();show_Gold();show_Hp();
        Atk = Atk_Base; show_Atk();
        Def = Def_Base; show_Def();
        // Refills the roll allowance for the new turn.
        canYaoCiShu = canYaoCiShu_Base;
        show_beatHowEnemy();
        btn_Yao.gameObject.SetActive(true);
        btn_Att.gameObject.SetActive(false);
        for (int i = 0; i < 6; i++)
        {
            btn_ReYao[i].gameObject.SetActive(false);
        }
        // The banner counter is reset before the turn-start abilities run, so their banners stack
        // from the top position.
        TurnStartSkill_Say_HowMuch = 0;
        for (int i = 0;i < 5;i++)
        {
            active_Ability_TurnStart_ReadyMan(i);
        }
        TurnStartSkill_Say_HowMuch_enemy = 0;
        // Enemy_Ability_4 reacts here at the start of the player's turn; other enemy abilities act
        // in whenNoWin.
        active_EnemyAbility_YouTurnStart();
        // Saves battle progress at every turn start.
        tC_SaveAndLoad_Fighting.Save();
    }

    public void startTurn_isNoNewTurn() //不生成新敌人的回合准备
    {
        // Same reset as the second half of startTurn, but with no enemy replacement, no turn
        // counter and no abilities.
        reset_Light();
        show_Enemy_Hp(); show_Enemy_Atk(); show_Gold(); show_Hp();
        Atk = Atk_Base; show_Atk();
        Def = Def_Base; show_Def();
        canYaoCiShu = canYaoCiShu_Base;
        show_beatHowEnemy();
        btn_Yao.gameObject.SetActive(true);
        btn_Att.gameObject.SetActive(false);
        for (int i = 0; i < 6; i++)
        {
            btn_ReYao[i].gameObject.SetActive(false);
        }
        tC_SaveAndLoad.Save();
        tC_SaveAndLoad_Fighting.Save();
    }

    private void reset_Light() //隐藏“combo”和白色亮起
    {
        // Resets all nine cells together, so match counts never accumulate across rolls.
        for (int i = 0; i < 9; i++)
        {
            Image_ManLight[i].gameObject.SetActive(false);
            TMP_Dam[i].gameObject.SetActive(false);
            int_tFightMan_BaoJi[i] = 0;
        }
    }

    //------------------战斗----------------------------
    private void FightEnd()
    {
        // Ends the fight: gold goes to C_Data, the result panel fades in, and the battle state is
        // reset.
        C_Data.isFighting = 0;
        // Gold is banked and copied into tGetGold before resetAll sets it back to 0.
        C_Data.get_Gold(Gold);//改变数据值
        tGetGold = Gold;
        Image_FightEnd.gameObject.SetActive(true);
        Image_FightEnd.color = tFirstColor;
        Image_FightEnd.DOColor(tEndColor, 1f);
        // The result texts are built before resetAll zeroes beatHowEnemy, so they show this
        // fight's totals.
        text_FightEnd_Get[0].text = "打倒了 <color=#ff0000>" + beatHowEnemy + "</color> 个敌人";
        text_FightEnd_Get[1].text = "获得了 <color=#ff0000>" + Gold + "</color> 金币";
        resetAll();
        tC_SaveAndLoad.Save();
        // resetAll's Show_Enemy has just made a new enemy image and stored it here; it is
        // destroyed, and the field cleared, so the next fight's Show_Enemy has nothing old to fade
        // out.
        Destroy(tLastEnemyImage.gameObject);
        tLastEnemyImage = null;
    }

    /// <summary>
    /// Re-rolls the whole grid. It takes nine visual ticks 0.1 s apart, pauses 0.2 s, runs the
    /// end-of-roll abilities, and then checks after whenYaoEnd_toCheck_Time: about 1.1 s in total,
    /// or 1.5 s with an Id 5 character.
    /// </summary>
    public void click_Yao()//随机化
    {
        if (canYaoCiShu>=1)
        {
            // The allowance drops before the roll, so check_All sees how many rolls remain once
            // this one finishes.
            canYaoCiShu--;
            reset_Light();
            btn_Yao.gameObject.SetActive(false);
            btn_Att.gameObject.SetActive(false);
            // Shared counter captured by all nine callbacks; only the callback that brings it to 9
            // continues to the abilities and the check.
            int nowWhich = 0;
            for (int i = 0; i < 9; i++)
            {
                Timer.Wait(i * 0.1, () => {
                    Random_theMan_All();
                    nowWhich++;
                    if (nowWhich == 9)
                    {
                        Timer.Wait(0.2, () =>
                        {
                            whenYaoEnd_toCheck_Time = 0.1f;
                            for(int j = 0; j < 9; j++)
                            {
                                // End-of-roll abilities run per cell, so a character placed in
                                // several cells triggers once for each cell.
                                active_Ability_whenYaoEnd(j);
                            }
                            // whenYaoEnd_toCheck_Time is read after the loop, so a raise by an Id
                            // 5 cell lengthens this delay.
                            Timer.Wait(whenYaoEnd_toCheck_Time, () => { check_All(); });
                            
                        });
                    }
                });
            }
        }
    }

    public void click_Menu()
    {
        // Toggles the give-up button; the flag keeps clicks and the button's visibility in step.
        if (!ifShowingGiveUpBtn) //打开放弃按钮
        {
            btn_GiveUp.gameObject.SetActive(true);
            ifShowingGiveUpBtn = true;
        }
        else //关闭放弃按钮
        {
            btn_GiveUp.gameObject.SetActive(false);
            ifShowingGiveUpBtn = false;
        }
        
    }

    public void click_GiveUp()//放弃战斗
    {
        // Giving up ends the fight at once, with the gold earned so far paid out.
        FightEnd();
        btn_GiveUp.gameObject.SetActive(false);
        ifShowingGiveUpBtn = false;
    }

    public void click_Att()
    {
        Att();
    }

    /// <summary>
    /// Fires one shot from every cell with positive damage. Enemy Hp drops by the full Atk (base
    /// plus all cells plus ability changes) at once, but the display waits 1 s for the shots to
    /// land.
    /// </summary>
    private void Att()
    {
        btn_Yao.gameObject.SetActive(false);
        btn_Att.gameObject.SetActive(false);
        for (int i = 0; i < 9; i++)
            if (All_Dam[i] > 0)
                Att_Animation(i, All_Dam[i]);
        // Only this line deals damage; Att_Animation is visual only.
        tEnemy.Hp -= Atk;
        Timer.Wait(1, () => {
            show_Enemy_Hp();
            for(int i = 0;i < 9;i++)
            {
                // After-attack abilities run before the win test, so one that changes enemy Hp can
                // decide the outcome.
                active_Ability_AfterAtt(i);
            }
            if (tEnemy.Hp <= 0)
            {
                whenWin();
            }
            else
            {
                whenNoWin();
            }
        });
    }

    private void whenWin() //战斗胜利
    {
        // Reward and count are applied before check_FirstBeattEnemy, which needs the updated
        // beatHowEnemy.
        Gold += tEnemy.giveGold;
        show_Gold();
        beatHowEnemy++;
        check_FirstBeattEnemy();
        // After 0.5 s, startTurn finds enemy Hp at or below 0 and creates the next enemy.
        Timer.Wait(0.5, () => {
            startTurn();
        });
    }

    private void whenNoWin() //战斗未胜利
    {
        TurnStartSkill_Say_HowMuch_enemy = 0;
        // Enemy abilities run before its attack, so changes they make to tEnemy.Atk apply to this
        // hit.
        active_EnemyAbility_EnemyTurnStart();
        if (tEnemy.Atk > 0)
        {
            // Damage is Atk minus Def, floored at 0: Atk 12 against Def 5 deals 7. Atk 3 against
            // Def 5 still plays the animation but deals 0; no attack happens at all when Atk is 0
            // or less.
            EnemyAtt_Animation(Mathf.Max(tEnemy.Atk - Def, 0));
        }
        // The Hp check at 0.8 s runs after EnemyAtt_Animation has applied its damage at 0.5 s.
        Timer.Wait(0.8f, () => {
            if (Hp <= 0)
            {
                FightEnd();
            }
            else
            {
                startTurn();
            }

        });
        
    }

    /// <summary>
    /// Shot from a cell to a random point around the enemy, followed by the explosion and damage
    /// number where it lands.
    /// </summary>
    public void Att_Animation(int which, int costHow) //子弹动画-and boom
    {
        Vector2 Position_One = tMan_Position[which];
        // Landing spot: Random.Range with int bounds excludes the upper bound, so x is offset
        // −75..75 and y −110..89 from the enemy centre.
        Vector2 Position_Two = new Vector2(tEnemy_Position.x + UnityEngine.Random.Range(-75, 76), tEnemy_Position.y + UnityEngine.Random.Range(-110, 90));
        Image newImage = Instantiate(image_ZiDan);
        newImage.transform.SetParent(canvas_main.transform);
        RectTransform newRectTransform = newImage.GetComponent<RectTransform>();
        newRectTransform.anchoredPosition = Position_One;
        newRectTransform.localScale = new Vector2(1, 1);
        // Shots from matching cells are enlarged: 1.5× for one line, 3× for two.
        if (int_tFightMan_BaoJi[which] > 0)
        {
            newRectTransform.localScale = new Vector2(1.5f * int_tFightMan_BaoJi[which], 1.5f * int_tFightMan_BaoJi[which]);
        }
        Vector2 tVector2 = Position_One - Position_Two;
        tVector2 = tVector2.normalized;
        // Points the sprite's up axis from the landing spot back toward the firing cell.
        newRectTransform.up = tVector2;
        // Spins 3 to 5 full turns (the upper bound 6 is excluded) over 0.7 s.
        int rotateWhat = UnityEngine.Random.Range(3, 6);
        newRectTransform.DOLocalRotate(new Vector3(0, 0, -360 * rotateWhat), 0.7f, RotateMode.Fast);
        float time_thisTime = UnityEngine.Random.Range(0.5f, 0.7f);
        newRectTransform.DOLocalMove(Position_Two, time_thisTime);
        // Flight lasts a random 0.5–0.7 s; the image is destroyed on arrival, and the explosion
        // spawns at the same moment.
        Destroy(newImage.gameObject, time_thisTime);
        Timer.Wait(time_thisTime, () => { BoomAndDamText(Position_Two, costHow); });
    }

    public void EnemyAtt_Animation(int costHow) //敌人出击armaments
    {
        Vector2 Position_One = tEnemy_Position;
        // The enemy's attack falls straight down 350 units from the enemy centre toward the grid.
        Vector2 Position_Two = new Vector2(tEnemy_Position.x, tEnemy_Position.y - 350);
        Image newImage = Instantiate(pf_image_EnemyAttBoom);
        newImage.transform.SetParent(canvas_main.transform);
        RectTransform newRectTransform = newImage.GetComponent<RectTransform>();
        newRectTransform.anchoredPosition = Position_One;
        newRectTransform.localScale = new Vector2(1, 1);
        Vector2 tVector2 = Position_One - Position_Two;
        tVector2 = tVector2.normalized;
        newRectTransform.up = tVector2;
        newRectTransform.DOLocalMove(Position_Two, 0.4f);
        Destroy(newImage.gameObject, 0.9f);
        // Player Hp is reduced here, 0.5 s after launch, just after the 0.4 s flight ends; the
        // image itself lasts until 0.9 s.
        Timer.Wait(0.5, () => { BoomAndDamText(Position_Two, costHow);cost_Hp(costHow); });
    }

    /// <summary>
    /// Unlike Att_Animation, this shot deals its own damage: cost_EnemyHp runs when it lands.
    /// Abilities call it for extra hits.
    /// </summary>
    public void flyBoom_Animation(int which,int costHow) //燃烧弹
    {
        Vector2 Position_One = tMan_Position[which];
        Vector2 Position_Two = new Vector2(tEnemy_Position.x + UnityEngine.Random.Range(-75, 76), tEnemy_Position.y + UnityEngine.Random.Range(-110, 90));
        Image newImage = Instantiate(pf_image_Boom);
        newImage.transform.SetParent(canvas_main.transform);
        RectTransform newRectTransform = newImage.GetComponent<RectTransform>();
        newRectTransform.anchoredPosition = Position_One;
        newRectTransform.localScale = new Vector2(1, 1);
        Vector2 tVector2 = Position_One - Position_Two;
        tVector2 = tVector2.normalized;
        newRectTransform.up = tVector2;
        // The 3 s spin is cut off when the image is destroyed on arrival after 0.5–0.7 s.
        newRectTransform.DOLocalRotate(new Vector3(0, 0, -1080), 3f, RotateMode.Fast);
        float time_thisTime = UnityEngine.Random.Range(0.5f, 0.7f);
        newRectTransform.DOLocalMove(Position_Two, time_thisTime);
        Destroy(newImage.gameObject, time_thisTime);
        Timer.Wait(time_thisTime, () => { cost_EnemyHp(costHow);BoomAndDamText(Position_Two, costHow); });
    }


    private void BoomAndDamText(Vector2 where, int how)
    {
        Text text_Dam = Instantiate(pf_text_Dam);
        text_Dam.transform.SetParent(canvas_main.transform);
        text_Dam.text = how.ToString();
        RectTransform newRectTransform = text_Dam.GetComponent<RectTransform>();
        newRectTransform.anchoredPosition = where;
        newRectTransform.localScale = new Vector2(1, 1);
        // Damage number drifts 80 units upward over 1 s, and the explosion image also lasts 1 s.
        Vector2 tVector2 = new Vector2(where.x, where.y + 80);
        newRectTransform.DOLocalMove(tVector2, 1f);
        Destroy(text_Dam.gameObject, 1f);
        Image newImage = Instantiate(pf_image_RealBoom);
        newImage.transform.SetParent(canvas_main.transform);
        RectTransform newRectTransform2 = newImage.GetComponent<RectTransform>();
        newRectTransform2.anchoredPosition = where;
        newRectTransform2.localScale = new Vector2(1, 1);
        Destroy(newImage.gameObject, 1f);
    }

    /// <summary>
    /// Floating text above a cell for ability messages; it rises 80 units over 1 s.
    /// </summary>
    public void show_Text_SkillSay(int which,string sayWhat) //显示技能句子
    {
        Text text_SkillSay = Instantiate(pf_text_SkillSay);
        text_SkillSay.transform.SetParent(canvas_main.transform);
        text_SkillSay.text = sayWhat;
        RectTransform newRectTransform = text_SkillSay.GetComponent<RectTransform>();
        newRectTransform.anchoredPosition = tMan_Position[which];
        newRectTransform.localScale = new Vector2(1, 1);
        Vector2 tVector2 = new Vector2(tMan_Position[which].x, tMan_Position[which].y + 80);
        newRectTransform.DOLocalMove(tVector2, 1f);
        // Fades during the second half of its one-second life.
        Timer.Wait(0.5, () => {
            text_SkillSay.DOColor(tFirstColor, 0.5f);
        });
        Destroy(text_SkillSay.gameObject, 1f);
    }

    /// <summary>
    /// Stacks banners downward: the n-th banner still on screen goes at y 389 − 70n and lives 2 + n
    /// s. Three quick calls land at y 389/319/249 and vanish after 2, 3 and 4 s.
    /// </summary>
    public void show_TurnStartSkill_Say(string sayWhat)  //显示黄条
    {
        Image thisImage = Instantiate(pf_image_TurnStartSkill_Say);
        thisImage.transform.SetParent(canvas_main.transform);
        thisImage.transform.Find("Text").GetComponent<Text>().text = sayWhat;
        RectTransform newRectTransform = thisImage.GetComponent<RectTransform>();
        Vector2 tVector2 = new Vector2(P_TurnStartSkill_Say.x, P_TurnStartSkill_Say.y - 70 * TurnStartSkill_Say_HowMuch);
        newRectTransform.anchoredPosition = tVector2;
        newRectTransform.localScale = new Vector2(1, 1);
        Destroy(thisImage.gameObject, 2 + TurnStartSkill_Say_HowMuch);  //根据数量增加时间
        TurnStartSkill_Say_HowMuch++; //数量加一
        // The counter is read after the increment, so each slot is released one second after its
        // banner is destroyed: at 3, 4 and 5 s in the example above.
        Timer.Wait(2 + TurnStartSkill_Say_HowMuch, () => {
            TurnStartSkill_Say_HowMuch--; //时间走了一个数量-1
        });
    }

    /// <summary>
    /// Red mirror of show_TurnStartSkill_Say at x −168.3, with its own counter so player and enemy
    /// banners stack separately.
    /// </summary>
    public void show_TurnStartSkill_Say_Enemy(string sayWhat)  //显示红条
    {
        Image thisImage = Instantiate(pf_image_TurnStartSkill_Say);
        thisImage.transform.SetParent(canvas_main.transform);
        thisImage.transform.Find("Text").GetComponent<Text>().text = sayWhat;
        RectTransform newRectTransform = thisImage.GetComponent<RectTransform>();
        Vector2 tVector2 = new Vector2(P_TurnStartSkill_Say_Enemy.x, P_TurnStartSkill_Say_Enemy.y - 70 * TurnStartSkill_Say_HowMuch_enemy);
        newRectTransform.anchoredPosition = tVector2;
        newRectTransform.localScale = new Vector2(1, 1);
        Destroy(thisImage.gameObject, 2 + TurnStartSkill_Say_HowMuch_enemy);  //根据数量增加时间
        TurnStartSkill_Say_HowMuch_enemy++; //数量加一
        Timer.Wait(2 + TurnStartSkill_Say_HowMuch_enemy, () => {
            TurnStartSkill_Say_HowMuch_enemy--; //时间走了一个数量-1
        });
    }

    //--------------------检查----------------------------
    private void check_All()
    {
        // Matches must be counted before damage, because check_AtkAndDef multiplies by those
        // counts.
        check_Same();
        check_AtkAndDef();
        // With rolls left the player chooses between rolling again and attacking; with none left
        // the attack starts automatically.
        if(canYaoCiShu>=1)
        {
            btn_Yao.gameObject.SetActive(true);
            btn_Att.gameObject.SetActive(true);
        }
        else
        {
            Att();
        }

    }

    /// <summary>
    /// Totals are rebuilt from the base values each time, so repeated checks in one turn do not add
    /// up.
    /// </summary>
    private void check_AtkAndDef()
    {
        Atk = Atk_Base;
        Def = Def_Base;
        for (int i = 0; i < 9; i++)
        {
            // Per-cell damage is character Atk × (1 + match count); a cell with Atk 2 on one
            // matching line gives 4.
            All_Dam[i] = tMan_Fight[i].Atk * (1 + int_tFightMan_BaoJi[i]);
            // Ability Ids 0, 6 and 12 replace the multiplied value before it is shown and summed.
            active_Ability_changeDam(i); //改变伤害
            show_Dam(i); //显示伤害
            Atk += All_Dam[i];
            // Defence adds each cell's Def unmultiplied, so a character in several cells counts
            // once per cell.
            Def += tMan_Fight[i].Def;
        }
        show_Atk();show_Def();
    }

    /// <summary>
    /// Checks the three rows (starting at 0, 3, 6) and the three columns (0, 1, 2); diagonals are
    /// not checked. Counts only grow here, so reset_Light must run before each roll, as the roll
    /// methods do.
    /// </summary>
    private void check_Same()//手动检查
    {
        for (int i = 0; i < 3; i++)
        {
            if (check_Same_Heng(i * 3))
            {
                int_tFightMan_BaoJi[i * 3]++;
                int_tFightMan_BaoJi[i * 3 + 1]++;
                int_tFightMan_BaoJi[i * 3 + 2]++;
                Image_ManLight[i * 3].gameObject.SetActive(true);
                Image_ManLight[i * 3 + 1].gameObject.SetActive(true);
                Image_ManLight[i * 3 + 2].gameObject.SetActive(true);
                // The combo ability fires once per matching line, using the first cell's
                // character; all three cells share that Id.
                active_Ability_whenBingo(i * 3);
            }
            if (check_Same_Shu(i))
            {
                int_tFightMan_BaoJi[i]++;
                int_tFightMan_BaoJi[i + 3]++;
                int_tFightMan_BaoJi[i + 6]++;
                Image_ManLight[i].gameObject.SetActive(true);
                Image_ManLight[i + 3].gameObject.SetActive(true);
                Image_ManLight[i + 6].gameObject.SetActive(true);
                active_Ability_whenBingo(i);
            }
        }
    }

    /// <summary>
    /// Expects the first index of a row (0, 3 or 6) and compares it with the next two cells by Id.
    /// </summary>
    private bool check_Same_Heng(int which)//横向检查
    {
        if (tMan_Fight[which].Id == tMan_Fight[which + 1].Id && tMan_Fight[which].Id == tMan_Fight[which + 2].Id)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Expects a top-row index (0–2) and compares it with the cells 3 and 6 further on, one column
    /// down.
    /// </summary>
    private bool check_Same_Shu(int which)//竖项检查
    {
        if (tMan_Fight[which].Id == tMan_Fight[which + 3].Id && tMan_Fight[which].Id == tMan_Fight[which + 6].Id)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    //-------------------------随机化-------------------------

    private void Random_theMan_All()
    {
        // Fills every cell with an independent pick from the five ready characters.
        for (int i = 0; i < 9; i++)
        {
            Random_theMan(i);
        }
    }

    /// <summary>
    /// Re-rolls one line without spending a roll. For example, which = 4 gives (4 − 3) × 3 = 3, the
    /// middle row.
    /// </summary>
    public void click_Random_theMan(int which) //随机化按钮
    {
        reset_Light();
        btn_Att.gameObject.SetActive(false);
        if (which < 3)
        {
            Random_theMan_Shu(which);
        }
        else
        {
            // Row starts are 0, 3 and 6, matching check_Same_Heng.
            Random_theMan_Heng((which - 3) * 3);
        }
    }

    private void Random_theMan_Shu(int which)
    {
        // Same nine-tick pattern as click_Yao, but check_All follows the ninth tick directly, with
        // no end-of-roll abilities or 0.2 s pause.
        int nowWhich = 0;
        for(int i = 0;i < 9; i++)
        {
            Timer.Wait(i * 0.1, () => {
                Random_theMan(which);
                Random_theMan(which + 3);
                Random_theMan(which + 6);
                nowWhich ++;
                if (nowWhich == 9)
                {
                    check_All();
                }
            });
        }
    }

    private void Random_theMan_Heng(int which)
    {
        int nowWhich = 0;
        for (int i = 0; i < 9; i++)
        {
            Timer.Wait(i * 0.1, () => {
                Random_theMan(which);
                Random_theMan(which + 1);
                Random_theMan(which + 2);
                nowWhich ++;
                if (nowWhich == 9)
                {
                    check_All();
                }
            });
        }
    }

    private void Random_theMan(int which)
    {
        // Uniform pick over the five ready slots (the upper bound 5 is excluded).
        int id_fromReadyMan = UnityEngine.Random.Range(0, 5);
        Random_theMan(which, id_fromReadyMan);
    }

    /// <summary>
    /// Puts ready character toWhich into cell which and updates its picture and stars; abilities
    /// can call this to set a cell directly.
    /// </summary>
    public void Random_theMan(int which,int toWhich)
    {
        tMan_Fight[which] = tMan_Ready[toWhich];
        Image_Man[which].overrideSprite = tC_ManImage.Sprite_All_Man[tMan_Fight[which].Id];
        // All six stars are hidden first, then the first Star of them are shown. Star must stay
        // within 0–6 to fit the six icons.
        for(int i = 0;i < 6; i++)
        {
            List_Image_Man_Star[which][i].gameObject.SetActive(false);
        }
        for(int i = 0;i < tMan_Fight[which].Star; i++)
        {
            List_Image_Man_Star[which][i].gameObject.SetActive(true);
        }
    }

    //-------------------场上所有人物类型-----------------
    //人物战斗开始
    private void active_Ability_FightStart(int which)
    {
        // Fight-start effects run once per ready character, for Ids 9 and 15.
        switch(tMan_Ready[which].Id)
        {
            case 9: Man_Ability_9.action(this, tMan_Ready[which]);break;
            case 15: Man_Ability_15.action(this, tMan_Ready[which]); break;
        }
    }

    //人物回合开始
    private void active_Ability_TurnStart_ReadyMan(int which)
    {
        // Runs over the five ready characters rather than the grid, so each fires once per turn
        // whatever the roll.
        switch (tMan_Ready[which].Id)
        {
            case 1: Man_Ability_1.action(this, tMan_Ready[which]); break;
            case 4: Man_Ability_4.action(this, tMan_Ready[which]); break;
            case 13: Man_Ability_13.action(this, tMan_Ready[which]); break;
            case 16: Man_Ability_16.action(this, tMan_Ready[which]); break;
        }
    }

    //人物摇完后效果
    private void active_Ability_whenYaoEnd(int which)
    {
        switch (tMan_Fight[which].Id)
        {
            // Besides its ability, an Id 5 cell lengthens the wait before check_All to 0.5 s.
            case 5: Man_Ability_5.action(this, tMan_Fight[which], which);whenYaoEnd_toCheck_Time = 0.5f;break;
            case 10: Man_Ability_10.action(this, tMan_Fight[which], which);break;
            case 11: Man_Ability_11.action(this, tMan_Fight[which]);break;
            case 14: Man_Ability_14.action(this,tMan_Fight[which]);break;
        }
    }
    //人物combo效果
    private void active_Ability_whenBingo(int which)
    {
        // Only Ids 7 and 8 react to a completed line.
        switch(tMan_Fight[which].Id)
        {
            case 7: Man_Ability_7.action(this, tMan_Fight[which]); break;
            case 8: Man_Ability_8.action(this, tMan_Fight[which]); break;
        }
    }

    //人物改变伤害效果
    private void active_Ability_changeDam(int which)
    {
        // Each case returns the new damage for that cell, which then replaces All_Dam[which].
        switch(tMan_Fight[which].Id)
        {
            case 0: All_Dam[which] = Man_Ability_0.action(this, All_Dam[which]);break;
            case 6: All_Dam[which] = Man_Ability_6.action(this, tMan_Fight[which],All_Dam[which],which);break;
            case 12: All_Dam[which] = Man_Ability_12.action(this, tMan_Fight[which], All_Dam[which], which);break;
        }
    }

    //人物攻击后效果
    private void active_Ability_AfterAtt(int which)
    {
        // Only Id 17 acts after the attack; it receives that cell's final damage and index.
        int tId = tMan_Fight[which].Id;
        if(tId==17)
        {
            Man_Ability_17.action(this, All_Dam[which], which);
        }
    }
    //------------------------敌人定义---------------------
    //敌人回合开始时动作（你的回合）
    private void active_EnemyAbility_YouTurnStart()
    {
        // Only enemy Id 4 has an effect at the start of the player's turn.
        int tId = tEnemy.Id;
        if(tId==4)
        {
            Enemy_Ability_4.action_YouTurnStart(this, tEnemy);
        }
    }
    //敌人自己回合开始时动作
    private void active_EnemyAbility_EnemyTurnStart()
    {
        // Enemy Ids 1–6 act at the start of the enemy's turn; Id 0 has no ability here.
        switch(tEnemy.Id)
        {
            case 1:Enemy_Ability_1.action(this,tEnemy);break;
            case 2:Enemy_Ability_2.action(this, tEnemy);break;
            case 3:Enemy_Ability_3.action(this, tEnemy);break;
            case 4:Enemy_Ability_4.action_EnemyTurnStart(this, tEnemy);break;
            case 5:Enemy_Ability_5.action(this, tEnemy);break;
            case 6:Enemy_Ability_6.action(this, tEnemy);break;
        }
    }

    //------------------------脚本操控区域---------------------

    public void cost_EnemyHp(int how)
    {
        // No lower bound: Hp can go negative, and the win and loss checks use <= 0.
        tEnemy.Hp -= how;
        show_Enemy_Hp();
    }
    /// <summary>
    /// Each of these helpers takes a signed amount, changes one value and refreshes its label at
    /// once.
    /// </summary>
    public void heal_EnemyHp(int how)
    {
        tEnemy.Hp += how;
        show_Enemy_Hp();
    }

    public void change_EnemyAtk(int how)
    {
        tEnemy.Atk += how;
        show_Enemy_Atk();
    }

    public void change_Hp(int how)
    {
        Hp += how;
        show_Hp();
    }

    public void cost_Hp(int how)
    {
        Hp -= how;
        show_Hp();
    }

    public void change_Atk(int how)
    {
        Atk += how;
        show_Atk();
    }

    public void change_Def(int how)
    {
        Def += how;
        show_Def();
    }

    public void change_Gold(int how)
    {
        Gold += how;
        show_Gold();
    }

    //---------------------显示关卡相关 显示内容用数字表示-----------

    private void show_Enemy_Hp()
    {
        // text_All slots as used by the show methods: 0 enemy Hp, 1 enemy Atk, 2 gold, 3 Hp, 4
        // Atk, 5 Def, 6 stage label.
        text_All[0].text = tEnemy.Hp.ToString();
    }

    private void show_Enemy_Atk()
    {
        text_All[1].text = tEnemy.Atk.ToString();
    }

    private void show_Gold()
    {
        text_All[2].text = Gold.ToString();
    }

    private void show_Hp()
    {
        text_All[3].text = Hp.ToString();
    }

    private void show_Atk()
    {
        text_All[4].text = Atk.ToString();
    }

    private void show_Def()
    {
        text_All[5].text = Def.ToString();
    }

    /// <summary>
    /// Makes a damage label visible again after reset_Light hid it.
    /// </summary>
    private void show_Dam(int which)
    {
        TMP_Dam[which].gameObject.SetActive(true);
        TMP_Dam[which].text = All_Dam[which].ToString();
    }

    private void show_beatHowEnemy()
    {
        // Stage label is tier and stage number; for example, tier 2 with 4 beaten shows "2-5".
        text_All[6].text = tEnemyJieJi + "-" + (beatHowEnemy + 1).ToString();
    }

    /// <summary>
    /// Menu counters read the saved totals in C_Data, not this fight's Gold.
    /// </summary>
    public void show_Menu_Gold()
    {
        text_Menu_Gold.text = C_Data.Gold.ToString();
    }

    public void show_Menu_XYC()
    {
        text_Menu_XYC.text = C_Data.XYC.ToString();
    }


    private void Show_Enemy(BaseEnemy theEnemy)//飞入飞出
    {
        // The previous enemy fades out while sliding up to y 570, and is destroyed after 0.5 s.
        if (tLastEnemyImage != null)
        {
            tLastEnemyImage.DOColor(tFirstColor, 0.5f);
            tLastEnemyImage.GetComponent<RectTransform>().DOLocalMove(enemy_tflyToDispear_Position, 0.5f);
            Destroy(tLastEnemyImage.gameObject, 0.5f);
        }
        // Enemy prefab is chosen by Id, so every enemy Id needs a matching slot in pf_Image_Enemy.
        Image newImage = Instantiate(pf_Image_Enemy[theEnemy.Id]);
        tLastEnemyImage = newImage;
        newImage.transform.SetParent(canvas_main.transform);
        RectTransform newRectTransform = newImage.GetComponent<RectTransform>();
        newRectTransform.localScale = new Vector2(1, 1);
        // The new enemy appears transparent at the spawn point and fades in over 1 s.
        newRectTransform.anchoredPosition = enemy_first_Position;
        newImage.color = tFirstColor;
        newImage.DOColor(tEndColor, 1f);
        // The stage label fades in to black along with the new enemy.
        text_All[6].color = tFirstColor;
        text_All[6].DOColor(tEndColor_black, 1f);
    }

    /// <summary>
    /// Rewards the first clear of each global enemy index, tEnemyJieJi * 10 + beatHowEnemy. It is
    /// called after beatHowEnemy has been incremented.
    /// </summary>
    public void check_FirstBeattEnemy()
    {
        if (tEnemyJieJi * 10 + beatHowEnemy > C_Data.beatEnemy_Record)
        {
            // The record rises by one per new clear rather than jumping to the index, so each call
            // can advance it by at most one.
            C_Data.beatEnemy_Record += 1;
            // Unlocks the next tier at a record of 20 + 10 × Max: with Max 0, reaching 20 unlocks
            // tier 1, and tier 2 then needs 30.
            if (C_Data.beatEnemy_Record >= 20 + C_Data.tEnemyJieJi_Max * 10)
            {
                C_Data.tEnemyJieJi_Max += 1;
            }
            int how = 10;
            // The reward doubles to 20 when beatHowEnemy is a multiple of 10, for example right
            // after the tenth-stage enemy falls.
            if (beatHowEnemy % 10 == 0)
            {
                how = 20;
            }
            C_Data.XYC += how;
            // Saved immediately so the new record and reward persist.
            tC_SaveAndLoad.Save();
            image_FirstBeattEnemy.gameObject.SetActive(true);
            Text_FirstBeattEnemy[0].text = "首次击败 <color=#0020ff>" + (tEnemyJieJi * 10 + beatHowEnemy) + "</color> 敌人，获得 <color=#0020ff>" + how + "</color> 幸运草！";
            Text_FirstBeattEnemy[1].text = how.ToString();
            Timer.Wait(2, () => {
                image_FirstBeattEnemy.gameObject.SetActive(false);
            });
        }
    }


    public void click_Setting()
    {
        if (!if_Showing_Setting)
        {
            if_Showing_Setting = true;
            Image_Setting.gameObject.SetActive(true);
            // Opening settings syncs the toggle with the stored music setting.
            if (C_Data.music_isOn == 1)
            {
                toggle_Music.isOn = true;
            }
            else
            {
                toggle_Music.isOn = false;
            }
        }
        else
        {
            if_Showing_Setting = false;
            Image_Setting.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Uses the static player created by playMusic and stores the choice under "music_isOn" in
    /// PlayerPrefs.
    /// </summary>
    public void click_Music()
    {
        if (toggle_Music.isOn)
        {
            C_Data.music_isOn = 1;
            tMusic.Play();
        }
        else
        {
            C_Data.music_isOn = 0;
            tMusic.Pause();
        }
        PlayerPrefs.SetInt("music_isOn", C_Data.music_isOn);
    }

    public void click_ShouChong()
    {
        if (!if_ShowingShouChong)
        {
            if_ShowingShouChong = true;
            image_ShouChong.gameObject.SetActive(true);
        }
        else
        {
            if_ShowingShouChong = false;
            image_ShouChong.gameObject.SetActive(false);
        }
    }

    public void check_ifShow_ShouChong()
    {
        // The button is hidden every time the menu opens.
        btn_ShouChong.gameObject.SetActive(false);
    }

    private void show_tEnemyJieJi_Now()
    {
        text_tEnemyJieJi_Now.text = C_Data.tEnemyJieJi_Now.ToString();
    }

    /// <summary>
    /// Wraps around: going below 0 jumps to the highest unlocked tier.
    /// </summary>
    public void click_tEnemyJieJi_Now_Min()
    {
        C_Data.tEnemyJieJi_Now -= 1;
        if (C_Data.tEnemyJieJi_Now < 0)
        {
            C_Data.tEnemyJieJi_Now = C_Data.tEnemyJieJi_Max;
        }
        show_tEnemyJieJi_Now();
    }

    /// <summary>
    /// Wraps around: going above the highest unlocked tier returns to 0.
    /// </summary>
    public void click_tEnemyJieJi_Now_Add()
    {
        C_Data.tEnemyJieJi_Now += 1;
        if (C_Data.tEnemyJieJi_Now > C_Data.tEnemyJieJi_Max)
        {
            C_Data.tEnemyJieJi_Now = 0;
        }
        show_tEnemyJieJi_Now();
    }

    public void show_tEnemyJieJi_OrNot()
    {
        // The tier selector appears only once tier 1 is unlocked; before that the lock text is
        // shown instead.
        if (C_Data.tEnemyJieJi_Max >= 1)
        {
            text_tEnemyJieJi_Now.gameObject.SetActive(true);
            for (int i = 0; i < 2; i++)
            {
                btn_tEnemyJieJi[i].gameObject.SetActive(true);
            }
            text_tEnemyJieJi_Lock.gameObject.SetActive(false);
            show_tEnemyJieJi_Now();
        }
        else
        {
            text_tEnemyJieJi_Now.gameObject.SetActive(false);
            for (int i = 0; i < 2; i++)
            {
                btn_tEnemyJieJi[i].gameObject.SetActive(false);
            }
            text_tEnemyJieJi_Lock.gameObject.SetActive(true);
        }
    }

    public void click_open_Image_iCloudDownload_Ask()
    {
        Image_iCloudDownload_Ask.gameObject.SetActive(true);
    }

    public void click_close_Image_iCloudDownload_Ask()
    {
        Image_iCloudDownload_Ask.gameObject.SetActive(false);
    }

    /// <summary>
    /// Message box that hides itself after 3 s; click_CloseiCloudSay hides it earlier.
    /// </summary>
    public void show_iCloudSay(string tSay)
    {
        Image_iCloudDownload_Say.gameObject.SetActive(true);
        text_iCloud_Say.text = tSay;
        Timer.Wait(3, () => {
            Image_iCloudDownload_Say.gameObject.SetActive(false);
        });
    }

    public void click_CloseiCloudSay()
    {
        Image_iCloudDownload_Say.gameObject.SetActive(false);
    }
    //-----------------切换-----------------------------------

    public void click_To_Menu()
    {
        // Hides the start and result panels, then refreshes the menu counters and the tier
        // selector.
        Image_Start.gameObject.SetActive(false);
        Image_FightEnd.gameObject.SetActive(false);
        Image_Menu.gameObject.SetActive(true);
        show_Menu_Gold();
        show_Menu_XYC();
        // Always hides the ShouChong button.
        check_ifShow_ShouChong();
        MenuDoTing();
    }

    /// <summary>
    /// Switches scene; the static fields in this class keep their values, so isToMenu sends the
    /// player straight to the menu on return.
    /// </summary>
    public void click_To_ManageMan()
    {
        SceneManager.LoadScene("Scene_ManStarUp");
    }

    public void click_To_ShangChang()
    {
        SceneManager.LoadScene("Scene_ManageMan_ShangChang");
    }

    public void click_To_BuyMan()
    {
        SceneManager.LoadScene("Scene_BuyMan");
    }

    public void click_To_Mall()
    {
        // Set before loading, since static fields carry over into the new scene.
        C_Mall.whereToHere = 0;
        SceneManager.LoadScene("Scene_Mall");
    }


    public void click_Show_Ads()
    {
        // The menu is shown first, whether or not an ad is available.
        click_To_Menu();
        if (Together.TGSDK.CouldShowAd("YOUR_AD_SCENE_ID"))
        {
            Together.TGSDK.ShowAd("YOUR_AD_SCENE_ID");
        }
        else
        {
            show_iCloudSay("暂没广告，请稍等一会");
        }
    }
    public void OnAdShowSuccess(string scene, string name)
    {
    }

    public void OnAdShowFailed(string scene, string name, string error)
    {
        
    }

    /// <summary>
    /// Pays the last fight's gold again when the ad grants a reward. tGetGold is then zeroed, so a
    /// later reward adds nothing until the next FightEnd.
    /// </summary>
    public void OnAdClose(string scene, string name, bool award)
    {
        if (award)
        {
            C_Data.Gold += tGetGold;
            tGetGold = 0;
            tC_SaveAndLoad.Save();
        }
    }

    public void OnAdClick(string scene, string name)
    {
        
    }
}
