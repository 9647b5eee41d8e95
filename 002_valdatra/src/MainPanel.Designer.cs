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

    private void InitializeComponent()
    {
        this.gbPerexPrintReport = new System.Windows.Forms.GroupBox();
        this.lblReportStatus = new System.Windows.Forms.Label();
        this.gbPerexPrintReport.SuspendLayout();
        this.SuspendLayout();
        this.gbPerexPrintReport.Controls.Add(this.lblReportStatus);
        this.gbPerexPrintReport.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gbPerexPrintReport.TabIndex = 0;
        this.gbPerexPrintReport.TabStop = false;
        this.lblReportStatus.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblReportStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.Controls.Add(this.gbPerexPrintReport);
        this.Size = new System.Drawing.Size(596, 45);
        this.gbPerexPrintReport.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    private GroupBox gbPerexPrintReport;
    private Label lblReportStatus;
    private MainApplication mExportApp;
}
