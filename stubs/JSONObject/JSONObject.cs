// Stand-in for the JSONObject class of the Unity socket asset (not that asset): only the members the project calls.
// Parsing goes through System.Text.Json; strings are kept as written (no unescaping) and printed quoted.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.Json;

public class JSONObject
{
    enum Kind { NULL, OBJECT, ARRAY, STRING, NUMBER, BOOL }
    Kind kind = Kind.NULL;
    string str;
    double n;
    bool b;
    readonly List<string> keys = new List<string>();
    readonly List<JSONObject> list = new List<JSONObject>();

    public JSONObject() { }

    public JSONObject(string json)
    {
        if (string.IsNullOrWhiteSpace(json)) return;
        try
        {
            using (JsonDocument doc = JsonDocument.Parse(json)) Read(doc.RootElement);
        }
        catch (JsonException) { }
    }

    static JSONObject From(JsonElement e) { JSONObject o = new JSONObject(); o.Read(e); return o; }

    void Read(JsonElement e)
    {
        switch (e.ValueKind)
        {
            case JsonValueKind.Object:
                kind = Kind.OBJECT;
                foreach (JsonProperty p in e.EnumerateObject()) { keys.Add(p.Name); list.Add(From(p.Value)); }
                break;
            case JsonValueKind.Array:
                kind = Kind.ARRAY;
                foreach (JsonElement x in e.EnumerateArray()) list.Add(From(x));
                break;
            case JsonValueKind.String:
                kind = Kind.STRING;
                string raw = e.GetRawText();
                str = raw.Substring(1, raw.Length - 2);
                break;
            case JsonValueKind.Number: kind = Kind.NUMBER; n = e.GetDouble(); break;
            case JsonValueKind.True: kind = Kind.BOOL; b = true; break;
            case JsonValueKind.False: kind = Kind.BOOL; b = false; break;
        }
    }

    public int Count { get { return kind == Kind.OBJECT || kind == Kind.ARRAY ? list.Count : -1; } }

    public JSONObject this[int index] { get { return index >= 0 && index < list.Count ? list[index] : null; } }

    public void AddField(string name, string val) { AddField(name, new JSONObject { kind = Kind.STRING, str = val }); }
    public void AddField(string name, int val) { AddField(name, new JSONObject { kind = Kind.NUMBER, n = val }); }
    public void AddField(string name, bool val) { AddField(name, new JSONObject { kind = Kind.BOOL, b = val }); }
    public void AddField(string name, JSONObject obj)
    {
        if (obj == null) return;
        if (kind != Kind.OBJECT) { kind = Kind.OBJECT; keys.Clear(); list.Clear(); }
        keys.Add(name);
        list.Add(obj);
    }

    public void Add(string val) { Add(new JSONObject { kind = Kind.STRING, str = val }); }
    public void Add(int val) { Add(new JSONObject { kind = Kind.NUMBER, n = val }); }
    public void Add(JSONObject obj)
    {
        if (obj == null) return;
        if (kind != Kind.ARRAY) { kind = Kind.ARRAY; keys.Clear(); list.Clear(); }
        list.Add(obj);
    }

    public JSONObject GetField(string name)
    {
        if (kind != Kind.OBJECT) return null;
        int i = keys.IndexOf(name);
        return i < 0 ? null : list[i];
    }

    public bool HasField(string name) { return kind == Kind.OBJECT && keys.Contains(name); }

    public void Clear() { kind = Kind.NULL; keys.Clear(); list.Clear(); str = null; n = 0; b = false; }

    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        Print(sb);
        return sb.ToString();
    }

    void Print(StringBuilder sb)
    {
        switch (kind)
        {
            case Kind.NULL: sb.Append("null"); break;
            case Kind.STRING: sb.Append('"').Append(str).Append('"'); break;
            case Kind.BOOL: sb.Append(b ? "true" : "false"); break;
            case Kind.NUMBER:
                sb.Append(n == System.Math.Floor(n) && System.Math.Abs(n) < 1e15 ? ((long)n).ToString(CultureInfo.InvariantCulture) : n.ToString("R", CultureInfo.InvariantCulture));
                break;
            case Kind.OBJECT:
                sb.Append('{');
                for (int i = 0; i < list.Count; i++)
                {
                    if (i > 0) sb.Append(',');
                    sb.Append('"').Append(keys[i]).Append("\":");
                    list[i].Print(sb);
                }
                sb.Append('}');
                break;
            case Kind.ARRAY:
                sb.Append('[');
                for (int i = 0; i < list.Count; i++) { if (i > 0) sb.Append(','); list[i].Print(sb); }
                sb.Append(']');
                break;
        }
    }
}
