/*
 * Each call either damages the party or heals the enemy through C_Main, choosing damage nine times
 * in ten.
 */
using UnityEngine;
using UnityEngine.UI;

public class Enemy_Ability_5{

  public static void action(C_Main tMain , BaseEnemy tEnemy){
    // Range(0,10) yields 0 to 9, so only a roll of 9 selects healing.
    if(Random.Range(0,10) <=8){
      // Upper bound is exclusive, so level 10 deals 5 to 19 damage.
      int how_Cost = Random.Range((int)(tEnemy.Lv *0.5f) , tEnemy.Lv *2);
      tMain.cost_Hp(how_Cost);
      tMain.show_TurnStartSkill_Say_Enemy("邪恶长老对你们施放了个火球术，造成 <color=#0020ff>"+how_Cost+"</color> 点伤害");
    }else{
      // Heal grows with level: level 10 restores 20.
      int how_heal = 10 + tEnemy.Lv;
      tMain.heal_EnemyHp(how_heal);
      tMain.show_TurnStartSkill_Say_Enemy("邪恶长老回复了 <color=#0020ff>"+how_heal+"</color> 点生命");
    }
  }
}
