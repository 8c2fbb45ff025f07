/*
 * Move state that drives the actor forward. The run animation flag is set on entering and cleared
 * on leaving. Each Act moves the controller's transform along its local forward axis. Reason
 * switches to Death, DiscoverEnemy or Aimless depending on what lies within the normal attack's
 * range.
 */
using UnityEngine;

public class MoveState : FSMState {

    private BattleActor actor;

    public MoveState(BattleActor _actor) {
        stateID = StateID.Move;
        actor = _actor;
    }

    public override void DoBeforeEntering(ActorController controller) {
        actor.PlayerAnimator.SetBool("run", true);
    }

    public override void DoBeforeLeaving(ActorController controller) {
        actor.PlayerAnimator.SetBool("run", false);
    }

    /// <summary>
    /// 推理状态
    /// </summary>
    /// <param name="controller"></param>
    public override void Reason(ActorController controller) {
        //判断角色接下来去什么状态
        if (!controller.battleActor.Alive) {
            controller.SetTransition(Transition.Death);
            return;
        }
        // Without a normal attack factory, Reason requests nothing more and Act keeps moving the
        // actor.
        BattleSkillFactory skill = BattleSkillManager.Instance.GetFactoryById(controller.NormalAttack);
        if (skill == null) { return; }
        
        //如果在条件内 -> 发现敌人
        Actor enemy = controller.battleActor.DetectEnemyInFront(skill.m_Desc.Skillactiondistance, controller.battleActor.layer_Enemy);
        if (controller is MonsterActorController)
        {
            if (enemy != null)
            {
                controller.SetTransition(Transition.DiscoverEnemy);
            }
        }
        else
        {
            // Non-monsters stop to fight only when a live enemy is within 5.8 on x. A live enemy
            // farther away, such as 6.0, gives no transition, so the actor keeps moving.
            float tempDis = enemy != null ? Mathf.Abs(enemy.transform.position.x - controller.transform.position.x) : 0f;
            if (enemy != null && enemy.Alive && tempDis <= 5.8f)
            {
                controller.SetTransition(Transition.DiscoverEnemy);
            }
            else if (enemy == null || !enemy.Alive)
            {
                controller.SetTransition(Transition.Aimless);
            }
        }
    }
    /// <summary>
    /// 执行状态
    /// </summary>
    /// <param name="controller"></param>
    public override void Act(ActorController controller) {

        float moveSpeed = controller.battleActor.Attributes.GetAttr(BattleAttribute.AttrType.MoveSpeed).val;

        // Scaling by deltaTime makes the speed per second, and the 0.85 factor slows it: a speed
        // of 4 moves 3.4 units per second.
        Vector3 offset = Vector3.forward * Time.deltaTime * moveSpeed * 0.85f;

        //准备前进
        controller.transform.Translate(offset, Space.Self);
    }
}
