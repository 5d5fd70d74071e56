/*
 * Builds a level-scaled enemy using integer division; level 9 gives health 9, attack 5, gold 2.
 */
using UnityEngine;
using UnityEngine.UI;

public class Enemy_0 : BaseEnemy{
  public Enemy_0(int tLv){
    Name = "罪犯";
    Id = 0;
    Lv = tLv;

    Hp = 6 + Lv /3;
    Atk = 2 + Lv /3;
    giveGold = 1+ Lv /5;
  }
}
