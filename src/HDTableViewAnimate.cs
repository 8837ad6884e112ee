/*
 * Linearly interpolates a float from fromValue to toValue over duration seconds. Start is a
 * coroutine that advances by Time.deltaTime each frame and hands the value and the done flag to
 * the callback.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

class HDTableViewAnimate
{
	public float duration;
	public float curDuration;

	public float fromValue;
	public float toValue;
	public float value;

	public bool isDone;

	public System.Action<float,bool> callback;

	#region 公开方法
	
	public HDTableViewAnimate(float dur, System.Action<float,bool> call = null,float fr = 0, float to = 1)
	{
		fromValue = fr;
		toValue = to;
		duration = dur;
		callback = call;
	}

	public float Update(float dt)
	{      
		curDuration += dt;

		// A zero duration finishes on the first step and ends exactly at toValue.
		if(curDuration >= duration)
		{
			isDone = true;
			value = toValue;
			return value;
		}

		float percent = curDuration / duration;

		value = fromValue + (toValue - fromValue) * percent;
		return value;
	}

	public IEnumerator Start()
	{
		while(!isDone)
		{
			Update(Time.deltaTime);
			if(callback != null)
			{
				callback(value, isDone);
			}
			yield return null;
		}
	}
	#endregion
}
