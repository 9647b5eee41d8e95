/// <summary>
/// Adds nothing over CommercialDocument; releasing resources is passed straight to the base class.
/// </summary>
internal sealed class DisposeForwardingObject : CommercialDocument
{
    #region IDisposable Members
    protected override void ReleaseResources(bool disposeManagedResources)
    {
        base.ReleaseResources(disposeManagedResources);
    }
    #endregion
}
