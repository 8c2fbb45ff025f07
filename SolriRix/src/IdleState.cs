/*
 * Idle state that decides an actor's next move once it may attack again. Reason checks for death,
 * a running game, the idle animation and the attack timer against attack speed. It then either
 * picks a skill through ScreenSkill or falls back to TryNormalAttack. ScreenSkill gathers
 * candidate skills by controller kind and orders them largest first. It takes the first skill that
 * passes the AI condition, cooldown and, where checked, attribute cost, and stores the choice on
 * the controller.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class IdleState : FSMState
{

    public IdleState()
    {
        stateID = StateID.Idle;
    }

    /// <summary>
    /// 推理状态
    /// </summary>
    /// <param name="controller"></param>
    public override void Reason(ActorController controller)
    {
        //判断角色接下来去什么状态
        if (!controller.battleActor.Alive)
        {
            controller.SetTransition(Transition.Death);
            return;
        }

        // Outside the running game state the actor stays idle, without checking its timer or
        // skills.
        if (BattleSystem.Instance.GameState != GameState.Running) { return; }

        Animator anim = controller.battleActor.PlayerAnimator;

        // While layer 0 plays anything other than the idle clip, no decision is made this frame.
        if (!anim.GetCurrentAnimatorStateInfo(0).IsName("Base Layer.idle")) { return; }

        float atkTime = BattleAttrContainer.GetAttackSpeed(controller.battleActor);

        // The required wait is the inverse of attack speed: at 2.0 the timer must reach 0.5. A
        // speed of 0 gives infinity, so the wait is never met.
        if (controller.AttackTimer < 1 / atkTime) { return; }

        // The player controller never switches state for a skill. In auto-fight or arena it posts
        // the chosen slot through NotifySystem and returns. Outside those modes it skips skills
        // and goes straight to the normal attack path.
        if (controller is PlayerActorController)
        {
            if (GameClient.Instance.IsAutoFight || BattleSystem.Instance.StageType == StageType.Arena)
            {
                if (ScreenSkill(controller))
                {
                    NotifySystem.Send(eNotifyMessage.C2C_CastSkillForAI, controller.NextSkillSlot);
                    return;
                }
            }
        }
        else
        {
            // ScreenSkill has already stored the chosen skill in controller.NextSkill before
            // TriggerSkill is requested.
            if (ScreenSkill(controller))
            {
                controller.SetTransition(Transition.TriggerSkill);
                return;
            }
        }

        //若符合释放条件但没有可释放技能 -> 转化为追击状态
        TryNormalAttack(controller);
    }
    public override void Act(ActorController controller)
    {

    }

    public bool ScreenSkill(ActorController controller)
    {
        List<BattleSkillFactory> list_factorys = GetEnableSkillFactorys(controller);

        //调整优先级
        list_factorys.Sort();
        // Sort uses BattleSkillFactory's default comparison, and Reverse puts the largest first,
        // so JudgeAICondition tries the highest-ranked skill first.
        list_factorys.Reverse();

        return JudgeAICondition(controller, list_factorys);
    }

    /// <summary>
    /// 根据技能目标的属性，排除技能条件不足的技能
    /// </summary>
    /// <param name="controller"></param>
    /// <param name="list_factorys"></param>
    /// <returns>释放技能条件达成=true</returns>
    private static bool JudgeAICondition(ActorController controller, List<BattleSkillFactory> list_factorys)
    {
        // Candidates are tried in list order, and the first that passes every check wins. The AI
        // condition reads the arena field in arena stages and the normal field otherwise, with
        // BattleActorMgr.Instance.ActorPlayer as the actor argument.
        for (int i = 0; i < list_factorys.Count; i++)
        {
            //释放条件1
            if (BattleSystem.Instance.StageType == StageType.Arena ? SkillArenaCastAICondition.CheckCondition((ArenaAICondition)list_factorys[i].m_Desc.SkillaichoosePvp, BattleActorMgr.Instance.ActorPlayer, list_factorys[i])
                : SkillCastAICondition.CheckCondition((AICondition)list_factorys[i].m_Desc.Skillaichoose, BattleActorMgr.Instance.ActorPlayer, list_factorys[i]))
            {
                //释放条件2
                if (controller is PlayerActorController)
                {
                    // Players also need enough of the skill's attribute and zero cooldown left.
                    // The skill's position among slots 1 to 3 of the active skill array becomes
                    // NextSkillSlot; index 0 is never checked.
                    if (controller.battleActor.HasEnoughAttr(list_factorys[i].m_Desc.Id) && controller.battleActor.GetSkillCooldownTimeLeft(list_factorys[i].m_Desc.Id) <= 0)
                    {
                        for (int k = 1; k < 4; k++)
                        {
                            int[] arr_skillIDs = BattleSystem.Instance.StageType == StageType.Arena ? GameClient.Instance.arr_arenaSkills : GameClient.Instance.arr_equipSkills;//获取技能
                            if (list_factorys[i].m_Desc.Id == arr_skillIDs[k])
                            {
                                controller.NextSkillSlot = k;
                                return true;
                            }
                        }
                    }
                }
                else if (controller is MonsterActorController)
                {
                    // Monsters are checked only for cooldown, with no attribute cost check.
                    if (controller.battleActor.GetSkillCooldownTimeLeft(list_factorys[i].m_Desc.Id) <= 0)
                    {
                        controller.NextSkill = list_factorys[i].m_Desc.Id;
                        return true;
                    }
                }
                else if (controller is ArenaActorController)
                {
                    if (controller.battleActor.HasEnoughAttr(list_factorys[i].m_Desc.Id) && controller.battleActor.GetSkillCooldownTimeLeft(list_factorys[i].m_Desc.Id) <= 0)
                    {
                        // Arena opponents must also find the skill in ArenaManager's list from
                        // index 1 onward, matching how GetEnableSkillFactorys builds their
                        // candidates.
                        for (int k = 1; k < ArenaManager.Instance.list_skills.Count; k++)
                        {
                            int int_skillID = ArenaManager.Instance.list_skills[k].key;//获取技能
                            if (list_factorys[i].m_Desc.Id == int_skillID)
                            {
                                controller.NextSkill = list_factorys[i].m_Desc.Id;
                                return true;
                            }
                        }
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 获取当前角色可选的技能列表
    /// </summary>
    /// <param name="controller"></param>
    private static List<BattleSkillFactory> GetEnableSkillFactorys(ActorController controller)
    {
        List<BattleSkillFactory> factorys = new List<BattleSkillFactory>();
        if (controller is PlayerActorController)
        {
            //角色技能
            int[] arr_skillIDs = BattleSystem.Instance.StageType == StageType.Arena ? GameClient.Instance.arr_arenaSkills : GameClient.Instance.arr_equipSkills;
            // Only slots 1 to 3 are read, so the array needs at least four entries; a zero entry
            // is an empty slot.
            for (int i = 1; i < 4; i++)
            {
                if (arr_skillIDs[i] != 0)
                {
                    BattleSkillFactory factory = BattleSkillManager.Instance.GetFactoryById(arr_skillIDs[i]);
                    factorys.Add(factory);
                }
            }
        }
        else if (controller is MonsterActorController)//怪物
        {
            BattleActorMonster actorMonster = controller.battleActor as BattleActorMonster;
            // Monsters use every nonzero entry of their secondary skill array, including index 0.
            for (int i = 0; i < actorMonster.m_Desc.arr_SecondarySkill.Length; i++)
            {
                int intSkillId = actorMonster.m_Desc.arr_SecondarySkill[i];
                if (intSkillId != 0)
                {
                    BattleSkillFactory factory = BattleSkillManager.Instance.GetFactoryById(intSkillId);
                    factorys.Add(factory);
                }
            }
        }
        else if (controller is ArenaActorController)
        {
            for (int i = 1; i < ArenaManager.Instance.list_skills.Count; i++)
            {
                int skillId = ArenaManager.Instance.list_skills[i].key;
                if (skillId != 0)
                {
                    BattleSkillFactory factory = BattleSkillManager.Instance.GetFactoryById(skillId);
                    // Magic and Passive skill types are left out of arena opponents' candidates.
                    if (factory.m_Desc.Type != (int)SkillType.Magic && factory.m_Desc.Type != (int)SkillType.Passive)
                    {
                        factorys.Add(factory);
                    }
                }
            }
        }
        return factorys;
    }

    /// <summary>
    /// 转换为追击状态，
    /// </summary>
    public static void TryNormalAttack(ActorController controller)
    {
        // Without a normal attack factory nothing is requested and the actor stays idle.
        BattleSkillFactory skill = BattleSkillManager.Instance.GetFactoryById(controller.NormalAttack);
        if (skill == null) { return; }

        // Searches ahead on the enemy layer, up to the normal attack's action distance.
        Actor enemy = controller.battleActor.DetectEnemyInFront(skill.m_Desc.Skillactiondistance, controller.battleActor.layer_Enemy);
        // Monsters always leave idle here: DiscoverEnemy if an enemy is in range, ChaseEnemy
        // otherwise.
        if(controller is MonsterActorController)
        {
            if (enemy != null)
            {
                controller.SetTransition(Transition.DiscoverEnemy);
            }
            else
            {
                controller.SetTransition(Transition.ChaseEnemy);
            }
        }
        else
        {
            // Non-monsters with no enemy in range stay idle. An arena player whose enemy is more
            // than 5.8 away on x chases instead: a gap of 6.0 gives ChaseEnemy, and 5.0 gives
            // DiscoverEnemy.
            if (enemy != null)
            {
                if ((controller is PlayerActorController) && BattleSystem.Instance.StageType == StageType.Arena)
                {
                    float tempDis = Mathf.Abs(enemy.transform.position.x - controller.transform.position.x);
                    if (tempDis > 5.8f)
                    {
                        controller.SetTransition(Transition.ChaseEnemy);
                    }
                    else
                    {
                        controller.SetTransition(Transition.DiscoverEnemy);
                    }
                }
                else
                {
                    controller.SetTransition(Transition.DiscoverEnemy);
                }
            }
        }
    }

}
