/// <summary>
/// Skill slot indices run 0 to 6; Max is 7, which equals the slot count.
/// </summary>
public enum SkillPos
{
    NormalAttack=0,
    SecondSkill_1,
    SecondSkill_2,
    SpecialSkill,
    PassiveSkill_1,
    PassiveSkill_2,
	PassiveSkill_3,
	Max,
}
