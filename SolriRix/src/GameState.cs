/// <summary>
/// Game states numbered 0 to 4; Ready is the default value.
/// </summary>
public enum GameState
{
    Ready,
    Running,
    Pause,
    BossReady,
    End,
}
