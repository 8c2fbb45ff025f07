/*
 * Melee attack: on cast it looks for an enemy in front of the caster within Skillactiondistance
 * and applies a single hit of damage to it.
 */
using UnityEngine;

/// <summary>
/// 这是普攻的通用类模版
/// 所有的技能类型都继承了BattleSkill类，并可以添加相关的自定义成员函数、作为技能类型执行的回调函数
/// </summary> 
public class SkillNormalAttackFactory : BattleSkillFactory
{
    protected override BattleSkill CreateSkillInstImpl()
    {
        return new SkillNormalAttack();
    }
}

public class SkillNormalAttack : BattleSkill
{
    public override void OnCastBegin()
    {
        base.OnCastBegin();

        m_Target = (BattleActor)m_Caster.DetectEnemyInFront(m_Desc.Skillactiondistance, m_Caster.layer_Enemy);

        // When no enemy is in front, the cast does nothing further.
        if (m_Target != null)
        {
            ImplSingleDamage(null, m_Caster, m_Target, this);
        }
    }
}
