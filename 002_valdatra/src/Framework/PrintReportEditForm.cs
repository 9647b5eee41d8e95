/*
 * Edits a print layout's name and description on a card. LoadFromObject copies both from the
 * PrintReport held in BaseObject into two text boxes. SaveToObject writes them back and saves the
 * report, and it returns false if the base check or the save fails.
 */
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Card of a print layout (PrintReport): its name and description; the layout itself is edited in
/// the report designer. Saving writes them back and saves the layout.
/// </summary>
internal sealed class PrintReportEditForm : BaseEditForm
{
    private TableLayoutPanel layoutPanel;
    private TextBox nameTextBox;
    private TextBox descriptionTextBox;

    public PrintReportEditForm()
    {
        InitializeComponent();
    }

    protected override void LoadFromObject()
    {
        base.LoadFromObject();
        // BaseObject has to be a PrintReport, because the cast throws InvalidCastException for any
        // other object.
        PrintReport report = (PrintReport)BaseObject;
        TitleLabel.Text = report.ModuleCaption;
        nameTextBox.Text = report.ReportName;
        descriptionTextBox.Text = report.ReportDescription;
        RegisterControls(Controls);
    }

    protected override bool SaveToObject()
    {
        if (!base.SaveToObject())
            return false;
        PrintReport report = (PrintReport)BaseObject;
        report.ReportName = nameTextBox.Text;
        report.ReportDescription = descriptionTextBox.Text;
        // If saving fails, the report's ErrorMessage is shown and false is returned, so the caller
        // learns the card was not saved.
        if (!report.Save())
        {
            report.BaseApplication.ShowErrorMessage(report.ErrorMessage);
            return false;
        }
        return true;
    }

    private void InitializeComponent()
    {
        layoutPanel = CardLayout.Create("layoutPanel");
        nameTextBox = new TextBox();
        descriptionTextBox = new TextBox();
        SuspendLayout();
        descriptionTextBox.Multiline = true;
        descriptionTextBox.ScrollBars = ScrollBars.Vertical;
        CardLayout.AddRow(layoutPanel, StringResources.GetString("PrintReportEditForm_Name"), nameTextBox);
        CardLayout.AddRow(layoutPanel, StringResources.GetString("PrintReportEditForm_Description"), descriptionTextBox);
        CardLayout.Attach(this, layoutPanel, new Size(460, 220));
        Name = "PrintReportEditForm";
        ResumeLayout(false);
        PerformLayout();
    }
}
