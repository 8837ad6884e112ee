/*
 * Keeps a big game number as a long of at most 15 digits times a power of ten, and does its
 * arithmetic exactly in BigInteger. The constructors and the arithmetic operators pass their exact
 * results to Make, which cuts extra digits into the power and then normalizes, so equal numbers
 * end up with equal fields. Doubles, floats and longs join in only after FromDouble or the long
 * constructor turns them into the same form. Comparison checks the sign, then the count of whole
 * digits, and only then the exact aligned values. ValuePowerToString turns the whole part into the
 * game's short unit text.
 */
using System;
using System.Numerics;

/// <summary>
/// A big number kept as value x 10^power (gold, attack, hp). The value keeps at most 15 digits; what does
/// not fit carries into the power, and the power is as low as the digits allow (1 is (1, 0), 1.5 is
/// (15, -1)), so one number has one form.
/// </summary>
public struct ValuePower
{
    const int digitsMax = 15;

    public long value;
    public int power;

    public ValuePower(long _value) : this(_value, 0)
    {
    }

    public ValuePower(long _value, int _power)
    {
        this = Make(_value, _power);
    }

    static ValuePower Make(BigInteger v, int p)
    {
        ValuePower r;
        if (v.IsZero)
        {
            r.value = 0;
            r.power = 0;
            return r;
        }
        // Digits past 15 are cut, not rounded: 1234567890123456789 (19 digits) becomes
        // (123456789012345, 4).
        int extra = BigInteger.Abs(v).ToString().Length - digitsMax;
        if (extra > 0)
        {
            v /= BigInteger.Pow(10, extra);
            p += extra;
        }
        // With a negative power, trailing zeros move into the power: (150, -2) becomes (15, -1).
        while (p < 0 && v % 10 == 0)
        {
            v /= 10;
            p++;
        }
        // With a positive power, the value is padded toward 15 digits: (5, 2) becomes (500, 0).
        while (p > 0 && BigInteger.Abs(v) < BigInteger.Pow(10, digitsMax - 1))
        {
            v *= 10;
            p--;
        }
        r.value = (long)v;
        r.power = p;
        return r;
    }

    static ValuePower FromDouble(double d)
    {
        // Zero, NaN and the infinities all give (0, 0), because Log10 would give no usable
        // exponent for them.
        if (d == 0 || double.IsNaN(d) || double.IsInfinity(d))
        {
            return new ValuePower(0);
        }
        // The shift leaves 15 digits before the point: 1.5 gives shift -14 and 150000000000000,
        // which Make reduces to (15, -1).
        int shift = (int)Math.Floor(Math.Log10(Math.Abs(d))) - (digitsMax - 1);
        return Make(new BigInteger(Math.Round(d / Math.Pow(10, shift))), shift);
    }

    // Digits before the point: the size used to compare and to drop what is too small to count.
    int Magnitude()
    {
        return Math.Abs(value).ToString().Length + power;
    }

    public static ValuePower operator +(ValuePower a, ValuePower b)
    {
        if (a.value == 0)
        {
            return b;
        }
        if (b.value == 0)
        {
            return a;
        }
        // When the whole-digit counts differ by more than 16, the larger operand is returned as
        // is: 10^20 + 1 gives 10^20.
        if (Math.Abs(a.Magnitude() - b.Magnitude()) > digitsMax + 1)
        {
            return a.Magnitude() > b.Magnitude() ? a : b;
        }
        // Both operands are aligned to the lower power and added exactly: (1, 0) + (15, -1) is 10
        // + 15 at power -1, so (25, -1).
        int p = Math.Min(a.power, b.power);
        return Make(a.value * BigInteger.Pow(10, a.power - p) + b.value * BigInteger.Pow(10, b.power - p), p);
    }

    public static ValuePower operator -(ValuePower a)
    {
        return Make(-(BigInteger)a.value, a.power);
    }

    public static ValuePower operator -(ValuePower a, ValuePower b)
    {
        return a + (-b);
    }

    public static ValuePower operator *(ValuePower a, ValuePower b)
    {
        // The exact product can reach 30 digits, and Make truncates it back to 15.
        return Make((BigInteger)a.value * b.value, a.power + b.power);
    }

    public static ValuePower operator *(ValuePower a, double b)
    {
        return a * FromDouble(b);
    }

    public static ValuePower operator *(double a, ValuePower b)
    {
        return FromDouble(a) * b;
    }

    public static ValuePower operator *(ValuePower a, float b)
    {
        return a * FromDouble(b);
    }

    public static ValuePower operator *(float a, ValuePower b)
    {
        return FromDouble(a) * b;
    }

    public static ValuePower operator *(ValuePower a, long b)
    {
        return a * new ValuePower(b);
    }

    public static ValuePower operator *(long a, ValuePower b)
    {
        return new ValuePower(a) * b;
    }

    public static float operator /(ValuePower a, ValuePower b)
    {
        // The ratio comes back as a float: (3, 0) / (15, -1) is 3 / 15 x 10^1 = 2. A zero b gives
        // infinity or NaN, as double division does.
        return (float)((double)a.value / b.value * Math.Pow(10, a.power - b.power));
    }

    static int Compare(ValuePower a, ValuePower b)
    {
        int sign = Math.Sign(a.value).CompareTo(Math.Sign(b.value));
        if (sign != 0 || a.value == 0)
        {
            return sign;
        }
        if (a.Magnitude() != b.Magnitude())
        {
            // With the same sign, more whole digits means larger, and the sign turns this around
            // for negatives, so -50 < -5.
            return a.Magnitude().CompareTo(b.Magnitude()) * Math.Sign(a.value);
        }
        int p = Math.Min(a.power, b.power);
        return (a.value * BigInteger.Pow(10, a.power - p)).CompareTo(b.value * BigInteger.Pow(10, b.power - p));
    }

    public static bool operator >=(ValuePower a, ValuePower b)
    {
        return Compare(a, b) >= 0;
    }

    public static bool operator <=(ValuePower a, ValuePower b)
    {
        return Compare(a, b) <= 0;
    }

    public static bool operator >(ValuePower a, ValuePower b)
    {
        return Compare(a, b) > 0;
    }

    public static bool operator <(ValuePower a, ValuePower b)
    {
        return Compare(a, b) < 0;
    }

    /// <summary>
    /// The whole part as the game shows numbers: up to the trillions like GlobalMath.longToString (K, M,
    /// B, T), above that three digits a step with the units aa, ab, ... (1.23aa is 1.23 x 10^15).
    /// </summary>
    public string ValuePowerToString()
    {
        BigInteger whole = power >= 0 ? value * BigInteger.Pow(10, power) : value / BigInteger.Pow(10, -power);
        // A whole part under 10^15 goes to GlobalMath.longToString. For a negative power, the
        // truncating division has already dropped the fraction, so (25, -1) shows as 2.
        if (BigInteger.Abs(whole) < 1000000000000000)
        {
            return GlobalMath.longToString((long)whole);
        }
        string digits = BigInteger.Abs(whole).ToString();
        // A 16-digit whole part gives unit 5, a 1-digit head and k 0, so 1234567890123456 shows as
        // 1.23aa. The two decimals are cut, not rounded, and k 26 gives ba.
        int unit = (digits.Length - 1) / 3;
        int head = digits.Length - unit * 3;
        int k = unit - 5;
        return (whole.Sign < 0 ? "-" : string.Empty) + digits.Substring(0, head) + "." + digits.Substring(head, 2)
            + (char)('a' + k / 26) + (char)('a' + k % 26);
    }

    public override string ToString()
    {
        return value + "e" + power;
    }
}
