/*
 * Describes equipment upgrade costs for one quality: the diamonds needed to keep attributes, the
 * item consumed, and item and gold costs per 10-level band. The band costs are parsed from comma
 * lists in EquipUpgradeTD, and the getters map an equipment level onto a band index.
 */
using System.Collections.Generic;

/// <summary>
/// 装备升级属性数据
/// </summary>
public class EquipUpgradeData
{
    public readonly eItemQuality quality;               //品质
    public readonly int retainAttrDiamond;              //保留属性所需要的钻石
    public readonly int upgradeItemId;                  //升级所需物品id
    private readonly List<int> costItemNumbers;         //升级物品消耗数量
    private readonly List<int> costGoldNumbers;         //升级金币消耗数量

    public EquipUpgradeData(EquipUpgradeTD td)
    {
        quality = (eItemQuality)td.Quality;
        retainAttrDiamond = td.Diamond;
        upgradeItemId = td.ItemId;
        costItemNumbers = ReadCostList(td.Numbers);
        costGoldNumbers = ReadCostList(td.Golds);
    }

    /// <summary>
    /// 获得升级消费物品数量
    /// </summary>
    /// <param name="level"></param>
    /// <returns></returns>
    public int GetCostItemNumber(int level)
    {
        // Levels 0 to 9 read index 0 and level 25 reads index 2. A band beyond the end of the list
        // returns -1, which signals that no cost is defined for that level.
        int index = level / 10;
        if (index < costItemNumbers.Count)
        {
            return costItemNumbers[index];
        }
        return -1;
    }

    /// <summary>
    /// 获得升级消费金币数量
    /// </summary>
    /// <param name="level"></param>
    /// <returns></returns>
    public int GetCostGoldNumber(int level)
    {
        int index = level / 10;
        if (index < costGoldNumbers.Count)
        {
            return costGoldNumbers[index];
        }
        return -1;
    }

    /// <summary>
    /// Empty pieces are dropped, so "10,20,," gives [10, 20]. Each remaining piece goes straight to
    /// int.Parse, and a non-numeric piece throws FormatException.
    /// </summary>
    private List<int> ReadCostList(string strArr)
    {
        string[] buff = strArr.Split(new char[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries);
        List<int> costNumbers = new List<int>();
        for (int i = 0; i < buff.Length; i++)
        {
            costNumbers.Add(int.Parse(buff[i]));
        }
        return costNumbers;
    }
}
