/*
 * Holds the diamond cost of recasting equipment of one quality. It is built either from a two-cell
 * row (quality, then diamond) or from an EquipRecastTD record.
 */
using UnityEngine;

/// <summary>
/// 装备重铸数据
/// </summary>
public class EquipRecastData
{
    public readonly eItemQuality quality;       //品质
    public readonly int diamond;                //重铸行灵

    public EquipRecastData(string[] cells)
    {
        int count = 0;
        quality = (eItemQuality)(int.Parse(MethodTools.ParseReadEmpty(cells[count++])));
        diamond = int.Parse(MethodTools.ParseReadEmpty(cells[count++]));
    }

    public EquipRecastData(EquipRecastTD td)
    {
        quality = (eItemQuality)td.Quality;
        diamond = td.Diamond;
    }
}
