/*
 * Below half of Hp_Base, doubles tDam (triples it from star 6) and shows a skill line; otherwise
 * returns tDam unchanged.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;
public class Man_Ability_6
{
	public static int action(C_Main tMain,BaseMan tMan,int tDam,int which)
	{
		if (tMain.Hp < tMain.Hp_Base * 0.5f) {
			int targetBigBei = 2;
			if (tMan.Star >= 6) {
				targetBigBei = 3;
			}
			tDam *= targetBigBei;
			tMain.show_Text_SkillSay (which, "狂暴！");
		}
		return tDam;
	}
}
