/*
 * Regenerates a battle actor's HP and MP on a fixed pulse. FixedUpdate accumulates elapsed time,
 * and once a full interval has built up it calls Pulse, which runs RegenHP and then RegenMana.
 * Each regen step adds an amount and then calls the actor's matching Notice method. The int
 * overloads let callers add an explicit amount in the same way.
 */
using UnityEngine;

/// <summary>
/// 战斗中HP，MP回复
/// </summary>
public class BattleRegen
{
    /// <summary> 回复对象 </summary>
    private BattleActor m_actor;

    /// <summary> 缓冲 </summary>
    float updateStore = 0;
    /// <summary> 每x秒回复一次 </summary>
    private float updatePerPulse = 1;

    public BattleRegen(BattleActor target)
    {
        m_actor = target;
        // Both Notice calls run once at construction, before any pulse has changed a value.
        m_actor.NoticeHPChange();
        m_actor.NoticeMPChange();
    }

    /// <summary>
    /// 设置Actor的HP,MP的自动回复
    /// </summary>
    public virtual void FixedUpdate(float delta)
    {
        updateStore += delta;
        if (updateStore >= updatePerPulse)
        {
            // Subtracting the interval instead of zeroing it keeps leftover time: 0.6 plus a delta
            // of 0.5 makes 1.1, one pulse fires, and 0.1 carries over. At most one pulse fires per
            // call, even when delta spans several intervals.
            updateStore -= updatePerPulse;
            Pulse();
        }
    }
    /// <summary>
    /// 回复脉冲
    /// </summary>
    void Pulse()
    {
        RegenHP();
        RegenMana();
    }

    /// <summary>
    /// 回复HP
    /// </summary>
    protected virtual void RegenHP()
    {
        // The amount is (CurLevel - 1) * LifeRestore plus the actor's RestoreHPSec attribute,
        // truncated to int. At level 1 only the attribute counts.
        m_actor.HP += (int)((GameClient.Instance.m_UserData.CurLevel - 1) * GameClient.Instance.m_MyPlayerData.LifeRestore
            + m_actor.Attributes.GetAttr(BattleAttribute.AttrType.RestoreHPSec).val);
        m_actor.NoticeHPChange();
    }
    /// <summary>
    /// 回复MP
    /// </summary>
    protected virtual void RegenMana()
    {
        // Uses the same formula as RegenHP, with PowerRestore and the RestoreMPSec attribute in
        // place of the HP values.
        m_actor.Mana += (int)((GameClient.Instance.m_UserData.CurLevel - 1) * GameClient.Instance.m_MyPlayerData.PowerRestore
            + m_actor.Attributes.GetAttr(BattleAttribute.AttrType.RestoreMPSec).val);

        m_actor.NoticeMPChange();
    }

    /// <summary>
    /// 回复HP
    /// </summary>
    public void RegenHP(int val)
    {
        m_actor.HP += val;
        m_actor.NoticeHPChange();
    }

    /// <summary>
    /// 回复MP
    /// </summary>
    public void RegenMana(int val)
    {
        m_actor.Mana += val;
        m_actor.NoticeMPChange();
    }
}
