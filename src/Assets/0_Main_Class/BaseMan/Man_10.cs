/*
 * Sets up one unit's base stats and a star table; Hp, Atk and Def climb with the levels, while
 * Info changes only at Stars 3 and 6.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;
public class Man_10:BaseMan
{
	public Man_10(){
		Name = "白骷髅小子";
		Id = 10;
		JieJi = 1;
		Info = "如果场上有骷髅小子，则有50%概率将自己变成那个骷髅小子！";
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
			// The percentage exists here only in the Info text; this class rolls nothing.
			Info = "如果场上有骷髅小子，则有60%概率将自己变成那个骷髅小子！";
			break;
		case 4:
			Hp = 10;
			Atk = 2;
			Def = 1;
			Info = "如果场上有骷髅小子，则有60%概率将自己变成那个骷髅小子！";
			break;
		case 5:
			Hp = 12;
			Atk = 2;
			Def = 1;
			Info = "如果场上有骷髅小子，则有60%概率将自己变成那个骷髅小子！";
			break;
		case 6:
			Hp = 14;
			Atk = 3;
			Def = 2;
			Info = "如果场上有骷髅小子，则有70%概率将自己变成那个骷髅小子！";
			break;
		}
	}
}
