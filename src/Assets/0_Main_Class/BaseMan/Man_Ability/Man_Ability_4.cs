/*
 * Deals random damage to the enemy at turn start, with the bounds picked from the unit's star.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;
using System;

public class Man_Ability_4
{
	public static void action(C_Main tMain,BaseMan tMan)
	{
		int min=1;
		int max=4;
		if (tMan.Star != 0) {
			if (tMan.Star == 1) {
				min = 1;
				max = 5;
			} else if (tMan.Star == 2) {
				min = 1;
				max = 5;
			}else if (tMan.Star == 3) {
				min = 2;
				max = 6;
			}else if (tMan.Star == 4) {
				min = 2;
				max = 6;
			}else if (tMan.Star == 5) {
				min = 3;
				max = 8;
			}else if (tMan.Star == 6) {
				min = 4;
				max = 11;
			}
		}
		// Int Range excludes max, so each max is one above the shown top: Star 0 rolls 1–3 and
		// Star 6 rolls 4–10.
		int tDam = UnityEngine.Random.Range(min, max);
		tMain.cost_EnemyHp(tDam);
		tMain.show_TurnStartSkill_Say ("绿林游侠的箭对敌人造成了 <color=#0020ff>" + tDam + "</color> 点伤害！");
	}
}
