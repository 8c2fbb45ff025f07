/*
 * Maps extra-effect ids to the classes that implement them, so an id read from data can be turned
 * into a type. Ids 5, 14 and 15 have no entry.
 */
using System;
using System.Collections.Generic;

static class ExtraEffectNameID
{
    public static Dictionary<int, Type> IDNameTable = new Dictionary<int, Type>()
    {
        //Add to here
        { 1, typeof(EffectAddSkillElement) },
        { 2, typeof(EffectGapsHurt) },
        { 3, typeof(EffectAddState) },
        { 4, typeof(EffectElementAddState) },
        { 6, typeof(EffectHurtAddState) },
        { 7, typeof(EffectDamagePercent) },
        { 8, typeof(EffectCreateTrap) },
        { 9, typeof(EffectDeadlyMask) },
        { 10, typeof(EffectSummon) },
        { 11, typeof(EffectMoveBack) },
        { 12, typeof(EffectReduceCD) },
        { 13, typeof(EffectRestoreHP) },
        { 16, typeof(EffectCheckStateAddState) },
        { 17, typeof(EffectCastActiveSkillRestoreMP) }
    };
}
