/*
 * Holds the list of states for one actor's state machine and tracks which state is current. The
 * first state added becomes current without its entering hook being run. PerformTransition finds
 * the target id through the current state's map. It then runs the old state's leaving hook, swaps
 * in the new state and runs that state's entering hook.
 */
using System.Collections.Generic;
using UnityEngine;

public class FSMSystem {
    //存储当前状态对象及状态链表，并提供对应方法
    List<FSMState> states;
    StateID currentStateID;
    FSMState currentState;
    public FSMSystem() {
        states = new List<FSMState>();
    }
    public StateID CurrentStateID { get { return currentStateID; } }
    public FSMState CurrentState { get { return currentState; } }

    //往StateMachine里添加新状态
    public void AddState(FSMState _state) {
        if (_state == null) { Debug.LogError("FSM ERROR: 状态不能为空！"); }
        if (states.Count == 0) {
            states.Add(_state);
            currentState = _state;
            currentStateID = _state.ID;
            return;
        }
        // Duplicate ids are refused, so each StateID belongs to one state object in the list.
        foreach (FSMState state in states) {
            if (state.ID == _state.ID) {
                Debug.LogErrorFormat("FSM ERROR: 状态 {0} 已经被添加过了", _state.ID);
                return;
            }
        }
        states.Add(_state);
    }


    //通过ID删除状态
    public void DeleteState(StateID id) {

        if (id == StateID.NullStateID) {
            Debug.LogError("FSM ERROR: ID 不能为NullStateID");
            return;
        }
        foreach (FSMState state in states) {
            if (state.ID == id) {
                // Returning right after Remove keeps the foreach from continuing over the changed
                // list, which would throw.
                states.Remove(state);
                return;
            }
        }
        Debug.LogErrorFormat("FSM ERROR: 状态ID {0} 不再链表中！", id);
    }

    //更改当前状态
    public void PerformTransition(Transition trans, ActorController controller) {
        //查错
        if (trans == Transition.NullTransition) {
            Debugger.LogError("FSM ERROR: 转换诱因不能为NullTransition");
            return;
        }

        StateID id = currentState.GetOutputState(trans);

        if (id == StateID.NullStateID) {
            Debugger.LogError("FSM ERROR: 转换诱因 " + trans.ToString() + " 没有对应的状态，当前状态" + currentState.ToString());
            return;
        }

        //设置目标状态
        currentStateID = id;

        //将当前状态换到下一个状态
        foreach (FSMState state in states) {
            if (state.ID == currentStateID) {
                //改变状态之前执行的函数
                currentState.DoBeforeLeaving(controller);
                currentState = state;
                currentState.DoBeforeEntering(controller);
                break;
            }
        }
    }

}
