/*
 * Common base for item definitions. It keeps identity, display, quality, use, sale and price
 * values behind public getters with protected setters. EquipData, GemData and ItemData fill these
 * values in their constructors, so after construction only this class and its subclasses can
 * change them. The parameterless constructor leaves every value at its default until a subclass
 * assigns it.
 */
using UnityEngine;

public class ItemDataBase
{
    private int id;             //id
    private string itemName;    //物品名称
    private eItemType type;     //物品类型
    private string iconName;    //图标ascset资源名
    private eItemQuality quality;//品质类型
    private bool isCanUse;      //是否可以使用
    private bool isCanSell;     //是否可卖
    private int sellMoney;      //出售价格

    public ItemDataBase() { }

    public int Id
    {
        get { return id; }
        protected set { id = value; }
    }
    public string ItemName
    {
        get { return itemName; }
        protected set { itemName = value; }
    }
    public eItemType Type
    {
        get { return type; }
        protected set { type = value; }
    }
    public string IconName
    {
        get { return iconName; }
        protected set { iconName = value; }
    }
    public eItemQuality Quality
    {
        get { return quality; }
        protected set { quality = value; }
    }
    public bool IsCanUse
    {
        get { return isCanUse; }
        protected set { isCanUse = value; }
    }
    public bool IsCanSell
    {
        get { return isCanSell; }
        protected set { isCanSell = value; }
    }
    public int SellMoney
    {
        get { return sellMoney; }
        protected set { sellMoney = value; }
    }
}
