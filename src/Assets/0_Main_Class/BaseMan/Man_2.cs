/*
 * Sets up a high-Hp unit and a star table; Hp grows by 4, 5, 5, 6, 7 and 8 per level to reach 40
 * at Star 6, while Atk and Def reach only 2.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;
public class Man_2:BaseMan
{
	public Man_2(){
		Name = "佛兰肯8号";
		Id = 2;
		JieJi = 0;
		Info = "佛兰肯8号拥有壮实的身躯！他自称自己是健身达人。";
		Star = 0;
		Hp = 5;
		Atk = 1;
		Def = 1;
		whenGetStar();
	}
	public override void whenGetStar(){
		switch (Star) {
		case 0:
			break;
		case 1:
			Hp = 9;
			Atk = 1;
			Def = 1;
			break;
		case 2:
			Hp = 14;
			Atk = 1;
			Def = 1;
			break;
		case 3:
			Hp = 19;
			Atk = 2;
			Def = 1;
			break;
		case 4:
			Hp = 25;
			Atk = 2;
			Def = 2;
			break;
		case 5:
			Hp = 32;
			Atk = 2;
			Def = 2;
			break;
		case 6:
			Hp = 40;
			Atk = 2;
			Def = 2;
			break;
		}
	}
}
