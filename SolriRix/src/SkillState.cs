using UnityEngine;

/// <summary>
/// Casts controller.NextSkill once per entry, then leaves when the actor stops skilling or returns
/// to idle after the first cast.
/// </summary>
public class SkillState : FSMState {
    bool isActed;

    public SkillState() {
        stateID = StateID.Skill;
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
        // b_isSkilling is set on entry, so the skill must clear it itself. Otherwise the state
        // waits for the idle clip once the first cast is past.
        if (!controller.battleActor.b_isSkilling || 
            (!controller.battleActor.b_isFirstCastSkill
            && controller.battleActor.PlayerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Base Layer.idle")))
        {
            controller.SetTransition(Transition.EndAttack);
        }
    }

    /// <summary>
    /// 执行状态
    /// </summary>
    /// <param name="controller"></param>
    public override void Act(ActorController controller) {
        if (!isActed) {
            isActed = true;
            controller.AttackTimer = 0f;
            controller.battleActor.UseSkill(controller.NextSkill);
        } else if (controller.battleActor.b_isFirstCastSkill
            && !controller.battleActor.PlayerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Base Layer.idle")) {
            // Cleared once the cast animation has left idle so the idle-animation exit in Reason applies from then on.
            controller.battleActor.b_isFirstCastSkill = false;
        }
    }

    public override void DoBeforeLeaving(ActorController controller) {
        base.DoBeforeLeaving(controller);

        // Reset so the next entry casts again, and its Reason waits for that cast.
        isActed = false;
        controller.battleActor.b_isFirstCastSkill = true;
    }
    public override void DoBeforeEntering(ActorController controller)
    {
        base.DoBeforeEntering(controller);
        controller.battleActor.b_isSkilling = true;
    }
}
