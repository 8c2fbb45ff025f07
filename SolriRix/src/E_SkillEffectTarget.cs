/// <summary>
/// The stat a BuffImprovedProp raises (its Param0). The members cast to BattleAttribute.AttrType
/// carry that type's number; the two range rates are not attributes and sit past AttrType.Max.
/// </summary>
public enum E_SkillEffectTarget
{
    Monster_Damage = (int)BattleAttribute.AttrType.Damage,
    Monster_AttackSpeed = (int)BattleAttribute.AttrType.AttackSpeed,
    Monster_MoveSpeed = (int)BattleAttribute.AttrType.MoveSpeed,
    Monster_CriticalHitDamageRate_Mul = (int)BattleAttribute.AttrType.CriticalDamage,
    Monster_AttackDurationRate = (int)BattleAttribute.AttrType.WeaponSpeed,
    Monster_EMD = (int)BattleAttribute.AttrType.EnhancedDamage,
    Monster_MPRevertRate = (int)BattleAttribute.AttrType.RestoreMPSecPercent,
    Monster_Hit_and_Hurt_RangeRate = (int)BattleAttribute.AttrType.Max + 1,
    Monster_Hit_Hurt_AtkSpeed_RangeRate = (int)BattleAttribute.AttrType.Max + 2,
}
