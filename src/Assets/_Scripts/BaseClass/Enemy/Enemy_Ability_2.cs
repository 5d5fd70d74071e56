/*
 * Damages the party through C_Main by a random amount and shows it; the integer upper bound is
 * exclusive, so level 6 deals 1 or 2.
 */
using UnityEngine;
using UnityEngine.UI;

public class Enemy_Ability_2{

  public static void action(C_Main tMain , BaseEnemy tEnemy){
    int how_Cost = Random.Range(1,(int)(tEnemy.Lv *0.5f));
    tMain.cost_Hp(how_Cost);
    tMain.show_TurnStartSkill_Say_Enemy("兽人法对你们施放了个劣质火球术，造成 <color=#0020ff>"+how_Cost+"</color> 点伤害");
  }
}
