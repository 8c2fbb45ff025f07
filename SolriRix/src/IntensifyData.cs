/// <summary>
/// 强化数据
/// </summary>
public class IntensifyData
{
    public readonly int level;          //装备等级
    public readonly int intensifyEffect;//强化效率
    public readonly int costMoneyType;  //消耗金钱类型
    public readonly int baseMoney;      //基础金钱消耗

    /// <summary>
    /// Parsing starts at index 1, so the first cell is ignored. Level, intensifyEffect,
    /// costMoneyType and baseMoney come from cells 1 to 4, so a row needs at least five cells.
    /// </summary>
    public IntensifyData(string[] line)
    {
        int count = 1;
        level = int.Parse(MethodTools.ParseReadEmpty(line[count++]));
        intensifyEffect = int.Parse(MethodTools.ParseReadEmpty(line[count++]));
        costMoneyType = int.Parse(MethodTools.ParseReadEmpty(line[count++]));
        baseMoney = int.Parse(MethodTools.ParseReadEmpty(line[count++]));
    }

    public IntensifyData(IntensifyTD td)
    {
        level = td.Level;
        intensifyEffect = td.Effect;
        costMoneyType = td.MoneyType;
        baseMoney = td.Cost;
    }
}
