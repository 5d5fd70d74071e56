/*
 * Adds one point of damage for each Id 0 fighter in the nine fight slots beyond the first, so 5
 * with three of them gives 7.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;
public class Man_Ability_0
{
	public static int action(C_Main tMain,int tDam)
	{
		int tNu = 0;
		for (int i = 0; i < 9; i++)
		{
			if (tMain.tMan_Fight[i].Id == 0)
			{
				tNu++;
			}
		}
		return tDam + tNu - 1;
	}
}
