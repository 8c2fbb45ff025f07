/// <summary>
/// 宝石数据
/// </summary>
public class GemData : ItemDataBase
{
    public readonly int level;              //宝石等级
    public readonly int color;              //宝石颜色
    public readonly int compositeNumber;    //合成消耗数量
    public readonly int compositeGemId;     //可合成的宝石Id
    public readonly int compositeGold;      //合成消耗的金币
    public readonly int removeGemGold;      //镶嵌消耗的金币

    //攻击部分属性
    public readonly int atkAttrId;      //属性Id
    public readonly int atkAttr;        //属性值

    //防御部分属性
    public readonly int defAttrId;      //属性Id
    public readonly int defAttr;        //属性值

    //生命部分属性
    public readonly int hpAttrId;       //属性Id
    public readonly int hpAttr;         //属性值

    /// <summary>
    /// Gems take the shared item properties from GemTD but are given quality None and IsCanUse
    /// false regardless of the table. The attack, defense and life parts each pair an attribute id
    /// with its value. compositeNumber, compositeGold and compositeGemId hold the table's synthesis
    /// count, its gold cost and the id of the resulting gem.
    /// </summary>
    public GemData(GemTD td)
    {
        Id = td.Id;
        ItemName = td.Name;
        IconName = td.Icon;
        Quality = eItemQuality.None;
        Type = (eItemType)td.Type;
        level = td.Level;
        color = td.Color;

        IsCanSell = td.CanSell;
        SellMoney = td.SellGold;

        compositeNumber = td.NumberOfSynthetic;
        compositeGemId = td.NextId;
        compositeGold = td.GoldOfSynthetic;
        removeGemGold = td.GoldOfRemove;

        atkAttrId = td.AttrOfAttackPart;
        atkAttr = td.ValueOfAttackPart;

        defAttrId = td.AttrOfDefensePart;
        defAttr = td.ValueOfDefensePart;

        hpAttrId = td.AttrOfLifePart;
        hpAttr = td.ValueOfLiftPart;
        IsCanUse = false;
    }
}
