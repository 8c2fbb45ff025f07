/*
 * Copies one normal shop table row into public fields for the mall, renaming as it goes: the
 * Before column becomes forwardId and Value becomes itemValue. No values are checked or converted.
 */
using System;
using UnityEngine;

/// <summary>
/// 功能
/// </summary>
public class MallFunction {
    public int id;
    public string itemName = string.Empty;
    public string itemExplain = string.Empty;
    public int type;
    public int itemValue;
    public int skillId;
    public int itemDiamond;
    public int forwardId;
    public int pageIndex;

    public MallFunction(NormalShopTD td) {
        this.id = td.Id;
        this.itemName = td.Name;
        this.itemExplain = td.Description;
        this.type = td.Type;
        this.itemValue = td.Value;
        this.skillId = td.SkillId;
        this.itemDiamond = td.Diamond;
        this.forwardId = td.Before;
        this.pageIndex = td.PageIndex;
    }
}
