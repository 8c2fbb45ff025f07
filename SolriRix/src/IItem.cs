/// <summary>
/// Item contract combining IBindComponent's BindComponent with SetData taking one T value.
/// </summary>
public interface IItem<T> : IBindComponent
{
    void SetData(T data);
}
