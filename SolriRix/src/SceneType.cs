/// <summary>
/// UIMainBar tab index (battle, role, bag, task, home): City is the home tab.
/// </summary>
public enum SceneType
{
    City = 4,
}
