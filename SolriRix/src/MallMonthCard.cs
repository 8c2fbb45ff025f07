/*
 * Copies one card table row into public fields. The Rmb column becomes itemCost, and DurationDays
 * is stored as given, with no conversion.
 */
using UnityEngine;

/// <summary>
/// 月卡
/// </summary>
public class MallMonthCard {
    public int id;
    public string itemName = string.Empty;
    public string itemExplain = string.Empty;
    public int itemCost;
    public int durationDays;
    public int itemDiamond;

    public MallMonthCard(CardTD td) {
        this.id = td.Id;
        this.itemName = td.Name;
        this.itemExplain = td.Description;
        this.itemCost = td.Rmb;
        this.durationDays = td.DurationDays;
        this.itemDiamond = td.Diamond;
    }
}
