/*
 * Maps skill type ids to the factory types that create skill instances for them. Ids 0 and 10
 * through 16 all map to the base BattleSkillFactory. Ids 1 to 9 each name a specific factory, for
 * example 7 for the normal attack and 8 for the effect-only skill.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 技能ID和创建技能类的映射
/// </summary>
static class SkillNameID
{
    public static Dictionary<int, Type> IDNameTable = new Dictionary<int, Type>()
    {
        //Add to here
        {0, typeof(BattleSkillFactory)},
        { 1, typeof(SkillSampleBulletFactory)},
        { 2, typeof(SkillRangeDamageFactory)},
        { 3, typeof(SkillRangeTrapFactory) },
        { 4, typeof(SkillViewGapsHurtFactory) },
        { 5, typeof(SkillSummonFactory) },
        { 6, typeof(SkillGapsHitBallFactory) },
        { 7, typeof(SkillNormalAttackFactory)},
        { 8, typeof(SkillJustExtraEffectFactory) },
        { 9, typeof(SkillPassiveFactory)},
        { 10, typeof(BattleSkillFactory)},
        { 11, typeof(BattleSkillFactory)},
        { 12, typeof(BattleSkillFactory)},
        { 13, typeof(BattleSkillFactory)},
        { 14, typeof(BattleSkillFactory)},
        { 15, typeof(BattleSkillFactory)},
        { 16, typeof(BattleSkillFactory)}
    };
}
