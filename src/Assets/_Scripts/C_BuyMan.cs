/*
 * Runs a recruit screen in which a button spends XYC to add a randomly chosen character to the
 * shared roster in C_Data. It then saves locally and through the iCloud helper, and animates a
 * card for the new character. click_BuyMan checks roster space, then pays through
 * if_EnoughXYC_AndCost and passes the drawn id and star to getAMan. getAMan appends the character
 * and hands the newest roster entry to Show_Man. Show_Man retires the card kept in tLastManImage
 * before spawning the next one. The other methods refresh the currency labels or load other
 * scenes.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

using DG.Tweening;

public class C_BuyMan : MonoBehaviour
{
  public Canvas canvas_Main;
  public Image pf_image_BuyMan;

  public Image Image_XYCNoEnough;
  public Image Image_PeopleMax;

  public C_SaveAndLoad tC_SaveAndLoad;
  public SaveTo_iCloud tSaveTo_iCloud;

  public C_ManImage tC_ManImage;

  /// <summary>
  /// Has 18 entries, one for each case 0 to 17 in getAMan, and is passed to
  /// QuanZhongClass.theOne_QuanZhong to pick the id, so adding a character means extending both.
  /// </summary>
  int[] tMenQuanZhong = new int[] { 15, 20, 20, 15, 20, 15, 11, 15, 15, 20, 15, 20, 15, 20, 6 ,3,6,3};

  /// <summary>
  /// Card from the previous purchase; Show_Man fades and destroys it before creating the next, so
  /// only the newest card stays.
  /// </summary>
  Image tLastManImage;
  Color tFirstColor = new Color(1f,1f,1f,0f);
  Color tEndColor = new Color(1f,1f,1f,1f);
  /// <summary>
  /// A card starts at first_Position, rises to tflyTo_Position while fading in, and leaves toward
  /// tflyToDispear_Position when replaced.
  /// </summary>
  Vector2 tflyTo_Position = new Vector2(0,230);
  Vector2 tflyToDispear_Position = new Vector2(0,530);
  Vector2 first_Position = new Vector2(0,0);

  public Text text_Menu_Gold;
  public Text text_Menu_XYC;

  void Start()
  {
      show_Menu_Gold();
      show_Menu_XYC();
  }

  public void click_BuyMan()
  {
      // The cap is checked before paying, so a full roster costs no XYC and shows the max-people
      // notice instead.
      if(C_Data.All_U_Man.Count < C_Data.MaxPeople){
          if(if_EnoughXYC_AndCost(30)){
              int tID = QuanZhongClass.theOne_QuanZhong(tMenQuanZhong);
              int tStar = 0;
              // Random.Range with ints excludes the upper bound, giving 0 to 99, so values 0 to 4
              // give one star, which is 5 draws in 100.
              int tRandom = Random.Range(0,100);
              if(tRandom < 5){
                tStar = 1;

              }

              getAMan(tID, tStar);
              
              tC_SaveAndLoad.Save();
              tSaveTo_iCloud.click_SaveTo_iCloud(false);
          }
      }else{
        show_PeopleMax();
      }
  }

  /// <summary>
  /// Deducts only when the balance covers the cost; for example, with XYC 25 and a cost of 30,
  /// nothing is spent and the warning shows for 3 seconds.
  /// </summary>
  bool if_EnoughXYC_AndCost(int how){
    if(C_Data.XYC >= how){
      C_Data.cost_XYC(how);
      show_Menu_XYC();
      return true;
    }else{
      show_XYCNoEnough();
      return false;
    }
  }

  void show_XYCNoEnough(){
    Image_XYCNoEnough.gameObject.SetActive(true);

    Timer.Wait(3f, () =>
    {
      Image_XYCNoEnough.gameObject.SetActive(false);
    });
  }

  void show_PeopleMax(){
    Image_PeopleMax.gameObject.SetActive(true);

    Timer.Wait(6f, () =>
    {
      Image_PeopleMax.gameObject.SetActive(false);
    });
  }

  public void getAMan(int id ,int tStar){
    switch(id){
      case 0:
        C_Data.All_U_Man.Add(new Man_0());
        break;
      case 1:
        C_Data.All_U_Man.Add(new Man_1());
        break;
      case 2:
        C_Data.All_U_Man.Add(new Man_2());
        break;
      case 3:
        C_Data.All_U_Man.Add(new Man_3());
        break;
      case 4:
        C_Data.All_U_Man.Add(new Man_4());
        break;
      case 5:
        C_Data.All_U_Man.Add(new Man_5());
        break;
      case 6:
        C_Data.All_U_Man.Add(new Man_6());
        break;
      case 7:
        C_Data.All_U_Man.Add(new Man_7());
        break;
      case 8:
        C_Data.All_U_Man.Add(new Man_8());
        break;
      case 9:
        C_Data.All_U_Man.Add(new Man_9());
        break;
      case 10:
        C_Data.All_U_Man.Add(new Man_10());
        break;
      case 11:
        C_Data.All_U_Man.Add(new Man_11());
        break;
      case 12:
        C_Data.All_U_Man.Add(new Man_12());
        break;
      case 13:
        C_Data.All_U_Man.Add(new Man_13());
        break;
      case 14:
        C_Data.All_U_Man.Add(new Man_14());
        break;
      case 15:
        C_Data.All_U_Man.Add(new Man_15());
        break;
      case 16:
        C_Data.All_U_Man.Add(new Man_16());
        break;
      case 17:
        C_Data.All_U_Man.Add(new Man_17());
        break;
    }

    // The switch appends to the end of the list, so the last element is the character just added.
    C_Data.All_U_Man[C_Data.All_U_Man.Count -1].Star = tStar;

    Show_Man(C_Data.All_U_Man[C_Data.All_U_Man.Count -1]);
  }


  private void Show_Man(BaseMan tMan){

    if(tLastManImage != null){
      tLastManImage.DOColor(tFirstColor , 0.5f);
      tLastManImage.GetComponent<RectTransform>().DOLocalMove(tflyToDispear_Position , 0.5f);
      // Destruction is delayed 0.5 seconds, the same length as the fade and move tweens, so they
      // can finish first.
      Destroy(tLastManImage.gameObject,0.5f);
    }

    Image tImage = Instantiate(pf_image_BuyMan);
    tLastManImage = tImage;
    tImage.transform.SetParent(canvas_Main.transform);
    // The sprite is indexed by tMan.Id, so the order of Sprite_All_Man must match the ids.
    tImage.overrideSprite = tC_ManImage.Sprite_All_Man[tMan.Id];

    RectTransform tRT = tImage.GetComponent<RectTransform>();
    // Scale and position are reset after reparenting so the card sits at a known size and place
    // under the canvas.
    tRT.localScale = new Vector2(1,1);
    tRT.anchoredPosition = first_Position;

    // Star markers turn on cumulatively: Star 1 shows Image_Star_0 only, and Star 3 shows
    // Image_Star_0 to Image_Star_2. Purchases on this screen give only 0 or 1.
    if(tMan.Star > 0){
      tImage.transform.Find("Image_Star_0").gameObject.SetActive(true);
      if(tMan.Star > 1){
        tImage.transform.Find("Image_Star_1").gameObject.SetActive(true);
        if(tMan.Star > 2){
          tImage.transform.Find("Image_Star_2").gameObject.SetActive(true);
          if(tMan.Star > 3){
            tImage.transform.Find("Image_Star_3").gameObject.SetActive(true);
            if(tMan.Star > 4){
              tImage.transform.Find("Image_Star_4").gameObject.SetActive(true);
              if(tMan.Star > 5){
                tImage.transform.Find("Image_Star_5").gameObject.SetActive(true);
              }
            }
          }
        }
      }
    }

    // The card starts fully transparent so the 1.5 second DOColor fades it in while it rises.
    tImage.color = tFirstColor;

    tImage.DOColor(tEndColor , 1.5f);
    tRT.DOLocalMove(tflyTo_Position , 1.5f);

  }

  private void show_Menu_Gold(){
    text_Menu_Gold.text = C_Data.Gold.ToString();
  }

  private void show_Menu_XYC(){
    text_Menu_XYC.text = C_Data.XYC.ToString();
  }

  public void click_To_Menu(){
    SceneManager.LoadScene("SampleScene");
  }

  public void click_To_ManageMan(){
    SceneManager.LoadScene("Scene_ManStarUp");
  }

  public void click_To_ShangChang(){
    SceneManager.LoadScene("Scene_ManageMan_ShangChang");
  }

  public void click_To_Mall(){
    // The static C_Mall.whereToHere is set to 3 before the scene load.
    C_Mall.whereToHere = 3;
    SceneManager.LoadScene("Scene_Mall");
  }
}
