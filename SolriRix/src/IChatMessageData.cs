/// <summary>
/// Read-only chat message view exposing the sender name and the text content.
/// </summary>
public interface IChatMessageData
{
    string UserName { get; }
    string Content { get; }

   
}
