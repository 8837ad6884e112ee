/*
 * Maps quality types to colors and rolls a random quality by weight, keeping the best of several
 * rolls.
 */
using System;
using UnityEngine;
using DG.Tweening;
using Ad;
using UnityEngine.UI;
using Spine.Unity;

public class GlobalEvent
{
    public static Color colorWithQuality(GlobalConfig.QualityType type)
    {
        return GlobalConfig.randomQualityList[(int) type].color;
    }

    public static GlobalConfig.QualityType RandomQuality(float k = 0, Boolean hasNone = true)
    {
        // The whole part of k adds extra rolls and the fraction gives a chance of one more, e.g. k
        // 1.4 gives 2 rolls plus a 40% chance of a third.
        int count = 1;
        while (k >= 1)
        {
            k--;
            count++;
        }

        if (k > 0 && GlobalMath.isRandomDone(k))
        {
            count++;
        }

        // The lowest possible result is None, or Pink when None is excluded.
        GlobalConfig.QualityType type = hasNone ? GlobalConfig.QualityType.None : GlobalConfig.QualityType.Pink;
        for (int i = 0; i < count; i++)
        {
            GlobalConfig.QualityStruct q = GlobalMath.randomWeight(hasNone ? GlobalConfig.randomQualityList : GlobalConfig.randomQualityNoNoneList);
            if (q.quality > type)
            {
                type = q.quality;
            }
        }
        return type;
    }
    
}
