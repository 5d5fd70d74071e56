/*
 * Sets up one unit's base stats and a star table; the per-turn life in Info is 1 below Star 3, 2
 * for Stars 3–5 and 3 at Star 6, as Man_Ability_16 grants.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;
public class Man_16:BaseMan
{
	public Man_16(){
		Name = "铁血战士";
		Id = 16;
		JieJi = 3;
		Info = "每回合+1生命。对生存的渴望，使他在最严酷的战场中存活了下来。";
		Star = 0;
		Hp = 3;
		Atk = 2;
		Def = 1;
		whenGetStar();
	}
	public override void whenGetStar(){
		switch (Star) {
		case 0:
			break;
		case 1:
			Hp = 5;
			break;
		case 2:
			Hp = 7;
			Def = 2;
			break;
		case 3:
			Hp = 9;
			Atk = 3;
			Def = 2;
			Info = "每回合+2生命。对生存的渴望，使他在最严酷的战场中存活了下来。";
			break;
		case 4:
			Hp = 11;
			Atk = 3;
			Def = 2;
			Info = "每回合+2生命。对生存的渴望，使他在最严酷的战场中存活了下来。";
			break;
		case 5:
			Hp = 13;
			Atk = 3;
			Def = 2;
			Info = "每回合+2生命。对生存的渴望，使他在最严酷的战场中存活了下来。";
			break;
		case 6:
			Hp = 15;
			Atk = 4;
			Def = 3;
			Info = "每回合+3生命。对生存的渴望，使他在最严酷的战场中存活了下来。";
			break;
		}
	}
}
