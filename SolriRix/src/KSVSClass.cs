/// <summary>
/// String pair whose Parse accepts any two parts; lacking a parameterless constructor, it cannot be
/// the T of ParseToList.
/// </summary>
public class KSVSClass : KVClass<string, string>
{
    public KSVSClass(string key, string value)
        : base(key, value)
    {
    }
    protected override bool Parse(string key, string value)
    {
        SetKey(key);
        SetValue(value);
        return true;
    }
}
