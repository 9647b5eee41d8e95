using System;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using DevExpress.Data;

/// <summary>
/// Adds nothing over CommercialDocument; the override only forwards to the base release.
/// </summary>
internal sealed class ApplyStateForm : CommercialDocument
{
    #region Overrides

    protected override void ReleaseResources(Boolean disposing)
    {
        base.ReleaseResources(disposing);
    }

    #endregion
}
