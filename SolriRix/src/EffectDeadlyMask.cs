/*
 * Gives the caster a DeadlyMask whose action pushes nearby enemies back. The trigger interval
 * shortens with skill level when the effect is applied. The push distance and range are fixed in
 * Init, using the level at that moment and the skill's action distance.
 */
using System;
using UnityEngine;

public class EffectDeadlyMask : BattleSkillExtraEffect
{
    public float f_triggerInterval;
    public float f_triggerIntervalShortened;

    public float f_BaseBackDis;
    public float f_BackDisUpFactor;
    float f_BackDis;
    float f_BackRange;

    public override void Init(BattleSkill skill)
    {
        base.Init(skill);
        this.f_triggerInterval = float.Parse(MethodTools.ParseReadEmpty(dic_ExtraEffectData["Param0"]));
        this.f_triggerIntervalShortened = float.Parse(MethodTools.ParseReadEmpty(dic_ExtraEffectData["Param1"]));
        this.f_BaseBackDis = float.Parse(MethodTools.ParseReadEmpty(dic_ExtraEffectData["Param2"]));
        this.f_BackDisUpFactor = float.Parse(MethodTools.ParseReadEmpty(dic_ExtraEffectData["Param3"]));
        // Uses the skill level at Init time. For example, a base of 2 and a factor of 0.5 at level
        // 3 give 3.
        f_BackDis = f_BaseBackDis + (m_skill.Level - 1) * f_BackDisUpFactor;
        f_BackRange = m_skill.m_Desc.Skillactiondistance;
    }

    public override void ImpExtraEffect(object target)
    {
        BattleActor.DeadlyMask dm = new BattleActor.DeadlyMask();
        dm.b_isOffset = true;
        // Shorter at higher levels. For example, 10 with a step of 1 at level 3 gives 8.
        float triggerInterval = f_triggerInterval - (m_skill.Level - 1) * f_triggerIntervalShortened;
        dm.f_triggerInterval = triggerInterval;
        dm.m_Action = Action;
        // Replaces any mask the caster already had, and RemoveExtraEffect sets it to null.
        m_skill.m_Caster.m_DeadlyMask = dm;
    }

    public override void RemoveExtraEffect(object target)
    {
        m_skill.m_Caster.m_DeadlyMask = null;
    }

    void Action()
    {
        Collider[] cs = Physics.OverlapSphere(m_skill.m_Caster.transform.position, this.f_BackRange, (int)m_skill.m_Caster.layer_Enemy);
        for (int i = 0; i < cs.Length; i++)
        {
            // Each enemy moves along its own negative forward axis, whichever way the caster
            // faces.
            cs[i].transform.position -= cs[i].transform.forward * this.f_BackDis;
        }
    }
}
