/// <summary>
/// Layer order values from UI 0 to Back 2, followed by MAX 3.
/// </summary>
public enum Order
{
    //不依赖于游戏场景的UI层可以优先设置为这个
    UI=0,
    Default=1,
    //依赖于游戏场景的一般设置在这层
    Back=2,
    MAX=3,
}
