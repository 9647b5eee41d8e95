#region using ...

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using System.ComponentModel;
using System.Windows.Forms;

#endregion

partial class MainPanel
{
    private IContainer components = null;

    internal enum PrintReportStatusTextTypeEnum { Default, Info, Error };

    public MainApplication BaseApplication
    {
        get
        {
            return this.mExportApp;
        }
        set
        {
            this.mExportApp = value;
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private GroupBox gbPerexPrintReport;
    private Label lblReportStatus;
    private MainApplication mExportApp;
}
