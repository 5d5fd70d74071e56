/*
 * Level-scaled enemy whose attack rises by two for every three levels, so level 7 gives attack 5.
 */
using UnityEngine;
using UnityEngine.UI;

public class Enemy_5 : BaseEnemy{
  public Enemy_5(int tLv){
    Name = "邪恶长老";
    Id = 5;
    Lv = tLv;

    Hp = 20 + Lv;
    Atk = 1 + (Lv /3)*2;
    giveGold = 10+ Lv /2;
  }
}
