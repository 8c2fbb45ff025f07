/*
 * Turns the skill and buff tables into cached description objects and serves them through a
 * singleton that is created on first use. Skill rows become BattleSkillDesc entries, and each
 * entry yields a factory of its own m_SkillClass type the first time SkillFactorys is read. Buff
 * rows become BattleSkillBuffDesc entries that split their four effect slots into per-slot
 * dictionaries and a tag-to-float lookup. BattleSkillBuff instances pair one of those descriptions
 * with the skill that applied them. The manager also owns a lazily created SkillPool parent object
 * and answers skill cost, learnability and equipment-triggered cast requests.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Battle skill buff desc for read datatable
/// </summary>
public class BattleSkillBuffDesc  : BuffTableTD
{
    /// <summary>
    /// Bone on the actor where CreateEffect spawns and attaches the buff's visual effect.
    /// </summary>
    public NodePoint e_EffectPos;
    // 取值值表
    public Dictionary<string,float> dic_tagToValue = new Dictionary<string, float>();
    /// <summary>
    /// One dictionary for each effect slot whose id is non-zero, in slot order 1 to 4. Each holds
    /// the keys "ID" and "Param0" to "Param3".
    /// </summary>
    public List<Dictionary<string, string>> list_EffectData = new List<Dictionary<string, string>>();

    public BattleSkillBuffDesc(BuffTableTD td)
    {
        // CloneTD must run first, because every field read below comes from the copied row.
        this.CloneTD(td);

        // The text is turned into an int and cast to NodePoint, so a non-numeric Effectpoint
        // throws FormatException here.
        this.e_EffectPos = (NodePoint)int.Parse(MethodTools.ParseReadEmpty(this.Effectpoint));

        // Slots are added in table order and empty ones are skipped. Index 0 of list_EffectData is
        // therefore the first non-zero slot, which is the entry the skill effects read with [0].
        this.SetEffectData(this.Effectid1, this.Effect1param1, this.Effect1param2, this.Effect1param3, this.Effect1param4);
        this.SetEffectData(this.Effectid2, this.Effect2param1, this.Effect2param2, this.Effect2param3, this.Effect2param4);
        this.SetEffectData(this.Effectid3, this.Effect3param1, this.Effect3param2, this.Effect3param3, this.Effect3param4);
        this.SetEffectData(this.Effectid4, this.Effect4param1, this.Effect4param2, this.Effect4param3, this.Effect4param4);

        this.SetTagValue();
    }

    void SetEffectData(int ID,string Param0, string Param1, string Param2, string Param3)
    {
        // An id of 0 marks an unused slot, so nothing is added for it.
        if (ID == 0)
        {
            return;
        }
        var dic = new Dictionary<string, string>();
        dic.Add("ID", ID.ToString());
        // The keys are shifted by one: Param0 holds the table's param1, and so on up to Param3,
        // which holds param4.
        dic.Add("Param0", Param0.ToString());
        dic.Add("Param1", Param1);
        dic.Add("Param2", Param2);
        dic.Add("Param3", Param3);
        list_EffectData.Add(dic);
    }

    // 设置取值表
    public void SetTagValue()
    {
        // Dictionary.Add throws on a repeated key, so this method can run only once per instance,
        // and the constructor already runs it. All four slots are entered, including slots whose
        // id is 0.
        dic_tagToValue.Add("duration", this.Duration);
        dic_tagToValue.Add("durationgrowup", this.Durationgrowup);
        dic_tagToValue.Add("effectid1", this.Effectid1);
        dic_tagToValue.Add("effectid2", this.Effectid2);
        dic_tagToValue.Add("effectid3", this.Effectid3);
        dic_tagToValue.Add("effectid4", this.Effectid4);
        // Each param text goes through ParseReadEmpty before float.Parse. A value that is still
        // non-numeric throws FormatException and stops the description from being built.
        dic_tagToValue.Add("effect1param1", float.Parse(MethodTools.ParseReadEmpty(this.Effect1param1)));
        dic_tagToValue.Add("effect2param1", float.Parse(MethodTools.ParseReadEmpty(this.Effect2param1)));
        dic_tagToValue.Add("effect3param1", float.Parse(MethodTools.ParseReadEmpty(this.Effect3param1)));
        dic_tagToValue.Add("effect4param1", float.Parse(MethodTools.ParseReadEmpty(this.Effect4param1)));
        dic_tagToValue.Add("effect1param2", float.Parse(MethodTools.ParseReadEmpty(this.Effect1param2)));
        dic_tagToValue.Add("effect2param2", float.Parse(MethodTools.ParseReadEmpty(this.Effect2param2)));
        dic_tagToValue.Add("effect3param2", float.Parse(MethodTools.ParseReadEmpty(this.Effect3param2)));
        dic_tagToValue.Add("effect4param2", float.Parse(MethodTools.ParseReadEmpty(this.Effect4param2)));
        dic_tagToValue.Add("effect1param3", float.Parse(MethodTools.ParseReadEmpty(this.Effect1param3)));
        dic_tagToValue.Add("effect2param3", float.Parse(MethodTools.ParseReadEmpty(this.Effect2param3)));
        dic_tagToValue.Add("effect3param3", float.Parse(MethodTools.ParseReadEmpty(this.Effect3param3)));
        dic_tagToValue.Add("effect4param3", float.Parse(MethodTools.ParseReadEmpty(this.Effect4param3)));
        dic_tagToValue.Add("effect1param4", float.Parse(MethodTools.ParseReadEmpty(this.Effect1param4)));
        dic_tagToValue.Add("effect2param4", float.Parse(MethodTools.ParseReadEmpty(this.Effect2param4)));
        dic_tagToValue.Add("effect3param4", float.Parse(MethodTools.ParseReadEmpty(this.Effect3param4)));
        dic_tagToValue.Add("effect4param4", float.Parse(MethodTools.ParseReadEmpty(this.Effect4param4)));
    }

}

/// <summary>
/// Battle skill inst buff
/// </summary>
public class BattleSkillBuff
{
    public BattleSkill m_OriginSkill;
    /// <summary>
    /// Init does not set this field, so callers assign it before Init and before CreateEffect reads
    /// it.
    /// </summary>
    public BattleSkillBuffDesc m_Desc;
    public int TabelID;
    /// <summary>
    /// The effect object spawned by CreateEffect. It stays null when the description has no
    /// Effectname.
    /// </summary>
    public GameObject effect;

    /// <summary>
    /// Records the source skill and the buff table id. The description is assigned separately by
    /// the caller.
    /// </summary>
    public virtual void Init(BattleSkill skill, int id)
    {
        this.m_OriginSkill = skill;
        this.TabelID = id;
    }

    /// <summary>
    /// Empty here. The types in BuffNameID are created as BattleSkillBuff and reached through this
    /// virtual method.
    /// </summary>
    public virtual void ImpBuffEeffect(object obj)
    {

    }

    public virtual void RemoveBuffEffect(object obj)
    {

    }

    /// <summary>
    /// 创建特效
    /// </summary>
    public  void CreateEffect(BattleActor actor)
    {
        if (!string.IsNullOrEmpty(m_Desc.Effectname))
        {
            // An Effectname of "Fire01", for example, gives the resource path
            // "Effect/Skill/Fire01".
            string effectPath = string.Format("{0}{1}", "Effect/Skill/", m_Desc.Effectname);
            effect = LocalResManager.Instance.InstRes(effectPath, m_Desc.Effectname, null, actor.GetBone(m_Desc.e_EffectPos).position, Quaternion.identity, string.Empty);
            // Parenting to the bone makes the effect follow that bone as the actor moves.
            effect.transform.parent = actor.GetBone(m_Desc.e_EffectPos);
            // The actor also keeps a reference in list_BuffEffects.
            actor.list_BuffEffects.Add(effect);
        }
    }

    public  void DelEffect()
    {
        // Runs only when CreateEffect actually spawned something. The field is not cleared
        // afterwards.
        if (effect != null)
        {
            UnityEngine.Object.Destroy(effect);
        }
    }
}

/// <summary>
/// 战斗技能管理（单例模式）
/// </summary>
public class BattleSkillManager
{
    /// <summary>
    /// 静态实例
    /// </summary>
    private static BattleSkillManager _instance;

    /// <summary>
    /// 技能池GameObject
    /// </summary>
    private GameObject g_skillPool;

    /// <summary>
    /// 技能工厂集合
    /// </summary>
    private Dictionary<int, BattleSkillFactory> dic_SkillFactorys = new Dictionary<int, BattleSkillFactory>();

    /// <summary>
    /// 战斗技能描述集合
    /// </summary>
    private Dictionary<int, BattleSkillDesc> dic_skillDesc = new Dictionary<int, BattleSkillDesc>();

    /// <summary>
    /// Public, so reading this field directly skips the lazy loading done by the buffDesc property.
    /// </summary>
    public Dictionary<int, BattleSkillBuffDesc> dic_buffDesc = new Dictionary<int, BattleSkillBuffDesc>();

    /// <summary>
    /// 技能管理实例
    /// </summary>
    public static BattleSkillManager Instance
    {
        get
        {
            if (_instance == null)
            {
                // Created on first access. Release drops it, and the next access builds a new one.
                _instance = new BattleSkillManager();
            }
            return _instance;
        }
    }
    public void Release()
    {
        // The next Instance starts with empty caches, so the tables are read again when needed.
        // The SkillPool object is not destroyed here.
        _instance = null;
    }

    /// <summary>
    /// 技能工厂集合
    /// </summary>
    public Dictionary<int, BattleSkillFactory> SkillFactorys
    {
        get
        {
            // Building starts whenever the dictionary is empty. A skill table with no rows is
            // therefore scanned again on every access.
            if (dic_SkillFactorys.Count == 0)
            {
                foreach (KeyValuePair<int, BattleSkillDesc> item in SkillDesc)
                {
                    // The factory type comes from the description's m_SkillClass, and `as` yields
                    // null for a type that is not a BattleSkillFactory.
                    BattleSkillFactory factory = Activator.CreateInstance(item.Value.m_SkillClass) as BattleSkillFactory;
                    factory.Initialize(item.Value, item.Value.list_ExtraEffectData);
                    // Registration is keyed by the description Id, and a duplicate id is logged
                    // and skipped.
                    this.RegisterSkill(factory);
                }
            }
            return dic_SkillFactorys;
        }
    }

    /// <summary>
    /// 技能创建接口（根据角色和目标位置，使用技能）
    /// </summary>
    public BattleSkill CreateSkillInstance(int id, BattleActor actor, Vector3 target)
    {
        BattleSkill skill = null;
        // An unknown id returns null without logging, unlike GetFactoryById.
        if (SkillFactorys.ContainsKey(id))
        {
            skill = SkillFactorys[id].CreateSkillInst(actor, target);
        }
        return skill;
    }

    /// <summary>
    /// 根据ID获取技能工厂
    /// </summary>
    public BattleSkillFactory GetFactoryById(int id)
    {
        if (SkillFactorys.ContainsKey(id)) { return SkillFactorys[id]; }
        // An unknown id is logged as an error and returns null.
        Debugger.LogError(string.Format("技能 ID：{0} 不存在！", id));
        return null;
    }

    /// <summary>
    /// 是否包含某一技能工厂
    /// </summary>
    public bool SkillExists(int id)
    {
        if (SkillFactorys.ContainsKey(id))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 注册一个技能到技能管理
    /// </summary>
    public bool RegisterSkill(BattleSkillFactory factory)
    {
        // The first factory registered for an id is kept, and later ones are rejected with false.
        if (dic_SkillFactorys.ContainsKey(factory.m_Desc.Id))
        {
            Debugger.LogError(string.Format("技能 ID：{0} 已经注册过！", factory.m_Desc.Id));
            return false;
        }
        dic_SkillFactorys[factory.m_Desc.Id] = factory;
        return true;
    }

    /// <summary>
    /// 技能描述集合
    /// </summary>
    public Dictionary<int, BattleSkillDesc> SkillDesc
    {
        get
        {
            if (dic_skillDesc.Count == 0)
            {
                // Dictionary.Add throws if two skill rows share an Id.
                List<SkillTableTD> list = TableManager.Singleton.GetTable<SkillTableTD>(eTableNames.SkillTable);
                for (int i = 0; i < list.Count; i++)
                {
                    dic_skillDesc.Add(list[i].Id, new BattleSkillDesc(list[i]));
                }
            }
            return dic_skillDesc;
        }
    }


    /// <summary>
    /// buff集合
    /// </summary>
    public Dictionary<int, BattleSkillBuffDesc> buffDesc
    {
        get
        {
            if (dic_buffDesc.Count == 0)
            {
                // Buff rows load the same way, and a repeated buff Id also throws.
                List<BuffTableTD> list = TableManager.Singleton.GetTable<BuffTableTD>(eTableNames.BuffTable);
                for (int i = 0; i < list.Count; i++)
                {
                    dic_buffDesc.Add(list[i].Id, new BattleSkillBuffDesc(list[i]));
                }
            }
            return dic_buffDesc;
        }
    }
    /// <summary>
    /// 技能池GameObject
    /// </summary>
    public GameObject SkillPool
    {
        get
        {
            // Unity's null test is also true for a pool that has been destroyed, so a new
            // "SkillPool" object is created in that case.
            if (g_skillPool == null)
            {
                g_skillPool = new GameObject("SkillPool");
            }
            return g_skillPool;
        }
    }

    /// <summary>
    /// 清空/销毁技能池GameObject
    /// </summary>
    public void ClearSkillPool()
    {
        UnityEngine.Object.Destroy(g_skillPool);
        // Clearing the field at once lets SkillPool build a new pool straight away, without
        // waiting for Unity to finish the destruction.
        g_skillPool = null;
    }

    public BattleSkill GetSkill(int skillID)
    {
        return null;
    }

    public int GetSkillCost(int skillid)
    {
        BattleSkillFactory factory = BattleSkillManager.Instance.GetFactoryById(skillid);
        // A missing factory is logged by GetFactoryById and costs 0.
        if (factory == null) return 0;
        // Base power plus one step for each level above 1. For example, Skillwantpower 20, level 3
        // and an up-param of 5 give 20 + 2×5 = 30. A negative result is raised to 0.
        int cost = factory.m_Desc.Skillwantpower + (factory.m_Desc.n_SkillLevel - 1) * factory.m_Desc.Skillwantpowerupparam;
        if (cost < 0) cost = 0;
        return cost;
    }

    public bool CheckSkillRedPoint()
    {
        // Uses the same test as GetCanLearnSkill but stops at the first skill that passes: the
        // player's level meets NeedLevel and the skill is not yet learned.
        for (int i = 0; i < GameClient.Instance.m_MyPlayerData.list_Skills.Count; i++)
        {
            int skillid = GameClient.Instance.m_MyPlayerData.list_Skills[i];
            BattleSkillDesc skillDesc = BattleSkillManager.Instance.GetFactoryById(skillid).m_Desc;
            if (GameClient.Instance.m_UserData.CurLevel >= skillDesc.NeedLevel && !GameClient.Instance.list_LearnedSkills.Contains(skillid))
            {
                return true;
            }
        }
        return false;
    }

    public List<BattleSkillDesc> GetCanLearnSkill()
    {
        List<BattleSkillDesc> list = new List<BattleSkillDesc>();
        for (int i = 0; i < GameClient.Instance.m_MyPlayerData.list_Skills.Count; i++)
        {
            int skillid = GameClient.Instance.m_MyPlayerData.list_Skills[i];
            BattleSkillDesc skillDesc = BattleSkillManager.Instance.GetFactoryById(skillid).m_Desc;
            if (GameClient.Instance.m_UserData.CurLevel >= skillDesc.NeedLevel && !GameClient.Instance.list_LearnedSkills.Contains(skillid))
            {
                list.Add(skillDesc);
            }
        }
        return list;
    }

    public void CastEquipSkill(BattleActor caster, int type, int assignskill = -1)
    {
        // Goes through every equipment-granted skill attribute and handles only those whose
        // TouchType equals the requested type.
        for (int i = 0; i < GameClient.Instance.arr_skillsWithEquip.Count; i++)
        {
            int skillid = GameClient.Instance.arr_skillsWithEquip[i];
            SkillPropLibraryTD skillAttrTD = Singleton<AttributeLibraryMgr>.Instance.GetSkillAttributeById(skillid);
            if (skillAttrTD.TouchType == type)
            {
                // For every type other than 3, any matching attribute may fire. Type 3 fires only
                // for the fixed pairs of attribute Id and assignskill checked below.
                if (type != 3)
                {
                    // A roll of Dice(10000) passes when it is at most TouchRate, so a higher
                    // TouchRate fires more often.
                    int odd = BattleAttrContainer.Dice(10000);
                    if (odd <= skillAttrTD.TouchRate)
                    {
                        BattleSkillFactory factory = GetFactoryById(skillAttrTD.TouchSkill);
                        // Passive skills are never cast from here.
                        if (factory != null && factory.m_Desc.Type != (int)SkillType.Passive)
                        {
                            // The skill is cast with Vector3.zero as its target position.
                            BattleSkill skill = factory.CreateSkillInst(caster, Vector3.zero);
                            skill.BeginCast();
                        }
                    }
                }
                else if ((skillAttrTD.Id == 20007 && assignskill == 11) || (skillAttrTD.Id == 20008 && assignskill == 8))
                {
                    // The fixed-pair case uses the same roll rule against TouchRate.
                    int odd = BattleAttrContainer.Dice(10000);
                    if (odd <= skillAttrTD.TouchRate)
                    {
                        // In this branch the attribute's TouchSkill is cast as well.
                        BattleSkillFactory factory = GetFactoryById(skillAttrTD.TouchSkill);
                        if (factory != null && factory.m_Desc.Type != (int)SkillType.Passive)
                        {
                            BattleSkill skill = factory.CreateSkillInst(caster, Vector3.zero);
                            skill.BeginCast();
                        }
                    }
                }
            }
        }
    }

}
