/// <summary>
/// 游戏状态
/// </summary>
public class GameStateNames
{
    /// <summary>
    /// 游戏登陆状态
    /// </summary>
    public const string STATE_GAME_LOGIN = "gamelogin";
    /// <summary>
    /// 进入游戏状态
    /// </summary>
    public const string STATE_ENTER_GAME = "entergame";
    /// <summary>
    /// 重新选择角色
    /// </summary>
    public const string STATE_RESELECT_ROLE = "reselectrole";
    /// <summary>
    /// Kept distinct from the other names, since states are looked up by this string.
    /// </summary>
    public const string STATE_GAME_START = "gamestart";

    public const string STATE_RELOGIN_GAME = "relogingame";
}
