/// <summary>
/// Explicit numbers pin each state, so reordering members does not change its value.
/// </summary>
public enum StateID
{
    NullStateID = 0, // Use this ID to represent no transition for a given state
    Idle = 1,
    Stun = 2,
    Move = 3,
    Attack = 4,
    Skill = 5,
    Dead = 6,
}
