/*
 * Sets up one unit's base stats and a star table; stats rise with each level, and from Star 4 Info
 * says the freeze drops enemy attack to 0 instead of halving it.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;
public class Man_14:BaseMan
{
	public Man_14(){
		Name = "冰雪儿";
		Id = 14;
		JieJi = 3;
		Info = "当场上有3个或以上冰雪儿时，将冻结敌人，使其攻击力降低50%。暴风雪来袭！";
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
			Info = "当场上有3个或以上冰雪儿时，将冻结敌人，使其攻击力降为0。暴风雪来袭！";
			break;
		case 5:
			Hp = 12;
			Atk = 2;
			Def = 1;
			Info = "当场上有3个或以上冰雪儿时，将冻结敌人，使其攻击力降为0。暴风雪来袭！";
			break;
		case 6:
			Hp = 14;
			Atk = 3;
			Def = 2;
			Info = "当场上有3个或以上冰雪儿时，将冻结敌人，使其攻击力降为0。暴风雪来袭！";
			break;
		}
	}
}
