/*
 * Heals the team through change_Hp by 2, by 3 from Star 3, or by 5 from Star 6, and shows the
 * amount.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;
public class Man_Ability_7
{
	public static void action(C_Main tMain,BaseMan tMan)
	{
		int i = 2;
		if (tMan.Star >= 3 && tMan.Star < 6) {
			i = 3;
		} else if (tMan.Star >= 6) {
			i = 5;
		}
		tMain.change_Hp(i);
		tMain.show_TurnStartSkill_Say ("修女安娜使你团获得了 <color=#0020ff>" + i + "</color> 生命");
	}
}
