/*
 * Enemy whose health and attack rise one per level; level 4 gives health 14, attack 9, gold 7.
 */
using UnityEngine;
using UnityEngine.UI;

public class Enemy_6 : BaseEnemy{
  public Enemy_6(int tLv){
    Name = "坏家伙";
    Id = 6;
    Lv = tLv;

    Hp = 10 + Lv;
    Atk = 5 + Lv;
    giveGold = 5+ Lv /2;
  }
}
