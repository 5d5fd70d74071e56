using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;
public class Man_Ability_11
{
	public static void action(C_Main tMain,BaseMan tMan)
	{
		int tNu = 0;
		int tTargethp = 1;
		int star = tMan.Star;
		switch (star) {
		case 1:
			tTargethp = 1;
			break;
		case 2:
			tTargethp = 2;
			break;
		case 3:
			tTargethp = 2;
			break;
		case 4:
			tTargethp = 3;
			break;
		case 5:
			tTargethp = 4;
			break;
		case 6:
			tTargethp = 5;
			break;
		}
		for (int i = 0; i < 9; i++)
		{
			if (tMain.tMan_Fight[i].Id == 11)
			{
				tNu+=tTargethp;
			}
		}
		tMain.change_Def(tNu-tTargethp);
	}
}
