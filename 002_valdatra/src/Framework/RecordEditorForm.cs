/*
 * Edits a NumberSeries on a card and previews the number it will build. LoadFromObject copies the
 * series into the controls. Changes to the prefix, digits, leading zeros or number call
 * UpdatePreview, which writes the card values into the series through WriteValues and shows either
 * the built number or the error. The name and filter boxes are not wired to the preview.
 * SaveToObject uses the same WriteValues and refuses to save when BuildFinalNumber fails.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using valdatra;

/// <summary>
/// Card of a numbering series (NumberSeries): name, prefix, number of digits, leading zeros, the
/// current number and the filter of the document kinds. The next number is shown as the series
/// builds it; saving refuses a series that cannot build its number.
/// </summary>
internal sealed class RecordEditorForm : BaseEditForm
{
    private TableLayoutPanel layoutPanel;
    private TextBox nameTextBox;
    private TextBox prefixTextBox;
    private NumericUpDown digitsUpDown;
    private CheckBox leadingZerosCheckBox;
    private NumericUpDown numberUpDown;
    private TextBox filterTextBox;
    private Label previewLabel;

    public RecordEditorForm()
    {
        InitializeComponent();
    }

    protected override void LoadFromObject()
    {
        base.LoadFromObject();
        NumberSeries series = (NumberSeries)BaseObject;
        TitleLabel.Text = series.ModuleCaption;
        nameTextBox.Text = series.Nazev;
        prefixTextBox.Text = series.Prefix;
        // The value is clamped because NumericUpDown.Value throws ArgumentOutOfRangeException
        // outside Minimum to Maximum (0 to 9 here). A stored 12 therefore shows as 9, and -1 shows
        // as 0.
        digitsUpDown.Value = Math.Max(digitsUpDown.Minimum, Math.Min(digitsUpDown.Maximum, series.PocetMist));
        leadingZerosCheckBox.Checked = series.NevyznamoveNuly;
        // The same clamping applies to the range 0 to 999999999.
        numberUpDown.Value = Math.Max(numberUpDown.Minimum, Math.Min(numberUpDown.Maximum, series.Cislo));
        filterTextBox.Text = series.Filtr;
        UpdatePreview();
        RegisterControls(Controls);
    }

    protected override bool SaveToObject()
    {
        if (!base.SaveToObject())
            return false;
        NumberSeries series = (NumberSeries)BaseObject;
        WriteValues(series);
        // Because of the short-circuit, Save runs only after the number builds. ErrorMessage then
        // comes from whichever step failed.
        if (!series.BuildFinalNumber() || !series.Save())
        {
            series.BaseApplication.ShowErrorMessage(series.ErrorMessage);
            return false;
        }
        return true;
    }

    private void WriteValues(NumberSeries series)
    {
        series.Nazev = nameTextBox.Text;
        series.Prefix = prefixTextBox.Text;
        series.PocetMist = (int)digitsUpDown.Value;
        series.NevyznamoveNuly = leadingZerosCheckBox.Checked;
        series.Cislo = (int)numberUpDown.Value;
        series.Filtr = filterTextBox.Text;
    }

    /// <summary>Shows the number the series builds from the values on the card.</summary>
    private void UpdatePreview()
    {
        NumberSeries series = (NumberSeries)BaseObject;
        // The card values go straight into BaseObject, so the series already holds them before any
        // save.
        WriteValues(series);
        previewLabel.Text = series.BuildFinalNumber() ? series.FinalCiselnaRada : series.ErrorMessage;
    }

    private void Value_Changed(object sender, EventArgs e)
    {
        // This skips the work while IsLoading is set or before BaseObject exists, because setting
        // control values in LoadFromObject also raises these events.
        if (!IsLoading && BaseObject != null)
            UpdatePreview();
    }

    private void InitializeComponent()
    {
        layoutPanel = CardLayout.Create("layoutPanel");
        nameTextBox = new TextBox();
        prefixTextBox = new TextBox();
        digitsUpDown = new NumericUpDown();
        leadingZerosCheckBox = new CheckBox();
        numberUpDown = new NumericUpDown();
        filterTextBox = new TextBox();
        previewLabel = new Label();
        SuspendLayout();
        digitsUpDown.Minimum = 0;
        digitsUpDown.Maximum = 9;
        numberUpDown.Minimum = 0;
        numberUpDown.Maximum = 999999999;
        leadingZerosCheckBox.Text = StringResources.GetString("RecordEditorForm_LeadingZeros");
        previewLabel.TextAlign = ContentAlignment.MiddleLeft;
        prefixTextBox.TextChanged += new EventHandler(Value_Changed);
        digitsUpDown.ValueChanged += new EventHandler(Value_Changed);
        leadingZerosCheckBox.CheckedChanged += new EventHandler(Value_Changed);
        numberUpDown.ValueChanged += new EventHandler(Value_Changed);
        CardLayout.AddRow(layoutPanel, StringResources.GetString("RecordEditorForm_Name"), nameTextBox);
        CardLayout.AddRow(layoutPanel, StringResources.GetString("RecordEditorForm_Prefix"), prefixTextBox);
        CardLayout.AddRow(layoutPanel, StringResources.GetString("RecordEditorForm_Digits"), digitsUpDown);
        CardLayout.AddRow(layoutPanel, string.Empty, leadingZerosCheckBox);
        CardLayout.AddRow(layoutPanel, StringResources.GetString("RecordEditorForm_Number"), numberUpDown);
        CardLayout.AddRow(layoutPanel, StringResources.GetString("RecordEditorForm_Filter"), filterTextBox);
        CardLayout.AddRow(layoutPanel, string.Empty, previewLabel);
        CardLayout.Attach(this, layoutPanel, new Size(420, 280));
        Name = "RecordEditorForm";
        ResumeLayout(false);
        PerformLayout();
    }
}
