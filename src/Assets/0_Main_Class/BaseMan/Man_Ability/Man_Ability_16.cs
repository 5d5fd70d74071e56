/*
 * Grants team life at turn start: 1 below Star 3, 2 for Stars 3–5 and 3 from Star 6.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;
public class Man_Ability_16
{
	public static void action(C_Main tMain,BaseMan tMan)
	{
		int i = 1;
		if (tMan.Star >= 3 && tMan.Star < 6) {
			i = 2;
		} else if (tMan.Star >= 6) {
			i = 3;
		}
		tMain.change_Hp(i);
		tMain.show_TurnStartSkill_Say ("铁血战士使你团获得了 <color=#0020ff>" + i + "</color> 生命");
	}
}
