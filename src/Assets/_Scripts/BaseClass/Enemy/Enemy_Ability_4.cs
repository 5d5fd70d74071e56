/*
 * Two turn hooks for one enemy: a warning shown when the player's turn starts, and a 25% cut of
 * the gold reward when the enemy's turn starts.
 */
using UnityEngine;
using UnityEngine.UI;

public class Enemy_Ability_4{

  public static void action_YouTurnStart(C_Main tMain , BaseEnemy tEnemy){
    tMain.show_TurnStartSkill_Say_Enemy("若不快点打倒盗贼玲玲，她的大量金币将越来越少！");
  }

  public static void action_EnemyTurnStart(C_Main tMain , BaseEnemy tEnemy){
    // The cut truncates, so 20 becomes 15 but any reward of 3 or less loses nothing.
    tEnemy.giveGold -= (int)(tEnemy.giveGold *0.25f);
    if(tEnemy.giveGold < 1){
      tEnemy.giveGold = 1;
    }
  }
}
