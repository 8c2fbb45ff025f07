/// <summary>
/// UI contract with one Ctor method taking no arguments and returning nothing.
/// </summary>
public interface ICtorUI
{
    void Ctor();
}
