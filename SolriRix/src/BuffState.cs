/*
 * Buffs built on BattleSkillBuff that change a BattleActor when ImpBuffEeffect runs. Each undoes
 * its change either in RemoveBuffEffect or in a TimerManager callback after m_Desc.Duration.
 * Numbers come from the first entry of m_Desc.list_EffectData, passed through ParseReadEmpty
 * before int or float parsing. Most level-scaled values are base plus (Level - 1) times growth.
 * Buffs that restore later keep their target in a field for the callback, and they add or remove
 * their TabelID in the target's list_Buffs. Burn and slow tint the target's renderers, and both
 * restore the same fixed grey.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 吸收伤害
/// </summary>
public class BuffAbosorbDamage : BattleSkillBuff
{
    /// <summary>
    /// The shield size is Param0 plus the full skill level times Param1; for example, Param0 100,
    /// Param1 20 and level 3 give 160. CreateEffect runs first, then the effect field and the total
    /// are passed to the target's shield.
    /// </summary>
    public override void ImpBuffEeffect(object obj)
    {
        base.ImpBuffEeffect(obj);

        BattleActor target = (BattleActor)obj;

        int absorb = int.Parse(MethodTools.ParseReadEmpty(m_Desc.list_EffectData[0]["Param0"]));
        int upProp = int.Parse(MethodTools.ParseReadEmpty(m_Desc.list_EffectData[0]["Param1"]));

        int totle = absorb + m_OriginSkill.Level * upProp;

        CreateEffect(target);
        target.m_AbsorbDamage.CreateShield(totle, effect);
    }

    /// <summary>
    /// Removal asks the target's absorb component to delete its shield.
    /// </summary>
    public override void RemoveBuffEffect(object obj)
    {
        base.RemoveBuffEffect(obj);

        BattleActor target = (BattleActor)obj;

        target.m_AbsorbDamage.DelShield();
    }
}

/// <summary>
/// 燃烧
/// </summary>
public class BuffBurn : BattleSkillBuff
{
    /// <summary>
    /// Kept so the ResetState timer callback can reach the actor this instance burned.
    /// </summary>
    BattleActor buffTarget;

    public override void ImpBuffEeffect(object target)
    {
        Debugger.Log("燃烧Buff");

        buffTarget = target as BattleActor;

        // Only a target that is not already burning is changed. A second burn while b_canUse is
        // true does nothing, so duration and damage are not refreshed.
        if (!buffTarget.m_BurnState.b_canUse)
        {
            buffTarget.m_BurnState.b_canUse = true;

            buffTarget.f_BurnTimer = 1;

            // Burn damage is the target's own Damage attribute times (Param1 + (Level - 1) *
            // Param2) * 0.0001. For example, Damage 200, Param1 500, Param2 100 and level 3 give
            // 200 * 0.07 = 14.
            buffTarget.m_BurnState.f_Damage = buffTarget.Attributes.GetAttr(BattleAttribute.AttrType.Damage).val *
                (float.Parse(MethodTools.ParseReadEmpty(m_Desc.list_EffectData[0]["Param1"])) * 0.0001F
                + (m_OriginSkill.Level - 1) * float.Parse(MethodTools.ParseReadEmpty(m_Desc.list_EffectData[0]["Param2"])) * 0.0001F);
            buffTarget.m_BurnState.m_caster = m_OriginSkill.m_Caster;

            foreach (Renderer r in buffTarget.Model.GetComponentsInChildren<Renderer>())
            {
                r.material.color = new Color32(228, 119, 87, 255);
            }

            CreateEffect(buffTarget);

            // ResetState clears the burn once Duration has passed.
            TimerManager.Instance.SetTimer(m_Desc.Duration, ResetState, null, "unknow");
        }
    }

    void ResetState(object obj)
    {
        // If the target died or was cleared before the timer fired, its burn state and colours are
        // left as they are.
        if (buffTarget != null && buffTarget.Alive)
        {
            foreach (Renderer r in buffTarget.Model.GetComponentsInChildren<Renderer>())
            {
                r.material.color = new Color32(150, 150, 150, 255);
            }

            DelEffect();

            buffTarget.m_BurnState.b_canUse = false;
        }
    }
}

/// <summary>
/// 不能移动
/// </summary>
public class BuffDontMove : BattleSkillBuff
{
    private BattleActor buffTarget;
    private float preSpeed;

    public override void ImpBuffEeffect(object target)
    {
        Debugger.Log("不能移动Buff");

        buffTarget = target as BattleActor;

        buffTarget.list_Buffs.Add(TabelID);

        // When the speed is already zero, nothing is saved, so MoveSpeed and b_isMoving keep
        // whatever was stored earlier. Otherwise the current speed is saved into MoveSpeed and
        // then set to 0, and the run animation flag is remembered before it is turned off.
        if (buffTarget.Attributes.GetAttr(BattleAttribute.AttrType.MoveSpeed).val != 0)
        {
            buffTarget.MoveSpeed = buffTarget.Attributes.GetAttr(BattleAttribute.AttrType.MoveSpeed).val;
            buffTarget.Attributes.GetAttr(BattleAttribute.AttrType.MoveSpeed).val = 0;
            buffTarget.b_isMoving = buffTarget.PlayerAnimator.GetBool("run");
            buffTarget.PlayerAnimator.SetBool("run",false);
        }
    }

    /// <summary>
    /// Restores the run flag and the speed saved by ImpBuffEeffect, so MoveSpeed must still hold
    /// the saved value at this point.
    /// </summary>
    public override void RemoveBuffEffect(object obj)
    {
        buffTarget = obj as BattleActor;

        if (buffTarget != null && buffTarget.Alive)
        {
            buffTarget.PlayerAnimator.SetBool("run", buffTarget.b_isMoving);
            buffTarget.Attributes.GetAttr(BattleAttribute.AttrType.MoveSpeed).val = buffTarget.MoveSpeed;
            buffTarget.list_Buffs.Remove(TabelID);
        }
    }
}

/// <summary>
/// 冰冻
/// </summary>
public class BuffFreeze : BattleSkillBuff
{
    private BattleActor buffTarget;

    public override void ImpBuffEeffect(object target)
    {
        Debugger.Log("定身Buff");

        buffTarget = target as BattleActor;

        // The stun transition, the timer and the effect happen only when the actor is not already
        // in the Stun state.
        if (buffTarget.GetComponent<ActorController>().m_fsmSystem.CurrentStateID != StateID.Stun)
        {
            buffTarget.GetComponent<ActorController>().SetTransition(Transition.SkillStuned);

            TimerManager.Instance.SetTimer(m_Desc.Duration, ResetState, null, "unknow");

            CreateEffect(buffTarget);
        }
    }

    /// <summary>
    /// After Duration, this removes the effect, returns the controller to ThinkEnd and drops this
    /// buff's id. All of this is skipped if the target has died.
    /// </summary>
    private void ResetState(object obj)
    {
        if (buffTarget != null && buffTarget.Alive)
        {
            DelEffect();

            buffTarget.GetComponent<ActorController>().SetTransition(Transition.ThinkEnd);

            buffTarget.list_Buffs.Remove(TabelID);
        }
    }
}

/// <summary>
/// 提升属性
/// </summary>
public class BuffImprovedProp : BattleSkillBuff
{
    private BattleActor buffTarget;
    /// <summary>
    /// Kept so RemoveBuffAttr removes the same modifier instance that AddBuffAttr added.
    /// </summary>
    private BattleAttribute attr;


    private int propType;
    private float baseValue;
    private float upValue;
    private float totleValue;
    private float range;

    public override void ImpBuffEeffect(object target)
    {
        Debugger.Log("提升属性Buff");

        buffTarget = target as BattleActor;
        
        // GetValue must run before AddBuffAttr, because it also fills propType and range, which
        // AddBuffAttr switches on.
        totleValue = GetValue();
        AddBuffAttr();
        buffTarget.list_Buffs.Add(TabelID);

        CreateEffect(buffTarget);
    }

    /// <summary>
    /// Relies on the propType and attr stored when this instance was applied.
    /// </summary>
    public override void RemoveBuffEffect(object obj)
    {
        Debugger.Log("移除提升属性Buff");

        buffTarget = obj as BattleActor;
        RemoveBuffAttr();
        buffTarget.list_Buffs.Remove(TabelID);
        DelEffect();
    }

    private float GetValue()
    {
        propType = int.Parse(MethodTools.ParseReadEmpty(m_Desc.list_EffectData[0]["Param0"]));
        baseValue = float.Parse(MethodTools.ParseReadEmpty(m_Desc.list_EffectData[0]["Param1"]));
        upValue = float.Parse(MethodTools.ParseReadEmpty(m_Desc.list_EffectData[0]["Param2"]));
        range = float.Parse(MethodTools.ParseReadEmpty(m_Desc.list_EffectData[0]["Param3"]));
        // For example, Param1 10, Param2 5 and level 4 give 10 + 3 * 5 = 25.
        return baseValue + (m_OriginSkill.Level - 1) * upValue;
    }

    void AddBuffAttr()
    {
        // Plain attribute types become a BattleAttribute modifier on the target. The two
        // range-rate types instead store a BuffUp that holds range, with the value in its second
        // or its third slot. Any other propType changes nothing.
        switch (propType)
        {
            case (int)E_SkillEffectTarget.Monster_MoveSpeed:
            case (int)E_SkillEffectTarget.Monster_AttackSpeed:
            case (int)E_SkillEffectTarget.Monster_AttackDurationRate:
            case (int)E_SkillEffectTarget.Monster_CriticalHitDamageRate_Mul:
            case (int)E_SkillEffectTarget.Monster_EMD:
            case (int)E_SkillEffectTarget.Monster_MPRevertRate:
            case (int)E_SkillEffectTarget.Monster_Damage:
                attr = new BattleAttribute((BattleAttribute.AttrType)propType, totleValue);
                buffTarget.AddSkillAttrModifier(attr);
                break;
            case (int)E_SkillEffectTarget.Monster_Hit_and_Hurt_RangeRate:
                // The key is the description id, so applying the same buff twice replaces the
                // earlier entry.
                buffTarget.dic_buffUp[m_Desc.Id] = new BattleActor.BuffUp(range, totleValue, 0);
                break;
            case (int)E_SkillEffectTarget.Monster_Hit_Hurt_AtkSpeed_RangeRate:
                buffTarget.dic_buffUp[m_Desc.Id] = new BattleActor.BuffUp(range, 0, totleValue);
                break;
        }
    }

    /// <summary>
    /// Mirrors AddBuffAttr case by case, so each branch undoes what the matching branch added.
    /// </summary>
    private void RemoveBuffAttr()
    {
        switch (propType)
        {
            case (int)E_SkillEffectTarget.Monster_MoveSpeed:
            case (int)E_SkillEffectTarget.Monster_AttackSpeed:
            case (int)E_SkillEffectTarget.Monster_AttackDurationRate:
            case (int)E_SkillEffectTarget.Monster_CriticalHitDamageRate_Mul:
            case (int)E_SkillEffectTarget.Monster_EMD:
            case (int)E_SkillEffectTarget.Monster_MPRevertRate:
            case (int)E_SkillEffectTarget.Monster_Damage:
                buffTarget.RemoveSkillAttrModifier(attr);
                break;
            case (int)E_SkillEffectTarget.Monster_Hit_and_Hurt_RangeRate:
            case (int)E_SkillEffectTarget.Monster_Hit_Hurt_AtkSpeed_RangeRate:
                buffTarget.dic_buffUp.Remove(m_Desc.Id);
                break;
        }
    }
}

/// <summary>
/// 增伤N次buff
/// </summary>
public class BuffMultiplyHit : BattleSkillBuff
{
    private BattleActor buffTarget;
    public float rate;
    public float rategrow;
    public int maxCount;

    public override void ImpBuffEeffect(object obj)
    {
        Debugger.LogWarning("N次攻击Buff");
        
        buffTarget = obj as BattleActor;
        // Converts hundredths of a percent to percent; for example, Param0 3000 gives 30, which is
        // compared with BattleAttrContainer.Dice(100).
        rate = float.Parse(MethodTools.ParseReadEmpty(m_Desc.list_EffectData[0]["Param0"])) * 0.0001F * 100;

        rategrow = float.Parse(MethodTools.ParseReadEmpty(m_Desc.list_EffectData[0]["Param1"])) * 0.0001F * 100;

        maxCount = int.Parse(MethodTools.ParseReadEmpty(m_Desc.list_EffectData[0]["Param2"]));

        // Each extra hit needs its own roll below rate + (Level - 1) * rategrow, and the first
        // failed roll ends the chain. Hit i is scheduled after 0.1 * (i + 1) seconds, so
        // successful hits land 0.1 s apart. For example, rate 30, rategrow 5 and level 3 give a
        // threshold of 40.
        for (int i = 0; i < maxCount; i++)
        {
            int dice = BattleAttrContainer.Dice(100);

            if (dice < rate + (m_OriginSkill.Level - 1) * rategrow)
            {
                TimerManager.Instance.SetTimer(0.1F * (i + 1), (object o) =>
                {
                    BattleSkill.ImplSingleDamage(null, m_OriginSkill.m_Caster, buffTarget, m_OriginSkill);
                }, null, "Buff Multiply Hit");
            }
            else
            {
                break;
            }
        }

        // The hits exist only as timers, so the buff's id is dropped from list_Buffs at once.
        buffTarget.list_Buffs.Remove(TabelID);
    }
}

/// <summary>
/// 减速
/// </summary>
public class BuffSlow : BattleSkillBuff
{
    private BattleActor buffTarget;
    private float slowSpeed;

    public override void ImpBuffEeffect(object target)
    {
        Debugger.LogWarning("减速Buff");

        buffTarget = target as BattleActor;

        foreach (Renderer r in buffTarget.Model.GetComponentsInChildren<Renderer>())
        {
            r.material.color = new Color32(69, 130, 229, 255);
        }

        // The speed lost is the current move speed times Param0 * 0.0001; for example, speed 5
        // with Param0 2000 loses 1. The amount is kept in slowSpeed, so ResetSpeed adds back
        // exactly that much.
        slowSpeed = buffTarget.Attributes.GetAttr(BattleAttribute.AttrType.MoveSpeed).val *
            (float.Parse(MethodTools.ParseReadEmpty(m_Desc.list_EffectData[0]["Param0"])) * 0.0001f);

        buffTarget.Attributes.GetAttr(BattleAttribute.AttrType.MoveSpeed).val -= slowSpeed;

        TimerManager.Instance.SetTimer(m_Desc.Duration, ResetSpeed, null, "Buff Slow");
    }

    private void ResetSpeed(object obj)
    {
        if (buffTarget != null && buffTarget.Alive)
        {
            foreach (Renderer r in buffTarget.Model.GetComponentsInChildren<Renderer>())
            {
                r.material.color = new Color32(150, 150, 150, 255);
            }

            // If the speed attribute is zero at reset, as BuffDontMove leaves it, the slow amount
            // is added to the saved MoveSpeed instead. The DontMove restore then brings back the
            // sum.
            if (buffTarget.Attributes.GetAttr(BattleAttribute.AttrType.MoveSpeed).val == 0)
                buffTarget.MoveSpeed += slowSpeed;
            else
                buffTarget.Attributes.GetAttr(BattleAttribute.AttrType.MoveSpeed).val += slowSpeed;

            buffTarget.list_Buffs.Remove(TabelID);
        }
    }
}

/// <summary>
/// 眩晕
/// </summary>
public class BuffStun : BattleSkillBuff
{
    private BattleActor buffTarget;

    public override void ImpBuffEeffect(object target)
    {
        Debugger.Log("定身Buff");

        buffTarget = target as BattleActor;

        // Same flow as BuffFreeze: stun only if the actor is not already stunned, then return it
        // to ThinkEnd after Duration.
        if (buffTarget.GetComponent<ActorController>().m_fsmSystem.CurrentStateID != StateID.Stun)
        {
            buffTarget.GetComponent<ActorController>().SetTransition(Transition.SkillStuned);

            TimerManager.Instance.SetTimer(m_Desc.Duration, ResetState, null, "unknow");

            CreateEffect(buffTarget);
        }
    }

    private void ResetState(object obj)
    {
        if (buffTarget != null && buffTarget.Alive)
        {
            DelEffect();

            buffTarget.GetComponent<ActorController>().SetTransition(Transition.ThinkEnd);

            buffTarget.list_Buffs.Remove(TabelID);
        }
    }
}
