/*
 * Client-side equipment built from a server equipment message. The constructor reads static equip
 * data and attribute-library values for the item's level. It merges appended attributes and skills
 * into one id-sorted list and sorts the gems by key. The action methods only send requests through
 * MessagesSend, using the equipment's id or slot and its container; they change no local field.
 */
using S1;
using System;
using System.Collections.Generic;
using System.Text;

public class Equip : ItemBase {
    private eEquipPosition position;
    private int level;
    private EquipAttribute baseValue;
    private EquipAttribute floatValue;
    private List<EquipAttribute> specialAttributes;
    private int power;
    public readonly List<EquipAppendAttribute> appendProps;
    public readonly int punchNumber;
    public readonly List<KIVIStruct> gems;

    public Equip(SCPlayerEquip scEquip) : base(scEquip.id, scEquip.itemId, 1, scEquip.containerType) {
        var data = Singleton<ItemMgr>.Instance.GetEquipDataById(scEquip.itemId);
        this.position = data.position;
        level = scEquip.level;
        power = scEquip.fightingCapacity;

        floatValue = new EquipAttribute(111/*浮动值为111号属性*/, scEquip.proRange);

        // Must run after level is assigned, because ReadBaseAttibute uses level to pick the value;
        // the special attributes below depend on it the same way.
        baseValue = ReadBaseAttibute(data.basePropId);

        specialAttributes = new List<EquipAttribute>();
        for (int i = 0; i < data.specialPropIds.Count; i++) {
            specialAttributes.Add(ReadBaseAttibute(data.specialPropIds[i]));
        }

        appendProps = new List<EquipAppendAttribute>();
        //追加属性和追加技能
        for (int i = 0; i < scEquip.attrs.Count; i++) {//添加追加属性
            var attr = scEquip.attrs[i];
            appendProps.Add(new EquipAppendAttribute(false, attr.key, attr.value));
        }
        for (int i = 0; i < scEquip.skills.Count; i++) {//添加追加技能
            var skill = scEquip.skills[i];
            appendProps.Add(new EquipAppendAttribute(true, skill.key, skill.value));
        }
        // The sort uses id alone, so attributes and skills are interleaved. When two entries share
        // an id, List.Sort does not keep their original order.
        appendProps.Sort((EquipAppendAttribute x, EquipAppendAttribute y) => { return x.id.CompareTo(y.id); });

        punchNumber = scEquip.punchNumber;

        // Keeps the message's own list object and sorts it in place, so the message's gem list is
        // reordered as well.
        gems = scEquip.gems;
        gems.Sort((KIVIStruct x, KIVIStruct y) => { return x.key.CompareTo(y.key); });
    }

    public eEquipPosition Position {
        get { return position; }
    }

    public int Level {
        get { return level; }
    }

    public EquipAttribute BaseValue {
        get { return baseValue; }
    }

    public EquipAttribute FloatValue {
        get { return floatValue; }
    }

    public List<EquipAttribute> SpecialAttributes {
        get { return specialAttributes; }
    }

    /// <summary>
    /// 装备战斗力
    /// </summary>
    public int Power {
        get { return power; }
    }

    /// <summary>
    /// Looks up the library entry and pairs its attribute id with the value for the current level.
    /// An unknown id throws, so one bad base or special id makes the whole constructor fail.
    /// </summary>
    private EquipAttribute ReadBaseAttibute(int id) {
        var data = Singleton<AttributeLibraryMgr>.Instance.GetBaseAttributeById(id);
        if (data != null) {
            return new EquipAttribute(data.attributeId, data.GetLevelValue(level));
        }
        else {
            throw new Exception("基础属性id不存在");
        }
    }

    /// <summary>
    /// 通过数值和类型返回属性字符串
    /// </summary>
    public static string AttributeValueToString(int value, bool isPercent, bool notPlus = false) {
        // Percent values are stored in hundredths: 1550 with isPercent gives "+15.5%" and -20
        // gives "-0.2%". A plus sign is added only for positive values when notPlus is false, so
        // zero has no sign.
        StringBuilder sb = new StringBuilder();
        if (!notPlus && value > 0) {
            sb.Append('+');
        }
        if (isPercent) {
            sb.Append((value / 100f).ToString("G"));
            sb.Append('%');
        }
        else {
            sb.Append(value.ToString());
        }
        return sb.ToString();
    }

    public EquipData GetEquipData() {
        return Singleton<ItemMgr>.Instance.GetEquipDataById(this.itemId);
    }


    /// <summary>
    /// Unlike ItemBase.Use, this sends the wear request without checking usability or count, then
    /// plays the equip sound.
    /// </summary>
    public override void Use(int number = 1) {
        MessagesSend.WearEquip(id);

        //播放音效
        Singleton<SoundMgr>.Instance.PlaySound(SoundMgr.eSoundType.UseEquip);
    }

    /// <summary>
    /// 脱装备
    /// </summary>
    public void Unload() {
        // The equipment is identified by its slot, cast to int, and not by its item id.
        MessagesSend.UndressEquip((int)position);
    }

    public void AttributeRecast(EquipAppendAttribute attr) {
        MessagesSend.EquipRcast(id, attr.id, attr.isSkill, containerType);
        string name = GetAttributeName(attr.id, attr.isSkill);
    }

    public void AttributClear(EquipAppendAttribute attr, bool advanced = false) {
        MessagesSend.EquipClear(id, attr.id, attr.isSkill, advanced, containerType);
        string name = GetAttributeName(attr.id, attr.isSkill);
    }

    /// <summary>
    /// Skill names come from BattleSkillManager's skill description table; attribute names come
    /// from the attribute library.
    /// </summary>
    private static string GetAttributeName(int attrId, bool isSkill) {
        if (isSkill) {
            return BattleSkillManager.Instance.SkillDesc[attrId].Name;
        }
        else {
            return Singleton<AttributeLibraryMgr>.Instance.GetAttributeDataById(attrId).name;
        }
    }

    /// <summary>
    /// 强化装备
    /// </summary>
    /// <param name="retain">注入元素珠子</param>
    public void EquipUpgrade(bool retain) {
        MessagesSend.EquipUpgrade(id, retain);
    }

    /// <summary>
    /// Here position is the gem socket index sent to the server, and it hides the equipment slot
    /// field of the same name.
    /// </summary>
    public void GemInlay(int position, int gemId) {
        MessagesSend.GemInlayToEquip(id, containerType, position, gemId);
        ItemDataBase item = Singleton<ItemMgr>.Instance.GetBaseData(gemId);
    }

    public void GemDemount(int position) {
        MessagesSend.GemDemount(id, containerType, position);
    }

    public void EquipPunch() {
        MessagesSend.EquipPunch(id, containerType);
    }

    /// <summary>
    /// 内部类存储基础属性id和value
    /// </summary>
    public class EquipAttribute {
        public readonly int id;
        public int value;

        public EquipAttribute(int id, int value) {
            this.id = id;
            this.value = value;
        }
    }

    /// <summary>
    /// 记录装备的追加技能和属性
    /// </summary>
    public class EquipAppendAttribute : EquipAttribute {
        public readonly bool isSkill;

        public EquipAppendAttribute(bool isSkill, int id, int value) : base(id, value) {
            this.isSkill = isSkill;
        }
    }
}
