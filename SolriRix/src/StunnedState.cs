/*
 * Stun state: on entry it clears the run flag and plays the idle clip. Reason and Act are empty,
 * so the state itself never requests a transition, not even on death.
 */
using UnityEngine;

public class StunnedState : FSMState {
    BattleActor actor;

    public StunnedState(BattleActor ba) {
        stateID = StateID.Stun;
        actor = ba;
    }

    public override void DoBeforeEntering(ActorController controller) {
        actor.PlayerAnimator.SetBool("run", false);
        actor.PlayerAnimator.Play("idle");
    }

    /// <summary>
    /// 推理状态
    /// </summary>
    /// <param name="controller"></param>
    public override void Reason(ActorController controller) {
    }

    /// <summary>
    /// 执行状态
    /// </summary>
    /// <param name="controller"></param>
    public override void Act(ActorController controller) {
    }
}
