/*
 * Heals the enemy through C_Main by exactly its current attack value and shows the amount.
 */
using UnityEngine;
using UnityEngine.UI;

public class Enemy_Ability_3{

  public static void action(C_Main tMain , BaseEnemy tEnemy){
    int how_Heal = tEnemy.Atk;
    tMain.heal_EnemyHp(how_Heal);
    tMain.show_TurnStartSkill_Say_Enemy("鬼灵船长回复了 <color=#0020ff>"+how_Heal+"</color> 点生命");
  }
}
