/*
 * Sets up one unit's base stats and a star table; only Star 6 rewrites Info, to two extra chances,
 * matching the 2 that Man_Ability_15 adds at Star 6.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;
public class Man_15:BaseMan
{
	public Man_15(){
		Name = "白先生";
		Id = 15;
		JieJi = 4;
		Info = "白先生是个大人物。这么说吧，你将有额外的一次机会。";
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
			break;
		case 2:
			Hp = 6;
			Atk = 2;
			break;
		case 3:
			Hp = 8;
			Atk = 2;
			break;
		case 4:
			Hp = 10;
			Atk = 2;
			Def = 1;
			break;
		case 5:
			Hp = 12;
			Atk = 2;
			Def = 1;
			break;
		case 6:
			Hp = 14;
			Atk = 3;
			Def = 2;
			Info = "白先生是个大人物。这么说吧，你将有额外的两次机会。";
			break;
		}
	}
}
