/*
 * Dead state: Act does nothing, and Reason asks for the Revive transition as soon as the actor is
 * alive again.
 */
using UnityEngine;

public class DeadState : FSMState {

    public DeadState() {
        stateID = StateID.Dead;
    }

    public override void Reason(ActorController controller) {
            
        //判断是否复活(再次从死亡状态返回到之前状态)
        if (controller.battleActor.Alive) {
            controller.SetTransition(Transition.Revive);
            return;
        }
    }

    /// <summary>
    /// 执行状态
    /// </summary>
    /// <param name="controller"></param>
    public override void Act(ActorController controller) {
    }
}
