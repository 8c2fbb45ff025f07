/*
 * Arena version of the actor controller. It builds a five-state machine (idle, move, attack, skill
 * and dead) and lists the transitions each state accepts. At Start it creates the regeneration
 * helper and casts every passive skill found in the arena skill list. Regeneration advances only
 * on physics steps and only while the actor is alive.
 */
using UnityEngine;
using System.Collections.Generic;

public class ArenaActorController : ActorController
{
    public BattleRegen m_BattleRegen;
    List<BattleSkill> list_passiveSkill = new List<BattleSkill>();
    int[] arr_passiveSkillsID;

    /// <summary>
    /// Dead has a single exit, Revive to Idle. Attack and skill both return to idle on EndAttack,
    /// and only MoveState is given the actor in its constructor.
    /// </summary>
    public override void InitFSM()
    {
        base.InitFSM();

        MoveState moveState = new MoveState(battleActor);
        moveState.AddTransition(Transition.DiscoverEnemy, StateID.Attack);
        moveState.AddTransition(Transition.ReadyToAtk, StateID.Attack);
        moveState.AddTransition(Transition.Death, StateID.Dead);
        moveState.AddTransition(Transition.SkillStuned, StateID.Stun);
        moveState.AddTransition(Transition.Aimless, StateID.Idle);

        IdleState idleState = new IdleState();
        idleState.AddTransition(Transition.ReadyToAtk, StateID.Attack);
        idleState.AddTransition(Transition.DiscoverEnemy, StateID.Attack);
        idleState.AddTransition(Transition.TriggerSkill, StateID.Skill);
        idleState.AddTransition(Transition.Death, StateID.Dead);
        idleState.AddTransition(Transition.ChaseEnemy, StateID.Move);


        AttackState attackState = new AttackState();
        attackState.AddTransition(Transition.EndAttack, StateID.Idle);
        attackState.AddTransition(Transition.TriggerSkill, StateID.Skill);
        attackState.AddTransition(Transition.Death, StateID.Dead);

        SkillState skillState = new SkillState();
        skillState.AddTransition(Transition.EndAttack, StateID.Idle);
        skillState.AddTransition(Transition.Death, StateID.Dead);

        DeadState deadState = new DeadState();
        deadState.AddTransition(Transition.Revive, StateID.Idle);

        m_fsmSystem = new FSMSystem();
        m_fsmSystem.AddState(idleState);
        m_fsmSystem.AddState(attackState);
        m_fsmSystem.AddState(skillState);
        m_fsmSystem.AddState(deadState);
        m_fsmSystem.AddState(moveState);

    }

    void Start()
    {
        // Runs in Start, after Awake has cached battleActor, which both the regeneration helper
        // and the passive skills use.
        m_BattleRegen = new BattleRegen(battleActor);

        InitPassiveSkill();
    }

    void FixedUpdate()
    {
        if (battleActor.Alive)
        {
            m_BattleRegen.FixedUpdate(Time.fixedDeltaTime);
        }

    }

    void InitPassiveSkill()
    {
        // Keeps only the arena entries whose skill factory descriptor has the Passive type; each
        // entry's key is the skill id.
        List<S1.KIVIStruct> list = ArenaManager.Instance.list_skills.FindAll((S1.KIVIStruct o) =>
            {
                if (BattleSkillManager.Instance.GetFactoryById(o.key).m_Desc.Type == (int)SkillType.Passive)
                    return true;
                else
                    return false;
            });

        arr_passiveSkillsID = new int[list.Count];

        for (int i = 0; i < arr_passiveSkillsID.Length; i++)
        {
            arr_passiveSkillsID[i] = list[i].key;
            // Each passive skill starts casting at once, and its instance is kept in
            // list_passiveSkill.
            CastPassiveSkill(arr_passiveSkillsID[i]);
        }
    }
    void CastPassiveSkill(int id)
    {
        BattleSkill skill = BattleSkillManager.Instance.CreateSkillInstance(id, battleActor, Vector3.zero);
        skill.BeginCast();
        list_passiveSkill.Add(skill);
    }
}
