/*
 * Runs the shop scene, where the player buys lucky clovers (XYC) in six tiers or watches rewarded
 * ads for 10 clovers. Start fills the gold, clover and ad-count labels and the tier captions, then
 * registers the TGSDK ad callbacks. Every clover grant goes through getXYC, which updates
 * C_Data.XYC, saves through C_SaveAndLoad, refreshes the label and spawns a floating popup via
 * getXYC_Say. The static whereToHere is set by whichever scene opens the mall, and
 * click_toBackScene uses it to return there.
 */
using TMPro;
using Together;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class C_Mall : MonoBehaviour
{
    
    //------------输出widget------------
    public Canvas canvas_main;
    /// <summary>
    /// Prefab cloned once per popup by getXYC_Say; it must have a child named Text_Say_GetXYC
    /// holding the message.
    /// </summary>
    public Image pf_Image_GetXYC;
    /// <summary>
    /// One caption per recharge tier, indexed by the same 0–5 tier number that buyXYC and
    /// show_BuyXYC_Info receive.
    /// </summary>
    public Text[]  text_BuyXYC_Info = new Text[6];
    public Text text_WatchAds_Title;

    //------------访问类------------
    public C_SaveAndLoad tC_SaveAndLoad;
    
    //------------static------------
    public static int whereToHere;
    
    //------------private------------
    private Vector2 P_TurnStartSkill_Say = new Vector2(0,403);
    private int TurnStartSkill_Say_HowMuch;
    public Text text_Menu_Gold;
    public Text text_Menu_XYC;
    
    // Start is called before the first frame update
    void Start()
    {
        //显示钱和幸运草
        show_Menu_Gold();
        show_Menu_XYC();
        show_Ads_Title();
        show_BuyXYC_Info_All();
        
        //配置广告的回调事件
        TGSDK.AdShowSuccessCallback = OnAdShowSuccess;
        TGSDK.AdShowFailedCallback = OnAdShowFailed;
        TGSDK.AdCloseCallback = OnAdClose;
        TGSDK.AdClickCallback = OnAdClick;
    }
    
    //------------页面加载------------
    //显示购买幸运草的信息类
    private void show_BuyXYC_Info(int which)
    {
        string tSayAll = "";
        // A flag of 0 means this tier's first-purchase doubling has not been used, so the caption
        // advertises it.
        if (C_Data.bool_HaveShouChong[which] == 0)
        {
            tSayAll += "首充翻倍";
            // Tier 0 has no bonus text in the switch below, so the "+" joiner is added only for
            // tiers 1–5.
            if (which > 0)
            {
                tSayAll += "+";
            }
        }
        switch (which)
        {
            case 1:
                tSayAll += "额外赠送15幸运草";
                break;
            case 2:
                tSayAll += "额外赠送35幸运草";
                break;
            case 3:
                tSayAll += "额外赠送120幸运草";
                break;
            case 4:
                tSayAll += "额外赠送200幸运草";
                break;
            case 5:
                tSayAll += "额外赠送388幸运草";
                break;
        }
        
        text_BuyXYC_Info[which].text = tSayAll;
    }
    private void show_BuyXYC_Info_All()
    {
        for (int i = 0; i < 6; i++)
        {
            show_BuyXYC_Info(i);
        }
    }
    
    //------------按钮点击本类------------
    //购买幸运草成功,how表示是哪一种充值
    public void buyXYC(int how)
    {
        // The first purchase of a tier calls getXYC twice with the same amount; for tier 1 that is
        // 315 + 315 = 630 clovers, two saves and two popups.
        switch (how)
        {
            case 0:
                getXYC(60);
                if (C_Data.bool_HaveShouChong[0] == 0)
                {
                    C_Data.bool_HaveShouChong[0] = 1;
                    getXYC(60);
                }
                break;
            case 1:
                getXYC(315);
                if (C_Data.bool_HaveShouChong[1] == 0)
                {
                    C_Data.bool_HaveShouChong[1] = 1;
                    getXYC(315);
                }
                break;
            case 2:
                getXYC(715);
                if (C_Data.bool_HaveShouChong[2] == 0)
                {
                    C_Data.bool_HaveShouChong[2] = 1;
                    getXYC(715);
                }
                break;
            case 3:
                getXYC(2100);
                if (C_Data.bool_HaveShouChong[3] == 0)
                {
                    C_Data.bool_HaveShouChong[3] = 1;
                    getXYC(2100);
                }
                break;
            case 4:
                getXYC(3480);
                if (C_Data.bool_HaveShouChong[4] == 0)
                {
                    C_Data.bool_HaveShouChong[4] = 1;
                    getXYC(3480);
                }
                break;
            case 5:
                getXYC(6868);
                if (C_Data.bool_HaveShouChong[5] == 0)
                {
                    C_Data.bool_HaveShouChong[5] = 1;
                    getXYC(6868);
                }
                break;
        }
        // Refreshes this tier's caption so the doubling text disappears once its flag is set.
        show_BuyXYC_Info(how);
        // One-time reward for the very first purchase of any tier: hero Man_16 and 100 clovers. A
        // first-ever tier 1 purchase therefore yields 730 clovers.
        if (C_Data.bool_HaveShouChong_aboutAll == 0)
        {
            C_Data.bool_HaveShouChong_aboutAll = 1;
            C_Data.All_U_Man.Add(new Man_16());
            getXYC(100);
            getXYC_Say("获得了SS英雄·铁血战士！");
        }
    }
    private void getXYC(int how)
    {
        // Negative amounts are accepted, but the balance is clamped so it never drops below 0.
        C_Data.XYC += how;
        if (C_Data.XYC < 0)
        {
            C_Data.XYC = 0;
        }
        // Saves on every call, so each grant is persisted right away, even when one purchase
        // triggers several grants.
        tC_SaveAndLoad.Save();
        show_Menu_XYC();
        getXYC_Say(how);
    }
    public void getXYC_Say(string tSay) //获得幸运草时，播放动画
    {
        Image tPf_Image_GetXYC = Instantiate(pf_Image_GetXYC);
        tPf_Image_GetXYC.transform.SetParent(canvas_main.transform);
        tPf_Image_GetXYC.transform.Find("Text_Say_GetXYC").GetComponent<Text>().text = tSay; 
        var tRectTransform = tPf_Image_GetXYC.GetComponent<RectTransform>();
        // With two popups already showing, the third is placed at y = 403 − 110 × 2 = 183.
        Vector2 position = new Vector2(P_TurnStartSkill_Say.x, P_TurnStartSkill_Say.y - 110 * TurnStartSkill_Say_HowMuch);
        tRectTransform.anchoredPosition = position;
        tRectTransform.localScale = new Vector2(1, 1);
        // The popup object is destroyed after 2 seconds, but its slot is released only when the
        // Timer.Wait callback decrements the counter.
        Destroy(tPf_Image_GetXYC.gameObject,2f);
        TurnStartSkill_Say_HowMuch++;
        // The wait is 2 plus the updated count, so later popups keep their slot longer and stacked
        // messages are less likely to overlap.
        Timer.Wait(2 + TurnStartSkill_Say_HowMuch, () =>
        {
            TurnStartSkill_Say_HowMuch--;
        });

        
    }
    public void getXYC_Say(int how) //获得幸运草时，播放动画
    {
        getXYC_Say("获得了 <color=#0020ff>" + how + "</color> 幸运草");
    }

    public void buyXYC_NoSuccess()
    {
        getXYC_Say("未购买成功");
    }
    
    //观看视频获得10幸运草
    public void click_Show_Ads()
    {
        // howTimeCanWatchAds is the number of views left; the ad is requested only when views
        // remain and the SDK reports that one is ready.
        if (C_Data.howTimeCanWatchAds > 0)
        {
            if (TGSDK.CouldShowAd("AD_SCENE_ID_PLACEHOLDER"))
            {
                TGSDK.ShowAd("AD_SCENE_ID_PLACEHOLDER");
            }
            else
            {
                getXYC_Say("暂没广告，请稍等一会");
            }
        }
        else
        {
            getXYC_Say("今天广告次数已看完");
        }
        
    }
    //显示广告次数
    private void show_Ads_Title()
    {
        // Displays views used out of 3; with 2 views left the title reads "观看视频(1/3)".
        text_WatchAds_Title.text = "观看视频(" + (3 - C_Data.howTimeCanWatchAds) + "/3)";
    }
    public void OnAdShowSuccess(string scene, string name)
    {
    }

    public void OnAdShowFailed(string scene, string name, string error)
    {
    }

    //广告看完给予奖励的方法
    public void OnAdClose(string scene, string name, bool award)
    {
        // If the ad closes without an award, no view is used and nothing is granted.
        if (award)
        {
            C_Data.howTimeCanWatchAds--;
            show_Ads_Title();
            getXYC(10);
        }
    }


    public void OnAdClick(string scene, string name)
    {
    }
    
    //------------访问类方法------------
    //显示用户金币
    void show_Menu_Gold()
    {
        text_Menu_Gold.text = C_Data.Gold +"";
    }
    //显示用户幸运草
    void show_Menu_XYC()
    {
        text_Menu_XYC.text = C_Data.XYC + "";
    }
    
    //返回进入商城前的场景：
    public void click_toBackScene()
    {
        // Values other than 0–3 fall back to the menu scene, the same as 0.
        switch (whereToHere)
        {
            case 0:
                click_To_Menu();
                break;
            case 1:
                click_To_ShangChang();
                break;
            case 2:
                click_To_ManageMan();
                break;
            case 3:
                click_To_BuyMan();
                break;
            default:
                click_To_Menu();
                break;
        }
        // Reset so that a later entry that never sets the field returns to the menu.
        whereToHere = 0;
    }
    public void click_To_Menu()
    {
        SceneManager.LoadScene("SampleScene");
    }
    //前往管理图层场景：
    public void click_To_ShangChang()
    {
        SceneManager.LoadScene("Scene_ManageMan_ShangChang");
    }
    //营地场景：
    public void click_To_ManageMan()
    {
        SceneManager.LoadScene("Scene_ManStarUp");
    }

    public void click_To_BuyMan()
    {
        SceneManager.LoadScene("Scene_BuyMan");
    }
}
