/*
 * Base class for actor state machine states. Each state keeps its own map from a transition to a
 * target state id, and FSMSystem.PerformTransition reads it through GetOutputState. Subclasses set
 * stateID in their constructor and implement Reason, which decides transitions, and Act, the
 * state's own behavior. DoBeforeEntering and DoBeforeLeaving are optional hooks that FSMSystem
 * runs around a switch.
 */
using System.Collections.Generic;
using UnityEngine;

public abstract class FSMState
{
    protected Dictionary<Transition, StateID> map = new Dictionary<Transition, StateID>();//状态转换条件与需要达到的状态
    protected StateID stateID;//当前状态标识
    public StateID ID { get { return stateID; } }

    protected FSMState() { }//新状态的机制

    //增加一个条件可以让当前状态变成一个新状态的机制
    public void AddTransition(Transition trans, StateID id) {
        //查错
        if (trans == Transition.NullTransition) {//状态转变条件不能为空
            // Each rejected call only logs and returns; the map is left unchanged and nothing is
            // thrown.
            Debugger.LogError("FSMState ERROR: 转换状态诱因不能为NullTransition");
            return;
        }
        if (id == StateID.NullStateID) {//状态标识符不能为空
            Debugger.LogError("FSMState ERROR: 状态ID不能为NullStateID");
            return;
        }
        // Within one state a trigger leads to a single target, so a second AddTransition with the
        // same trigger is refused rather than overwriting the first.
        if (map.ContainsKey(trans)) {//状态不能有一样的转换条件
            Debugger.LogError("FSMState ERROR: 状态 " + stateID.ToString() + " 已经有诱因 " + trans.ToString());
            return;
        }
        map.Add(trans, id);
    }
    //删除一个条件
    public void DeleteTransition(Transition trans) {
        if (trans == Transition.NullTransition) {
            Debug.LogError("FSMState ERROR: 转换状态诱因不能为NullTransition");
            return;
        }
        if (map.ContainsKey(trans)) {
            map.Remove(trans);
            return;
        }
        Debug.LogErrorFormat("FSMState ERROR: 转换诱因 {0} 不再链表中，请检查！", trans);
    }

    //让当前状态根据条件输出一个目标状态（输出状态可能为空）
    public StateID GetOutputState(Transition trans) {
        // NullStateID means this state has no mapping for the trigger; FSMSystem then logs an
        // error and keeps its current state.
        if (map.ContainsKey(trans)) {
            return map[trans];
        }
        return StateID.NullStateID;
    }

    /// <summary>
    /// 推理状态
    /// </summary>
    /// <param name="controller"></param>
    public abstract void Reason(ActorController controller);

    /// <summary>
    /// 执行状态
    /// </summary>
    /// <param name="controller"></param>
    public abstract void Act(ActorController controller);

    /// <summary>
    /// 进入状态之前的操作
    /// </summary>
    /// <param name="controller"></param>
    public virtual void DoBeforeEntering(ActorController controller) { }

    /// <summary>
    /// 离开状态之前的操作
    /// </summary>
    /// <param name="controller"></param>
    public virtual void DoBeforeLeaving(ActorController controller) { }
}
