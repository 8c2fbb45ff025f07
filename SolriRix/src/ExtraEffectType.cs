/// <summary>
/// Effect ids as BattleSkill's comments give them. The two equip-skill members are the trigger
/// kinds CastEquipSkill matches against TouchType (kind 3 is the one tied to a cast skill).
/// </summary>
public enum ExtraEffectType
{
    BEFORE_INC_ATK_BY_SELF_MP = 1,
    DEC_DAMAGE_CUT_HP = 2,
    BEFORE_INC_ATK_BY_ENEMY_MIN_LIFE = 8,
    TRANSFER_DAMAGE = 10,
    IMPACT_ATK_ENEMY = 11,

    HIT_CAST_EQUIP_SKILL = 1,
    MAXHIT_CAST_EQUIP_SKILL = 2,
}
