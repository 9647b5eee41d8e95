using System;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using DevExpress.Data;

/// <summary>
/// Adds nothing over CommercialDocument; the override only forwards to the base release.
/// </summary>
internal sealed class ApplyStateForm : CommercialDocument
{
    /// <summary>The offer (Nabidka), a commercial document like the inquiry and the order.</summary>
    public ApplyStateForm(MainApplication application)
        : base(application, "Nabidka", "Nabidka", ObjRalsalioPopDokladTypeEnum.Nabidka)
    {
    }

    #region Overrides

    protected override void ReleaseResources(Boolean disposing)
    {
        base.ReleaseResources(disposing);
    }

    #endregion
}
