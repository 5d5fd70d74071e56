/*
 * Enemy with zero attack whose health and gold both grow by twice its level; level 3 gives 16
 * each.
 */
using UnityEngine;
using UnityEngine.UI;

public class Enemy_4 : BaseEnemy{
  public Enemy_4(int tLv){
    Name = "盗贼玲玲";
    Id = 4;
    Lv = tLv;

    Hp = 10 + Lv *2;
    Atk = 0;
    giveGold = 10+ Lv *2;
  }
}
