/*
 * Copies one recharge table row into public fields for the mall catalog.
 */
using UnityEngine;

/// <summary>
/// 充值
/// </summary>
public class MallRecharge {
    public int id;
    public string itemName = string.Empty;
    public string itemExplain = string.Empty;
    public string itemAdditionalExplain = string.Empty;
    public int isDouble = 0;
    public int itemCost;
    public int itemDiamond;
    public int itemAdditionalDiamond;
    public string iconName;

    public MallRecharge(RechargeTD td) {
        this.id = td.Id;
        this.itemName = td.Name;
        this.itemExplain = td.Firstdescription;
        this.itemAdditionalExplain = td.Seconddescription;
        // The boolean FirstDouble is stored as an int flag: 1 for true, 0 for false.
        this.isDouble = td.FirstDouble ? 1 : 0;
        this.itemCost = td.Rmb;
        this.itemDiamond = td.Diamond;
        // The Addtionalpay column becomes itemAdditionalDiamond.
        this.itemAdditionalDiamond = td.Addtionalpay;
        this.iconName = td.Icon;
    }
}
