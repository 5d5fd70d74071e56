/*
 * Sets up one unit's base stats and a star table that raises Hp, Atk and Def; Info never changes,
 * and Man_Ability_17 heals by the damage dealt without reading the star.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;
public class Man_17:BaseMan
{
	public Man_17(){
		Name = "血帆船长";
		Id = 17;
		JieJi = 4;
		Info = "造成伤害时，获得等于伤害值的生命。永葆青春，生命万岁。";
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
			break;
		}
	}
}
