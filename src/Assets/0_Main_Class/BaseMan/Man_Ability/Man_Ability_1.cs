/*
 * Rolls one turn-start reward for the whole team based on a unit's star: 20% life, 40% attack or
 * 40% gold, each amount set by its own star thresholds.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;
using System;
public class Man_Ability_1
{
	public static void action(C_Main tMain,BaseMan tMan)
	{
		// Range with int bounds excludes 100, so rand is 0–99 and the cut-offs at 20 and 60 give
		// exact percentages.
		int rand = UnityEngine.Random.Range(0, 100);
		if (rand < 20)
		{
			int i = 1;
			if (tMan.Star >= 3 && tMan.Star < 6) {
				i = 2;
			} else if (tMan.Star >= 6) {
				i = 3;
			}
			tMain.change_Hp(i);
			tMain.show_TurnStartSkill_Say("酷老头使你团获得了 <color=#0020ff>" + i + "</color> 生命");
		}
		else if (rand < 60)
		{
			int i = 1;
			if (tMan.Star >= 2 && tMan.Star < 5) {
				i = 2;
			} else if (tMan.Star >= 5) {
				i = 3;
			}
			tMain.change_Atk(i);
			tMain.show_TurnStartSkill_Say("酷老头使你团获得了 <color=#0020ff>" + i + "</color> 攻击力");
		}
		else
		{
			int i = 1;
			if (tMan.Star >= 1 && tMan.Star < 4) {
				i = 2;
			} else if (tMan.Star >= 4) {
				i = 3;
			}
			tMain.change_Gold (i);
			tMain.show_TurnStartSkill_Say("酷老头使你团获得了 <color=#0020ff>" + i + "</color> 金币");
		}
	}
}
