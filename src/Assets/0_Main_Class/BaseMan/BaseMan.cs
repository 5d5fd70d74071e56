/*
 * Holds the fields every unit shares; setting Star calls the virtual whenGetStar so a subclass can
 * rewrite its stats, and Clone returns a shallow MemberwiseClone copy.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;
public class BaseMan
{
	public string Name="无名字";
	public int Id;
	public int JieJi;
	public string Info;
	private int _Star;
	public int Star {
		set {
			_Star = value;
			whenGetStar ();
		}
		get {
			return _Star;
		}
	}
	public int Hp=2;
	public int Atk=1;
	public int Def=0;
	public bool isShangChang;
	public virtual void whenGetStar(){
	}
	public object Clone(){
		return this.MemberwiseClone();
	}
}
