/*
 * Writes a character's battle attributes into eight labels of an aligned list. The groups are
 * primary stats, core combat values, damage modifiers, HP recovery, MP recovery, elemental damage,
 * elemental resistance, and a last label holding MagicEquipGetRate. Only odd slots 1 to 15 receive
 * text, and the even slots between them are not touched. FormatAttribute turns each attribute type
 * into one colored line, and RestartAlign lays the list out again once every label has changed.
 */
using System.Collections.Generic;
using System;
using System.Text;

public class RoleAttributeComponent : UIComponent {
    public NGUIWidgetAlign attributeList;
    public override void BindComponent()
    {
        QUtil.FindTo<NGUIWidgetAlign>(transform, "roleAttribute/Scroll View/AttributeList", ref attributeList);
    }
    public void SetData(BattleAttrContainer data)
    {
        attributeList.GetWidget<UILabel>(1).text = FormatAttribute(data,
            BattleAttribute.AttrType.Strength,
            BattleAttribute.AttrType.Dexterity,
            BattleAttribute.AttrType.Intelligence,
            BattleAttribute.AttrType.Endurance);
        attributeList.GetWidget<UILabel>(3).text = FormatAttribute(data,
            BattleAttribute.AttrType.MaxHP,
            BattleAttribute.AttrType.MaxMP,
            BattleAttribute.AttrType.IncreaseMaximumMP,
            BattleAttribute.AttrType.Damage,
            BattleAttribute.AttrType.AttackSpeed,
            BattleAttribute.AttrType.Armor,
            BattleAttribute.AttrType.HitValue,
            BattleAttribute.AttrType.DodgeValue,
            BattleAttribute.AttrType.BlockRate,
            BattleAttribute.AttrType.Block,
            BattleAttribute.AttrType.CriticalRate,
            BattleAttribute.AttrType.CriticalDamage);
        attributeList.GetWidget<UILabel>(5).text = FormatAttribute(data,
            BattleAttribute.AttrType.EnhancedDamage,
            BattleAttribute.AttrType.TrueDamage,
            BattleAttribute.AttrType.WeaponSpeed,
            BattleAttribute.AttrType.SummonWeaponSpeed,
            BattleAttribute.AttrType.ElementResistancePercent,
            BattleAttribute.AttrType.ReductionDamage,
            BattleAttribute.AttrType.ReductionDamagePercent,
            BattleAttribute.AttrType.BreakResistance);
        attributeList.GetWidget<UILabel>(7).text = FormatAttribute(data,
            BattleAttribute.AttrType.RestoreHPSec,
            BattleAttribute.AttrType.RestoreHPSecPercent,
            BattleAttribute.AttrType.HitRestoreHP,
            BattleAttribute.AttrType.KillRestoreHP,
            BattleAttribute.AttrType.HPSteal);
        attributeList.GetWidget<UILabel>(9).text = FormatAttribute(data,
            BattleAttribute.AttrType.RestoreMPSec,
            BattleAttribute.AttrType.RestoreMPSecPercent,
            BattleAttribute.AttrType.KillRestoreMP,
            BattleAttribute.AttrType.CriticalRestoreMP);
        attributeList.GetWidget<UILabel>(11).text = FormatAttribute(data,
            BattleAttribute.AttrType.IceDamage,
            BattleAttribute.AttrType.IceDamagePercent,
            BattleAttribute.AttrType.FireDamage,
            BattleAttribute.AttrType.FireDamagePercent,
            BattleAttribute.AttrType.ArcaneDamage,
            BattleAttribute.AttrType.ArcaneDamagePercent,
            BattleAttribute.AttrType.DarkDamage,
            BattleAttribute.AttrType.DarkDamagePercent);
        attributeList.GetWidget<UILabel>(13).text = FormatAttribute(data,
            BattleAttribute.AttrType.IceResistance,
            BattleAttribute.AttrType.IceResistancePercent,
            BattleAttribute.AttrType.FireResistance,
            BattleAttribute.AttrType.FireResistancePercent,
            BattleAttribute.AttrType.ArcaneResistance,
            BattleAttribute.AttrType.ArcaneResistancePercent,
            BattleAttribute.AttrType.DarkResistance,
            BattleAttribute.AttrType.DarkResistancePercent);
        attributeList.GetWidget<UILabel>(15).text = FormatAttribute(data,
            BattleAttribute.AttrType.MagicEquipGetRate);
        // Alignment runs once, after all eight labels hold their final text.
        attributeList.RestartAlign();
    }
    /// <summary>
    /// Attributes with no table entry are skipped. Percent values are multiplied by 100 and rounded
    /// to two decimals, so 0.1234 shows 12.34%; other values round to a whole number, so 7.6 shows
    /// 8.
    /// </summary>
    private string FormatAttribute(BattleAttrContainer data, params BattleAttribute.AttrType[] attrs)
    {
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < attrs.Length; i++)
        {
            int attr = (int)attrs[i];
            AttributeData attrData = Singleton<AttributeLibraryMgr>.Instance.GetAttributeDataById(attr);
            if (attrData != null)
            {
                string value = null;
                if (attrData.isPercent)
                {
                    double val = System.Math.Round((double)(data.GetAttr(attr).val * 100), 2);
                    value = string.Format("{0}%", val.ToString("G"));
                }
                else
                {
                    value = UnityEngine.Mathf.Round(data.GetAttr(attr).val).ToString();
                }

                // Each line puts the name in AttrName color, a space, then the value in AttrValue
                // color, with each color closed by [-] and the line ended with CRLF.
                sb.AppendFormat("[{0}][{1}][-] [{2}]{3}[-]\r\n",
                                    GameString.GetHexColor(GameString.eColor.AttrName), attrData.name,
                                        GameString.GetHexColor(GameString.eColor.AttrValue), value);
            }
        }
        // Drops the last line's two-character CRLF so the label has no empty trailing line.
        sb.Remove(sb.Length - 2, 2);
        return sb.ToString();
    }
}
