/*
 * Sets up one unit's base stats and a star table; each Info gives the damage range Man_Ability_4
 * rolls at that star, from 1~3 at Star 0 to 4~10 at Star 6.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;
public class Man_4:BaseMan
{
	public Man_4(){
		Name = "绿林游侠";
		Id = 4;
		JieJi = 0;
		Info = "绿林游侠的箭十分精准，即使他不在场上，也可以对敌人造成1~3点伤害。";
		Star = 0;
		Hp = 2;
		Atk = 1;
		Def = 0;
		whenGetStar();
	}
	public override void whenGetStar(){
		switch (Star) {
		case 0:
			break;
		case 1:
			Hp = 4;
			Info = "绿林游侠的箭十分精准，即使他不在场上，也可以对敌人造成1~4点伤害。";
			break;
		case 2:
			Hp = 6;
			Atk = 2;
			Info = "绿林游侠的箭十分精准，即使他不在场上，也可以对敌人造成1~4点伤害。";
			break;
		case 3:
			Hp = 8;
			Atk = 2;
			Info = "绿林游侠的箭十分精准，即使他不在场上，也可以对敌人造成2~5点伤害。";
			break;
		case 4:
			Hp = 10;
			Atk = 3;
			Info = "绿林游侠的箭十分精准，即使他不在场上，也可以对敌人造成2~5点伤害。";
			break;
		case 5:
			Hp = 12;
			Atk = 3;
			Info = "绿林游侠的箭十分精准，即使他不在场上，也可以对敌人造成3~7点伤害。";
			break;
		case 6:
			Hp = 14;
			Atk = 4;
			// Star 6 is the only level that gives this unit any Def.
			Def = 1;
			Info = "绿林游侠的箭十分精准，即使他不在场上，也可以对敌人造成4~10点伤害。";
			break;
		}
	}
}
