#region using ...

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using FlexCel.Core;
using FlexCel.Report;

using ICSharpCode.SharpZipLib.Zip;

using DevExpress.XtraReports.UI;

using System.Resources;
using System.Windows.Forms;

#endregion

internal sealed partial class MainPanel : UserControl
{
    /// <summary>
    /// Panel hosting the print-report status; construction only wires up designer controls.
    /// </summary>
    public MainPanel()
    {
        InitializeComponent();
    }

    public void Initialize(MainApplication application)
    {
        BaseApplication = application;
    }

    /// <summary>
    /// Shows the state of the running print or export; it is painted at once, because the work
    /// that follows runs on this thread.
    /// </summary>
    public void SetStatusText(string text, PrintReportStatusTextTypeEnum type)
    {
        lblReportStatus.ForeColor = type == PrintReportStatusTextTypeEnum.Error ? System.Drawing.Color.Red : System.Drawing.SystemColors.ControlText;
        lblReportStatus.Text = text;
        lblReportStatus.Refresh();
    }

    public void ClearStatusText()
    {
        SetStatusText(string.Empty, PrintReportStatusTextTypeEnum.Default);
    }
}
