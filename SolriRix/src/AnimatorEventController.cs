/*
 * Stores callbacks and runs them when attack, effect, begin or end is called. Attack and effect
 * callbacks stack and fire once before clearing, while begin and end callbacks replace each other
 * and stay until CleanAllEvent.
 */
using UnityEngine;
using System;

public class AnimatorEventController : MonoBehaviour
{
    Action BeginEvent;
    Action AttackEvent;
    Action EffectEvent;
    Action EndEvent;

    public void attack()
    {
        if (AttackEvent != null)
        {
            AttackEvent();
            // Clearing after the call makes this one-shot, so a repeated attack call does nothing
            // until a callback is added again.
            AttackEvent = null;
        }
    }
    public void effect()
    {
        if (EffectEvent != null)
        {
            EffectEvent();
            EffectEvent = null;
        }
    }
    public void begin()
    {
        if (BeginEvent != null)
        {
            BeginEvent();
        }
    }
    public void end()
    {
        if (EndEvent != null)
        {
            EndEvent();
        }
    }

    public void AddAttackEvent(Action createSkill)
    {
        // Using += lets several callbacks pile up until the next attack call runs them all.
        AttackEvent += createSkill;
    }
    public void AddEffectEvent(Action createSkill)
    {
        EffectEvent += createSkill;
    }
    public void AddBeginEvent(Action createSkill)
    {
        // Assignment drops any earlier begin callback.
        BeginEvent = createSkill;
    }
    public void AddEndEvent(Action createSkill)
    {
        EndEvent = createSkill;
    }

    public void interruptEnd()
    {
        GetComponent<Animator>().SetBool("Interrupt", false);
    }

    public void CleanAllEvent()
    {
        BeginEvent = null;
        EndEvent = null;
        AttackEvent = null;
        EffectEvent = null;
    }
}
