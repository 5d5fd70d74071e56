/*
 * Level-scaled enemy growing by half its level; level 7 gives health 11, attack 4, gold 3.
 */
using UnityEngine;
using UnityEngine.UI;

public class Enemy_3 : BaseEnemy{
  public Enemy_3(int tLv){
    Name = "鬼灵船长";
    Id = 3;
    Lv = tLv;

    Hp = 8 + Lv /2;
    Atk = 1 + Lv /2;
    giveGold = 1+ Lv /3;
  }
}
