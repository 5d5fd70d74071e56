/*
 * Runs the soldier management screen. It builds one clickable card for each entry of
 * C_Data.All_U_Man. The player picks a card to display with its stats, then picks one or two
 * eligible material cards and spends gold to raise the displayed soldier's star. Card images,
 * bool_Need flags and slot indices all line up with All_U_Man positions, so every change to that
 * list is followed by reSetAll, which destroys and rebuilds all cards and saves. After an upgrade
 * the list shifts, so the displayed soldier's index is recomputed and click_OneMan selects it
 * again.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;

public class C_ManageMan : MonoBehaviour
{
    [Header("Main面板")]
    public Canvas canvas_Main;
    public GameObject Content;
    public Image pf_image_Man;
    public Image tShowingMan;
    public Image[] tNeedMan = new Image[2];
    public Image[] tShowingMan_Star = new Image[6];
    public Image[] tNeedMan_Star_A = new Image[6];
    public Image[] tNeedMan_Star_B = new Image[6];
    public Text text_NeedGold;
    public Text text_Tips;


    public Image image_ManInfo;
    public Image[] image_ManInfo_Star = new Image[6];
    public Text[] text_ManInfo = new Text[6];
    public Image image_ManInfo_Man;

    public C_SaveAndLoad tC_SaveAndLoad;
    public C_ManImage tC_ManImage;
    /// <summary>
    /// Parallel to C_Data.All_U_Man: entry i is the card for soldier i, and bool_Need[i] says
    /// whether that soldier may currently be used as star-up material.
    /// </summary>
    private List<Image> image_AllMan = new List<Image>();
    private List<bool> bool_Need = new List<bool>();
    /// <summary>
    /// List indices of the cards placed in the two material slots; -1 means the slot is empty.
    /// </summary>
    private int[] tNeed_In_isWhich = new int[2] { -1, -1 };
    /// <summary>
    /// Index of the displayed card, or -1 when nothing is selected.
    /// </summary>
    private int showing_which = -1;
    /// <summary>
    /// Star level a material card must have; set to -1 when the displayed soldier is at max star.
    /// </summary>
    private int tNeed_Star = -1;
    /// <summary>
    /// Number of material cards required: 1 or 2, or 0 at max star.
    /// </summary>
    private int tNeed_HowMuch = 1;
    private int Need_howGold = 0;
    private BaseMan t_ShowingMan;
    /// <summary>
    /// Only ever tested for null: a non-null value means materials must share the displayed
    /// soldier's Id, and it also triggers the sprite preview in the slots.
    /// </summary>
    private BaseMan tNeed_Man;

    //升星成功的火焰
    public Image image_StarUpLight;
    public Image image_GoldNoEnough;
    public Text text_Menu_Gold;
    public Text text_Menu_XYC;

    // Start is called before the first frame update
    void Start()
    {
        Show_All_SoilderCard(); show_Menu_Gold(); show_Menu_XYC();

        Need_howGold = 0;
    }
    /// <summary>
    /// Clears all selection state and slot visuals, destroys every card, rebuilds the cards from
    /// the current All_U_Man and saves. It is called after the list changes so that card indices
    /// match list indices again.
    /// </summary>
    void reSetAll()
    {
        showing_which = -1; Need_howGold = 0;
        tNeed_Star = -1; tNeed_HowMuch = 1;
        tNeed_In_isWhich[0] = -1;
        tNeed_In_isWhich[1] = -1;
        showing_which = -1;
        t_ShowingMan = null;
        tShowingMan.overrideSprite = null;
        // Cards are rebuilt rather than patched because removing soldiers shifts every later index
        // captured in the click listeners.
        for (int a = 0; a < image_AllMan.Count; a++)
        {
            Destroy(image_AllMan[a].gameObject);
        }
        image_AllMan.Clear(); bool_Need.Clear();
        for (int a = 0; a < 6; a++)
        {
            tShowingMan_Star[a].gameObject.SetActive(false);
            tNeedMan_Star_A[a].gameObject.SetActive(false);
            tNeedMan_Star_B[a].gameObject.SetActive(false);
        }
        tNeedMan[0].overrideSprite = null; tNeedMan[1].overrideSprite = null;
        tNeedMan[0].gameObject.SetActive(false); tNeedMan[1].gameObject.SetActive(false);

        image_ManInfo.gameObject.SetActive(false);

        show_needGold(false);
        Show_All_SoilderCard();
        tC_SaveAndLoad.Save();
    }
    //展示所有士兵卡牌
    public void Show_All_SoilderCard()
    {
        for (int a = 0; a < C_Data.All_U_Man.Count; a++) { Show_Man(a); }
        // Height is a fixed 220 plus 190 per row of four cards; for 9 soldiers, Ceil(9/4f) = 3
        // rows, giving 220 + 570 = 790.
        Content.GetComponent<RectTransform>().sizeDelta = new Vector2(590f, 220 + Mathf.Ceil(C_Data.All_U_Man.Count / 4f) * 190f);
    }
    void Show_Man(int which)
    {
        BaseMan tMan = C_Data.All_U_Man[which];

        Image theImage = Instantiate(pf_image_Man);

        // Added in the same order as All_U_Man, so image_AllMan[which] and bool_Need[which] match
        // the soldier index.
        image_AllMan.Add(theImage); bool_Need.Add(false);

        theImage.transform.SetParent(Content.transform);
        theImage.overrideSprite = tC_ManImage.Sprite_All_Man[tMan.Id];
        theImage.GetComponent<RectTransform>().localScale = new Vector2(1, 1);

        // Star k lights when Star > k, so a 3-star soldier shows Image_Star_0 to Image_Star_2;
        // values above 6 still show six stars.
        if (tMan.Star > 0)
        {
            theImage.transform.Find("Image_Star_0").gameObject.SetActive(true);
            if (tMan.Star > 1)
            {
                theImage.transform.Find("Image_Star_1").gameObject.SetActive(true);
                if (tMan.Star > 2)
                {
                    theImage.transform.Find("Image_Star_2").gameObject.SetActive(true);
                    if (tMan.Star > 3)
                    {
                        theImage.transform.Find("Image_Star_3").gameObject.SetActive(true);
                        if (tMan.Star > 4)
                        {
                            theImage.transform.Find("Image_Star_4").gameObject.SetActive(true);
                            if (tMan.Star > 5)
                            {
                                theImage.transform.Find("Image_Star_5").gameObject.SetActive(true);
                            }
                        }
                    }

                }
            }
        }

        // The lambda captures this call's own which, so each card reports its own index.
        theImage.GetComponent<Button>().onClick.AddListener(delegate () { click_OneMan(which); });
    }
    //点击士兵卡牌
    void click_OneMan(int which)
    {
        // A card that is not eligible material, or any card while nothing is displayed, becomes
        // the displayed soldier; otherwise the click toggles the card into or out of a material
        // slot. The displayed card is never flagged eligible, so clicking it again simply
        // re-displays it.
        if (bool_Need[which] == false || showing_which < 0)  //没有在展示的，就展示这个
        {
            //1、变灰，展示为这个
            if (showing_which >= 0)
            {
                image_AllMan[showing_which].transform.Find("Image_Showing").gameObject.SetActive(false);
            }
            // Switching the displayed soldier empties both material slots and removes their
            // highlights.
            for (int a = 0; a < 2; a++)
            {
                if (tNeed_In_isWhich[a] >= 0)
                {
                    image_AllMan[tNeed_In_isWhich[a]].transform.Find("Image_Showing").gameObject.SetActive(false);
                }
                tNeedMan[a].transform.Find("Image_NoManHere").gameObject.SetActive(true);
                tNeed_In_isWhich[a] = -1;
            }
            for (int a = 0; a < 6; a++)
            {
                tShowingMan_Star[a].gameObject.SetActive(false);
            }

            showing_which = which;
            t_ShowingMan = C_Data.All_U_Man[which];
            tShowingMan.overrideSprite = tC_ManImage.Sprite_All_Man[t_ShowingMan.Id];
            image_AllMan[which].transform.Find("Image_Showing").gameObject.SetActive(true);
            for (int a = 0; a < t_ShowingMan.Star; a++)
            {
                tShowingMan_Star[a].gameObject.SetActive(true);
            }

            //2、设置需求内容并展示
            setNeedMan(t_ShowingMan);
            show_needMan(t_ShowingMan);

            //3、有升星需求的变另
            check_StarUp_ifNeed_All();


            //4、显示信息
            show_ManInfo(t_ShowingMan);

        }
        else//升星需求展示了，且点击某个可以放到升星上
        {
            //有空的一个空位
            if (tNeed_In_isWhich[0] < 0 && tNeed_In_isWhich[1] != which)
            {
                // Slot 0 is filled first, unless this card already sits in slot 1.
                tNeed_In_isWhich[0] = which;
                tNeedMan[0].overrideSprite = tC_ManImage.Sprite_All_Man[C_Data.All_U_Man[which].Id];
                tNeedMan[0].transform.Find("Image_NoManHere").gameObject.SetActive(false);
                image_AllMan[which].transform.Find("Image_Showing").gameObject.SetActive(true); 
            }
            else //有士兵了
            {
                // Clicking a card that is already in a slot takes it back out of that slot.
                if (tNeed_In_isWhich[0] == which)
                {
                    tNeed_In_isWhich[0] = -1;
                    tNeedMan[0].overrideSprite = null;
                    tNeedMan[0].transform.Find("Image_NoManHere").gameObject.SetActive(true);
                    image_AllMan[which].transform.Find("Image_Showing").gameObject.SetActive(false); 
                }
                else if (tNeed_In_isWhich[1] == which)
                {
                    tNeed_In_isWhich[1] = -1;
                    tNeedMan[1].overrideSprite = null;
                    tNeedMan[1].transform.Find("Image_NoManHere").gameObject.SetActive(true);
                    image_AllMan[which].transform.Find("Image_Showing").gameObject.SetActive(false); 
                }
                else if (tNeed_HowMuch != 1 && tNeed_In_isWhich[1] < 0)
                {
                    // Slot 1 is used only when two materials are required.
                    tNeed_In_isWhich[1] = which;
                    tNeedMan[1].overrideSprite = tC_ManImage.Sprite_All_Man[C_Data.All_U_Man[which].Id];
                    tNeedMan[1].transform.Find("Image_NoManHere").gameObject.SetActive(false);
                    image_AllMan[which].transform.Find("Image_Showing").gameObject.SetActive(true); 
                }
            }
        }
    }
    //设置升星所需士兵和花费金币
    void setNeedMan(BaseMan tMan)
    {
        // Cost by current star: 0 needs two same-Id 0-star cards and 60 gold; 1 needs two 1-star
        // cards of any Id and 200; 2 needs one same-Id 2-star card and 500; 3 needs two 3-star
        // cards of any Id and 2000; 4 needs one same-Id 4-star card and 8000; 5 needs two 5-star
        // cards of any Id and 20000. At 6 or more the soldier is maxed and the tip text shows
        // instead.
        if (tMan.Star < 6)
        {
            if (tMan.Star == 0)
            {
                tNeed_Man = tMan.Clone() as BaseMan; tNeed_Star = 0; tNeed_HowMuch = 2; Need_howGold = 60;
            }
            else if (tMan.Star == 1)
            {
                tNeed_Man = null; tNeed_Star = 1; tNeed_HowMuch = 2;
                Need_howGold = 200;
            }
            else if (tMan.Star == 2)
            {
                tNeed_Man = tMan.Clone() as BaseMan; tNeed_Star = 2; tNeed_HowMuch = 1;
                Need_howGold = 500;
            }
            else if (tMan.Star == 3)
            {
                tNeed_Man = null; tNeed_Star = 3; tNeed_HowMuch = 2;
                Need_howGold = 2000;
            }
            else if (tMan.Star == 4)
            {
                tNeed_Man = tMan.Clone() as BaseMan; tNeed_Star = 4; tNeed_HowMuch = 1;
                Need_howGold = 8000;
            }
            else if (tMan.Star == 5)
            {
                tNeed_Man = null; tNeed_Star = 5; tNeed_HowMuch = 2;
                Need_howGold = 20000;
            }

            show_needGold(true);
        }
        else
        {
            tNeed_Man = null; tNeed_Star = -1; tNeed_HowMuch = 0; Need_howGold = 0;
            show_needGold(false);
        }
    }
    //展示升星所需金钱或满星提示
    void show_needGold(bool ifShow)
    {
        if (ifShow)
        {
            text_NeedGold.gameObject.SetActive(true);
            // Unity rich text colours only the gold amount.
            text_NeedGold.text = "消耗 <color=#0020ff>" + Need_howGold + "</color> 金币";
            text_Tips.gameObject.SetActive(false);
        }
        else
        {
            text_NeedGold.gameObject.SetActive(false);
            text_Tips.gameObject.SetActive(true);
        }
    }

    //展示升星需求
    void show_needMan(BaseMan tMan)
    {
        for (int a = 0; a < 6; a++)
        {
            tNeedMan_Star_A[a].gameObject.SetActive(false);
            tNeedMan_Star_B[a].gameObject.SetActive(false);
        }
        // Both slots are cleared and hidden first so nothing from the previous soldier remains.
        tNeedMan[0].overrideSprite = null; tNeedMan[1].overrideSprite = null;
        tNeedMan[0].gameObject.SetActive(false); tNeedMan[1].gameObject.SetActive(false);
        if (tMan.Star < 6)
        {
            tNeedMan[0].gameObject.SetActive(true);
            if (tNeed_HowMuch > 1)
            {
                tNeedMan[1].gameObject.SetActive(true);
            }
            // For same-Id requirements, the slots preview the displayed soldier's sprite before
            // any card is placed.
            if (tNeed_Man != null)
            {
                for (int a = 0; a < tNeed_HowMuch; a++)
                {
                    tNeedMan[a].overrideSprite = tC_ManImage.Sprite_All_Man[tMan.Id];
                }
            }
            // Star row A belongs to slot 0 and row B to slot 1; with tNeed_Star at 0, no stars
            // show.
            if (tNeed_Star > 0)
            {
                for (int a = 0; a < tNeed_Star; a++)
                {
                    tNeedMan_Star_A[a].gameObject.SetActive(true);
                }
                if (tNeed_HowMuch > 1)
                {
                    for (int a = 0; a < tNeed_Star; a++)
                    {
                        tNeedMan_Star_B[a].gameObject.SetActive(true);
                    }
                }
            }
        }
    }
    //检查升星，关于所有士兵卡牌
    void check_StarUp_ifNeed_All()
    {
        // Every flag is reset before rechecking so that eligibility from the previous selection
        // does not linger.
        for (int a = 0; a < C_Data.All_U_Man.Count; a++)
        {
            bool_Need[a] = false;
            image_AllMan[a].transform.Find("Image_No").gameObject.SetActive(false);
            check_StarUp_ifNeed(a);
        }
    }
    //检查升星，关于单个士兵卡牌
    void check_StarUp_ifNeed(int which)
    {
        // The displayed card is skipped, so its flag stays false and its Image_No overlay stays
        // hidden.
        if (which != showing_which)
        {
            bool ifNeed = true;
            BaseMan tMan = C_Data.All_U_Man[which];
            // A card with isShangChang set is never eligible. Any other card must match tNeed_Star
            // and, when tNeed_Man is set, the displayed soldier's Id. With tNeed_Star at -1, no
            // card whose star is 0 or more qualifies.
            if (tMan.isShangChang)
            {
                ifNeed = false;
            }
            else
            {
                if (tNeed_Man != null)
                {
                    if (tMan.Id != C_Data.All_U_Man[showing_which].Id)
                    {
                        ifNeed = false;
                    }
                }
                if (tMan.Star != tNeed_Star)
                {
                    ifNeed = false;
                }
            }

            if (ifNeed == false)
            {
                image_AllMan[which].transform.Find("Image_No").gameObject.SetActive(true);
            }
            else
            {
                bool_Need[which] = true;
            }
        }
    }

    //点击升星按钮
    public void click_StarUp()
    {
        // Gold is checked before the slots, so the shortage warning appears even with no material
        // placed; with enough gold but unfilled slots, nothing happens.
        if (C_Data.Gold >= Need_howGold)
        {
            if (tNeed_HowMuch == 1)  //下面卡牌只需要一张
            {
                if (tNeed_In_isWhich[0] >= 0)   //且只有一个位置点击有卡牌
                {
                    C_Data.Gold -= Need_howGold;

                    // t_ShowingMan is the list entry itself, so raising its star updates All_U_Man
                    // directly.
                    t_ShowingMan.Star++;
                    BaseMan tMan = C_Data.All_U_Man[tNeed_In_isWhich[0]];
                   
                    // Removal is by reference, using the object fetched by index just above.
                    C_Data.All_U_Man.Remove(tMan);

                    // The displayed index must be taken before reSetAll, which clears
                    // showing_which and the slot indices. Each removed card that sat before it
                    // shifts it down by one.
                    int showIndex = showing_which;
                    if (tNeed_In_isWhich[0] < showing_which)
                    {
                        showIndex--;
                    }
                    
                    // Rebuilds the cards and saves; the upgraded soldier is then re-displayed with
                    // its next requirement.
                    reSetAll(); 

                    if (showIndex >= 0)
                    {
                        click_OneMan(showIndex); 
                    }

                    //升星的火焰
                    image_StarUpLight.gameObject.SetActive(true);
                    // Spins the light six half turns (-1080 degrees) over 2 seconds, and the timer
                    // hides it when the spin ends.
                    image_StarUpLight.GetComponent<RectTransform>().DOLocalRotate(new Vector3(0, 0, -180 * 6), 2f);
                    Timer.Wait(2f, () => { image_StarUpLight.gameObject.SetActive(false); });
                   

                    show_Menu_Gold();
                }
            }
            else //下面卡牌需要两张
            {
                if (tNeed_In_isWhich[0] >= 0 && tNeed_In_isWhich[1] >= 0) //且两个位置点击都有卡牌
                {
                    C_Data.Gold -= Need_howGold;

                    t_ShowingMan.Star++;
                    // Both soldiers are fetched before either removal so that the second index
                    // still points at the right entry.
                    BaseMan tMan = C_Data.All_U_Man[tNeed_In_isWhich[0]];
                    BaseMan tMan2 = C_Data.All_U_Man[tNeed_In_isWhich[1]];

                    C_Data.All_U_Man.Remove(tMan);
                    C_Data.All_U_Man.Remove(tMan2);

                    // Example: displayed soldier at 5, materials at 2 and 7; only 2 is lower, so
                    // the upgraded soldier is re-selected at index 4.
                    int showIndex = showing_which;
                    if (tNeed_In_isWhich[0] < showing_which)
                    {
                        showIndex--;
                    }
                    if (tNeed_In_isWhich[1] < showing_which)
                    {
                        showIndex--;
                    }

                    reSetAll();

                    if (showIndex >= 0)
                    {
                        click_OneMan(showIndex);
                    }

                    //升星的火焰
                    image_StarUpLight.gameObject.SetActive(true);
                    image_StarUpLight.GetComponent<RectTransform>().DOLocalRotate(new Vector3(0, 0, -180 * 6), 2f);
                    Timer.Wait(2f, () => { image_StarUpLight.gameObject.SetActive(false); });

                    show_Menu_Gold();
                }
            }
        }
        else
        {
            show_GoldNoEnough();
        }
       
    }
    void show_ManInfo(BaseMan tMan)
    {
        image_ManInfo.gameObject.SetActive(true);
        for (int a = 0; a < 6; a++)
        {
            image_ManInfo_Star[a].gameObject.SetActive(false);
        }
        image_ManInfo_Man.overrideSprite = tC_ManImage.Sprite_All_Man[tMan.Id];
        //2、设置星星
        for (int a = 0; a < tMan.Star; a++)
        {
            image_ManInfo_Star[a].gameObject.SetActive(true);
        }
        //3、设置文字
        text_ManInfo[0].text = tMan.Name;
        text_ManInfo[1].text = tMan.Hp.ToString();
        text_ManInfo[2].text = tMan.Atk.ToString();
        text_ManInfo[3].text = tMan.Def.ToString();
        text_ManInfo[4].text =  tMan.Info;

        // JieJi 0 to 4 maps to grades B, A, S, SS and SSS; any other value shows B.
        switch (tMan.JieJi)
        {
            case 0:
                text_ManInfo[5].text = "B";
                break;

            case 1:
                text_ManInfo[5].text = "A";
                break;

            case 2:
                text_ManInfo[5].text = "S";
                break;

            case 3:
                text_ManInfo[5].text = "SS";
                break;

            case 4:
                text_ManInfo[5].text = "SSS";
                break;

            default:
                text_ManInfo[5].text = "B";
                break;

        }

    }
    void show_GoldNoEnough()
    {
        image_GoldNoEnough.gameObject.SetActive(true);
        // The warning hides itself after 2 seconds.
        Timer.Wait(2f, () => { image_GoldNoEnough.gameObject.SetActive(false); });
    }

    void show_Menu_Gold()
    {
        text_Menu_Gold.text = C_Data.Gold.ToString();
    }
    void show_Menu_XYC()
    {
        text_Menu_XYC.text = C_Data.XYC.ToString();
    }
    public void click_CloseManInfo()
    {
        image_ManInfo.gameObject.SetActive(false);
    }
    public void click_To_Menu()
    {
        SceneManager.LoadScene("SampleScene");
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
        // A static field keeps its value across the scene load, so it is set before Scene_Mall
        // loads.
        C_Mall.whereToHere = 2;
        SceneManager.LoadScene("Scene_Mall");
    }
}
