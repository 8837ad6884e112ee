/*
 * A countdown timer driven from outside: each Update adds elapsed time and fires the callback when
 * a threshold passes, and it returns true once the repeat count is used up. The time unit is
 * whatever the caller feeds in; GlobalTimers uses milliseconds.
 */
using System;
using UnityEngine;

public class GlobalTimer
{
    float f_CurTime;
    float f_TriggerTime;
    float f_Delay; //首次运行时长
    Action callBack;
    int i_repeat;//重复次数, 0为无限次
    int i_CurRepeat;//已经重复多少次
    /// <summary>
    /// Defaults: interval 1000, no initial delay (-1), endless repeats (0).
    /// </summary>
    public GlobalTimer(Action action, float dt = 1000, float delay = -1, int repeatCount = 0)
    {
        callBack = action;
        f_CurTime = 0;
        f_Delay = delay;
        f_TriggerTime = dt;
        i_repeat = repeatCount;
        i_CurRepeat = 0;
    }
    public bool Update(float deltaTime)
    {
        f_CurTime += deltaTime;
        // A positive delay only governs the first firing. After that, f_Delay is -1 and the
        // interval applies. Example: dt 1000 and delay 300 fire after just over 300, then every
        // time just over 1000 more passes.
        if (f_Delay > 0)
        {
            if (f_CurTime > f_Delay)
            {
                f_CurTime = 0;
                f_Delay = -1;
                callBack();
                i_CurRepeat++;
            }
        }
        else
        {
            // A delay of exactly 0 fires on the first Update. Time past the threshold is dropped
            // when f_CurTime resets.
            if ((f_CurTime > f_TriggerTime) || (f_Delay == 0))
            {
                f_Delay = -1;
                f_CurTime = 0;
                callBack();
                i_CurRepeat++;
            }
        }
        // Example: repeatCount 3 returns true on the third firing; 0 never returns true.
        if (i_repeat != 0 && i_CurRepeat >= i_repeat)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Restarts the current wait but keeps the repeat count and any pending delay.
    /// </summary>
    public void Reset()
    {
        f_CurTime = 0;
    }

}
