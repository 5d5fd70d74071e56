/*
 * Heals the team by the damage dealt and shows the gain through show_Text_SkillSay at index which.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;

public class Man_Ability_17
{
	public static void action(C_Main tMain,int tDam,int which)
	{
		tMain.change_Hp(tDam);
		tMain.show_Text_SkillSay (which, "生命+" + tDam);
	}
}
