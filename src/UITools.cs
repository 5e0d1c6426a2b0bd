/*
 * Moves a paged scroll container one step of offsetX left or right, clamps the result to the
 * scroll range and springs it there.
 */
using UnityEngine;

public class UITools
{
	public static void OnTurnPage(int eachPageNum , int totalNum ,float offsetX , Transform offsetTrans , float strength ,bool  isLeft )
	{
		Vector3 pos = isLeft ? offsetTrans.localPosition - new Vector3(offsetX , 0 , 0) : offsetTrans.localPosition + new Vector3(offsetX , 0 , 0);
		float min = 0;
		// For example, offsetX 100 with 10 items at 2 per page gives max = 100 * 8 / 2 = 400.
		float max = offsetX * (totalNum - eachPageNum) / eachPageNum;
		if( pos.x <= min)
		{
			pos.x = 0;
		}
		if( pos.x >= max)
		{
			pos.x = max;
		}
		SpringPanel.Begin(offsetTrans.gameObject, pos , strength);
	}
}
