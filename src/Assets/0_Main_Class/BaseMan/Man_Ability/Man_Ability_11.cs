/*
 * Changes defense by a star-based amount for each Id 11 fighter in the nine slots, minus one
 * share. Stars outside 1–6 use 1. For example, star 4 with two such fighters gives 6 − 3 = +3.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;
public class Man_Ability_11
{
	public static void action(C_Main tMain,BaseMan tMan)
	{
		int tNu = 0;
		int tTargetDef = 1;
		switch (tMan.Star) {
		case 1:
			tTargetDef = 1;
			break;
		case 2:
			tTargetDef = 2;
			break;
		case 3:
			tTargetDef = 2;
			break;
		case 4:
			tTargetDef = 3;
			break;
		case 5:
			tTargetDef = 4;
			break;
		case 6:
			tTargetDef = 5;
			break;
		}
		for (int i = 0; i < 9; i++)
		{
			if (tMain.tMan_Fight[i].Id == 11)
			{
				tNu+=tTargetDef;
			}
		}
		tMain.change_Def(tNu-tTargetDef);
	}
}
