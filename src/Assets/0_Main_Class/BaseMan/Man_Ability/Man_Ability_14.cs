/*
 * With at least three Id 14 fighters in the nine slots, cuts enemy attack by half, truncated
 * toward zero (Atk 7 gives −3). From 4 stars it cuts the whole attack.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;
public class Man_Ability_14
{
	public static void action(C_Main tMain,BaseMan tMan)
	{
		int i = 0;
		for (int j = 0; j < 9; j++) {
			if (tMain.tMan_Fight [j].Id == 14) {
				i++;
			}
		}
		if (i >= 3) {
			int how_Change=(int)(tMain.tEnemy.Atk * -0.5);
			if (tMan.Star >= 4) {
				how_Change = tMain.tEnemy.Atk * -1;
			}
			tMain.change_EnemyAtk (how_Change);
			tMain.show_TurnStartSkill_Say ("暴风雪来袭，冰冻！");
		}
	}
}
