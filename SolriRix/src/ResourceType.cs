/// <summary>
/// Resource-ready callback signature, plus resource kinds numbered 0 to 4.
/// </summary>
public delegate void ResourceReadyCallback(string path, string name, UnityEngine.Object obj, string customData);

public enum ResourceType
{
    GameObject = 0,
    Table = 1,
    Texture = 2,
    Audio = 3,
    Controller=4,
}
