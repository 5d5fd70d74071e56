/*
 * Holds one unit's base stats and ability text; whenGetStar overwrites them with the totals listed
 * for its Star.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;
public class Man_9:BaseMan
{
	public Man_9(){
		Name = "鼓手";
		Id = 9;
		JieJi = 0;
		Info = "战斗开始时，鼓手使你团的基础攻击力+1。鼓声振奋人心！";
		Star = 0;
		Hp = 2;
		Atk = 1;
		Def = 0;
		whenGetStar();
	}
	/// <summary>
	/// The attack bonus named in Info (+1, then +2 from Star 3, then +3 at Star 6) matches what
	/// Man_Ability_9 adds to Atk_Base, so change both together.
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
			Info = "战斗开始时，鼓手使你团的基础攻击力+2。鼓声振奋人心！";
			break;
		case 4:
			Hp = 10;
			Atk = 2;
			Def = 1;
			Info = "战斗开始时，鼓手使你团的基础攻击力+2。鼓声振奋人心！";
			break;
		case 5:
			Hp = 12;
			Atk = 2;
			Def = 1;
			Info = "战斗开始时，鼓手使你团的基础攻击力+2。鼓声振奋人心！";
			break;
		case 6:
			Hp = 14;
			Atk = 3;
			Def = 2;
			Info = "战斗开始时，鼓手使你团的基础攻击力+3。鼓声振奋人心！";
			break;
		}
	}
}
