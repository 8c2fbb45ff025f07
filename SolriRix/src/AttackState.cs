/*
 * Attack state for the actor state machine. On its first Act it resets the controller's attack
 * timer and casts the controller's normal attack once. The next Reason then requests EndAttack.
 * Death is checked first and wins over ending the attack. The one-shot flag is cleared when
 * leaving, so each new entry attacks again.
 */
using UnityEngine;

public class AttackState : FSMState
{
    private bool b_AtkEnd;

    public AttackState()
    {
        stateID = StateID.Attack;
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

        //当攻击次数执行完毕
        if (b_AtkEnd)
        {
            controller.SetTransition(Transition.EndAttack);
        }
    }

    /// <summary>
    /// 执行状态
    /// </summary>
    /// <param name="controller"></param>
    public override void Act(ActorController controller)
    {
        if (!b_AtkEnd)
        {
            // The flag is set before the cast so that later Act calls in this state do not cast a
            // second time.
            b_AtkEnd = true;

            //重置战斗计时器
            controller.AttackTimer = 0;

            controller.battleActor.UseSkill(controller.NormalAttack);
        }
    }

    public override void DoBeforeLeaving(ActorController controller)
    {
        base.DoBeforeLeaving(controller);

        b_AtkEnd = false;
    }
}
