/*
 * Sets up one unit's base stats and a star table whose Info gold amount equals the star number
 * from Star 2 up.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;
public class Man_13:BaseMan
{
	public Man_13(){
		Name = "金闪闪";
		Id = 13;
		JieJi = 0;
		Info = "每回合额外获得1金币。";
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
		// Star 1 leaves Info at 1 gold, since Man_Ability_13 also pays 1 for Stars 0 and 1.
		case 1:
			Hp = 4;
			break;
		case 2:
			Hp = 6;
			Atk = 2;
			Info = "每回合额外获得2金币。";
			break;
		case 3:
			Hp = 8;
			Atk = 2;
			Info = "每回合额外获得3金币。";
			break;
		case 4:
			Hp = 10;
			Atk = 2;
			Def = 1;
			Info = "每回合额外获得4金币。";
			break;
		case 5:
			Hp = 12;
			Atk = 2;
			Def = 1;
			Info = "每回合额外获得5金币。";
			break;
		case 6:
			Hp = 14;
			Atk = 3;
			Def = 2;
			Info = "每回合额外获得6金币。";
			break;
		}
	}
}
