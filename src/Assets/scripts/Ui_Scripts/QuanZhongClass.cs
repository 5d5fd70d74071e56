/*
 * Picks an index at random, weighted by the integer values; an empty array returns -1.
 */
using UnityEngine;

//权重获取类
public class QuanZhongClass
{
	public static int theOne_QuanZhong(int [] theList)
	{
		if(theList.Length == 0)
		{
			Debug.Log("QuanZhongClass_theList.length is less than 1");
			return -1;
		}
		int theOne = -1;
        int tSum = 0;
		for(int a = 0;a < theList.Length;a++)
		{
            tSum += theList[a];
		}
		// The upper bound is exclusive, so the roll is 1..tSum: weights {3,1} give index 0 on 1–3
		// and index 1 on 4.
		int theRandom = UnityEngine.Random.Range(1,tSum + 1);
		int theRunningSum = 0;
		
		for(int a = 0;a < theList.Length;a++)
		{
			theRunningSum += theList[a];
            if(theRandom <= theRunningSum) {theOne = a;break;}
		}
		return theOne;
	}
}
