/*
 * Grants turn-start gold once the turn counter passes 1; the amount is 1 at Stars 0 and 1 and
 * equals the star from 2 to 6.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;
public class Man_Ability_13
{
	public static void action(C_Main tMain,BaseMan tMan)
	{
		if (tMain.tTurn > 1) {
			int i = 1;
			switch (tMan.Star) {
			case 2:
				i = 2;
				break;
			case 3:
				i = 3;
				break;
			case 4:
				i = 4;
				break;
			case 5:
				i = 5;
				break;
			case 6:
				i = 6;
				break;
			}
			tMain.change_Gold(i);
			tMain.show_TurnStartSkill_Say ("金闪闪使你团获得了 <color=#0020ff>" + i + "</color> 金币");
		}
	}
}
