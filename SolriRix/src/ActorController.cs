/*
 * Drives a battle actor each frame. Awake caches the BattleActor, seeds the attack timer from
 * attack speed and lets a subclass build the state machine. Update then advances the timer and
 * asks the current state first to choose a transition in Reason, then to act. NormalAttack works
 * out which skill counts as the basic attack for each kind of actor.
 */
using UnityEngine;

public class ActorController : MonoBehaviour
{
    private BattleActor m_BattleActor;
    public float AttackTimer;  //攻击计时器
    private int _normalAttack;
    /// <summary>
    /// 角色下个技能
    /// </summary>
    public int NextSkill;
    public int NextSkillSlot;           //下个技能的技能槽

    public FSMSystem m_fsmSystem;

    public BattleActor battleActor
    {
        get
        {
            return m_BattleActor;
        }
    }
    public int NormalAttack
    {
        get
        {
            // On the player layer, the player's own actor reads slot 0 of the arena list or the
            // equipped list, depending on stage type. Any other actor on that layer is cast to a
            // summon.
            if (m_BattleActor.LayerActor == BattleActorMgr.LayerPlayer)
            {
                if (m_BattleActor is BattleActorPlayer)
                {
                    if (BattleSystem.Instance.StageType != StageType.Arena)
                    {
                        _normalAttack = GameClient.Instance.arr_equipSkills[0];
                    }
                    else {
                        _normalAttack = GameClient.Instance.arr_arenaSkills[0];
                    }
                }
                else
                    _normalAttack = ((BattleActorSummon)m_BattleActor).NormalSkill;
            }
            else if (m_BattleActor is BattleActorMonster)
                _normalAttack = ((BattleActorMonster)m_BattleActor).NormalSkill;
            else
                _normalAttack = GameClient.Instance.arr_equipSkills[0];
            return _normalAttack;
        }
    } 

    public void SetTransition(Transition tran)
    {
        m_fsmSystem.PerformTransition(tran, this);
    }

    private void Awake()
    {
        m_BattleActor = GetComponent<BattleActor>();
        // Seeded with one attack interval: an attack speed of 2 gives 0.5 seconds.
        AttackTimer = 1 / BattleAttrContainer.GetAttackSpeed(m_BattleActor);
        InitFSM();
    }

    /// <summary>
    /// Empty here. A subclass must assign m_fsmSystem, because Update dereferences it every frame.
    /// </summary>
    public virtual void InitFSM() { }
    // Update is called once per frame

    private void Update()
    {
        AttackTimer += Time.deltaTime;
        m_fsmSystem.CurrentState.Reason(this);
        m_fsmSystem.CurrentState.Act(this);
    }
}
