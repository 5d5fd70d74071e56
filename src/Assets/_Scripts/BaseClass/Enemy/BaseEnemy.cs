/*
 * Base enemy record whose defaults are ten health, one attack and one gold reward.
 */
using UnityEngine;
using UnityEngine.UI;

public class BaseEnemy{
  public string Name;
  public int Id;
  public int Lv;

  public int Hp = 10;
  public int Atk = 1;
  public int giveGold = 1;
}
