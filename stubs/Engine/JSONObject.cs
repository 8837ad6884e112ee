// Stand-in for the JSONObject plug-in: parses and writes JSON; numbers are kept as double so ids keep their digits.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

public class JSONObject
{
    public enum Type { NULL, STRING, NUMBER, OBJECT, ARRAY, BOOL }

    public Type type = Type.NULL;
    public List<JSONObject> list;
    public List<string> keys;
    public string str;
    public double n;
    public bool b;

    public JSONObject() { }

    public JSONObject(Type t)
    {
        type = t;
        if (t == Type.ARRAY || t == Type.OBJECT)
        {
            list = new List<JSONObject>();
        }
        if (t == Type.OBJECT)
        {
            keys = new List<string>();
        }
    }

    public JSONObject(bool value) { type = Type.BOOL; b = value; }
    public JSONObject(double value) { type = Type.NUMBER; n = value; }
    public JSONObject(long value) { type = Type.NUMBER; n = value; }

    // Parses JSON text; text that is not JSON gives a NULL object.
    public JSONObject(string json)
    {
        if (string.IsNullOrEmpty(json))
        {
            return;
        }
        try
        {
            int i = 0;
            JSONObject parsed = Parse(json, ref i);
            Skip(json, ref i);
            if (i == json.Length)
            {
                CopyFrom(parsed);
            }
        }
        catch (FormatException)
        {
        }
        catch (ArgumentOutOfRangeException)
        {
        }
        catch (IndexOutOfRangeException)
        {
        }
    }

    void CopyFrom(JSONObject o)
    {
        type = o.type;
        list = o.list;
        keys = o.keys;
        str = o.str;
        n = o.n;
        b = o.b;
    }

    public static JSONObject obj => new JSONObject(Type.OBJECT);
    public static JSONObject arr => new JSONObject(Type.ARRAY);
    public static JSONObject nullJO => new JSONObject(Type.NULL);
    public static JSONObject Create() => new JSONObject();
    public static JSONObject Create(Type t) => new JSONObject(t);
    public static JSONObject Create(long value) => new JSONObject(value);
    public static JSONObject Create(double value) => new JSONObject(value);
    public static JSONObject Create(bool value) => new JSONObject(value);
    public static JSONObject CreateStringObject(string value) => new JSONObject { type = Type.STRING, str = value };

    public bool IsNull => type == Type.NULL;
    public bool IsString => type == Type.STRING;
    public bool IsNumber => type == Type.NUMBER;
    public bool IsObject => type == Type.OBJECT;
    public bool IsArray => type == Type.ARRAY;
    public bool IsBool => type == Type.BOOL;
    public int Count => list == null ? -1 : list.Count;
    public long i => (long)n;
    public float f => (float)n;

    public JSONObject this[int index] => list != null && index >= 0 && index < list.Count ? list[index] : null;
    public JSONObject this[string key] => GetField(key);

    public void Add(JSONObject value)
    {
        if (type != Type.ARRAY && type != Type.OBJECT)
        {
            type = Type.ARRAY;
        }
        if (list == null)
        {
            list = new List<JSONObject>();
        }
        if (type == Type.OBJECT)
        {
            keys.Add(list.Count.ToString(CultureInfo.InvariantCulture));
        }
        list.Add(value ?? nullJO);
    }

    public void Add(string value) => Add(CreateStringObject(value));
    public void Add(long value) => Add(new JSONObject(value));
    public void Add(double value) => Add(new JSONObject(value));
    public void Add(bool value) => Add(new JSONObject(value));

    public void AddField(string name, JSONObject value)
    {
        if (type != Type.OBJECT)
        {
            type = Type.OBJECT;
            list = new List<JSONObject>();
            keys = new List<string>();
        }
        keys.Add(name);
        list.Add(value ?? nullJO);
    }

    public void AddField(string name, string value) => AddField(name, value == null ? nullJO : CreateStringObject(value));
    public void AddField(string name, long value) => AddField(name, new JSONObject(value));
    public void AddField(string name, double value) => AddField(name, new JSONObject(value));
    public void AddField(string name, bool value) => AddField(name, new JSONObject(value));

    public void SetField(string name, JSONObject value)
    {
        RemoveField(name);
        AddField(name, value);
    }

    public void RemoveField(string name)
    {
        int at = keys == null ? -1 : keys.IndexOf(name);
        if (at >= 0)
        {
            keys.RemoveAt(at);
            list.RemoveAt(at);
        }
    }

    public bool HasField(string name) => keys != null && keys.Contains(name);

    public JSONObject GetField(string name)
    {
        int at = keys == null ? -1 : keys.IndexOf(name);
        return at >= 0 ? list[at] : null;
    }

    public JSONObject ObjectWithKey(string key) => GetField(key);

    public void Clear()
    {
        type = Type.NULL;
        list?.Clear();
        keys?.Clear();
        str = null;
        n = 0;
        b = false;
    }

    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        Write(sb);
        return sb.ToString();
    }

    /// <summary>
    /// The pretty flag is ignored in this stub, so the output is always the compact one-line form,
    /// unlike the plug-in, which indents nested values and breaks lines when pretty is true.
    /// </summary>
    public string ToString(bool pretty) => ToString();

    /// <summary>
    /// As with ToString(bool), pretty is ignored here, so Print gives the same compact text
    /// whatever is passed, unlike the plug-in's indented output for true.
    /// </summary>
    public string Print(bool pretty = false) => ToString();

    void Write(StringBuilder sb)
    {
        switch (type)
        {
            case Type.STRING:
                WriteString(sb, str);
                break;
            case Type.NUMBER:
                sb.Append(n == Math.Floor(n) && Math.Abs(n) < 1e17 ? ((long)n).ToString(CultureInfo.InvariantCulture) : n.ToString("R", CultureInfo.InvariantCulture));
                break;
            case Type.BOOL:
                sb.Append(b ? "true" : "false");
                break;
            case Type.ARRAY:
                sb.Append('[');
                for (int k = 0; k < list.Count; k++)
                {
                    if (k > 0)
                    {
                        sb.Append(',');
                    }
                    list[k].Write(sb);
                }
                sb.Append(']');
                break;
            case Type.OBJECT:
                sb.Append('{');
                for (int k = 0; k < list.Count; k++)
                {
                    if (k > 0)
                    {
                        sb.Append(',');
                    }
                    WriteString(sb, keys[k]);
                    sb.Append(':');
                    list[k].Write(sb);
                }
                sb.Append('}');
                break;
            default:
                sb.Append("null");
                break;
        }
    }

    static void WriteString(StringBuilder sb, string s)
    {
        sb.Append('"');
        foreach (char c in s ?? "")
        {
            switch (c)
            {
                case '"': sb.Append("\\\""); break;
                case '\\': sb.Append("\\\\"); break;
                case '\n': sb.Append("\\n"); break;
                case '\r': sb.Append("\\r"); break;
                case '\t': sb.Append("\\t"); break;
                case '\b': sb.Append("\\b"); break;
                case '\f': sb.Append("\\f"); break;
                default:
                    if (c < ' ')
                    {
                        sb.Append("\\u").Append(((int)c).ToString("x4"));
                    }
                    else
                    {
                        sb.Append(c);
                    }
                    break;
            }
        }
        sb.Append('"');
    }

    static void Skip(string s, ref int i)
    {
        while (i < s.Length && char.IsWhiteSpace(s[i]))
        {
            i++;
        }
    }

    static JSONObject Parse(string s, ref int i)
    {
        Skip(s, ref i);
        char c = s[i];
        if (c == '{')
        {
            JSONObject o = new JSONObject(Type.OBJECT);
            i++;
            Skip(s, ref i);
            if (s[i] == '}')
            {
                i++;
                return o;
            }
            while (true)
            {
                Skip(s, ref i);
                string key = ParseString(s, ref i);
                Skip(s, ref i);
                Expect(s, ref i, ':');
                o.keys.Add(key);
                o.list.Add(Parse(s, ref i));
                Skip(s, ref i);
                if (s[i] == ',')
                {
                    i++;
                    continue;
                }
                Expect(s, ref i, '}');
                return o;
            }
        }
        if (c == '[')
        {
            JSONObject a = new JSONObject(Type.ARRAY);
            i++;
            Skip(s, ref i);
            if (s[i] == ']')
            {
                i++;
                return a;
            }
            while (true)
            {
                a.list.Add(Parse(s, ref i));
                Skip(s, ref i);
                if (s[i] == ',')
                {
                    i++;
                    continue;
                }
                Expect(s, ref i, ']');
                return a;
            }
        }
        if (c == '"')
        {
            return CreateStringObject(ParseString(s, ref i));
        }
        if (Word(s, ref i, "true"))
        {
            return new JSONObject(true);
        }
        if (Word(s, ref i, "false"))
        {
            return new JSONObject(false);
        }
        if (Word(s, ref i, "null"))
        {
            return new JSONObject();
        }
        int start = i;
        while (i < s.Length && "+-0123456789.eE".IndexOf(s[i]) >= 0)
        {
            i++;
        }
        return new JSONObject(double.Parse(s.Substring(start, i - start), NumberStyles.Float, CultureInfo.InvariantCulture));
    }

    static bool Word(string s, ref int i, string w)
    {
        if (string.CompareOrdinal(s, i, w, 0, w.Length) == 0)
        {
            i += w.Length;
            return true;
        }
        return false;
    }

    static void Expect(string s, ref int i, char c)
    {
        if (s[i] != c)
        {
            throw new FormatException("expected " + c);
        }
        i++;
    }

    static string ParseString(string s, ref int i)
    {
        Expect(s, ref i, '"');
        StringBuilder sb = new StringBuilder();
        while (s[i] != '"')
        {
            char c = s[i++];
            if (c != '\\')
            {
                sb.Append(c);
                continue;
            }
            char e = s[i++];
            switch (e)
            {
                case 'n': sb.Append('\n'); break;
                case 'r': sb.Append('\r'); break;
                case 't': sb.Append('\t'); break;
                case 'b': sb.Append('\b'); break;
                case 'f': sb.Append('\f'); break;
                case 'u':
                    sb.Append((char)int.Parse(s.Substring(i, 4), NumberStyles.HexNumber));
                    i += 4;
                    break;
                default: sb.Append(e); break;
            }
        }
        i++;
        return sb.ToString();
    }
}
