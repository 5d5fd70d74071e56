/*
 * Holds one unit's base stats and ability text; whenGetStar overwrites them with the totals listed
 * for its Star.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;
public class Man_7:BaseMan
{
	public Man_7(){
		Name = "修女安娜";
		Id = 7;
		JieJi = 1;
		Info = "连成一线时，修女安娜使你团获得2生命。愿神保佑你们。";
		Star = 0;
		Hp = 2;
		Atk = 1;
		Def = 0;
		whenGetStar();
	}
	/// <summary>
	/// The healing named in Info (2, then 3 from Star 3, then 5 at Star 6) matches what
	/// Man_Ability_7 computes from Star, so change both together.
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
			Info = "连成一线时，修女安娜使你团获得3生命。愿神保佑你们。";
			break;
		case 4:
			Hp = 10;
			Atk = 2;
			Def = 1;
			Info = "连成一线时，修女安娜使你团获得3生命。愿神保佑你们。";
			break;
		case 5:
			Hp = 12;
			Atk = 2;
			Def = 1;
			Info = "连成一线时，修女安娜使你团获得3生命。愿神保佑你们。";
			break;
		case 6:
			Hp = 14;
			Atk = 3;
			Def = 2;
			Info = "连成一线时，修女安娜使你团获得5生命。愿神保佑你们。";
			break;
		}
	}
}
