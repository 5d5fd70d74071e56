/*
 * When any of the nine fight slots holds an Id 0 fighter, rolls a chance based on star level: 50%,
 * 60% from 3 stars, 70% from 6. On success it re-rolls slot which using the first ready slot whose
 * Id is 0. Nothing happens if no ready slot has Id 0.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;
using System;
public class Man_Ability_10
{
	public static void action(C_Main tMain,BaseMan tMan,int which)
	{
		bool ifHaveSkull = false;
		for (int i = 0; i < 9; i++) {
			if (tMain.tMan_Fight [i].Id == 0) {
				ifHaveSkull = true;
				break;
			}
		}
		if (ifHaveSkull) {
			int k = 50;
			if (tMan.Star >= 3 && tMan.Star < 6) {
				k = 60;
			} else if (tMan.Star >= 6) {
				k = 70;
			}
			if (UnityEngine.Random.Range (0, 100) < k) {
				int skullIndex = -1;
				for (int i = 0; i < 5; i++) {
					if (tMain.tMan_Ready [i].Id == 0) {
						skullIndex = i;
						break;
					}
				}
				if (skullIndex != -1) {
					tMain.Random_theMan (which, skullIndex);
					tMain.show_Text_SkillSay (which,"变身！");
				}
			}
		}
	}
}
