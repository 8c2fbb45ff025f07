/*
 * Runs one cast of a skill: a factory builds the instance and calls _OnCreated, after which
 * caster, target point and descriptor are read from the stored CreateDesc. A small state machine
 * (Start, StartChannel, EndChannel, BeginCast, EndCast, End) moves the instance through its phases
 * and fires virtual hooks that subclasses override; the base OnCastBegin can also restore mana for
 * Type 1 skills. Static helpers collect colliders in a swept line or a cone, and ImplSingleDamage
 * resolves one hit: hit roll, temporary buffs, damage, block, side effects and the floating
 * number. Extra effects in arr_ExtraEffect are split into before-attack and after-attack groups by
 * ID.
 */
using UnityEngine;
using System.Collections.Generic;

public class BattleSkill {

    private BattleActor _targetEnemy;
    private BattleSkillDesc _desc;
    private bool _isCasterPlayer;
    /// <summary>
    /// Set as a side effect by FindNearestEnemyDistance to the nearest live monster;
    /// FindNearestEnemy leaves it alone.
    /// </summary>
    public BattleActor m_Target;
    /// <summary>
    /// Filled by BattleSkillFactory.CreateSkillInst with one entry per extra-effect parameter set;
    /// the ImpExtraEffect and RemoveExtraEffect loops index it directly, so it must be assigned
    /// before they run.
    /// </summary>
    public BattleSkillExtraEffect[] arr_ExtraEffect = null;
    public List<BattleSkillExtraEffect> list_ExtraEffect_BeforeATK;
    public List<BattleSkillExtraEffect> list_ExtraEffect_AfterATK;
    public SkillElementalType ElementalType;

    // 持续施法技能使用的时正在引导中的技能状态
    public enum SkillState
    {
        Wait,       // 等待释放
        Channel,	// 引导中
        CastBegin,	// 开始施法
        Cast,			// 施法中
        CastEnd,		// 结束施法
        End,
    }
    /// <summary>
    /// Holds the default struct until _OnCreated runs; before that m_Creator and m_Caster give
    /// null, targetPos gives the zero vector, and m_Desc throws unless a descriptor was assigned
    /// through its setter.
    /// </summary>
    private CreateDesc _createDesc;
    public BattleSkill()
    {
    }

    /// <summary>
    /// A fresh skill starts in Wait, so BeginCast or StartChannel runs Start and OnBegin first.
    /// </summary>
    private SkillState _state = SkillState.Wait;
    public SkillState State
    {
        get { return _state; }
        set { _state = value; }
    }

    public BattleActor m_TargetEnemy
    {
        get { return _targetEnemy; }
        set { _targetEnemy = value;}
    }

    public BattleSkillFactory m_Creator
    {
        get { return _createDesc.factory;}
    }

    public BattleActor m_Caster
    {
        get { return _createDesc.caster; }
    }

    public Vector3 targetPos
    {
        get
        {
            return _createDesc.target;
        }
    }

    /// <summary>
    /// Reads lazily from the factory's m_Desc the first time and caches the result; a value given
    /// through the setter wins, and setting null makes the next read fetch the factory's descriptor
    /// again.
    /// </summary>
    public BattleSkillDesc m_Desc
    {
        get 
        {
            if (_desc == null)
            {
                _desc = _createDesc.factory.m_Desc;
            }
            return _desc; 
        }
        set
        {
            _desc = value;
        }
    }

    /// <summary>
    /// True only when _OnCreated saw a BattleActorPlayer caster; every other actor kind leaves it
    /// false.
    /// </summary>
    public bool isCasterPlayer
    {
        get { return _isCasterPlayer; }
    }
    /// <summary>
    /// The base allows every cast; subclasses override this to add their own conditions.
    /// </summary>
    public virtual bool CanCastSkill()
	{
		return true;
	}

    /// <summary>
    /// 开始施法
    /// </summary>
    public void Start()
    {
        // The state is set before OnBegin, so the hook already sees CastBegin.
        _state = SkillState.CastBegin;
        OnBegin();
    }
    /// <summary>
    /// 结束施法
    /// </summary>
    public void End()
    {
        // OnEnd runs while the previous state is still in place; End is stored only after it
        // returns.
        OnEnd();
        _state = SkillState.End;
    }


    /// <summary>
    /// 开始通道
    /// </summary>
    public void StartChannel()
    {
        // From Wait the skill first passes through Start, so OnBegin fires once before the
        // channel; from any other state, including Cast or End, it switches to Channel directly.
        if (_state == SkillState.Wait)
        {
            Start();
        }
        _state = SkillState.Channel;
        OnChannelStart();
    }


    /// <summary>
    /// 结束通道
    /// </summary>
    public void EndChannel()
    {
        OnChannelEnd();
        // Leaving the channel returns to CastBegin, one of the two states from which BeginCast
        // proceeds.
        _state = SkillState.CastBegin;
    }


    /// <summary>
    /// 开始施法前摇
    /// </summary>
    public void BeginCast()
    {
        if (_state == SkillState.Wait)
        {
            Start();
        }
        // Only CastBegin or CastEnd may enter Cast, so a call during Channel, Cast or End does
        // nothing. Allowing CastEnd lets a finished cast start again: Wait → CastBegin → Cast →
        // CastEnd → Cast.
        if (_state != SkillState.CastBegin && _state != SkillState.CastEnd)
        {
            return;
        }
        _state = SkillState.Cast;
        OnCastBegin();
    }

    /// <summary>
    /// 施法结束后摇
    /// </summary>
    public void EndCast()
    {
        // Ignored unless the skill is in Cast, so an EndCast with no matching BeginCast fires no
        // OnCastEnd.
        if (_state != SkillState.Cast)
        {
            return;
        }
        _state = SkillState.CastEnd;
        OnCastEnd();
    }

    // Events
    protected virtual void OnBegin() { }
    protected virtual void OnEnd() { }
    /// <summary>
    /// For skills whose desc Type is 1, when the caster's restore flag is set, n_RestoreMpValue
    /// mana goes through PlayerActorController, or failing that ArenaActorController, and a blue
    /// number appears over the caster's head. Overrides that skip the base call lose this restore.
    /// </summary>
    public virtual void OnCastBegin() 
    {
		// 释放普通技能回蓝
		if (m_Desc.Type == 1)
		{
			if (m_Caster.m_castActiveSkillRestore.b_castActiveSkillRestoreMP)
			{
				if (m_Caster.GetComponent<PlayerActorController>())
				{
					m_Caster.GetComponent<PlayerActorController>().m_BattleRegen.RegenMana(m_Caster.m_castActiveSkillRestore.n_RestoreMpValue); 
				}
				else if (m_Caster.GetComponent<ArenaActorController>())
				{
					m_Caster.GetComponent<ArenaActorController>().m_BattleRegen.RegenMana(m_Caster.m_castActiveSkillRestore.n_RestoreMpValue); 
				}
				GameCenter.TipsPool.ShowHurt(m_Caster.GetBone(NodePoint.OverHead).position , m_Caster.m_castActiveSkillRestore.n_RestoreMpValue.ToString() , eGameFont.FightFont , GameString.eColor.HURT_Blue , 35 , eTipsEffect.Default);
			}
		}
    }
    public virtual void OnCastEnd() { }
    protected virtual void OnChannelStart() { }
    protected virtual void OnChannelEnd() { }

    /// <summary>
    /// 初始化
    /// </summary>
    protected virtual void Initialize() { }

    /// <summary>
    /// Receives the colliders found by the detection helpers; they invoke it only with a non-empty
    /// array.
    /// </summary>
    public delegate void SkillCollisionDelegate(Collider[] c);

    /// <summary>
    /// 执行线段碰撞检测
    /// </summary>
    /// <param name="point">线段起点</param>
    /// <param name="dir">线段方向</param>
    /// <param name="lineWidth">线段宽度</param>
    /// <param name="distance">线段长度</param>
    /// <param name="mask">碰撞对象的层掩码</param>
    /// <param name="callback">碰撞回调</param>
    /// <param name="sort">是否按照碰撞点的距离排序</param>
    public static bool DoLineCollisionDetection(Vector3 point,Vector3 dir,float lineWidth ,float distance, SkillCollisionDelegate callback, bool sort = false,int mask = -1)
    {
        // A sphere of radius lineWidth is swept from point along dir for distance, so the line is
        // really a capsule-shaped volume. The mask default of -1 sets every bit, so all layers are
        // tested. The return value is true exactly when callback was invoked.
        bool IsCollision = false;
        RaycastHit[] hits = Physics.SphereCastAll(point, lineWidth, dir, distance, mask);
        if (sort)
        {
            System.Array.Sort<RaycastHit>(hits,delegate(RaycastHit x,RaycastHit y){ return x.distance.CompareTo(y.distance);});
        }
        List<Collider> cols = new List<Collider>();
        foreach (var item in hits)
        {
            IsCollision = true;
            cols.Add(item.collider);
        }
        if (cols.Count > 0)
        {
            callback(cols.ToArray());
        }
        return IsCollision;
    }

    /// <summary>
    /// Keeps the colliders within radius whose position lies inside a cone of angleDegree around
    /// dir. For angleDegree 90 the limit is cos 45° ≈ 0.707, so a collider 30° off dir (dot ≈
    /// 0.866) is kept and one 60° off (0.5) is not. dir is used as given, so the dot product is a
    /// true cosine only for a unit-length dir.
    /// </summary>
    public static bool DoArcCollisionDetection(Vector3 point,Vector3 dir,float radius,float angleDegree, SkillCollisionDelegate callback,bool sort = false, int mask = -1)
    {
        bool IsCollision = false;
        Collider[] cds = Physics.OverlapSphere(point, radius, mask);
        if (sort)
        {
            // Sorting by distance to the transform position happens before filtering, and the
            // filter keeps that order.
            System.Array.Sort<Collider>(cds, delegate(Collider x, Collider y) { 
                return Vector3.Distance(x.transform.position, point).CompareTo(Vector3.Distance(y.transform.position, point)); });
        }
        float cos = Mathf.Cos((angleDegree * Mathf.Deg2Rad) * 0.5f);
        List<Collider> rets = new List<Collider>();
        foreach (var item in cds)
        {
            // The collider's transform position is tested, not its nearest surface, so a large
            // collider whose centre lies outside the cone is dropped even when part of it is
            // inside.
            Vector3 dirToItem = item.transform.position - point;
            float dt = Vector3.Dot(dirToItem.normalized, dir);
            if (dt >= cos)
            {
                IsCollision = true;
                rets.Add(item);
            }
        }

        if (rets.Count > 0)
        {
            callback(rets.ToArray());
        }
        return IsCollision;
    }

    /// <summary>
    /// Recomputed on every read from the factory and the caster's current attributes, so it follows
    /// attribute changes during a fight; BattleSkillExtraEffect.Rate depends on it.
    /// </summary>
    public int Level
    {
        get
        {
            return m_Creator.GetSkillLevel(m_Caster);
        }
    }

    /// <summary>
    /// Creation inputs filled by BattleSkillFactory.CreateSkillInst: the factory that made the
    /// skill, the casting actor and the target point.
    /// </summary>
    public struct CreateDesc
    {
        public BattleSkillFactory factory; 
        public BattleActor caster;
        public Vector3 target;
    }
    /// <summary>
    /// Backing field of SingleDamage; only a successful hit in ImplSingleDamage writes it, so after
    /// a miss it keeps the previous hit's value.
    /// </summary>
    private int n_Damage = 0;

    /// <summary>
    /// These five IDs run before the attack and every other ID runs after it; both ImpExtraEffect
    /// loops depend on this split, so a new before-attack effect has to be listed here.
    /// </summary>
    private bool isBeforeATKEffect(int effectID)
    {
        if (effectID == (int)ExtraEffectType.BEFORE_INC_ATK_BY_SELF_MP || //magic    Effect:1
            effectID == (int)ExtraEffectType.DEC_DAMAGE_CUT_HP || //magic    Effect:2
            effectID == (int)ExtraEffectType.BEFORE_INC_ATK_BY_ENEMY_MIN_LIFE || //magic    Effect:8
            effectID == (int)ExtraEffectType.TRANSFER_DAMAGE || //magic    Effect:10
            effectID == (int)ExtraEffectType.IMPACT_ATK_ENEMY)//magic    Effect:11
        {
            return true;
        }
        return false;
    }

	/// <summary>
	/// The factory calls this after arr_ExtraEffect is filled, so the virtual Initialize at the end
	/// can already read m_Caster, m_Desc and the extra effects.
	/// </summary>
	public void _OnCreated(CreateDesc desc)
	{
        _createDesc = new CreateDesc();
		_createDesc = desc;
		if (desc.caster is BattleActorPlayer)
		{
			_isCasterPlayer = true;
		}

		Initialize();

	}

    public virtual void Cast()
    {

    }

    public virtual void CreateSkillCastEffect()
    {
        // Proceeds when either key is set. The min key is the default; monster casters whose desc
        // has EffectScale off get the max key instead.
        if (!string.IsNullOrEmpty(m_Desc.Skillactioneffectmin) ||
            !string.IsNullOrEmpty(m_Desc.Skillactioneffectmax))
        {
			string effeckKey = m_Desc.Skillactioneffectmin;
			if( m_Caster is BattleActorMonster && !((BattleActorMonster)m_Caster).m_Desc.EffectScale)
			{
				effeckKey = m_Desc.Skillactioneffectmax;
			}
            string path = string.Format("{0}{1}", "Effect/Skill/", effeckKey);
            // The cast node's name is passed as custom data so ResourceReadyCallBack can place the
            // effect on the matching bone.
            GameObject effect = LocalResManager.Instance.InstRes(path, effeckKey, ResourceReadyCallBack, m_Desc.e_CastEffectNode.ToString());
            // The effect lives under the skill pool and is destroyed once its particle systems'
            // length has elapsed.
            effect.transform.parent = BattleSkillManager.Instance.SkillPool.transform;

            // 处理特效删除
            Object.Destroy(effect, MethodTools.ParticleSystemLength(effect));
   
            if (GameClient.Instance.InBattle)//演武不播放这些特效音效
            {
                SoundMgr.Instance.PlaySound(m_Desc.Skillactionsfx, false);
            }    
        }

    }

    /// <summary>
    /// 创建一个技能对象
    /// </summary>
    /// <param name="desc"></param>
    /// <returns></returns>
    public virtual GameObject CreateSkillObject(BattleSkillDesc desc)
    {
        // 创建技能本体
        GameObject skillGameObject = new GameObject(desc.Name);
        // The object takes its name from the desc argument but its spawn bone from
        // m_Desc.e_CastEffectNode, and it faces the caster's forward direction.
        skillGameObject.transform.forward = m_Caster.transform.forward;
        skillGameObject.transform.parent = BattleSkillManager.Instance.SkillPool.transform;
        skillGameObject.transform.position = m_Caster.GetBone(m_Desc.e_CastEffectNode).position;
        return skillGameObject; 
    }

    /// <summary>
    /// customData is the NodePoint name sent by CreateSkillCastEffect; only Center, BodyFront and
    /// FootStep map to bones, and any other name puts the effect at the caster's root position.
    /// </summary>
    private void ResourceReadyCallBack( string path, string name, Object obj, string customData )
    {
        GameObject effect = obj as GameObject;
        switch( customData )
        {
            case "Center":
                effect.transform.position = m_Caster.GetBone( NodePoint.Center ).position;
                break;
            case "BodyFront":
                effect.transform.position = m_Caster.GetBone( NodePoint.BodyFront ).position;
                break;
            case "FootStep":
                effect.transform.position = m_Caster.GetBone( NodePoint.FootStep ).position;
                break;
            default:
                effect.transform.position = m_Caster.transform.position;
                break;
        }
        effect.transform.forward = m_Caster.transform.forward;
    }

    // 查找离自己最近的敌人
    public float FindNearestEnemyDistance()
    {
        // A curDis of 0 means nothing has been found yet, so the first live monster is taken
        // outright and later ones only when strictly closer. With no live monster the result is 0
        // and m_Target keeps its earlier value. Example: live monsters at distances 5 and then 3
        // return 3, with m_Target set to the second.
        float curDis = 0f;
        for (int i = 0; i < BattleActorMgr.Instance.AllMonsters.Count; i++)
        {
            if (BattleActorMgr.Instance.AllMonsters[i].Alive)
            {
                float dis = MethodTools.GameobjectsDistance(BattleActorMgr.Instance.AllMonsters[i].gameObject, m_Caster.gameObject);
                if (curDis == 0f)
                {
                    curDis = dis;
                    m_Target = BattleActorMgr.Instance.AllMonsters[i];
                }
                else 
                {
                    if (curDis > dis)
                    {
                        curDis = dis;
                        m_Target = BattleActorMgr.Instance.AllMonsters[i];
                    }                    
                }
            }
        }

        return curDis;
    }

    // 查找离自己最近的敌人
    public BattleActor FindNearestEnemy()
    {
        // Uses the same search as FindNearestEnemyDistance but returns the actor and leaves
        // m_Target untouched; the result is null when no monster is alive.
        float curDis = 0f;
        BattleActor curActor = null;
        for (int i = 0; i < BattleActorMgr.Instance.AllMonsters.Count; i++)
        {
            if (BattleActorMgr.Instance.AllMonsters[i].Alive)
            {
                float dis = MethodTools.GameobjectsDistance(BattleActorMgr.Instance.AllMonsters[i].gameObject, m_Caster.gameObject);
                if (curDis == 0f)
                {
                    curDis = dis;
                    curActor = BattleActorMgr.Instance.AllMonsters[i];
                }
                else 
                {
                    if (curDis > dis)
                    {
                        curDis = dis;
                        curActor = BattleActorMgr.Instance.AllMonsters[i];
                    }                    
                }
            }
        }

        return curActor;
    }

    /// <summary>
    /// 对目标展示受击效果
    /// </summary>
    /// <param name="target"></param>
    /// <param name="skill"></param>
    public static void ShowHitEffect(BattleActor target, BattleSkill skill)
    {
        // Spawned at the target's Center bone and parented to it so it follows the target; sound
        // plays only when a hit sound is set and the client is in battle.
        string path = string.Format("{0}{1}", "Effect/Skill/",  skill.m_Desc.Skillhiteffect);
        GameObject effect = LocalResManager.Instance.InstRes(path, skill.m_Desc.Skillhiteffect, null, target.GetBone(NodePoint.Center).position, Quaternion.identity, string.Empty);
        effect.transform.parent = target.GetBone(NodePoint.Center);
        Object.Destroy(effect, 1f);//先默认一个1s
        if (skill.m_Desc.Skillhitsfx != 0 && GameClient.Instance.InBattle)//演武不播放这些特效音效
        {
            SoundMgr.Instance.PlaySound(skill.m_Desc.Skillhitsfx, false);
        }
    }

    // 单体伤害
    public int SingleDamage
    {
        get { return n_Damage; }
        private set { n_Damage = value; }
    }

	/// <summary>
	/// Resolves one hit of skill from caster on target, and the hit effect plays even on a miss. go
	/// is destroyed after delayDel seconds only when delayDel is given; the default -1 leaves it
	/// alive.
	/// </summary>
	public static void ImplSingleDamage(GameObject go, BattleActor caster, BattleActor target, BattleSkill skill , float delayDel = -1)
	{
        ShowHitEffect(target,skill);
		// 如果命中
		if (BattleAttrContainer.CheckChanceToHit(caster, target))
		{
            // Both equip-skill triggers fire on every successful hit, before damage is computed.
            BattleSkillManager.Instance.CastEquipSkill(caster,(int)ExtraEffectType.HIT_CAST_EQUIP_SKILL,-1);
            BattleSkillManager.Instance.CastEquipSkill(caster, (int)ExtraEffectType.MAXHIT_CAST_EQUIP_SKILL, -1);

			// 命中之后回血加蓝
			if (caster.Attributes.GetAttr(BattleAttribute.AttrType.HitRestoreHP).val > 0)
			{
				// The HitRestoreHP attribute is truncated to int and added straight to HP, with a
				// green number.
				int restoreHp = (int)caster.Attributes.GetAttr(BattleAttribute.AttrType.HitRestoreHP).val;
				caster.HP = caster.HP + restoreHp;
				GameCenter.TipsPool.ShowHurt( caster.GetBone(NodePoint.OverHead).position , restoreHp.ToString() , eGameFont.FightFont , GameString.eColor.HURT_Green , 35 , eTipsEffect.Default);
			}
			// 是否是暴击
			bool bCritical = false;
			// TakeDamage's out parameter always replaces this value before it is read.
			GameString.eColor color = GameString.eColor.Orange;     
			// 先增加状态，如减少防守100%，binggo~
			AddBuffs(caster,target);
			// 计算伤害数值
			int damage = BattleAttrContainer.ComputeFinalDamage(caster, target, skill, out bCritical);
            // 判断塔盾
            bool invulnerable = BattleAttrContainer.CheckBlock(target);
            // A block subtracts the target's Block attribute from the computed damage before it is
            // applied; for example, 120 damage against Block 50 leaves 70.
            if (invulnerable)
            {
                damage -= (int)target.Attributes.GetAttr(BattleAttribute.AttrType.Block).val;
            } 

			// 减少状态，恢复原样
			RemoveBuffs(caster,target);
			// Hurt buffs, burn and stun come after the temporary buffs are removed, so they play
			// no part in ComputeFinalDamage's result for this hit.
			ImpHurtBuff(caster,target);

            // 玩法附加立即烧伤
            AddBurnToEnemy(caster, target,skill);
            // 玩法 附加 10%眩晕
            AddStunToEnemy(caster, target, skill); 

			// TakeDamage returns the damage actually dealt, which becomes SingleDamage and the
			// displayed number, and reports the text colour through color.
			skill.SingleDamage = target.TakeDamage(damage, caster, out color, true);

            // Critical hits return CriticalRestoreMP mana only to player and arena-player casters;
            // other actor kinds get nothing.
            if (bCritical)//暴击回蓝
            {
                if (caster is BattleActorPlayer)
                {
                    ((BattleActorPlayer)caster).GetComponent<PlayerActorController>().m_BattleRegen.RegenMana((int)caster.Attributes.GetAttr(BattleAttribute.AttrType.CriticalRestoreMP).val);
                }
                else if(caster is BattleActorArenaPlayer)
                {
                    ((BattleActorArenaPlayer)caster).GetComponent<ArenaActorController>().m_BattleRegen.RegenMana((int)caster.Attributes.GetAttr(BattleAttribute.AttrType.CriticalRestoreMP).val);
                }
            }
            
            string hurtstr =  skill.SingleDamage.ToString();
			eTipsEffect effect = eTipsEffect.Default;
			// Only a critical hit that TakeDamage marked red gets the crit colour and animation.
			if (color == GameString.eColor.HURT_Red && bCritical)
			{
				color = GameString.eColor.HURT_Crit;
				effect = eTipsEffect.Crit;
			}
			// A blocked hit on a player target shows the localized block text, formatted with the
			// damage, instead of the bare number.
			if(invulnerable && target is BattleActorPlayer)
			{
				color = GameString.eColor.HURT_Crit;
				hurtstr = GameCenter.LocalizeManager.GetFormat("block" , skill.SingleDamage);
			}
			// Nothing is shown when TakeDamage reported the absorb colour.
			if(color != GameString.eColor.HURT_Absorb)
			    GameCenter.TipsPool.ShowHurt( target.GetBone(NodePoint.OverHead).position , hurtstr , color , 35 , effect);
		}
		else // 未命中
		{
			GameCenter.TipsPool.ShowHurt( target.GetBone(NodePoint.OverHead).position , GameCenter.LocalizeManager.Get("miss") , GameString.eColor.White , 35);
		}
		if(delayDel != -1f)
		Object.Destroy(go, delayDel);
	}

    private static void AddStunToEnemy(BattleActor caster, BattleActor target,BattleSkill skill)
    {
        // Applies only to ice skills whose caster has the stun add-on enabled. Param2 is read as a
        // fraction and scaled to percent: "0.1" becomes 10, and the stun applies when Dice(100) is
        // below 10.
        if (skill.m_Desc.ElementType == (int)SkillElementalType.Ice
            && caster.m_addStun.b_canUse)
        {
            int dice = BattleAttrContainer.Dice(100);
            int rate = (int)(float.Parse(MethodTools.ParseReadEmpty(caster.m_addStun.m_effect.dic_ExtraEffectData["Param2"]))*100);
            if (dice < rate)
            {
                caster.m_addStun.m_effect.ImpExtraEffect(target);
            }
        }
    }
    private static void AddBurnToEnemy(BattleActor caster , BattleActor target,BattleSkill skill)
    {
        // The fire counterpart of AddStunToEnemy, but here Param2 is scaled by 0.0001 × 100:
        // "2500" becomes 25 and "250" truncates to 2, and the burn applies when Dice(100) is below
        // that.
        if (skill.m_Desc.ElementType == (int)SkillElementalType.Fire
            && caster.m_addBurn.b_canUse)
        {
            int dice = BattleAttrContainer.Dice(100);
            int rate = (int)(float.Parse(MethodTools.ParseReadEmpty(caster.m_addBurn.m_effect.dic_ExtraEffectData["Param2"]))*0.0001f * 100);
            if (dice < rate)
            {
                caster.m_addBurn.m_effect.ImpExtraEffect(target);
            }
        }
    }
	/// <summary>
	/// 判断enemy上buff并移除其状态
	/// </summary>
	/// <param name="caster"></param>
	/// <param name="target"></param>
	private static void RemoveBuffs(BattleActor caster , BattleActor target)
	{
		// Mirror of AddBuffs, and it has to test the same conditions against the target's current
		// list_Buffs, so every buff effect put on the caster before the damage calculation is
		// taken off again afterwards.
		for(int i = 0 ; i < target.list_checkStateAddState.Count ; i ++)
		{
			if(target.list_checkStateAddState[i].b_canUse)
			{
				for(int j = 0 ; j < target.list_checkStateAddState[i].arr_targetState.Length ; j ++)
				{
					if(target.list_checkStateAddState[i].arr_targetState[j] == (int)BuffLibrary.BuffBaseType.ENEMY_ATK)
					{
						if(target.list_Buffs.Contains((int)SkillESType.REDUCE_MECH_ATTR) || target.list_Buffs.Contains((int)SkillESType.REDUCE_MAGIC_ATTR))
						{					
                            target.list_checkStateAddState[i].m_Buff.RemoveBuffEffect(caster);					
						}						
					}
					else if(target.list_checkStateAddState[i].arr_targetState[j] == (int)BuffLibrary.BuffBaseType.ENEMY_DEF)
					{
						if(target.list_Buffs.Contains((int)SkillESType.REDUCE_MECH_DEF) || target.list_Buffs.Contains((int)SkillESType.REDUCE_MAGIC_DEF))
						{				
                            target.list_checkStateAddState[i].m_Buff.RemoveBuffEffect(caster);					
						}						
					}
					else if(target.list_checkStateAddState[i].arr_targetState[j] == (int)BuffLibrary.BuffBaseType.ENEMY_FIRE_DAMAGE)
					{
						if(target.list_Buffs.Contains((int)SkillESType.BURN_ENEMY))
						{				
                            target.list_checkStateAddState[i].m_Buff.RemoveBuffEffect(caster);					
						}						
					}
				}
			}
		}
	}
	/// <summary>
	/// 判断enemy上buff并给其添加状态
	/// </summary>
	/// <param name="caster"></param>
	/// <param name="target"></param>
	private static void AddBuffs(BattleActor caster , BattleActor target)
	{
		// For each usable check entry on the target, each listed state is matched against debuffs
		// the target has now (attack reduction, defence reduction, burn); on a match the entry's
		// buff is applied to the caster. An entry with two matching states applies its buff twice,
		// and RemoveBuffs removes it twice.
		for(int i = 0 ; i < target.list_checkStateAddState.Count ; i ++)
		{
			if(target.list_checkStateAddState[i].b_canUse)
			{
				for(int j = 0 ; j < target.list_checkStateAddState[i].arr_targetState.Length ; j ++)
				{
					if(target.list_checkStateAddState[i].arr_targetState[j] == (int)BuffLibrary.BuffBaseType.ENEMY_ATK)
					{
						if(target.list_Buffs.Contains((int)SkillESType.REDUCE_MECH_ATTR) || target.list_Buffs.Contains((int)SkillESType.REDUCE_MAGIC_ATTR))
						{					
                            target.list_checkStateAddState[i].m_Buff.ImpBuffEeffect(caster);					
						}						
					}
					else if(target.list_checkStateAddState[i].arr_targetState[j] == (int)BuffLibrary.BuffBaseType.ENEMY_DEF)
					{
						if(target.list_Buffs.Contains((int)SkillESType.REDUCE_MECH_DEF) || target.list_Buffs.Contains((int)SkillESType.REDUCE_MAGIC_DEF))
						{				
                            target.list_checkStateAddState[i].m_Buff.ImpBuffEeffect(caster);					
						}						
					}
					else if(target.list_checkStateAddState[i].arr_targetState[j] == (int)BuffLibrary.BuffBaseType.ENEMY_FIRE_DAMAGE)
					{
						if(target.list_Buffs.Contains((int)SkillESType.BURN_ENEMY))
						{				
                            target.list_checkStateAddState[i].m_Buff.ImpBuffEeffect(caster);					
						}						
					}
				}
			}
		}
	}
	// 命中给目标物增加伤害buff
	private static void ImpHurtBuff(BattleActor caster, BattleActor target)
	{
		// Each hurt buff on the target rolls on its own; one with f_rate 30 applies when Dice(100)
		// is below 30, and its effect goes onto the caster.
		if(target.list_HurtBuff.Count > 0)
		{
			for(int i = 0 ; i < target.list_HurtBuff.Count ; i ++)
			{
				int dice = BattleAttrContainer.Dice(100);
				if(dice < target.list_HurtBuff[i].f_rate)
                    target.list_HurtBuff[i].m_buff.ImpBuffEeffect(caster);
			}
		}
	}

	/// <summary>
	/// Each effect is bound to this skill with Init before its roll, so Rate uses this skill's
	/// Level; an effect whose trigger rate is not positive always fires.
	/// </summary>
	public virtual void ImpExtraEffect_BeforeATK(object target)
	{
		for (int i = 0; i < arr_ExtraEffect.Length; i++)
		{
			BattleSkillExtraEffect _ExtraEffect = arr_ExtraEffect[i];
			if (isBeforeATKEffect(_ExtraEffect.ID))
			{
                _ExtraEffect.Init(this);
				if (_ExtraEffect.CheckTriggerRate())
				{
					_ExtraEffect.ImpExtraEffect(target);
				}
			}
		}
	}

	/// <summary>
	/// Runs the same loop for every ID outside the before-attack list.
	/// </summary>
	public virtual void ImpExtraEffect_AfterATK(object target)
	{
		for (int i = 0; i < arr_ExtraEffect.Length; i++)
		{
			BattleSkillExtraEffect _ExtraEffect = arr_ExtraEffect[i];
			if (!isBeforeATKEffect(_ExtraEffect.ID))
			{
                _ExtraEffect.Init(this);
				if (_ExtraEffect.CheckTriggerRate())
				{
					_ExtraEffect.ImpExtraEffect(target);
				}
			}
        }
    }

	/// <summary>
	/// Calls remove on all effects, whether or not they triggered and without the before/after
	/// split.
	/// </summary>
	public virtual void RemoveExtraEffect(object target)
	{
		for (int i = 0; i < arr_ExtraEffect.Length; i++)
		{
			arr_ExtraEffect[i].RemoveExtraEffect(target);
		}
	}
}
