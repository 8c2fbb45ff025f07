/*
 * Fills an item detail panel. Based on ItemType it shows one of three sub-panels (equipment, gem
 * or plain item), or the no-info object when the item is null. Widgets are bound by path in
 * BindComponent and must exist before Init or any data call. Equipment goes through
 * SetEquipAttribute, which fills fixed slots of the aligned attribute list, then re-aligns it and
 * resets the scroll view. A power arrow then compares the item against the equip worn in that
 * position or one the caller passes in. The Format methods build colored NGUI markup from
 * localized formats and attribute table names.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Text;
using S1;

public class ItemInfoComponent : UIComponent
{
    public GameIcon gi_Icon;
    public UILabel lab_Name;
    public GameObject equipAttr;
    public UILabel lab_equipLevel;
    public UILabel lab_equipJob;
    public UILabel lab_equipPosition;
    public UILabel lab_EquipPower;
    public UISprite sp_PowerDenote;
    public UIScrollView sv_EquipScrollView;
    public NGUIWidgetAlign nwa_EquipAttrList;
    public GameObject go_tag;
    public GameObject gemAttr;
    public NGUIWidgetAlign nwa_GemAttrList;
    public GameObject itemAttr;
    public UILabel lab_item_desc;
    public GameObject go_NoneInfo;
    public GameObject go_ShowInfo;
    /// <summary>
    /// All paths are relative to this transform; the equipment, gem and item sub-panels sit under
    /// equipAttribute, which is also go_ShowInfo, so hiding it hides all three.
    /// </summary>
    public override void BindComponent()
    {
        QUtil.FindTo<GameIcon>(transform, "equipAttribute/GameIcon", ref gi_Icon);
        QUtil.FindTo<UILabel>(transform, "equipAttribute/lab_name", ref lab_Name);
        QUtil.FindTo(transform, "equipAttribute/equip", ref equipAttr);
        QUtil.FindTo<UILabel>(transform, "equipAttribute/equip/lab_level", ref lab_equipLevel);
        QUtil.FindTo<UILabel>(transform, "equipAttribute/equip/lab_job", ref lab_equipJob);
        QUtil.FindTo<UILabel>(transform, "equipAttribute/equip/lab_position", ref lab_equipPosition);
        QUtil.FindTo<UILabel>(transform, "equipAttribute/equip/equipCC/Label", ref lab_EquipPower);
        QUtil.FindTo<UISprite>(transform, "equipAttribute/equip/equipCC/sp_denote", ref sp_PowerDenote);
        QUtil.FindTo<UIScrollView>(transform, "equipAttribute/equip/Scroll View", ref sv_EquipScrollView);
        QUtil.FindTo<NGUIWidgetAlign>(transform, "equipAttribute/equip/Scroll View/AttributeList", ref nwa_EquipAttrList);
        QUtil.FindTo(transform, "equipAttribute/equip/tag", ref go_tag);
        QUtil.FindTo(transform, "equipAttribute/gem", ref gemAttr);
        QUtil.FindTo<NGUIWidgetAlign>(transform, "equipAttribute/gem/AttributeList", ref nwa_GemAttrList);
        QUtil.FindTo(transform, "equipAttribute/item", ref itemAttr);
        QUtil.FindTo<UILabel>(transform, "equipAttribute/item/lab_desc", ref lab_item_desc);
        QUtil.FindTo(transform, "lab_NoneInfo", ref go_NoneInfo);
        QUtil.FindTo(transform, "equipAttribute", ref go_ShowInfo);
    }
    /// <summary>
    /// Slots 0, 5 and 7 are the labels SetEquipAttribute later fills with base, appended and suit
    /// text; they get 10 units of line spacing and the list 10 units of padding.
    /// </summary>
    public override void Init()
    {
        nwa_EquipAttrList.padding = 10;
        nwa_EquipAttrList.GetWidget<UILabel>(0).spacingY = 10;
        nwa_EquipAttrList.GetWidget<UILabel>(5).spacingY = 10;
        nwa_EquipAttrList.GetWidget<UILabel>(7).spacingY = 10;
    }
    /// <summary>
    /// Toggles the first three children of this transform by order, so it needs at least three
    /// children in that order.
    /// </summary>
    public void SetBackground(bool isShow)
    {
        for (int i = 0; i < 3; i++)
        {
            transform.GetChild(i).gameObject.SetActive(isShow);
        }
    }
    public void SetData(ItemBase item)
    {
        if(item == null)
        {
            ShowInfoPanel(false);
            return;
        }
        ShowInfoPanel(true);
        // Weapon, off-hand and armor types go to the equipment panel as Equip, Gem to the gem
        // panel, and every other type to the plain item panel; each cast uses as, so the object
        // must really be of that class.
        switch (item.ItemType)
        {
            case eItemType.Long_Bow:
            case eItemType.Short_Bow:
            case eItemType.Long_Staff:
            case eItemType.Short_Staff:
            case eItemType.Long_Dagger:
            case eItemType.Short_Dagger:
            case eItemType.Dorlach:
            case eItemType.Grimoire:
            case eItemType.DemonicFigurine:
            case eItemType.Shield:
            case eItemType.Belt:
            case eItemType.Ring:
            case eItemType.Helmet:
            case eItemType.Clothes:
            case eItemType.Trouser:
            case eItemType.Shoe:
            case eItemType.Necklace:
            case eItemType.Wrister:
                ShowEquipAttribute(item as Equip);
                break;
            case eItemType.Gem:
                GemAttributePanel(item as Item);
                break;
            default:
                ShowItemAttribute(item as Item);
                break;
        }
    }
    public void ShowEmptyPanel()
    {
        ShowInfoPanel(false);
    }
    void ShowInfoPanel(bool active)
    {
        go_ShowInfo.SetActive(active);
        go_NoneInfo.SetActive(!active);
    }
    /// <summary>
    /// The icon is set even without ItemData for the id; in that case the sub-panels and name keep
    /// their previous state.
    /// </summary>
    void ShowItemAttribute(Item item)
    {
        GameUIExtend.SetItem(gi_Icon, item);
        ItemData data = Singleton<ItemMgr>.Instance.GetItemDataById(item.itemId);
        if (data != null)
        {
            itemAttr.SetActive(true);
            gemAttr.SetActive(false);
            equipAttr.SetActive(false);
            lab_Name.text = GameString.SetQualityColor(data.ItemName, data.Quality);
            lab_item_desc.text = GameString.SetStringColor(data.describe, GameString.eColor.AttrName);
        }
    }
    /// <summary>
    /// Gem names use orange quality color whatever the table says. The three stat lines go to gem
    /// list slots 2, 5 and 8, each formatted as a percent when the attribute's isPercent is set.
    /// </summary>
    void GemAttributePanel(Item gem)
    {
        GameUIExtend.SetItem(gi_Icon, gem);
        GemData data = Singleton<ItemMgr>.Instance.GetGemDataById(gem.itemId);
        if (data != null)
        {
            itemAttr.SetActive(false);
            gemAttr.SetActive(true);
            equipAttr.SetActive(false);
            lab_Name.text = GameString.SetQualityColor(data.ItemName, eItemQuality.Orange);
            AttributeData attr = Singleton<AttributeLibraryMgr>.Instance.GetAttributeDataById(data.atkAttrId);
            nwa_GemAttrList.GetWidget<UILabel>(2).text = FormatSingleAttribute(attr.name, Equip.AttributeValueToString(data.atkAttr, attr.isPercent));
            attr = Singleton<AttributeLibraryMgr>.Instance.GetAttributeDataById(data.defAttrId);
            nwa_GemAttrList.GetWidget<UILabel>(5).text = FormatSingleAttribute(attr.name, Equip.AttributeValueToString(data.defAttr, attr.isPercent));
            attr = Singleton<AttributeLibraryMgr>.Instance.GetAttributeDataById(data.hpAttrId);
            nwa_GemAttrList.GetWidget<UILabel>(8).text = FormatSingleAttribute(attr.name, Equip.AttributeValueToString(data.hpAttr, attr.isPercent));
        }
    }

    void SetEquipAttribute(Equip equip)
    {
        itemAttr.SetActive(false);
        gemAttr.SetActive(false);
        equipAttr.SetActive(true);
        GameUIExtend.SetItem(gi_Icon, equip);
        EquipData equipData = equip.GetEquipData();
        lab_Name.text = GameString.SetQualityColor(equipData.ItemName, equipData.Quality);

        string nameColor = GameString.GetHexColor(GameString.eColor.AttrName);
        string valueColor = GameString.GetHexColor(GameString.eColor.AttrValue);

        // The level line uses the append format with a literal LV. as its name; the job line
        // localizes key job_ plus the career value, so career 2 reads job_2.
        GameUIExtend.TextLocalize(lab_equipLevel, "equipAppendAttrFormat", nameColor, "LV.", valueColor, equip.Level.ToString());
        GameUIExtend.TextLocalize(lab_equipJob, "equipBaseAttrFormat", nameColor, GameCenter.LocalizeManager.Get("job"), valueColor, GameCenter.LocalizeManager.Get(string.Format("job_{0}", equipData.career.ToString())));
        // The position name comes from the attribute table, using the position's enum value as the
        // attribute id.
        GameUIExtend.TextLocalize(lab_equipPosition, "equipBaseAttrFormat", nameColor, GameCenter.LocalizeManager.Get("equipPosition"), valueColor, Singleton<AttributeLibraryMgr>.Instance.GetAttributeDataById((int)equip.Position).name);

        // Order matters: FormatBaseAttribute treats index 0 as the base value and wraps its name
        // in the equipBaseAttr format; float and special values follow with plain names.
        List<Equip.EquipAttribute> attrs = new List<Equip.EquipAttribute>();
        attrs.Add (equip.BaseValue);
        attrs.Add (equip.FloatValue);
        attrs.AddRange (equip.SpecialAttributes);

        nwa_EquipAttrList.GetWidget<UILabel>(0).text = FormatBaseAttribute(attrs);

        if (equip.punchNumber > 0)
        {
            // Socket i is shown in list slot 2 + i; sockets up to slotCeiling are visited and
            // those at or past punchNumber are hidden, so slotCeiling 3 with punchNumber 2 shows
            // slots 2 and 3 and hides slot 4.
            for (int i = 0; i < equipData.slotCeiling; i++)
            {
                Transform trans = nwa_EquipAttrList.Get(2 + i).transform;
                if (i < equip.punchNumber)
                {
                    GameIcon icon = trans.GetComponent<GameIcon>();
                    // A gem is matched by socket index in key; value holds the gem id looked up in
                    // the gem table.
                    KIVIStruct kiv = equip.gems.Find(g => g.key == i);
                    if (kiv != null)
                    {
                        GemData data = Singleton<ItemMgr>.Instance.GetGemDataById(kiv.value);
                        icon.SetIcon(eIconType.item, data.IconName);
                        icon.SetName(FormatGemAttrbute(equip, data));
                    }
                    else
                    {
                        icon.SetEmptyIcon();
                        // An empty punched socket shows a blank icon and the noInlay text in gray.
                        icon.SetName(GameString.SetStringColor(GameCenter.LocalizeManager.Get("noInlay"), GameString.eColor.SUIT_Gray));
                    }
                    trans.gameObject.SetActive(true);
                }
                else
                {
                    trans.gameObject.SetActive(false);
                }
            }
            // Widget 4 is set after the loop so it shows only when a third socket exists and is
            // punched.
            nwa_EquipAttrList.SetWidgetActive(4, equip.punchNumber > 2 && equipData.slotCeiling > 2);
        }
        else
        {
            // With no punched sockets, slots 2 to 4 are all hidden, whatever slotCeiling is.
            nwa_EquipAttrList.SetWidgetActive(2, false);
            nwa_EquipAttrList.SetWidgetActive(3, false);
            nwa_EquipAttrList.SetWidgetActive(4, false);
        }

        if (equip.appendProps.Count > 0)
        {
            nwa_EquipAttrList.GetWidget<UILabel>(5).text = FormatAppendAttribute(equip.appendProps);
            nwa_EquipAttrList.SetWidgetActive(5, true);
        }
        else
        {
            nwa_EquipAttrList.SetWidgetActive(5, false);
        }

        // Slot 6 is shown and hidden together with slot 7, which carries the suit text.
        if (equipData.suitId > 0)
        {
            nwa_EquipAttrList.GetWidget<UILabel>(7).text = FormatSuitAttribute(equipData.suitId, equip.Level);
            nwa_EquipAttrList.SetWidgetActive(6, true);
            nwa_EquipAttrList.SetWidgetActive(7, true);
        }
        else
        {
            nwa_EquipAttrList.SetWidgetActive(6, false);
            nwa_EquipAttrList.SetWidgetActive(7, false);
        }

        // Align runs after every visibility change so hidden rows collapse; ResetPosition then
        // moves the scroll view back to its start for the new content.
        nwa_EquipAttrList.Align();
        sv_EquipScrollView.ResetPosition();
        GameUIExtend.TextLocalize(lab_EquipPower, "equipPower{0}", equip.Power.ToString());
    }

    /// <summary>
    /// Compares against whatever the player wears in the same position, and hides the compare tag.
    /// </summary>
    void ShowEquipAttribute(Equip equip)
    {
        SetEquipAttribute(equip);
        PowerDenoteCompare(equip, GameClient.Instance.Equip.GetEquip(equip.Position));
        go_tag.SetActive(false);
    }

    /// <summary>
    /// The caller supplies the comparison equip here, and the tag is shown.
    /// </summary>
    public void ShowEquipCompare(Equip equip, Equip compareEquip)
    {
        if (equip == null)
        {
            ShowInfoPanel(false);
            return;
        }
        else
        {
            ShowInfoPanel(true);
        }
        SetEquipAttribute(equip);
        PowerDenoteCompare(equip, compareEquip);
        go_tag.SetActive(true);
    }

    /// <summary>
    /// With nothing to compare or equal power, the marker is made transparent rather than
    /// deactivated. Higher power gives an unflipped white arrow and lower a flipped red one, so 120
    /// against 100 shows white.
    /// </summary>
    private void PowerDenoteCompare(Equip equip, Equip compareEquip)
    {
        if (compareEquip != null && compareEquip.Power != equip.Power)
        {
            if (equip.Power > compareEquip.Power)
            {
                sp_PowerDenote.flip = UIBasicSprite.Flip.Nothing;
                sp_PowerDenote.color = Color.white;
            }
            else
            {
                sp_PowerDenote.flip = UIBasicSprite.Flip.Horizontally;
                sp_PowerDenote.color = Color.red;
            }

            sp_PowerDenote.alpha = 1.0f;
        }
        else
        {
            sp_PowerDenote.alpha = 0.0f;
        }
    }
    #region 格式化属性
    /// <summary>
    /// Picks the gem stat that fits the slot: attack for weapons, off-hands, rings, necklaces and
    /// wrist pieces, defense for helmet, clothes and shoes, HP for belt and trousers. Any other
    /// type keeps id 0 and value 0 for the lookup.
    /// </summary>
    private string FormatGemAttrbute(Equip equip, GemData gem)
    {
        int id = 0;
        int val = 0;
        switch (equip.ItemType)
        {
            case eItemType.Long_Bow:
            case eItemType.Short_Bow:
            case eItemType.Long_Staff:
            case eItemType.Short_Staff:
            case eItemType.Long_Dagger:
            case eItemType.Short_Dagger:
            case eItemType.Dorlach:
            case eItemType.Grimoire:
            case eItemType.DemonicFigurine:
            case eItemType.Shield:
            case eItemType.Ring:
            case eItemType.Necklace:
            case eItemType.Wrister:
                id = gem.atkAttrId;
                val = gem.atkAttr;
                break;
            case eItemType.Helmet:
            case eItemType.Clothes:
            case eItemType.Shoe:
                id = gem.defAttrId;
                val = gem.defAttr;
                break;
            case eItemType.Belt:
            case eItemType.Trouser:
                id = gem.hpAttrId;
                val = gem.hpAttr;
                break;
        }
        AttributeData data = Singleton<AttributeLibraryMgr>.Instance.GetAttributeDataById(id);
        return FormatSingleAttribute(data.name, Equip.AttributeValueToString(val, data.isPercent));
    }
    /// <summary>
    /// Null or zero entries are skipped; the base prefix is tied to index 0 of the list, so if the
    /// base value is zero no line gets it. AppendLine's final newline is trimmed.
    /// </summary>
    private string FormatBaseAttribute(List<Equip.EquipAttribute> attrs)
    {
        StringBuilder sb = new StringBuilder();
        LocalizeManager localizeManager = GameCenter.LocalizeManager;
        for (int i = 0; i < attrs.Count; i++)
        {
            if (attrs[i] == null || attrs[i].value == 0)
                continue;
            AttributeData data = Singleton<AttributeLibraryMgr>.Instance.GetAttributeDataById(attrs[i].id);
            if (data != null)
            {
                string name;
                if (i == 0)
                    name = localizeManager.GetFormat("equipBaseAttr", data.name);
                else
                    name = data.name;
                sb.AppendLine(FormatSingleAttribute(name, Equip.AttributeValueToString(attrs[i].value, data.isPercent)));
            }
        }
        return sb.ToString().TrimEnd();
    }
    /// <summary>
    /// Skill entries take their name from the skill factory and never show as percent; other
    /// entries use the attribute table. An unknown id is logged and left out of the text.
    /// </summary>
    private string FormatAppendAttribute(List<Equip.EquipAppendAttribute> attrs)
    {
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < attrs.Count; i++)
        {
            Equip.EquipAppendAttribute attr = attrs[i];
            if (attr.isSkill)
            {
                BattleSkillFactory factory = BattleSkillManager.Instance.GetFactoryById(attr.id);
                if (factory != null)
                {
                    sb.AppendLine(FormatSingleAttribute(factory.m_Desc.Name, Equip.AttributeValueToString(attr.value, false)));
                }
                else
                {
                    Debugger.LogError("没有这个技能属性!");
                }
            }
            else
            {
                AttributeData data = Singleton<AttributeLibraryMgr>.Instance.GetAttributeDataById(attr.id);
                if (data != null)
                {
                    sb.AppendLine(FormatSingleAttribute(data.name, Equip.AttributeValueToString(attr.value, data.isPercent)));
                }
                else
                {
                    Debugger.LogError("没有这个基础属性!");
                }
            }
        }
        return sb.ToString().TrimEnd();
    }
    private string FormatSingleAttribute(string name, string value)
    {
        // equipAppendAttrFormat takes four arguments in this order: name color, name, value color,
        // value.
        return string.Format(GameCenter.LocalizeManager.Get("equipAppendAttrFormat"),
                                                            GameString.GetHexColor(GameString.eColor.AttrName), name,
                                                            GameString.GetHexColor(GameString.eColor.AttrValue), value);
    }
    // 拿到该装备已穿戴配件数量，查表得到相应属性值对应装备等级
    private string FormatSuitAttribute(int suitId, int equipLevel)
    {
        // A piece counts only when GameClient.Instance.Equip finds that equipment id at exactly
        // equipLevel; the header then reads like SuitName(2/5).
        SuitData data = Singleton<ItemMgr>.Instance.GetSuitDataById(suitId);
        if (data == null)
        {
            return string.Empty;
        }
        StringBuilder sb = new StringBuilder();

        List<int> suitEquips = new List<int>();
        for (int i = 0; i < data.suitEquipIds.Count; i++)
        {
            int equipId = data.suitEquipIds[i];
            Equip equip = GameClient.Instance.Equip.Find(equipId);
            if (equip != null && equip.Level == equipLevel)
            {
                suitEquips.Add(equipId);
            }
        }
        string header = string.Format("{0}({1}/{2})", data.suitName, suitEquips.Count.ToString(), data.suitEquipIds.Count.ToString());
        sb.AppendLine(GameString.SetStringColor(header, GameString.eColor.SUIT_Green));

        // Piece names are listed by position, green if counted and gray otherwise, separated by
        // spaces and ended with CRLF.
        for (int i = 0; i < data.suitEquipIds.Count; i++)
        {
            EquipData equip = Singleton<ItemMgr>.Instance.GetEquipDataById(data.suitEquipIds[i]);
            if (equip != null)
            {
                AttributeData attr = Singleton<AttributeLibraryMgr>.Instance.GetAttributeDataById((int)equip.position);
                if (suitEquips.Contains(data.suitEquipIds[i]))
                {
                    sb.Append(GameString.SetStringColor(attr.name, GameString.eColor.SUIT_Green));
                }
                else
                {
                    sb.Append(GameString.SetStringColor(attr.name, GameString.eColor.SUIT_Gray));
                }
                sb.Append(' ');
            }
        }
        sb.Append("\r\n");
        // An effect turns green once the counted pieces reach its triggerNumber, so 3 counted
        // pieces light triggers 2 and 3 but not 4. Skill effects show the skill description;
        // attribute effects show the value for equipLevel.
        for (int i = 0; i < data.suitEffects.Count; i++)
        {
            SuitData.SuitEffectData suit = data.suitEffects[i];
            string tip = string.Format("-------{0}件套装效果-------", suit.triggerNumber.ToString());
            sb.AppendLine(GameString.SetStringColor(tip, GameString.eColor.SUIT_Green));
            string effectText = string.Empty;
            if (suit.suitEffectType == (int)suitEffectType.SuitEffectSkill)
            {
                SkillPropLibraryTD skillData = Singleton<AttributeLibraryMgr>.Instance.GetSkillAttributeById(suit.suitEffectId);
                effectText = skillData.Describe;
            }
            else
            {
                AttributeLibraryData attrLib = Singleton<AttributeLibraryMgr>.Instance.GetSuitAttributeById(suit.suitEffectId);
                AttributeData attrData = Singleton<AttributeLibraryMgr>.Instance.GetAttributeDataById(attrLib.attributeId);
                effectText = GameCenter.LocalizeManager.GetFormat("format{0} {1}", attrData.name, Equip.AttributeValueToString(attrLib.GetLevelValue(equipLevel), attrData.isPercent));
            }
            if (suitEquips.Count >= suit.triggerNumber)
            {
                sb.AppendLine(GameString.SetStringColor(effectText, GameString.eColor.SUIT_Green));
            }
            else
            {
                sb.AppendLine(GameString.SetStringColor(effectText, GameString.eColor.SUIT_Gray));
            }
        }
        // Keeps the trailing newline, unlike the other formatters, which trim it.
        return sb.ToString();
    }
    #endregion
}
