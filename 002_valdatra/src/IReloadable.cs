/// <summary>
/// Implemented by objects that can reload their own state on request.
/// </summary>
internal interface IReloadable
{
    void Reload();
}
