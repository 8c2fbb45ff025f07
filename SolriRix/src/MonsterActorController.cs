/*
 * Builds the monster's state machine: six states are created, each is given its
 * transition-to-state pairs, and all are registered on a new FSMSystem stored in m_fsmSystem.
 */
using UnityEngine;

public class MonsterActorController : ActorController {

    
    /// <summary>
    /// Builds the monster state machine. A monster has no Revive transition, and Dead has no
    /// outgoing transitions, so a dead monster stays in Dead.
    /// </summary>
    public override void InitFSM()
    {
        // m_fsmSystem is assigned after this call, so anything the base setup put there is
        // replaced.
        base.InitFSM();
       
        // MoveState
        MoveState _moveState = new MoveState(battleActor);
        _moveState.AddTransition(Transition.DiscoverEnemy,StateID.Attack);
        _moveState.AddTransition(Transition.ReadyToAtk,StateID.Attack);
        _moveState.AddTransition(Transition.Death,StateID.Dead);
        _moveState.AddTransition(Transition.SkillStuned,StateID.Stun);

        // AttackState
        AttackState _attackState = new AttackState();  
        // An attack always returns to Idle, which then picks the next step through ReadyToAtk,
        // DiscoverEnemy, ThinkEnd, ChaseEnemy or TriggerSkill.
        _attackState.AddTransition(Transition.EndAttack,StateID.Idle);
        _attackState.AddTransition(Transition.Death,StateID.Dead);
        _attackState.AddTransition(Transition.SkillStuned,StateID.Stun);

        // SkillState
        SkillState _skillState = new SkillState();
        // SkillState has no SkillStuned transition, unlike Move, Attack and Idle, so a stun has no
        // matching entry while a skill runs.
        _skillState.AddTransition(Transition.EndAttack,StateID.Idle);
        _skillState.AddTransition(Transition.Death,StateID.Dead);

        // IdleState
        IdleState _idleState = new IdleState();
        _idleState.AddTransition(Transition.ReadyToAtk,StateID.Attack);
        _idleState.AddTransition(Transition.ThinkEnd,StateID.Move);
        _idleState.AddTransition(Transition.ChaseEnemy,StateID.Move);
        _idleState.AddTransition(Transition.DiscoverEnemy,StateID.Attack);
        _idleState.AddTransition(Transition.Death,StateID.Dead);
        _idleState.AddTransition(Transition.SkillStuned,StateID.Stun);
        // Idle is the only state with a TriggerSkill transition, so a monster starts a skill only
        // from Idle.
        _idleState.AddTransition(Transition.TriggerSkill,StateID.Skill);


        // StunnedState
        StunnedState _stunnedState = new StunnedState(battleActor);
        // A stun ends only through ThinkEnd back to Idle, or through Death.
        _stunnedState.AddTransition(Transition.ThinkEnd,StateID.Idle); 
        _stunnedState.AddTransition(Transition.Death,StateID.Dead);

        // DeadState
        DeadState _deadState = new DeadState();

        // FSM initialization
        m_fsmSystem = new FSMSystem();
        m_fsmSystem.AddState(_idleState);
        m_fsmSystem.AddState(_skillState);
        m_fsmSystem.AddState(_moveState);
        m_fsmSystem.AddState(_attackState);
        m_fsmSystem.AddState(_deadState);
        m_fsmSystem.AddState(_stunnedState);
    }

}
