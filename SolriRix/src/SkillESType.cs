/// <summary>
/// Buff table ids that BattleSkill looks for in BattleActor.list_Buffs.
/// </summary>
public enum SkillESType
{
    REDUCE_MECH_ATTR = 1,
    REDUCE_MAGIC_ATTR,
    REDUCE_MECH_DEF,
    REDUCE_MAGIC_DEF,
    BURN_ENEMY,
}
