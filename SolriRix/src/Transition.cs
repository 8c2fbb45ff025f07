public enum Transition
{
    /// <summary>
    /// Only NullTransition has an explicit 0; the rest count up in order, so new transitions go at
    /// the end.
    /// </summary>
    NullTransition = 0,  // Use this transition to represent no transition
    ReadyToAtk,          // EnterAttack--->FaceToEnemy
    EndAttack,           // Leave Attack--->FaceToEnemy
    ThinkEnd,            // FaceToEnemy Times Up--->Idle
    DiscoverEnemy,       // Idle--->EnterAttack
    ChaseEnemy,         // Think Times Up, Discover Enemy --->Move
	TriggerSkill,
    SkillStuned,
    Death,
    Revive,
    Aimless,     
}
