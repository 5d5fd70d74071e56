using UnityEngine;
using UnityEngine.UI;

public class Enemy_Ability_6{

  /// <summary>
  /// Raises enemy attack through C_Main by three plus half its level, so level 5 adds 5, and shows
  /// the amount.
  /// </summary>
  public static void action(C_Main tMain , BaseEnemy tEnemy){
    int how_Plus = 3 + tEnemy.Lv /2;
    tMain.change_EnemyAtk(how_Plus);
    tMain.show_TurnStartSkill_Say_Enemy("坏家伙提升了 <color=#0020ff>"+how_Plus+"</color> 点攻击力");
  }
}
