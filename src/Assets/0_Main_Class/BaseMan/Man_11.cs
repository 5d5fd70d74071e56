/*
 * Sets up one unit's base stats and a star table in which Hp, Atk and Def rise, and from Star 2
 * the per-copy Def bonus in Info grows from +2 to +5.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;
public class Man_11:BaseMan
{
	public Man_11(){
		Name = "僵尸肖恩";
		Id = 11;
		JieJi = 0;
		Info = "每出现一个额外的僵尸肖恩，其防御额外+1。“我们是坚不可摧的钢铁僵尸军团！”";
		Star = 0;
		Hp = 3;
		Atk = 1;
		Def = 1;
		whenGetStar();
	}
	public override void whenGetStar(){
		switch (Star) {
		case 0:
			break;
		case 1:
			// Star 1 restates Def 1 while raising Hp from 3 to 7; Info keeps the constructor text
			// until Star 2.
			Hp = 7;
			Def = 1;
			break;
		case 2:
			Hp = 9;
			Atk = 2;
			Def = 1;
			Info = "每出现一个僵尸肖恩，其防御额外+2。“我们是坚不可摧的钢铁僵尸军团！”";
			break;
		case 3:
			Hp = 12;
			Atk = 2;
			Def = 1;
			Info = "每出现一个僵尸肖恩，其防御额外+2。“我们是坚不可摧的钢铁僵尸军团！”";
			break;
		case 4:
			Hp = 14;
			Atk = 2;
			Def = 2;
			Info = "每出现一个僵尸肖恩，其防御额外+3。“我们是坚不可摧的钢铁僵尸军团！”";
			break;
		case 5:
			Hp = 17;
			Atk = 2;
			Def = 2;
			Info = "每出现一个僵尸肖恩，其防御额外+4。“我们是坚不可摧的钢铁僵尸军团！”";
			break;
		case 6:
			Hp = 19;
			Atk = 3;
			Def = 3;
			Info = "每出现一个僵尸肖恩，其防御额外+5。“我们是坚不可摧的钢铁僵尸军团！”";
			break;
		}
	}
}
