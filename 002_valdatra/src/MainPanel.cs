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
}
