/*
 * Sets up a three-state machine for summoned units: idle moves to attack when ready or when an
 * enemy is found, attack returns to idle when it ends, and either state goes to dead on death.
 * DeadState has no outgoing transitions.
 */
using UnityEngine;

public class SummonActorController : ActorController
{
    public override void InitFSM()
    {
        base.InitFSM();

        //当前攻击动作转换技能动作
        AttackState attackState = new AttackState();
        attackState.AddTransition(Transition.EndAttack, StateID.Idle);//攻击结束转入"Idle"状态
        attackState.AddTransition(Transition.Death, StateID.Dead);//单位死亡

        //搜索目标转换成攻击动作
        IdleState idleState = new IdleState();
        idleState.AddTransition(Transition.ReadyToAtk, StateID.Attack);//当前行为树攻击节点完备可转入攻击状态
        idleState.AddTransition(Transition.DiscoverEnemy, StateID.Attack);//发现敌人转入攻击状态
        idleState.AddTransition(Transition.Death, StateID.Dead);//单位死亡

        //死亡状态
        DeadState deadState = new DeadState();

        //状态初始化
        m_fsmSystem = new FSMSystem();
        m_fsmSystem.AddState(idleState);
        m_fsmSystem.AddState(attackState);
        m_fsmSystem.AddState(deadState);
    }
}
