/// <summary>
/// Implementers expose BindComponent; IItem&lt;T&gt; extends this contract.
/// </summary>
public interface IBindComponent
{
    void BindComponent();
}
