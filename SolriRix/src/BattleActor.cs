/*
 * Models a combatant whose HP and Mana are clamped against its final attributes. Those final
 * attributes are rebuilt lazily from the base set plus effect, skill and equipment modifiers
 * whenever a modifier change has marked them dirty. TakeDamage moves each hit through a shield, a
 * once-per-interval lethal-hit guard, HP clamping, then either the death path or hit feedback, and
 * ends with a chance of life steal for the caster. UseSkill checks ownership, mana and a cooldown
 * shared by skills of the same cooldown type, then wires animator events to start the cast. Update
 * counts down cooldowns, rearms the lethal-hit guard and applies burn damage once per second. An
 * arena-only player subclass adds a health bar, timed invincibility and a win sequence on death.
 */
using UnityEngine;
using System;
using System.Linq;
using System.Collections.Generic;

/// <summary>
/// 角色实体
/// </summary>
public class BattleActor : Actor
{

    /// <summary>
    /// 是否移动中
    /// </summary>
    public bool b_isMoving;

    /// <summary>
    /// 是否无敌
    /// </summary>
    private bool b_invincible;

    /// <summary>
    /// 自动控制
    /// </summary>
    private bool b_autoControl;

    /// <summary>
    /// 基础属性容器
    /// </summary>
    private BattleAttrContainer attrTabBase;

    /// <summary>
    /// 最终属性容器
    /// </summary>
    private BattleAttrContainer attrTabFinal = new BattleAttrContainer(false);

    /// <summary>
    /// 临时属性修改列表，Buff、光环等属性修改
    /// </summary>
    private List<BattleAttribute> attrEffectModifiers = new List<BattleAttribute>();

    /// <summary>
    /// 技能卡片属性修改列表
    /// </summary>
    private List<BattleAttribute> attrSkillModifiers = new List<BattleAttribute>();

    /// <summary>
    /// 装备属性修改列表
    /// </summary>
    private Dictionary<string, BattleAttrContainer> attrEquipModifiers = new Dictionary<string, BattleAttrContainer>();

    /// <summary>
    /// 属性有修改
    /// </summary>
    bool b_attrModifier = false;

    /// <summary>
    /// 血量
    /// </summary>
    private int n_HP;

    /// <summary>
    /// 魔力
    /// </summary>
    private int n_Mana;

    /// <summary>
    /// 吸收的伤害
    /// </summary>
    public AbsorbDamage m_AbsorbDamage;

    /// <summary>
    /// 召唤物存活数量记录
    /// </summary>
    public Dictionary<int, int> dic_SummonCount = new Dictionary<int, int>();

    /// <summary>
    /// 对敌人附加的Buff
    /// </summary>
    public List<int> list_Buffs = new List<int>();

    /// <summary>
    /// 附加给自己的Buff特效
    /// </summary>
    public List<GameObject> list_BuffEffects = new List<GameObject>();

    /// <summary>
    /// Buff加成
    /// 对周围队友
    /// </summary>
    public Dictionary<int, BuffUp> dic_buffUp = new Dictionary<int, BuffUp>();

    /// <summary>
    /// 受伤时附带Buff(只有对主角使用)
    /// </summary>
    public Dictionary<int, BattleSkillBuff> dic_HurtBuff = new Dictionary<int, BattleSkillBuff>();

    /// <summary>
    /// 自管理的死亡倒计时
    /// </summary>
    public DeadlyMask m_DeadlyMask;

    /// <summary>
    /// 伤口倒计时计时器
    /// </summary>
    public float f_woundOffsetTimer;

    /// <summary>
    /// 施放主动技能恢复法力属性
    /// </summary>
    public CastActiveSkillRestore m_castActiveSkillRestore = new CastActiveSkillRestore();

    /// <summary>
    /// 受伤时判断附加状态
    /// </summary>
    public List<CheckStateAddState> list_checkStateAddState = new List<CheckStateAddState>();

    /// <summary>
    /// 当前为燃烧状态
    /// </summary>
    public Burn m_BurnState = new Burn();

    /// <summary>
    /// 攻击时判断附加燃烧
    /// </summary>
    public AddBurn m_addBurn = new AddBurn();

    /// <summary>
    /// 攻击时判断附加眩晕
    /// </summary>
    public AddStun m_addStun = new AddStun();

    /// <summary>
    /// 受伤增加buff几率
    /// </summary>
    public List<HurtBuff> list_HurtBuff = new List<HurtBuff>();

    /// <summary>
    /// Remaining cooldown seconds keyed by cooldown type rather than by skill id, so every skill
    /// sharing a type also shares one timer.
    /// </summary>
    private Dictionary<int, float> skillCoolDownTab = new Dictionary<int, float>();

    /// <summary>
    /// Drives UpdateCooldown; an entry stays here, and keeps counting down past zero, until
    /// GetSkillCooldownTimeLeft reads a non-positive value and removes it.
    /// </summary>
    private List<int> skillCoolDown = new List<int>();//cd中的所有技能cdType列表


    /// <summary>
    /// 是否施放燃烧计时器
    /// </summary>
    public float f_BurnTimer;

    /// <summary>
    /// 是否正在施放技能
    /// </summary>
    public bool b_isSkilling;

    public bool b_isFirstCastSkill = true;

    public bool Invincible
    {
        get { return (b_invincible); }
        // Turning invincibility on turns CollideEnable off, and turning it off turns it on.
        // GetEnemyInRange with includeInvincible false uses CollideEnable as its filter.
        set { CollideEnable = !value; b_invincible = value; }
    }

    public bool AutoControl
    {
        get { return (b_autoControl); }
        set { b_autoControl = value; }
    }

    /// <summary>
    /// 血量
    /// 血量不能大于最大血量、不能小于0
    /// </summary>
    public int HP
    {
        get {return n_HP;}
        // Reading Attributes here can trigger a full attribute rebuild when modifiers are pending.
        // For example, with MaxHP 500, setting 620 stores 500 and setting -30 stores 0.
        set 
        { 
            n_HP = value;
            if (n_HP < 0)
            {
                n_HP = 0;
            }
            if (n_HP > Attributes.GetAttr(BattleAttribute.AttrType.MaxHP).val)
            {
                n_HP = (int)Attributes.GetAttr(BattleAttribute.AttrType.MaxHP).val;
            }
        }
    }

    /// <summary>
    /// 刷新血量UI
    /// </summary>
    public virtual void NoticeHPChange()
    { }

    /// <summary>
    /// 显示血条
    /// </summary>
    public virtual void ShowHPSlider(float HpScale)
    { }

    /// <summary>
    /// 魔力、法力
    /// 不能小于0
    /// 不能大于最大法力值 + 最大法力值增加
    /// </summary>
    public int Mana
    { 
        get {return n_Mana;}
        set 
        {
            n_Mana = value;
            if (n_Mana < 0)
            {
                n_Mana = 0;
            }
            // The cap is the sum of two attributes: MaxMP 100 plus IncreaseMaximumMP 20 gives 120,
            // so setting 150 stores 120. The float is truncated when it is stored.
            float maxMP = Attributes.GetAttr(BattleAttribute.AttrType.MaxMP).val + Attributes.GetAttr(BattleAttribute.AttrType.IncreaseMaximumMP).val;
            if (n_Mana > maxMP)
            {
                n_Mana = (int)maxMP;
            }
        }
    }

    /// <summary>
    /// 刷新法力值UI
    /// </summary>
    public virtual void NoticeMPChange()
    { }

    /// <summary>
    /// 角色基础属性列表
    /// 角色所有的基础属性都存储在这里
    /// </summary>
    public BattleAttrContainer BaseAttributes
    {
        get { return (attrTabBase); }
    }

    /// <summary>
    /// 人物当前实际属性值，包含基础属性和各种修改后的属性
    /// </summary>
    /// <value>The attributes.</value>
    public BattleAttrContainer Attributes
    {
        // Lazy rebuild: no modifier method recomputes anything itself. They only set the dirty
        // flag, and the next read here pays for UpdateModifierAttr.
        get 
        {
            if (b_attrModifier)
            {
                UpdateModifierAttr();
            }
            return (attrTabFinal); 
        }
    }

    /// <summary>
    /// 设置角色基础属性
    /// </summary>
    public void SetFightAttr(BattleAttrContainer container)
    {
        // Callers must run this before the first read of Attributes, because UpdateModifierAttr
        // reads every type from attrTabBase.
        attrTabBase = new BattleAttrContainer(container);
        b_attrModifier = true;
    }

    /// <summary>
    /// 更新属性加成
    /// 
    /// </summary>
    public void UpdateModifierAttr()
    {
        // The flag is cleared first, so the Attributes reads made by the HP and Mana setters
        // during this rebuild cannot start a second rebuild.
        b_attrModifier = false;

        // 用基础属性重置人物最终属性
        for (int i = (int)BattleAttribute.AttrType.Strength; i < (int)BattleAttribute.AttrType.Max; ++i)
        {
            // Every final value is reset from base on each rebuild, so modifiers and percent
            // scaling are applied to fresh numbers each time and never pile up across rebuilds.
            attrTabFinal.GetAttr((BattleAttribute.AttrType)i).val = attrTabBase.GetAttr((BattleAttribute.AttrType)i).val;
        }

        // 加上临时属性加成
        for (int i = 0; i < attrEffectModifiers.Count; i++)
        {
            // Each effect or skill modifier adds to the one type it names. The same modifier added
            // twice counts twice.
            attrTabFinal.GetAttr(attrEffectModifiers[i].type).val += attrEffectModifiers[i].val;
        }

        // 加上技能属性加成
        for (int i = 0; i < attrSkillModifiers.Count; i++)
        {
            attrTabFinal.GetAttr(attrSkillModifiers[i].type).val += attrSkillModifiers[i].val;
        }


        // 加上装备属性加成
        foreach (var item in attrEquipModifiers)
        {
            // Unlike the list modifiers, each equipment container adds its value for every
            // attribute type, including types it leaves at zero.
            for (int i = (int)BattleAttribute.AttrType.Strength; i < (int)BattleAttribute.AttrType.Max; ++i)
            {
                attrTabFinal.GetAttr((BattleAttribute.AttrType)i).val += item.Value.GetAttr((BattleAttribute.AttrType)i).val;
            }
        }



        // Percent-flagged attributes are stored as whole numbers scaled by 10000. For example,
        // base 500 plus a 200 modifier gives 700, which ends up as 0.07. Types with no library
        // entry keep their raw sum.
        for(int i=(int)BattleAttribute.AttrType.Strength; i<(int)BattleAttribute.AttrType.Max; ++i)
		{
            float val = 0.0f;
            if (Singleton<AttributeLibraryMgr>.Instance.GetAttributeDataById(i) != null
                && Singleton<AttributeLibraryMgr>.Instance.GetAttributeDataById(i).isPercent)
            {
                val = attrTabFinal.GetAttr((BattleAttribute.AttrType)i).val * 0.0001f;
            }
            else
            {
                val = attrTabFinal.GetAttr((BattleAttribute.AttrType)i).val;
            }
            attrTabFinal.GetAttr((BattleAttribute.AttrType)i).val = val;
		}
    }

    /// <summary>
    /// The modifier takes effect only on the next Attributes read. Until then, cached final values
    /// stay as they were.
    /// </summary>
    public void AddSkillAttrModifier(BattleAttribute modifier)
    {
        b_attrModifier = true;
        attrSkillModifiers.Add(modifier);
    }

    /// <summary>
    /// List.Remove drops only the first matching entry, so a modifier added twice needs two
    /// removals.
    /// </summary>
    public void RemoveSkillAttrModifier(BattleAttribute modifier)
    {
        b_attrModifier = true;
        attrSkillModifiers.Remove(modifier);
    }

    public void AddEffectAttrModifier(BattleAttribute modifier)
    {
        b_attrModifier = true;
        attrEffectModifiers.Add(modifier);
    }

    public void RemoveEffectAttrModifier(BattleAttribute modifier)
    {
        b_attrModifier = true;
        attrEffectModifiers.Remove(modifier);
    }

    /// <summary>
    /// One container per equipment slot key; adding to an occupied key replaces the old container
    /// instead of stacking with it.
    /// </summary>
    public void AddEquipAttrModifier(string GridID, BattleAttrContainer modifier)
    {
        b_attrModifier = true;

        attrEquipModifiers[GridID] = modifier;
    }

    /// <summary>
    /// A key that is not present leaves the dictionary unchanged, but the dirty flag is still set,
    /// so the next read still rebuilds.
    /// </summary>
    public void RemoveEquipAttrModifier(string GridID)
    {
        b_attrModifier = true;

        attrEquipModifiers.Remove(GridID);
    }

    /// <summary>
    /// 角色受伤
    /// </summary>
    /// <param name="val">Value.</param>
    /// <param name="caster">Caster.</param>
    public int TakeDamage(int val, BattleActor caster, out GameString.eColor textColor, bool dispatchMsg = true)
    {
        // 受伤抵挡
        BattleSkillManager.Instance.CastEquipSkill(this, (int)eEquipEffectSkillCast.Injured);
        // Shield branch. If the shield covers the whole hit, the method returns at once, skipping
        // HP loss, death checks, the HP notice and life steal.
        if (m_AbsorbDamage.b_isAbsorbDamage)
        {
            // For example, a 100-point shield taking an 80 hit keeps 20 points, and 80 is still
            // returned as the damage value.
            if (m_AbsorbDamage.n_AbsorbDamage >= val)  //护盾血量大于等于受到的伤害
            {
                m_AbsorbDamage.n_AbsorbDamage -= val;
                GameCenter.TipsPool.ShowHurt(caster.GetBone(NodePoint.OverHead).position, GameCenter.LocalizeManager.GetFormat("absorb", val), GameString.eColor.HURT_Blue);
                textColor = GameString.eColor.HURT_Absorb;
                return val;
            }
            else //护盾血量小于受到的伤害
            {
                // A shield that breaks is torn down here field by field instead of through
                // DelShield. After this, g_AbsorbShield still refers to the destroyed object.
                if (m_AbsorbDamage.g_AbsorbShield != null)
                {
                    GameObject.Destroy(m_AbsorbDamage.g_AbsorbShield);
                }
                // The overflow carries on to HP. For example, a 50-point shield against an 80 hit
                // leaves val at 30.
                val -= m_AbsorbDamage.n_AbsorbDamage;
                m_AbsorbDamage.n_AbsorbDamage = 0;
                m_AbsorbDamage.b_isAbsorbDamage = false;
            }
        }

        // The HP before the hit is kept so the death check fires only on the hit that takes HP
        // from positive to zero, and so the real HP lost can be measured.
        int HPBeforeHit = n_HP;
 
        // The lethal-hit guard works only while armed. It cancels the whole hit, runs its callback
        // and disarms itself until Update rearms it after f_triggerInterval.
        if (m_DeadlyMask != null && m_DeadlyMask.b_isOffset && n_HP - val <= 0)
        {
            m_DeadlyMask.b_isOffset = false;
            val = 0;
            m_DeadlyMask.m_Action();
        }

        n_HP -= val;

        // 调整血量
        if (n_HP < 0)
        {
            // HP is clamped directly on the field here rather than through the HP setter, with the
            // same bounds.
            n_HP = 0;
        }
        else if (n_HP > Attributes.GetAttr(BattleAttribute.AttrType.MaxHP).val)
        {
            n_HP = (int)Attributes.GetAttr(BattleAttribute.AttrType.MaxHP).val;
        }

        // The flash runs for any hit that got past a full shield block, including one cancelled by
        // the lethal-hit guard.
        FlashColor();

        // 判断死亡
        if (n_HP == 0 && HPBeforeHit > 0)
        {
            BattleActor actor = caster == null ? null : caster;

            // A player-layer killer with a PlayerActorController regains mana equal to
            // KillRestoreMP percent of the killing hit. For example, 50 * 0.01 * 200 damage gives
            // 100 mana.
            if (actor.LayerActor== BattleActorMgr.LayerPlayer && actor.GetComponent<PlayerActorController>())
            {
                actor.GetComponent<PlayerActorController>().m_BattleRegen.RegenMana((int)(actor.Attributes.GetAttr(BattleAttribute.AttrType.KillRestoreMP).val 
                    * 0.01f * val));
            }
            // The killer is passed to Kill before the HP notice and life steal below run, so those
            // still happen after the death handling.
            Kill(actor);
        }
        else
        {
            // 角色受击处理
            ShowHPSlider(HP / Attributes.GetAttr(BattleAttribute.AttrType.MaxHP).val);

            // Player受击
            if (this is BattleActorPlayer || this is BattleActorArenaPlayer)
            {
                // The Interrupt animator flag is raised only when it is not already set and
                // CheckInterrupt allows it, so a second hit during an interrupt shows no extra
                // text.
                if (!PlayerAnimator.GetBool("Interrupt"))
                {
                    //不在打断状态
                    if (BattleAttrContainer.CheckInterrupt(this))
                    {
                        //满足打断状态
                        PlayerAnimator.SetBool("Interrupt", true);
                        GameCenter.TipsPool.ShowHurt(GetBone(NodePoint.OverHead).position, GameCenter.LocalizeManager.Get("interrupt"), eGameFont.DefaultFont, GameString.eColor.White);
                    }
                }
            }            
        }

        // The HP notice is sent for every hit that reaches this point, on the death path and the
        // survival path alike.
        NoticeHPChange();

        textColor = GameString.eColor.HURT_Red;

        // This can be smaller than val. For example, 30 HP left and a 100 hit gives 30 lost but
        // 100 returned, and life steal is based on the 30.
        int actualHPLost = HPBeforeHit - n_HP;

        int dice = BattleAttrContainer.Dice(100);
        // HPSteal is a fraction after percent scaling, so it is scaled by 100 and then compared with
        // a roll from Dice(100). The heal is a fixed 30% of the HP lost, for example 30 from a 100 loss.
        if (dice < caster.Attributes.GetAttr(BattleAttribute.AttrType.HPSteal).val * 100f)
        {
            int actorHPStealValue = (int)((float)actualHPLost * 0.3f);
            caster.HP += actorHPStealValue;
            GameCenter.TipsPool.ShowHurt(caster.GetBone(NodePoint.OverHead).position, actorHPStealValue.ToString(), eGameFont.FightFont, GameString.eColor.HURT_Green);
        }
        // Returns the damage after shield reduction, or zero if the lethal-hit guard fired, not
        // the HP actually removed.
        return val;
    }
    // 角色复苏/出生时做的一些事情
    protected override void OnSpawn()
    {
        // HP is filled to the current MaxHP before the base spawn logic runs. Mana is not touched
        // here.
        n_HP = (int)Attributes.GetAttr(BattleAttribute.AttrType.MaxHP).val;
        base.OnSpawn();
    }

    /// <summary>
    /// Returns the first collider's actor that is another living enemy, or null if none qualifies.
    /// With includeInvincible false, it also skips actors whose CollideEnable is off.
    /// </summary>
    public BattleActor GetEnemyInRange(Collider[] colliders, IComparer<Collider> sortMethod=null, bool includeInvincible=true)
    {        
        BattleActor nearestEnemy = null;
        if (sortMethod != null)
        {
            // Array.Sort sorts the caller's array in place, so the caller sees the new order. With
            // EnemyDistCompare this makes the result the nearest qualifying enemy.
            Array.Sort(colliders, sortMethod);
        }

        for (int i = 0; i != colliders.Length; i++)
        {
            nearestEnemy = colliders[i].GetComponent<BattleActor>();
            // A collider without a BattleActor gives null, which fails the first check, so the
            // loop moves on instead of stopping.
            if (null != nearestEnemy && nearestEnemy != this && IsEnemy(nearestEnemy) && nearestEnemy.Alive &&(includeInvincible || (!includeInvincible && nearestEnemy.CollideEnable)))
            {
                break;
            }
            else
            {
                nearestEnemy = null;
            }
        }

        return nearestEnemy;
    }

    /// <summary>
    /// 用于计算距离的比较类.
    /// </summary>
    public class EnemyDistCompare : IComparer<Collider>
    {
        // 必需的信息，用于比较距离，被比较对象
        private Collider targetCollider;

        public EnemyDistCompare(Collider target)
        {
            targetCollider = target;
        }

        // 比较的方法
        public int Compare(Collider x, Collider y)
        {
            // Distances are measured from the reference collider's transform, so colliders sort
            // from nearest to farthest.
            float dist1 = Vector3.Distance(targetCollider.transform.position, x.transform.position);
            float dist2 = Vector3.Distance(targetCollider.transform.position, y.transform.position);
            float result = (dist1 - dist2);
            int ret = 0;
            // Only the sign of the difference is returned, which avoids truncating small float
            // gaps to zero. For example, 2.3 against 2.1 gives 1.
            if (result > 0)
            {
                ret = 1;
            }
            else if (result < 0)
            {
                ret = -1;
            }
            return ret;
        }
    }


    void Awake()
    {
        // The shield helper is created at Awake, so TakeDamage always finds an instance to check,
        // even before any shield exists.
        m_AbsorbDamage = new AbsorbDamage(this);
    }

    protected override void FixedUpdate()
    {
        base.FixedUpdate();
    }

    /// <summary>
    /// 在被技能打中时会触发。主角和怪物会触发。独立修改
    /// 判断技能是否是群体技能，用于技能打断
    /// </summary>
    /// <param name="skillId">skillId</param>
    protected virtual void OnHitBySkill(int skillId, BattleActor caster)
    { }

    /// <summary>
    /// 判断玩家是否已经装备技能
    /// </summary>
    /// <returns><c>true</c>, if skill was hased, <c>false</c> otherwise.</returns>
    /// <param name="id">Identifier.</param>
    public bool HasSkill(int id)
    {
        // This checks the manager's shared SkillDesc table, not a list kept per actor.
        if (BattleSkillManager.Instance.SkillDesc.ContainsKey(id))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 判断玩家魔力是否满足施放技能的条件
    /// </summary>
    /// <returns><c>true</c>, if enough attr was hased, <c>false</c> otherwise.</returns>
    /// <param name="skillid">Skillid.</param>
    public bool HasEnoughAttr(int skillid)
    {
        // A cost equal to current mana is enough. For example, cost 30 with 30 mana passes and
        // leaves 0 after casting.
        int costNum = BattleSkillManager.Instance.GetSkillCost(skillid);
        if (costNum > n_Mana)
        {
            return false;
        }

        return true;
    }


    private void CostSkillAttr(int skillid)
    {
        int costNum = BattleSkillManager.Instance.GetSkillCost(skillid);
        // The subtraction writes the field directly and skips the Mana setter's clamp. UseSkill
        // has already checked that the cost fits.
        n_Mana -= costNum;
        NoticeMPChange();
    }

    /// <summary>
    /// Start the Skill cool down.根据技能的Id来设置该技能的CDType的CD值
    /// </summary>
    /// <param name="skillId">技能Id</param>
    /// <param name="time">Time.</param>
    public void StartSkillCooldown(int skillId, float time)
    {
        // This overload stores the given time as it is, with no cooldown reduction and no
        // positive-value check.
        BattleSkillFactory fac = BattleSkillManager.Instance.GetFactoryById(skillId);
        if (fac != null)
        {
            // Writing into the table resets any cooldown already running for this type. The
            // Contains check keeps each type in the list only once.
            skillCoolDownTab[fac.m_Desc.Skillcdtype] = time;
            if (!skillCoolDown.Contains(fac.m_Desc.Skillcdtype))
            {
                skillCoolDown.Add(fac.m_Desc.Skillcdtype);
            }
        }

    }

    /// <summary>
    /// 计算并设置技能CD时，受到CD缩减属性影响.开始释放技能
    /// </summary>
    /// <returns>技能的CD时间</returns>
    /// <param name="skillId">技能Id.</param>
    public float StartSkillCooldown(int skillId)
    {
        // This overload applies SkillCDLowered and records nothing when the result is not
        // positive. It returns the computed value in every case, or 0 when the skill is unknown.
        BattleSkillFactory fac = BattleSkillManager.Instance.GetFactoryById(skillId);
 
        float cd=0.0f;
        if (fac != null)
        {
            // For example, FinalCDTime 10 with SkillCDLowered 0.2 gives 8 seconds. A reduction of
            // 1 or more leaves nothing to record.
            cd =fac.m_Desc.FinalCDTime * (1 - Attributes.GetAttr(BattleAttribute.AttrType.SkillCDLowered).val);

            if (cd > Mathf.Epsilon)
            {
                skillCoolDownTab[fac.m_Desc.Skillcdtype] = cd;
                if (!skillCoolDown.Contains(fac.m_Desc.Skillcdtype))
                {
                    skillCoolDown.Add(fac.m_Desc.Skillcdtype);
                }
            }
        }

        return cd;
        
    }

    /// <summary>
    /// Drops every running cooldown at once, so every skill can be used again right away.
    /// </summary>
    public void ClearSkillCoolDown()
    {
        skillCoolDownTab.Clear();
        skillCoolDown.Clear();
    }

    /// <summary>
    /// Gets the skill cooldown time left.根据技能Id来获取该技能的CDType的相应的CD值
    /// </summary>
    /// <returns>The skill cooldown time left.</returns>
    /// <param name="skillId">Skill identifier.</param>
    public float GetSkillCooldownTimeLeft(int skillId)
    {
        // An unknown skill id reports 0, so it never counts as cooling down.
        BattleSkillFactory fac = BattleSkillManager.Instance.GetFactoryById(skillId);
        if (fac == null)
        {
            return 0;
        }
        int cdType = fac.m_Desc.Skillcdtype;
        float ret;
        // Expired entries are cleaned up lazily here. The leftover value, zero or negative, is
        // still returned once, and IsSkillInCooldown treats it as ready.
        if (!skillCoolDownTab.TryGetValue(cdType, out ret))
        {
            ret = 0;
        }else if(ret<=0)
        {
            skillCoolDownTab.Remove(cdType);
            skillCoolDown.Remove(cdType);
        }


            return ret;
     
    }


    // 计算技能CD时间
    private void UpdateCooldown(float timeDelta)
    {
        // Every active type is decremented each frame, even past zero, until a query removes it.
        // Removals happen only outside this loop.
        for (int i = 0; i != skillCoolDown.Count; i++)
        {
            skillCoolDownTab[skillCoolDown[i]] -= timeDelta;
        }

    }

    /// <summary>
    /// 判断技能是否在CD中
    /// </summary>
    /// <returns><c>true</c>, if skill in cooldown was ised, <c>false</c> otherwise.</returns>
    /// <param name="skillId">Skill identifier.</param>
    public bool IsSkillInCooldown(int skillId)
    {
        return GetSkillCooldownTimeLeft(skillId) > 0;
    }


    //伤口攻击计时 

    void Update()
    {
        // A dead actor skips everything below, so its cooldowns, lethal-hit guard timer and burn
        // ticks all freeze.
        if (false == Alive)
        {
            return;
        }

        UpdateCooldown(Time.deltaTime);
        if (m_DeadlyMask != null)
        {
            // The timer counts up to f_triggerInterval, then rearms the guard on the next frame
            // and starts counting again from zero.
            if (f_woundOffsetTimer < m_DeadlyMask.f_triggerInterval)
            {
                f_woundOffsetTimer += Time.deltaTime;
            }
            else
            {
                f_woundOffsetTimer = 0.0f;
                m_DeadlyMask.b_isOffset = true; 
            }
        }
        // Nothing here clears the burn flag, so burn ticks keep going for as long as b_canUse
        // stays true.
        if (m_BurnState.b_canUse)
        {
            // The frame that fires resets the timer without adding that frame's delta, so each
            // tick comes slightly more than one second after the last.
            if (f_BurnTimer >= 1.0f)    //用1秒来计算
            {
                f_BurnTimer = 0;
                GameString.eColor textColor;
                // Burn damage is truncated to an int and goes through the full TakeDamage path,
                // with the burn's caster as the attacker for death handling and life steal.
                int iDesDamage = TakeDamage((int)m_BurnState.f_Damage, m_BurnState.m_caster, out textColor);//扣血计算
                GameCenter.TipsPool.ShowHurt(GetBone(NodePoint.OverHead).position, iDesDamage.ToString(), textColor);//显示扣血数值
            }
            else
            {
                f_BurnTimer += Time.deltaTime;
            }



        }


    }

    /// <summary>
    /// 技能调用
    /// </summary>
    /// <param name="id">Identifier.</param>
    public bool UseSkill(int id)
    {
        // The checks run from cheapest to costliest. Any failure returns false with no side
        // effects.
        if (false == Alive)
        { return false; }

        // 判定主动技能是否可用的条件
        if (false == HasSkill(id)) // 1,是否已经配备该主动技能
        { return false; }
        if (false == HasEnoughAttr(id))// 2，是否够魔力
        { return false; }
        if (IsSkillInCooldown(id)) // 3，是否cd中
        { return false; }


        var fac = BattleSkillManager.Instance.GetFactoryById(id);
        if (fac == null)
        { return false; }
        // Equipment-effect skills are refused here even when every earlier check passed.
        if (fac.m_Desc.Type == (int)SkillType.EquipEffect)
        { return false; }

        // The skill instance is created at the zero vector, and all positioning is left to the
        // skill and its events.
        var skill = fac.CreateSkillInst(this, Vector3.zero);

        UseSkillImpl(skill);

        return true;
    }

    void UseSkillImpl(BattleSkill skill)
    {
        // Old callbacks are cleared first, so events left over from an earlier skill cannot fire
        // during this animation.
        animatorEventController.CleanAllEvent();

        // Animator speed follows attack speed only between the begin and end events. The end event
        // puts it back to 1 and clears the skilling flag.
        animatorEventController.AddBeginEvent(() =>
        {
            this.PlayerAnimator.speed = BattleAttrContainer.GetAttackSpeed(this);
        }
        );

        animatorEventController.AddEndEvent(() =>
        {
            this.PlayerAnimator.speed = 1.0f;
            b_isSkilling = false;
        }
        );

        animatorEventController.AddEffectEvent(skill.CreateSkillCastEffect);

        // The skill's real effect starts at the attack event in the animation, not when UseSkill
        // returns.
        animatorEventController.AddAttackEvent(() =>
                {
                    skill.BeginCast();
                }
        );

        // A non-idle state is cut back to idle so the skill trigger starts from the base idle
        // state.
        if (!this.PlayerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Base Layer.idle"))
        {
            PlayerAnimator.Play("idle");
        }

        PlayerAnimator.SetTrigger(skill.m_Desc.Skillanimaction);
        // Cooldown and mana are charged as soon as the animation is triggered, before any
        // animation event has run.
        StartSkillCooldown(skill.m_Desc.Id);

        // 扣除掉释放该技能需要的mana值
        CostSkillAttr(skill.m_Desc.Id);
    }

    //护盾
    public class AbsorbDamage
    {
        /// <summary>
        /// The owning actor, used so a new shield object can be attached under its transform.
        /// </summary>
        private BattleActor m_actor;
        public bool b_isAbsorbDamage;
        public int n_AbsorbDamage;
        public GameObject g_AbsorbShield;

        public AbsorbDamage(BattleActor actor)
        {
            m_actor = actor;
        }

        /// <summary>
        /// The caller must supply a non-null shield object, because it is re-parented at once.
        /// </summary>
        public void CreateShield(int damage , GameObject shield)
        {
            b_isAbsorbDamage = true;
            n_AbsorbDamage = damage;
            g_AbsorbShield = shield;
            // Making the actor the parent keeps the shield visual moving with the actor.
            g_AbsorbShield.transform.parent = m_actor.transform;

        }

        /// <summary>
        /// Resets every shield field and destroys the visual. TakeDamage's break path resets the
        /// fields itself instead.
        /// </summary>
        public void DelShield()
        {
            b_isAbsorbDamage = false;
            n_AbsorbDamage = 0;
            GameObject.Destroy(g_AbsorbShield);
            g_AbsorbShield = null;
        }

    }
    /// <summary>
    /// Distance and damage and defence bonus values stored per entry of dic_buffUp.
    /// </summary>
    public class BuffUp
    {
        public float f_dis;    //距离
        public float f_DamageUpPrecent;    //伤害加成
        public float f_DefUpPrecent;   //防御加成

        public BuffUp(float dis, float damageUpPrecent, float defUpPrecent)
        {
            f_dis = dis;
            f_DamageUpPrecent = damageUpPrecent;
            f_DefUpPrecent = defUpPrecent;
        }
    }
    //施放主动技能恢复法力属性
    public class CastActiveSkillRestore
    {
        /// <summary>
        /// Flag and amount for mana restored on active skill casts. This class only stores them.
        /// </summary>
        public bool b_castActiveSkillRestoreMP;    //是否开始计算伤害
        public int n_RestoreMpValue;       //回复的值

        public CastActiveSkillRestore()
        {

        }
    }

    //自管理的死亡倒计时（可能）
    public class DeadlyMask
    {
        /// <summary>
        /// TakeDamage reads and clears b_isOffset and calls m_Action. Update sets b_isOffset back
        /// to true each time f_triggerInterval passes.
        /// </summary>
        public bool b_isOffset;   //是否偏移
        public float f_triggerInterval;    //出现间隔时间
        public float f_Timer;              //计时器
        public System.Action m_Action;     //方法

        public DeadlyMask()
        {

        }
    }
    //受伤时判断附加状态
    public class CheckStateAddState
    {
        /// <summary>
        /// Data for granting a state by chance when hurt: the required states, the state id, the
        /// trigger rate and the buff.
        /// </summary>
        public bool b_canUse;   //受伤时依概率给条件状态者加buff
        public int[] arr_targetState;   //Buff生效时，角色状态列表
        public int n_stateID; //成员技能状态ID
        public float f_triggerRate;    //触发几率
        public BattleSkillBuff m_Buff;
        public CheckStateAddState()
        { }


    }
    //燃烧
    public class Burn
    {
        /// <summary>
        /// Update reads b_canUse, f_Damage and m_caster to apply one tick of damage per second.
        /// </summary>
        public bool b_canUse;  //能否使用
        public float f_duration;  //持续伤害持续时间（与震动时间结束时间对应）
        public float f_Damage;   //持续伤害
        public BattleActor m_caster; //施法者
        public Burn()
        { }

    }
    //攻击时判断附加燃烧
    public class AddBurn
    {
        /// <summary>
        /// Flag and extra effect for adding burn on attack. This class only holds them.
        /// </summary>
        public bool b_canUse;   //是否使用
        public BattleSkillExtraEffect m_effect;
        public AddBurn()
        { }

    }
    //攻击时判断附加眩晕
    public class AddStun
    {
        public bool b_canUse;   //是否使用
        public BattleSkillExtraEffect m_effect;
        public AddStun()
        { }


    }
    //受伤增加buff几率
    public class HurtBuff
    {
        /// <summary>
        /// A chance paired with a buff, for granting a buff when hurt.
        /// </summary>
        public float f_rate;
        public BattleSkillBuff m_buff;
        public HurtBuff()
        { }

    }
}

//专门为主角使用竞技场战斗的单独类型
public class BattleActorArenaPlayer : BattleActor
{
    /// <summary>
    /// Backing field for lastAttackingEnemy. The getter and setter pass it through with no checks.
    /// </summary>
    private BattleActor _lastEnemy;

    public BattleActor lastAttackingEnemy
    {
        set { _lastEnemy = value; }
        get { return _lastEnemy; }
    }

    /// <summary>
    /// This sets CollideEnable directly and then the Invincible setter overwrites it with the same
    /// value, so collision ends up the opposite of invincibility.
    /// </summary>
    private void SetInvincible(bool b)
    {
        if (b)
        {
            this.CollideEnable = false;
            this.Invincible = true;
        }
        else
        {
            this.CollideEnable = true;
            this.Invincible = false;
        }
    }
    /// <summary>
    /// Keeps the base behaviour, then shows or refreshes the pooled health bar at the overhead bone
    /// with the given fraction.
    /// </summary>
    public override void ShowHPSlider(float HpScale)
    {
        base.ShowHPSlider(HpScale);
        GameCenter.HealthbarPool.ShowHealthbar(this.GetBone(NodePoint.OverHead), HpScale);
    }

    /// <summary>
    /// Runs as a coroutine: invincible at once, then restored after t seconds of scaled game time.
    /// </summary>
    private System.Collections.IEnumerator SetInvincibleForSeconds(float t)
    {
        SetInvincible(true);
        yield return new WaitForSeconds(t);
        SetInvincible(false);

    }

    /// <summary>
    /// After the base kill handling, the overhead health bar is returned to its pool and the
    /// win-result sequence starts as a coroutine on this actor.
    /// </summary>
    public override void OnKilled(Actor killer)
    {
        base.OnKilled(killer);
        GameCenter.HealthbarPool.RecycleHealthbar(this.GetBone(NodePoint.OverHead));
        // The Interrupt flag is cleared so TakeDamage's interrupt check starts clean the next
        // time.
        this.PlayerAnimator.SetBool("Interrupt", false);
        StartCoroutine(BattleSystem.Instance.PlayWinAnimAndOpenResult(true));
    }


}
