/*
 * Holds one unit's base stats and text, which whenGetStar overwrites according to its Star.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;
public class Man_6:BaseMan
{
	public Man_6(){
		Name = "狂战士";
		Id = 6;
		JieJi = 2;
		Info = "你团的生命低于一半时，狂战士将会狂暴，造成2倍伤害。";
		Star = 0;
		Hp = 2;
		Atk = 1;
		Def = 0;
		whenGetStar();
	}
	/// <summary>
	/// Info changes only at Star 6, raising the damage multiple from 2 to 3; Star 0 or a value
	/// outside 0 to 6 changes nothing.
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
			Info = "你团的生命低于一半时，狂战士将会狂暴，造成3倍伤害。";
			break;
		}
	}
}
