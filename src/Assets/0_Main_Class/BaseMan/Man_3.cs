/*
 * Sets up one unit's base stats and a star table where Def grows fastest, from 1 at Star 0 to 5 at
 * Star 6, while Hp rises by 2 per level.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;
public class Man_3:BaseMan
{
	public Man_3(){
		Name = "骑士猪";
		Id = 3;
		JieJi = 1;
		Info = "骑士猪看起来有点蠢萌，但其实他确实能保护你！";
		Star = 0;
		Hp = 2;
		Atk = 1;
		Def = 1;
		whenGetStar();
	}
	public override void whenGetStar(){
		switch (Star) {
		case 0:
			break;
		case 1:
			Hp = 4;
			Atk = 1;
			Def = 2;
			break;
		case 2:
			Hp = 6;
			Atk = 2;
			Def = 2;
			break;
		case 3:
			Hp = 8;
			Atk = 2;
			Def = 3;
			break;
		case 4:
			Hp = 10;
			Atk = 2;
			Def = 3;
			break;
		case 5:
			Hp = 12;
			Atk = 2;
			Def = 4;
			break;
		case 6:
			Hp = 14;
			Atk = 3;
			Def = 5;
			break;
		}
	}
}
