/*
 * Level-scaled enemy using integer division; level 5 gives health 6, attack 3, gold 2.
 */
using UnityEngine;
using UnityEngine.UI;

public class Enemy_1 : BaseEnemy{
  public Enemy_1(int tLv){
    Name = "凶犯";
    Id = 1;
    Lv = tLv;

    Hp = 5 + Lv /3;
    Atk = 2 + Lv /3;
    giveGold = 1+ Lv /5;
  }
}
