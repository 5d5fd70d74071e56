/*
 * Sets up one unit's base stats and a star table; Hp rises by 2 per level, Atk steps to 3 at Star
 * 3 and to 4 at Star 6, and the double-damage chance in Info grows.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;
public class Man_12:BaseMan
{
	public Man_12(){
		Name = "愤怒茜卓";
		Id = 12;
		JieJi = 1;
		Info = "茜卓很愤怒，愤怒得快冒出火来了。20%概率造成2倍伤害。";
		Star = 0;
		Hp = 2;
		Atk = 2;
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
			Info = "茜卓很愤怒，愤怒得快冒出火来了。25%概率造成2倍伤害。";
			break;
		case 3:
			Hp = 8;
			Atk = 3;
			Info = "茜卓很愤怒，愤怒得快冒出火来了。25%概率造成2倍伤害。";
			break;
		case 4:
			Hp = 10;
			Atk = 3;
			Info = "茜卓很愤怒，愤怒得快冒出火来了。30%概率造成2倍伤害。";
			break;
		case 5:
			Hp = 12;
			Atk = 3;
			Info = "茜卓很愤怒，愤怒得快冒出火来了。30%概率造成2倍伤害。";
			break;
		case 6:
			Hp = 14;
			Atk = 4;
			Info = "茜卓很愤怒，愤怒得快冒出火来了。30%概率造成3倍伤害。";
			break;
		}
	}
}
