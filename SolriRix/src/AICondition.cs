/// <summary>
/// Values run 1 to 9, so the default zero matches no member.
/// </summary>
public enum AICondition
{
	DontCast = 1,
	EnemyGreaterThree = 2,
	NearBigEnemy = 3,
	EnmeyInRange = 4,
	SameSkillInScene = 5,
	HPLessLimit = 6,
	EnemyNearest = 7,
    SummonCountLessLimit=8,
    NoSameBuff=9,
}
