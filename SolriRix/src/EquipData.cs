/*
 * Builds a read-only equipment definition from an EquipTD row. The shared ItemDataBase properties
 * are filled through their protected setters, and the equipment-only fields are added alongside
 * them. Two text columns are parsed here: ResolveItems as an "id:count" pair and SpecialPropIds as
 * a comma list. Every equipment entry is marked usable.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 装备与防具类数据
/// </summary>
public class EquipData : ItemDataBase
{
    public readonly int career;                 //职业
    public readonly eEquipPosition position;    //位置
    public readonly int suitId;                 //套装id
    public readonly int resolveMoney;           //分解后获得的金钱
    public readonly int resolveItemId;          //分解后获得的材料id
    public readonly int resolveItemCount;       //分解后获得的材料数量
    public readonly int slotCeiling;            //可以镶嵌宝石的最大数量
    public readonly int basePropId;             //基础属性组id
    public readonly List<int> specialPropIds;   //特殊属性组id

    public EquipData(EquipTD td)
    {
        Id = td.Id;
        ItemName = td.Name;
        IconName = td.Icon;
        career = td.Career;
        Type = (eItemType)td.Type;
        position = (eEquipPosition)td.Position;
        Quality = (eItemQuality)td.Quality;
        suitId = td.SuitId;
        IsCanSell = td.CanSell;
        SellMoney = td.SellGold;
        resolveMoney = td.ResolveGold;

        // Only the first two parts of the split are read, so "3001:5" gives item 3001 with count
        // 5. A string without a colon leaves both resolve fields at 0.
        string[] buff = td.ResolveItems.Split(':');
        if (buff.Length > 1)
        {
            resolveItemId = int.Parse(MethodTools.ParseReadEmpty(buff[0]));
            resolveItemCount = int.Parse(MethodTools.ParseReadEmpty(buff[1]));
        }
        slotCeiling = td.PunchNumber;
        basePropId = td.BasePropId;
        // RemoveEmptyEntries drops empty pieces, so "12,15," becomes [12, 15] and an empty string
        // yields an empty list.
        string[] strArr = td.SpecialPropIds.Split(new char[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries);
        specialPropIds = new List<int>();
        for (int i = 0; i < strArr.Length; i++)
        {
            specialPropIds.Add(int.Parse(MethodTools.ParseReadEmpty(strArr[i])));
        }
        IsCanUse = true;
    }
}
