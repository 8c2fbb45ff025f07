/// <summary>
/// 窗口内的子页面（如商城、远征的各个分页）。A marker: each page keeps its own show method, since
/// they differ (InitView, InitView(page), Show).
/// </summary>
public interface IChildWindow
{
}
