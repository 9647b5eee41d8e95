/// <summary>
/// The inquiry (Poptavka), a commercial document like the offer and the order; releasing resources is
/// passed straight to the base class.
/// </summary>
internal sealed class DisposeForwardingObject : CommercialDocument
{
    public DisposeForwardingObject(MainApplication application)
        : base(application, "Poptavka", "Poptavka", ObjRalsalioPopDokladTypeEnum.Poptavka)
    {
    }

    #region IDisposable Members
    protected override void ReleaseResources(bool disposeManagedResources)
    {
        base.ReleaseResources(disposeManagedResources);
    }
    #endregion
}
