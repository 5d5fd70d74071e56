/*
 * Runs the lineup scene, where the player picks five heroes from C_Data.All_U_Man to fill
 * C_Data.Man_ShangChang. Start draws the five lineup slots with their stars and builds one
 * clickable tile per owned hero inside the scroll Content. Clicking a tile selects it, shows its
 * detail panel and, if the hero is not already in the lineup, reveals the five replace buttons.
 * click_TiHuan then swaps the hero into the chosen slot, saves, redraws the slots and clears the
 * selection. showing_which and t_ShowingMan carry the current selection between these handlers.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class C_Manage_ShangChang : MonoBehaviour
{
    //------------输出widget------------
    public Canvas canvas_Main;
    
    public Image[]  image_ShangChangMan = new Image[5];
    /// <summary>
    /// Five slots × six stars; slot n uses indices n*6 through n*6+5.
    /// </summary>
    public Image[]  image_ShangChangMan_Star = new Image[30];
    public GameObject Content;
    public Image pf_image_Man;
    
    public Button[]  btn_TiHuan = new Button[5];
    
    public Image image_ManInfo;
    
    public Image[]  image_ManInfo_Star = new Image[6];
    public Text[]  text_ManInfo = new Text[6];
    
    public Image image_ManInfo_Man;

    /// <summary>
    /// Filled in the same order as C_Data.All_U_Man, so one index addresses both the tile and its
    /// hero.
    /// </summary>
    private List<Image>  image_AllMan = new List<Image>();
    
    /// <summary>
    /// -1 means nothing is selected; otherwise it holds the selected hero's index in All_U_Man and
    /// image_AllMan.
    /// </summary>
    private int showing_which = -1;
    private BaseMan t_ShowingMan;

    

    //------------访问类------------
    public C_SaveAndLoad tC_SaveAndLoad;
    public C_ManImage tC_ManImage;
    
    void Start()
    {
        //显示上场的武士
        show_ShangChangMan_All();
        
        //显示出所有的角色
        Show_All_Man();
    }
    
    //显示上场的的武士
    private void show_ShangChangMan_All()
    {
        
        for (int i = 0; i < 5; i++)
        {
            show_ShangChangMan(i);
        }
    }
    private void show_ShangChangMan(int which)
    {
        // Sprites are looked up by hero Id, so Sprite_All_Man must contain an entry for every Id
        // that appears in the lineup.
        image_ShangChangMan[which].overrideSprite = tC_ManImage.Sprite_All_Man[C_Data.Man_ShangChang[which].Id];
        // For slot 2 the star block is indices 12–17. All six are hidden first, then the first
        // Star of them are shown, so a lower star count leaves no stale stars.
        int i = which * 6;
        //先全部不显示图片
        for (int j = i; j < i + 6; j++)
        {
            image_ShangChangMan_Star[j].gameObject.SetActive(false);
        }
        //所该显示图片的显示图片
        for (int j = i; j < i + C_Data.Man_ShangChang[which].Star; j++)
        {
            image_ShangChangMan_Star[j].gameObject.SetActive(true);
        }
    }
    
    //显示所有接受和没有的接受的武士
    private void Show_All_Man()
    {

        //显示所有接受的武士
        for (int i = 0; i < C_Data.All_U_Man.Count; i++)
        {
            Show_Man(i);
        }
        //调整滑块大小
        Content.GetComponent<RectTransform>().sizeDelta = new Vector2(590,220 + 
            Mathf.Ceil((C_Data.All_U_Man.Count/ 4f)) * 190);
    }
    //显示单独的武士
    private void Show_Man(int which)
    {
        BaseMan tMan = C_Data.All_U_Man[which];
        Image tImage_AllMan = Instantiate(pf_image_Man);
        image_AllMan.Add(tImage_AllMan);
        tImage_AllMan.transform.SetParent(Content.transform);
        tImage_AllMan.overrideSprite = tC_ManImage.Sprite_All_Man[tMan.Id];
        tImage_AllMan.GetComponent<RectTransform>().localScale = new Vector2(1,1);
        // A hero with Star n activates Image_Star_0 through Image_Star_(n−1), up to six stars;
        // this code never hides a star.
        if (tMan.Star > 0)
        {
            tImage_AllMan.transform.Find("Image_Star_0").gameObject.SetActive(true);
            if (tMan.Star > 1)
            {
                tImage_AllMan.transform.Find("Image_Star_1").gameObject.SetActive(true);
                if (tMan.Star > 2)
                {
                    tImage_AllMan.transform.Find("Image_Star_2").gameObject.SetActive(true);
                    if (tMan.Star > 3)
                    {
                        tImage_AllMan.transform.Find("Image_Star_3").gameObject.SetActive(true);
                        if (tMan.Star > 4)
                        {
                            tImage_AllMan.transform.Find("Image_Star_4").gameObject.SetActive(true);
                            if (tMan.Star > 5)
                            {
                                tImage_AllMan.transform.Find("Image_Star_5").gameObject.SetActive(true);
                            }
                        }
                    }
                }
            }
        }
        // which is this call's own parameter, so each tile's listener keeps its own index.
        tImage_AllMan.GetComponent<Button>().onClick.AddListener(()=>{click_OneMan(which);});
        
    }
    
    //点击某个武士
    private void click_OneMan(int which)
    {
        //判断是不是前前选中的图片
        if (which != showing_which)
        {
            //关掉上一个选中的
            if (showing_which >= 0)
            {
                image_AllMan[showing_which].transform.Find("Image_Showing").gameObject.SetActive(false);
            }

            showing_which = which;
            t_ShowingMan = C_Data.All_U_Man[which];
            //打开这个的
            image_AllMan[which].transform.Find("Image_Showing").gameObject.SetActive(true);

            // Replace buttons are offered only when the selected hero's Id is not already in the
            // lineup.
            if (check_ifNoHave())
            {
                show_btn_TiHuan(true);
            }
            else
            {
                show_btn_TiHuan(false);
            }
            
            show_ManInfo(t_ShowingMan);
        }
        //和选中一样的话
        else
        {
            click_ToNoMan();
        }
    }
    //显示替换按钮
    private  void show_btn_TiHuan(bool ifShow)
    {
        for (int i = 0; i < 5; i++)
        {
            btn_TiHuan[i].gameObject.SetActive(ifShow); 
        }
    }
    
    //点击空白
    public void click_ToNoMan()
    {
        //关掉选中的
        if (showing_which >= 0)
        {
            image_AllMan[showing_which].transform.Find("Image_Showing").gameObject.SetActive(false);
        }

        click_CloseManInfo();
        show_btn_TiHuan(false);
        showing_which = -1;
        
    }

    //替换武士
    public void click_TiHuan(int which)
    {
        //判断本次所要替换的武士不和已经上场的重复
        if (check_ifNoHave())
        {
            // The old occupant is flagged off before the slot is overwritten and the new hero is
            // flagged on afterwards, so both flags stay correct.
            C_Data.Man_ShangChang[which].isShangChang = false;
            C_Data.Man_ShangChang[which] = t_ShowingMan;
            C_Data.Man_ShangChang[which].isShangChang = true;
            //显示上场的武士
            show_ShangChangMan_All();
            
            tC_SaveAndLoad.Save();
            //替换玩后隐藏替换按钮
            show_btn_TiHuan(false);

            click_ToNoMan();
        }
    }

    //检查本次所要替换的武士不和已经上场的重复
    private bool check_ifNoHave()
    {
        // Despite its name, ifHave is true when the selected Id is absent from all five slots, and
        // that true result allows the swap.
        bool ifHave = true;
        for (int i = 0; i < 5; i++)
        {
            if (C_Data.Man_ShangChang[i].Id == t_ShowingMan.Id)
            {
                ifHave = false;
                break;
            }
        }
        return ifHave;
    }

    //直接点击上场的武士显示信息：
    public void click_ShangChangMan(int which)
    {
        // Finds the lineup hero's position in All_U_Man so that selecting it works the same as
        // clicking its tile.
        int showIndex = C_Data.All_U_Man.IndexOf(C_Data.Man_ShangChang[which]);
        click_OneMan(showIndex);
    }
    
    //显示武士的详细介绍:
    private void show_ManInfo(BaseMan tMan)
    {
        image_ManInfo.gameObject.SetActive(true);
        
        for (int i = 0; i < 6; i++)
        {
            image_ManInfo_Star[i].gameObject.SetActive(false);
        }
        image_ManInfo_Man.overrideSprite = tC_ManImage.Sprite_All_Man[tMan.Id];
        for (int i = 0; i < tMan.Star; i++)
        {
            image_ManInfo_Star[i].gameObject.SetActive(true);
        }
        
        text_ManInfo[0].text = tMan.Name;
        text_ManInfo[1].text = tMan.Hp +"";
        text_ManInfo[2].text = tMan.Atk +"";
        text_ManInfo[3].text = tMan.Def +"";
        text_ManInfo[4].text = tMan.Info;
        // Maps tier 0–4 to the letters B through SSS; any other value shows B.
        switch (tMan.JieJi)
        {
            case 0:
                text_ManInfo[5].text = "B" ;
                break;
            case 1:
                text_ManInfo[5].text = "A" ;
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
                text_ManInfo[5].text = "B" ;
                break;
        }
    }
    //关闭详细信息：
    public void click_CloseManInfo()
    {
        image_ManInfo.gameObject.SetActive(false);
    }

    
    
    //------------按钮页面转变------------
    //前往变菜场景：
    public void click_To_Menu()
    {
        SceneManager.LoadScene("SampleScene");
    }
    //前往管理图层场景：
    public void click_To_ManageMan()
    {
        SceneManager.LoadScene("Scene_ManStarUp");
    }
    //营地场景：
    public void click_To_BuyMan()
    {
        SceneManager.LoadScene("Scene_BuyMan");
    }

    public void click_To_Mall()
    {
        // Tells the mall to return to this scene when its back button is pressed.
        C_Mall.whereToHere = 1;
        SceneManager.LoadScene("Scene_Mall");
    }
}
