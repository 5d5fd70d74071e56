/*
 * Level-scaled enemy using integer division; level 8 gives health 10, attack 3, gold 3.
 */
using UnityEngine;
using UnityEngine.UI;

public class Enemy_2 : BaseEnemy{
  public Enemy_2(int tLv){
    Name = "兽人法";
    Id = 2;
    Lv = tLv;

    Hp = 8 + Lv /3;
    Atk = 1 + Lv /3;
    giveGold = 1+ Lv /4;
  }
}
