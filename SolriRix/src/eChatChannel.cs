/// <summary>
/// Chat channels; CN_World is the only member, with value 0.
/// </summary>
public enum eChatChannel
{
    CN_World
}
