/// <summary>
/// 游戏界面（BaseUI 及其派生的窗口）。A marker; BaseUI supplies ShowUI, HideUI and DestroyUI.
/// </summary>
public interface IGameUI
{
}
