/*
 * Base component for spawned skill objects. Init copies the caster, the target and the skill
 * description's fields into protected fields that subclasses read, so it must run before any
 * effect helper or subclass logic. The effect helpers build a path under Effect/Skill/ from an
 * effect name and load it through LocalResManager. The CallBack method then attaches the loaded
 * object to this one.
 */
using UnityEngine;
using System;

public class BattleSkillOjbect : MonoBehaviour
{
    protected BattleActor m_Caster;
    protected BattleActor m_Target;
    protected BattleSkill m_Skill;

    protected string s_bulletNormalEffect;
    protected string s_bulletBigEffect;
    
    protected string s_trapEffect;
    protected string s_hitEffect;

    protected int s_trapSound;
    protected int s_hitSound;

    protected int n_bulletCount;
    protected float f_bulletFlySpeed;
    protected BulletFlyLogic e_bulletFlyType;
    protected float f_bulletHitDontDisappearProbability;

    protected float f_trapHitGap;
    protected float f_trapDuration;

    protected float f_HitRange;

    protected SkillTargetType e_targetType;
    protected int n_targetCount;
    public float f_gapsTime = 0.0f;

    public virtual void Init(BattleActor caster, BattleActor target, BattleSkill skill)
    {
        m_Caster = caster;
        m_Target = target;
        m_Skill = skill;

        s_bulletNormalEffect = skill.m_Desc.Skillbulleteffectmin;
        s_bulletBigEffect = skill.m_Desc.Skillbulleteffectmax;
        s_trapEffect = skill.m_Desc.TrapEffect;
        s_hitEffect = skill.m_Desc.Skillhiteffect;

        s_trapSound = skill.m_Desc.Trapsfx;
        s_hitSound = skill.m_Desc.Skillhitsfx;

        n_bulletCount = skill.m_Desc.Skillcount;
        f_bulletFlySpeed = skill.m_Desc.Skillspeed;
        e_bulletFlyType = skill.m_Desc.e_BulletFlyType;
        f_bulletHitDontDisappearProbability = skill.m_Desc.Skillundestroyrate;

        f_trapHitGap = skill.m_Desc.Skillhitcountdown;
        f_trapDuration = skill.m_Desc.Skilllifetime;

        // A zero Skillrange becomes 0.1, so the overlap checks in subclasses always get a positive
        // radius. For example, Skillrange 0 gives 0.1 and Skillrange 2 stays 2.
        f_HitRange = skill.m_Desc.Skillrange == 0 ? 0.1f : skill.m_Desc.Skillrange;

        e_targetType = skill.m_Desc.e_TargetType;
        n_targetCount = skill.m_Desc.Skillactiontargetcount;
    }

    public GameObject InstantiateBulletEffect()
    {
        string path = s_bulletNormalEffect;
        // Only a monster caster whose EffectScale flag is false uses the big bullet effect. Every
        // other caster, including actors that are not monsters, uses the normal one.
        if (m_Caster is BattleActorMonster && ((BattleActorMonster)m_Caster).m_Desc.EffectScale == false)
        {
            path = s_bulletBigEffect;
        }
        return InstantiateEffect(path);
    }

    public GameObject InstantiateTrapEffect()
    {
        return InstantiateEffect(s_trapEffect);
    }

    private GameObject InstantiateEffect(string effectName)
    {
        GameObject BulletClone=null;
        // A null or empty effect name loads nothing, and the method returns null.
        if (!string.IsNullOrEmpty(effectName))
        {
            string path = string.Format("{0}{1}", "Effect/Skill/", effectName);
            BulletClone = LocalResManager.Instance.InstRes(path, effectName, CallBack, transform.position, Quaternion.identity, string.Empty);
        }
        return BulletClone;
    }

    /// <summary>
    /// Parents the loaded effect to this skill object and calls Reset on its transform, so the
    /// effect follows the object.
    /// </summary>
    void CallBack(string path, string name, UnityEngine.Object  obj, string customData)
    {
        GameObject go = (GameObject)obj;
        go.transform.parent = transform;
        go.transform.Reset();
    }
}
