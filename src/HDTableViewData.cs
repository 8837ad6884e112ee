/*
 * Per-row layout: start and height hold the animated current values, and startTrue and heightTrue
 * hold the final ones.
 */
using UnityEngine;
using UnityEngine.UI;

class HDTableViewData
{
	public float start ;
	public float startTrue;

	public float height ;
	public float heightTrue;


	#region 公开方法
	
	public HDTableViewData(float s, float h)
	{
		start = s;
		startTrue = s ;
		height = h;
		heightTrue = h;
	}

	#endregion
}
