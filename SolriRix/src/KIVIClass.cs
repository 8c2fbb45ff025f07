/// <summary>
/// Pair with an int key and an int value; Parse accepts it only when both parts are non-empty, so
/// "1001:5" gives 1001 and 5, while non-numeric text makes int.Parse throw.
/// </summary>
public class KIVIClass : KVClass<int, int>
{
    public KIVIClass()
        : base()
    {

    }
    public KIVIClass(int key, int value)
        : base(key, value)
    {
    }
    protected override bool Parse(string key, string value)
    {
        if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value))
        {
            SetKey(int.Parse(key));
            SetValue(int.Parse(value));
            return true;
        }
        return false;
    }
}
