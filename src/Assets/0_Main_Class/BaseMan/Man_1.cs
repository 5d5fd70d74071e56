/*
 * Sets up one unit's base stats and a star table that raises Hp and rewrites Info, so the shown
 * text follows the star level.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;
public class Man_1:BaseMan
{
	public Man_1(){
		Name = "酷老头";
		Id = 1;
		JieJi = 0;
		Info = "回合开始时你的团有概率获得1生命，或者1攻击，或者1金币。他有很多好东西！";
		Star =0;
		Hp = 1;
		Atk = 1;
		Def = 0;
		whenGetStar();
	}
	public override void whenGetStar(){
		switch (Star) {
		case 0:
			break;
		case 1:
			Hp = 2;
			// Each Info string lists the same life, attack and gold amounts Man_Ability_1 picks
			// for this star; for example, Star 1 gives 1, 1 and 2.
			Info = "回合开始时你的团有概率获得1生命，或者1攻击，或者2金币。他有很多好东西！";
			break;
		case 2:
			Hp = 3;
			Info = "回合开始时你的团有概率获得1生命，或者2攻击，或者2金币。他有很多好东西！";
			break;
		case 3:
			Hp = 5;
			Info = "回合开始时你的团有概率获得2生命，或者2攻击，或者2金币。他有很多好东西！";
			break;
		case 4:
			Hp = 6;
			Info = "回合开始时你的团有概率获得2生命，或者2攻击，或者3金币。他有很多好东西！";
			break;
		case 5:
			Hp = 7;
			Info = "回合开始时你的团有概率获得2生命，或者3攻击，或者3金币。他有很多好东西！";
			break;
		case 6:
			Hp = 9;
			Atk = 2;
			Info = "回合开始时你的团有概率获得3生命，或者3攻击，或者3金币。他有很多好东西！";
			break;
		}
	}
}
