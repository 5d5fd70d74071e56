/*
 * Multiplies damage by 2 with a star-based chance of 20%, 25% at 2–3 stars, or 30% from 4. From 6
 * stars the multiplier is 3. The hit is announced on slot which.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;
using System;
public class Man_Ability_12 {
	public static int action(C_Main tMain,BaseMan tMan,int tDam,int which) {
		int rand = 20;
		int targetBigBei= 2;
		if (tMan.Star >= 2 && tMan.Star < 4) {
			rand = 25;
		} else if (tMan.Star >= 4 && tMan.Star < 6) {
			rand = 30;
		} else if (tMan.Star >= 6) {
			rand = 30;
			targetBigBei = 3;
		}
		if (UnityEngine.Random.Range(0, 100) < rand)
		{
			tDam *= targetBigBei;
			tMain.show_Text_SkillSay (which, "愤怒之击！");
		}
		return tDam;
	}
}
