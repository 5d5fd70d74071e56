/*
 * Sets up one unit's base stats, then whenGetStar applies a star table; each level writes only the
 * fields it lists, so Star 1 makes Hp 4 and keeps Atk 1 and Def 0.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;
public class Man_0:BaseMan
{
	public Man_0(){
		Name = "骷髅小子";
		Id = 0;
		JieJi = 1;
		Info = "每出现一个额外的骷髅小子，其造成的伤害就+1。嗨起来！";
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
