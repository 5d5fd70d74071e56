/*
 * Adds 1, or 2 at Star 6 or above, to canYaoCiShu_Base on each call.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;
public class Man_Ability_15 {
	public static void action(C_Main tMain,BaseMan tMan) {
		int tNu = 1;
		if (tMan.Star >= 6) {
			tNu = 2;
		}
		tMain.canYaoCiShu_Base += tNu;
	}
}
