/// <summary>
/// 装备洗练数据
/// </summary>
public class EquipClearData
{
    public readonly eItemQuality quality;               //品质
    public readonly int gold;                           //洗练金币
    public readonly int upGoldValue;                    //每提高10级 递增值
    public readonly int diamond;                        //完美洗练消耗行灵
    /// <summary>
    /// Reads cells in fixed order: quality, gold and upGoldValue, then one cell that is skipped,
    /// then diamond. A row needs at least five cells.
    /// </summary>
    public EquipClearData(string[] cells)
    {
        int count = 0;
        quality = (eItemQuality)(int.Parse(MethodTools.ParseReadEmpty(cells[count++])));
        gold = int.Parse(MethodTools.ParseReadEmpty(cells[count++]));
        upGoldValue = int.Parse(MethodTools.ParseReadEmpty(cells[count++]));
        // Skips the fourth cell, so diamond is taken from the fifth.
        count++;
        diamond = int.Parse(MethodTools.ParseReadEmpty(cells[count++]));
    }

    public EquipClearData(EquipClearTD td)
    {
        quality = (eItemQuality)td.Quality;
        gold = td.Gold;
        upGoldValue = td.Value;
        diamond = td.Diamond;
    }

    /// <summary>
    /// 根据装备等级获得装备金币消费
    /// </summary>
    /// <param name="level"></param>
    /// <returns></returns>
    public int GetGoldConsume(int level)
    {
        // Integer division raises the cost once every 10 levels. With gold 100 and upGoldValue 20,
        // level 9 costs 100 and level 25 costs 100 + 2 * 20 = 140.
        int buff = level / 10;
        return gold + buff * upGoldValue;
    }
}
