/*
 * Holds stateless helpers used across the game: angle conversion, 2D point and line tests, colour
 * conversions, random rolls and weighted picks, and text formatting for large numbers and
 * durations. The methods are independent except for a few chains. getPointBetweenPointsWithLength
 * uses the distance and scale helpers, and colorHx10toRGB feeds colorHx16toRGB. randomToInt uses
 * isRandomDone, and the signed number formatters hand the magnitude to private helpers. Random
 * values come from UnityEngine.Random.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class GlobalMath {
    //开根号记录
    public static float sqrt2 = 1.414214f;
    public static float sqrt3 = 1.732051f;

	public static float cos30 = 0.866025f;
	public static float sin30 = 0.5f;

    private static float lightR = 0.299f;
    private static float lightG = 0.587f;
    private static float lightB = 0.114f;

	/// <summary>
	/// Takes radians and returns degrees; PI/2 gives 90.
	/// </summary>
	public static float getRotationWithAngle(float angle) {
        return angle / Mathf.PI * 180;
    }

    public static float getAngleWithRotation(float rotation)
    {
        return rotation / 180 * Mathf.PI;
    }

    public static bool isPointInCircle(Vector2 point, Vector2 center, float radius)
    {
        // Each axis is checked first so far points are rejected without squaring; the edge counts
        // as inside, e.g. (3,4) against centre (0,0) and radius 5 gives 25 <= 25.
        float x = Mathf.Abs(point.x - center.x);
        if (x > radius)
        {
            return false;
        }
        float y = Mathf.Abs(point.y - center.y);
        if (y > radius)
        {
            return false;
        }
        return x * x + y * y <= radius * radius;
    }

    public static bool isPointInLine(Vector2 point, Vector2 p1, Vector2 p2)
    {
        float x1 = point.x - p1.x;
        float y1 = point.y - p1.y;
        float x2 = p1.x - p2.x;
        float y2 = p1.y - p2.y;
        // A zero cross product of the two offsets means the point lies on the infinite line
        // through p1 and p2, not only the segment; the floats are compared exactly.
        return x1 * y2 == y1 * x2;
    }

    /// <summary>
    /// Returns the direction from p1 to p2 in degrees, counter-clockwise from +x, in the range 0 up
    /// to but not including 360.
    /// </summary>
    public static float getRotationBetweenPoint(Vector2 p1, Vector2 p2)
    {
        bool x = p1.x == p2.x;
        bool y = p1.y == p2.y;
        // Axis-aligned cases return fixed angles, which also keeps the slope below from dividing
        // by zero.
        if (x)
        {
            if (y)
            {
                Debug.LogError("--------------------两个点都一样让人家怎么算＝－＝--------------------");
                return 0;
            }
            if (p2.y > p1.y)
            {
                return 90;
            }
            return 270;
        }
        else
        {
            if (y)
            {
                if (p2.x > p1.x)
                {
                    return 0;
                }
                return 180;
            }
            else
            {
                if (p2.x > p1.x)
                {
                    if (p2.y > p1.y)
                    {
                        return getRotationWithAngle(Mathf.Atan((p1.y - p2.y) / (p1.x - p2.x)));
                    }
                    // Atan of a negative slope is negative here, so 360 is added: p2 - p1 = (1,-1)
                    // gives -45 + 360 = 315.
                    return 360 + getRotationWithAngle(Mathf.Atan((p1.y - p2.y) / (p1.x - p2.x)));
                }
                else
                {
                    // Atan only covers -90 to 90, so left-pointing directions add 180: p2 - p1 =
                    // (-1,-1) gives 45 + 180 = 225.
                    return 180 + getRotationWithAngle(Mathf.Atan((p1.y - p2.y) / (p1.x - p2.x)));
                }
            }
        }
    }

    public static float getDistanceBetweenPoint(Vector2 p1, Vector2 p2)
    {
        float x = p1.x - p2.x;
        float y = p1.y - p2.y;
        if (x == 0)
        {
            return y > 0 ? y : -y;
        }
        if (y == 0)
        {
            return x > 0 ? x : -x;
        }
        return Mathf.Sqrt(x * x +
            y * y);
    }

    //根据两点和想要获得的长度获取另一点
    public static Vector2 getPointBetweenPointsWithLength (Vector2 point1, Vector2 point2, float length)
    {
        float distance = getDistanceBetweenPoint(point1, point2);
        // The result lies length units from point1 toward point2; if the points coincide the
        // distance is 0 and the scale is not finite.
        float scale = length / distance;
        return getPointBetweenPointsWithScale(point1, point2, scale);
    }

    //根据两个点和想要获得的比例获得另一点
    public static Vector2 getPointBetweenPointsWithScale(Vector2 point1, Vector2 point2, float scale)
    {
        // Linear interpolation with no clamp: 0 gives point1, 0.5 the midpoint, 1 point2, and
        // values above 1 land beyond point2.
        return new Vector2(point1.x + ((point2.x - point1.x) * scale), point1.y + ((point2.y - point1.y) * scale));
    }

    //用RGb码获取颜色
    public static Color colorWithRGB(int r, int g, int b)
    {
        return new Color(r / 255f, g / 255f, b / 255f);
    }
    //用RGB码获取颜色
    public static Color colorWithRGBA(int r, int g, int b, int a)
    {
        return new Color(r / 255f, g / 255f, b / 255f, a / 255f);
    }
    //用十六进制int获取颜色
    public static Color colorHx10toRGB(int hxColor)
    {
        // Formats as eight lowercase hex digits, e.g. 0x00FF8000 becomes "00ff8000"; the parser
        // skips the first two digits, so it reads ff, 80, 00.
        return colorHx16toRGB(hxColor.ToString("x8"));
    }

    public static string colorHx16(UnityEngine.Color color)
    {
        // Writes each channel as a truncated 0-255 value in uppercase hex, giving "#RRGGBBAA" with
        // alpha last.
        return "#" + ((int)(color.r * 255)).ToString("X2")+ ((int)(color.g * 255)).ToString("X2") + ((int)(color.b * 255)).ToString("X2") + ((int)(color.a * 255)).ToString("X2");
    }
    //用十六进制字符串获取颜色
    public static Color colorHx16toRGB(string strHxColor)
    {
        try
        {
            if (strHxColor.Length == 0)
            {
                Debug.Log("length=0");
                return new Color(0, 0, 0);
            }
            else
            {
                // Reads RRGGBB from index 2, so the string needs two leading characters; alpha is
                // not read, and a short or non-hex string lands in the catch and yields black.
                return new Color(Convert.ToInt32(strHxColor.Substring(2, 2), 16) / 255f, Convert.ToInt32(strHxColor.Substring(4, 2), 16) / 255f, Convert.ToInt32(strHxColor.Substring(6, 2), 16) / 255f);
            }
        }
        catch
        {
            return new Color(0, 0, 0);
        }
    }

    public static Color colorLightWithColor(Color color, float light)
    {
        // Scales RGB by 1 + light and keeps alpha: 0.2 brightens by a fifth, and negative values
        // darken.
        return new Color(color.r * (1 + light), color.g * (1 + light), color.b * (1 + light), color.a);
    }

    //在圆内的随机一点
    public static Vector2 randomPointInCircle(float r, float scale = 1)
    {
        float x = UnityEngine.Random.Range(-r * scale, r * scale);
        // yRange is half the chord at x, so the point stays within radius r*scale.
        float yRange = Mathf.Sqrt(r * scale * (r * scale) - x * x);
        float y = UnityEngine.Random.Range(-yRange, yRange);
        return new Vector2(x, y);
    }



    //几率判断
    public static bool isRandomDone(float r, int count = 1)
    {
        // Certain outcomes skip the roll; otherwise up to count tries each succeed with chance r,
        // so r 0.5 with count 2 succeeds three times in four.
        if (r <= 0f) return false;
        else if (r >= 1f) return true;
        for (int i = 0; i < count; ++i)
        {
            if (UnityEngine.Random.Range(0f, 1f) < r)
            {
                return true;
            }
        }
        return false;
    }
    //根据浮点小数随机一整数
    public static int randomToInt(float f)
    {
        if (f <= 0) return 0;
        int roundDown = Mathf.FloorToInt(f);
        // Rounds up with a chance equal to the fraction: 2.3 gives 3 about 30% of the time and 2
        // otherwise.
        if (isRandomDone(f - roundDown)) return roundDown + 1;
        return roundDown;
    }

	public struct WeightAction{
		public int Weight;
		public Action callback;

		public WeightAction(int w, Action c)
        {
			Weight = w;
            callback = c;
        }
    }

	public static T randomWeight<T>(List<T> list)
    {
		if (list.Count <= 0)
			return default(T);
        int totalWeight = 0;

        foreach (var i in list)
        {
            try
            {
                // Each item's weight is its ToString parsed as an int; one unparsable item logs an
                // error and returns default.
                totalWeight += int.Parse(i.ToString());
            }
            catch
            {
                Debug.LogError("权重随机需实现ToString方法,IntParse错误");
                return default(T);
            }
        }

        // The roll runs from 1 to totalWeight inclusive, and the first item whose running sum
        // reaches it wins: weights 1 and 3 pick the first on a roll of 1 and the second on 2 to 4.
        int random = UnityEngine.Random.Range(1, totalWeight + 1);
        int totalRandom = 0;
        foreach (var i in list)
        {
            totalRandom += int.Parse(i.ToString());
            if (totalRandom >= random)
                return i;
        }

		return default(T);
    }

    public static int randomWeight(List<int> list)
    {
        if (list == null) return -1;
        if (list.Count <= 0) return -1;
        // Returns an index; a single entry is chosen without rolling. With [2,5,3] and a roll of
        // 7, the running sums 2 and 7 reach it at index 1.
        if (list.Count == 1) return 0;
        int totalWeight = 0;
        int totalRandom = 0;
        for (int i = 0; i < list.Count; i++)
        {
            totalWeight += list[i];
        }

        int random = UnityEngine.Random.Range(1, totalWeight + 1);
        for (int i = 0; i < list.Count; i++)
        {
            totalRandom += list[i];
            if (totalRandom >= random)
                return i;
        }

        return -1;
    }

	public static void randomWeight(params WeightAction[] actions)
    {
        int totalWeight = 0;
        for (int i = 0; i < actions.Length; i++)
        {
            totalWeight += actions[i].Weight;
        }

        int random = UnityEngine.Random.Range(1, totalWeight + 1);
        int totalRandom = 0;
        // Invokes the callback whose running weight sum first reaches the roll; with no actions
        // the loop never runs and nothing is invoked.
        for (int i = 0; i < actions.Length; i++)
        {
            totalRandom += actions[i].Weight;
            if (totalRandom >= random)
            {
                actions[i].callback.Invoke();
                return;
            }
        }
    }
    public static string intToString(int count)
    {
        if (count < 0)
        {
            return "-" + uintToString(-count);
        }
        else
        {
            return uintToString(count);
        }
    }

    static string uintToString(int count)
    {
        if (count >= 1000000000)
        {
            float tempcount = count * 1.0f / 1000000000;
            return tempcount.ToString("f2").Substring(0, (count < 100000000000) ? 4 : 3) + "B";
        }
        else if (count >= 1000000)
        {
            float tempcount = count * 1.0f / 1000000;
            return tempcount.ToString("f2").Substring(0, (count < 100000000) ? 4 : 3) + "M";
        }
        else if (count >= 1000)
        {
            // The two-decimal text is cut to 4 characters below 100 of the unit and to 3 above
            // that: 1234 gives "1.23K", 12000 gives "12.0K" and 123456 gives "123K".
            return (count / 1000.0f).ToString("f2").Substring(0, (count < 100000) ? 4 : 3) + "K";
        }
        else
        {
            return count.ToString();
        }
    }

    public static string longToString(long count)
    {
        if (count < 0)
        {
            return "-" + ulongToString(-count);
        }
        else
        {
            return ulongToString(count);
        }
    }

    static string ulongToString(long count)
    {
        if (count >= 1000000000000)
        {
            float tempcount = count * 1.0f / 1000000000000;
            // From 100 trillion upward the cut length is the digit count minus 12, keeping the
            // whole number of trillions: 1,234,000,000,000,000 has 16 digits and gives "1234T".
            return tempcount.ToString("f2").Substring(0, (count < 100000000000000) ? 4 : count.ToString().Length - 12) + "T";
        }
        else if (count >= 1000000000)
        {
            float tempcount = count * 1.0f / 1000000000;
            return tempcount.ToString("f2").Substring(0, (count < 100000000000) ? 4 : 3) + "B";
        }
        else if (count >= 1000000)
        {
            float tempcount = count * 1.0f / 1000000;
            return tempcount.ToString("f2").Substring(0, (count < 100000000) ? 4 : 3) + "M";
        }
        else if (count >= 1000)
        {
            return (count / 1000.0f).ToString("f2").Substring(0, (count < 100000) ? 4 : 3) + "K";
        }
        else
        {
            return count.ToString();
        }
    }

    //转换DateTime为时间戳
    public static Int64 ConvertDateTimeLong(System.DateTime time)
    {
        double intResult = 0;
        // The start is the Unix epoch shifted to local time, and the difference is truncated to
        // whole seconds by the cast.
        System.DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1)); ;
        intResult = (time - startTime).TotalSeconds;
        return (Int64)intResult;
    }

    //转换秒为 x小时x分x秒的文字提示
    public static string TimestampToString(int time) {
        // Picks units by size: 45 gives "45s", 125 gives "2m 05s", 3725 gives "1h 02m" and 90000
        // gives "1d 1h"; units below the top two are dropped.
        if (time < 60) {
            return time + "s";
        } else if (time < 3600) {
            int m = Mathf.FloorToInt(time / 60);
            int s = time - 60 * m;
            return m + "m " + s.ToString("00") + "s";
        }
        else if (time < 86400)
        {
            int h = Mathf.FloorToInt(time / 3600);
            int m = Mathf.FloorToInt(time / 60) - 60 * h;
            return h + "h " + m.ToString("00") + "m";
        }
        else {
            int d = Mathf.FloorToInt(time / 3600 / 24);
            int h = Mathf.FloorToInt(time / 3600) - 24 * d;
            return d + "d " + h + "h";
        }
        
    }

    //转换秒为CD的格式
    public static string TimestampToStringCD(float time) {
        // From a minute up the fraction is dropped and m:ss is shown, so 75.6 gives "1:15"; below
        // a minute one decimal is shown, e.g. "5.5".
        if (time >= 60)
        {
            int count = Mathf.FloorToInt(time);
            int m = Mathf.FloorToInt(count / 60);
            count = count - 60 * m;
            return m + ":" + count.ToString("00");
        }
        return time.ToString("f1");
        
    }

    

    
}
