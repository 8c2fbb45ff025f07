/// <summary>
/// Pair with an int key and a string value; only the key must be non-empty, so "7:" parses as key 7
/// with an empty value.
/// </summary>
public class KIVSClass : KVClass<int, string>
{
    public KIVSClass()
        : base()
    {

    }
    public KIVSClass(int key, string value)
        : base(key, value)
    {
    }
    protected override bool Parse(string key, string value)
    {
        if (!string.IsNullOrEmpty(key))
        {
            SetKey(int.Parse(key));
            SetValue(value);
            return true;
        }
        return false;
    }
}
