/*
 * Raises C_Main's Atk_Base by 1, by 2 from Star 3, or by 3 from Star 6, and shows nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;
public class Man_Ability_9
{
	public static void action(C_Main tMain,BaseMan tMan)
	{
		int i = 1;
		if (tMan.Star >= 3 && tMan.Star < 6) {
			i = 2;
		} else if (tMan.Star >= 6) {
			i = 3;
		}
		tMain.Atk_Base += i;
	}
}
