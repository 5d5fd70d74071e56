/*
 * Heals the enemy through C_Main by one plus a tenth of its level, so level 25 heals 3, and shows
 * the amount.
 */
using UnityEngine;
using UnityEngine.UI;

public class Enemy_Ability_1{

  public static void action(C_Main tMain , BaseEnemy tEnemy){
    int how_Heal = 1 + (tEnemy.Lv /10);
    tMain.heal_EnemyHp(how_Heal);
    tMain.show_TurnStartSkill_Say_Enemy("敌人回复了 <color=#0020ff>"+how_Heal+"</color> 点生命");
  }
}
