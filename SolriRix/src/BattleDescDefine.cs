using System;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 玩家描述
/// </summary>
public class PlayerDesc : RoleTableTD
{
    /// <summary>
    /// The attrs.
    /// </summary>
    public BattleAttrContainer Container;

    /// <summary>
    /// 模型预制体名
    /// </summary>
    public String PrefabModel = string.Empty;
    public String WeaponModel = string.Empty;

    /// <summary>
    /// The skills.
    /// </summary>
    public List<int> list_Skills = new List<int>();

    /// <summary>
    /// The user data.
    /// </summary>
    public UserData userData;

    /// <summary>
    /// Initializes a new instance of the <see cref="PlayerDesc"/> class.
    /// </summary>
    /// <param name="td">Td.</param>
    public PlayerDesc(RoleTableTD td)
    {
        this.CloneTD(td);

        // Attributes
        // 1001:20,1010:1.1712,1011:1.9535,1012:2.8604
        string[] attributes= td.Attributes.Split(',');
        Container = new BattleAttrContainer(false);
        for (int i=0; i<attributes.Length; i++)
        {
            var strAttrId = attributes[i].Split(':')[0];
            var strAttrVal = attributes[i].Split(':')[1];
            int attrId = int.Parse(strAttrId);
            float attrVal = float.Parse(strAttrVal, System.Globalization.CultureInfo.InvariantCulture);
            // Values from the table are stored as they are. Percent attributes are scaled later in
            // UpdateModifierAttr.
            this.Container.GetAttr((BattleAttribute.AttrType)attrId).val = attrVal;
        }

        // Skills
        var str=td.Skills.Split(',');
        for (int i = 0; i < str.Length; i++)
        {
            int skillId = int.Parse(str[i]);
            this.list_Skills.Add(skillId);
        }


    }
}

/// <summary>
/// 怪物描述
/// </summary>
public class MonsterDesc : MonsterTD
{
    /// <summary>
    /// The current level.
    /// </summary>
    public int CurLevel;

    /// <summary>
    /// The type of the body.
    /// </summary>
    public MonsterBodyType BodyType;

    /// <summary>
    /// The attrs.
    /// </summary>
    public BattleAttrContainer Container;


    /// <summary>
    /// 模型预制体名
    /// </summary>
    public String PrefabModel = string.Empty;


    /// <summary>
    /// 辅助技能
    /// </summary>
    public int[] arr_SecondarySkill= new int[3];

    public MonsterDesc(MonsterTD td)
    {
        this.CloneTD(td);
        CurLevel = this.Level;
        BodyType = (MonsterBodyType)this.Shape;

        // 配置表填写3个技能，为层数2，3，4层开启额外技能
        arr_SecondarySkill[0] = Skill2;
        arr_SecondarySkill[1] = Skill3;
        arr_SecondarySkill[2] = Skill4;

         
    }

    public MonsterDesc(MonsterDesc desc)
    {
        // The Container is shared with the source descriptor, not copied, so changing one changes
        // both. CurLevel is not copied and starts at 0.
        this.CloneTD(desc);
        this.Container = desc.Container;
        this.PrefabModel = desc.PrefabModel;
        BodyType = (MonsterBodyType)this.Shape;

        // 配置表填写3个技能，为层数2，3，4层开启额外技能
        arr_SecondarySkill[0] = Skill2;
        arr_SecondarySkill[1] = Skill3;
        arr_SecondarySkill[2] = Skill4;

        
    }

}

/// <summary>
/// 召唤物类型描述
/// </summary>
public class SummonDesc : SummonTD
{
    /// <summary>
    /// The attrs.
    /// </summary>
    public BattleAttrContainer Container;

    /// <summary>
    /// The Second skill of the summon object.
    /// </summary>
    public int[] SecondSkills = new int[2];

    /// <summary>
    /// The special skill of the summon object.
    /// </summary>
    public int[] SpecialSkill = new int[2];

    /// <summary>
    /// The passive skill of the summon object.
    /// </summary>
    public int[] PassiveSkills = new int[2];

    public SummonDesc(SummonTD td)
    {
        this.CloneTD(td);
        // Only AttackSpeed and MoveSpeed are filled from the table row. Every other attribute
        // keeps the container's defaults.
        this.Container = new BattleAttrContainer(false);
        this.Container.GetAttr(BattleAttribute.AttrType.AttackSpeed).val = this.AttackSpeed;
        this.Container.GetAttr(BattleAttribute.AttrType.MoveSpeed).val = (float)this.MoveSpeed;

        // Table columns Skill2 to Skill7 are split into pairs: second, special and passive skills.
        this.SecondSkills[0] = Skill2;
        this.SecondSkills[1] = Skill3;
        this.SpecialSkill[0] = Skill4;
        this.SpecialSkill[1] = Skill5;
        this.PassiveSkills[0] = Skill6;
        this.PassiveSkills[1] = Skill7;
    }
}
