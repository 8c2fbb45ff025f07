/*
 * Copies one item shop table row into public fields. The Number column becomes itemValue, and
 * ItemId is kept as itemId, with no conversion.
 */
using UnityEngine;

/// <summary>
/// 道具
/// </summary>
public class MallProp {
    public int id;
    public string itemName = string.Empty;
    public string itemExplain = string.Empty;
    public int itemId;
    public int itemValue;
    public int itemDiamond;

    public MallProp(ItemShopTD td) {
        this.id = td.Id;
        this.itemName = td.Name;
        this.itemExplain = td.Description;
        this.itemId = td.ItemId;
        this.itemValue = td.Number;
        this.itemDiamond = td.Diamond;
    }
}
