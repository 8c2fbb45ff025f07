/// <summary>
/// Tip display effects: Default 0 or Crit 1.
/// </summary>
public enum eTipsEffect
{
    Default,
    Crit,
}
