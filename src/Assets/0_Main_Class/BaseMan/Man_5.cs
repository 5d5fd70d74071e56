/*
 * Holds one unit's base stats and ability text; whenGetStar overwrites them with the values listed
 * for its Star.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;
public class Man_5:BaseMan
{
	public Man_5(){
		Name = "火焰小鬼";
		Id = 5;
		JieJi = 1;
		Info = "转动结束时，火焰小鬼会扔出一颗燃烧弹，对敌人造成1点伤害。小心玩火！";
		Star = 0;
		Hp = 2;
		Atk = 1;
		Def = 0;
		whenGetStar();
	}
	/// <summary>
	/// Cases assign totals, not increments (Star 4: Hp 10, Atk 2, Def 1); Star 0 or a value outside
	/// 0 to 6 changes nothing.
	/// </summary>
	public override void whenGetStar(){
		switch (Star) {
		case 0:
			break;
		case 1:
			Hp = 4;
			break;
		case 2:
			Hp = 6;
			Atk = 2;
			break;
		case 3:
			Hp = 8;
			Atk = 2;
			Info = "转动结束时，火焰小鬼会扔出一颗燃烧弹，对敌人造成2点伤害。小心玩火！";
			break;
		case 4:
			Hp = 10;
			Atk = 2;
			Def = 1;
			Info = "转动结束时，火焰小鬼会扔出一颗燃烧弹，对敌人造成2点伤害。小心玩火！";
			break;
		case 5:
			Hp = 12;
			Atk = 2;
			Def = 1;
			Info = "转动结束时，火焰小鬼会扔出一颗燃烧弹，对敌人造成2点伤害。小心玩火！";
			break;
		case 6:
			Hp = 14;
			Atk = 3;
			Def = 2;
			Info = "转动结束时，火焰小鬼会扔出一颗燃烧弹，对敌人造成3点伤害。小心玩火！";
			break;
		}
	}
}
