/*
 * Drives the player character. InitFSM builds the state machine and registers a listener for
 * skill-cast notifications, and UseSkill turns each accepted request into a transition to the
 * skill state. Each physics step runs regeneration while the actor is alive. It also keeps the
 * cast passive skills in step with the three passive slots of the client's equipped-skill array.
 */
using UnityEngine;
using System.Collections.Generic;

using static UIDataModels;

public class PlayerActorController : ActorController {

    public BattleRegen m_BattleRegen;
    CastSkillModel _castSkillModel;


    int[] arr_passiveSkillsID = new int[3];
    List<BattleSkill> list_passiveSkill = new List<BattleSkill>();

    public override void InitFSM()
    {
        base.InitFSM();

        // MoveState
        MoveState _moveState = new MoveState(battleActor);
        // Move goes to Attack on either enemy discovery or readiness to attack.
        _moveState.AddTransition(Transition.DiscoverEnemy,StateID.Attack);
        _moveState.AddTransition(Transition.ReadyToAtk,StateID.Attack);
        _moveState.AddTransition(Transition.Death,StateID.Dead);
        _moveState.AddTransition(Transition.SkillStuned,StateID.Stun);
        _moveState.AddTransition(Transition.Aimless,StateID.Idle);
        _moveState.AddTransition(Transition.Revive,StateID.Idle);

        // IdleState
        IdleState _idleState = new IdleState();
        _idleState.AddTransition(Transition.ReadyToAtk,StateID.Attack);
        _idleState.AddTransition(Transition.DiscoverEnemy,StateID.Attack);
        _idleState.AddTransition(Transition.TriggerSkill,StateID.Skill);
        _idleState.AddTransition(Transition.Death,StateID.Dead);
        _idleState.AddTransition(Transition.ChaseEnemy,StateID.Move);
        _idleState.AddTransition(Transition.Revive,StateID.Idle);
        _idleState.AddTransition(Transition.SkillStuned,StateID.Stun);

        // AttackState
        AttackState _attackState = new AttackState();
        _attackState.AddTransition(Transition.EndAttack,StateID.Idle);
        _attackState.AddTransition(Transition.TriggerSkill,StateID.Skill);
        _attackState.AddTransition(Transition.SkillStuned,StateID.Stun);
        _attackState.AddTransition(Transition.Death,StateID.Dead);
        _attackState.AddTransition(Transition.Revive,StateID.Idle);

        
        // SkillState
        SkillState _skillState = new SkillState();
        _skillState.AddTransition(Transition.EndAttack,StateID.Idle);
        _skillState.AddTransition(Transition.Death,StateID.Dead);
        _skillState.AddTransition(Transition.SkillStuned,StateID.Stun);
        _skillState.AddTransition(Transition.Revive,StateID.Idle);





        // StunnedState
        StunnedState _stunnedState = new StunnedState(battleActor);
        // Stun ends only through ThinkEnd or Revive; it has no Death transition.
        _stunnedState.AddTransition(Transition.ThinkEnd,StateID.Idle);     
        _stunnedState.AddTransition(Transition.Revive,StateID.Idle);

        // DeadState
        DeadState _deadState = new DeadState();
        // Dead can only be left through Revive.
        _deadState.AddTransition(Transition.Revive,StateID.Idle);

        // FSM initialization
        m_fsmSystem = new FSMSystem();
        m_fsmSystem.AddState(_idleState);
        m_fsmSystem.AddState(_attackState);
        m_fsmSystem.AddState(_skillState);
        m_fsmSystem.AddState(_deadState);
        m_fsmSystem.AddState(_moveState);
        m_fsmSystem.AddState(_stunnedState);

        // Each C2C_CastSkill notification reaches UseSkill with its payload.
        NotifySystem.Listen(eNotifyMessage.C2C_CastSkill,UseSkill);

    }

    public void UseSkill(object model)
    {
        // While the animator's run flag is set, the request is ignored and returnValue is left as
        // the sender set it.
        if(this.battleActor.PlayerAnimator.GetBool("run"))
        {
            return;
        }
        _castSkillModel = model as CastSkillModel;
        // returnValue on the shared model is how the sender learns whether the cast was accepted.
        if(!this.battleActor.IsSkillInCooldown(_castSkillModel.skillID) && this.battleActor.HasEnoughAttr(_castSkillModel.skillID))
        {
            _castSkillModel.returnValue = true;

            NextSkill = _castSkillModel.skillID;
            m_fsmSystem.PerformTransition(Transition.TriggerSkill,this);
        }
        else
        {
            // A skill still in cooldown and missing attributes both show the NoEnoughMP text.
            string text = GameCenter.LocalizeManager.GetFormat("NoEnoughMP", new object[]{});
            GameCenter.TipsPool.ShowTips(text, true);
            _castSkillModel.returnValue = false;
        }

    }

    void Start()
    {
        // Regeneration is created for this battleActor here, before the first FixedUpdate uses it.
        m_BattleRegen = new BattleRegen(battleActor);
        InitPassiveSkill();
    }

    void FixedUpdate()
    {
        if(battleActor.Alive == true)
        {
            m_BattleRegen.FixedUpdate(Time.fixedDeltaTime);
        }
        // Passive slots are synced every physics step, whether the actor is alive or not.
        UpdatePassiveSkill();
    }



    void InitPassiveSkill()
    {
        // Slots 0 to 2 read equipped skills from PassiveSkill_1 onward. Id 0 means an empty slot
        // and casts nothing.
        for(int i=0;i<3;i++)
        {
            arr_passiveSkillsID[i] = GameClient.Instance.arr_equipSkills[i+(int)SkillPos.PassiveSkill_1];

            if(arr_passiveSkillsID[i]!=0)
            {
                CastPassiveSkill(arr_passiveSkillsID[i]);
            }

        }
    }

    void UpdatePassiveSkill()
    {
        for(int i=0;i<3;i++)
        {

            // Only a changed slot is touched. The old passive is ended before the new id is cached
            // and cast, so swapping A for B ends A, then starts B.
            if(arr_passiveSkillsID[i]!=GameClient.Instance.arr_equipSkills[i+(int)SkillPos.PassiveSkill_1])
            {

                if(arr_passiveSkillsID[i]!=0)
                {
                    CancelPassiveSkill(arr_passiveSkillsID[i]);

                }
                arr_passiveSkillsID[i] = GameClient.Instance.arr_equipSkills[i+(int)SkillPos.PassiveSkill_1];

                if (arr_passiveSkillsID[i] != 0)
                {
                    CastPassiveSkill(arr_passiveSkillsID[i]);
                }
            }

        }
    }

    void CastPassiveSkill(int id)
    {
        // Each cast instance is kept so that CancelPassiveSkill can end it later.
        BattleSkill _skill = BattleSkillManager.Instance.CreateSkillInstance(id, this.battleActor,Vector3.zero);
		_skill.BeginCast ();
        list_passiveSkill.Add(_skill);

    }

    void CancelPassiveSkill(int id)
    {

        // Takes the first kept instance with this skill id. If the same id sits in two slots, the
        // one added first is the one ended.
        BattleSkill _skill= list_passiveSkill.Find((BattleSkill x)=>{
            if(x.m_Desc.Id == id)
            {
                return true;
            }
            else
            {
                return false;
            }
        });
        _skill.EndCast();
        list_passiveSkill.Remove(_skill);
    }

    
}
