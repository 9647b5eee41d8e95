/*
 * A card that edits a list row style: LoadFromObject copies the style's name, condition, colour
 * and strikeout flag into the controls, and SaveToObject copies them back and saves the style.
 * Between load and save the colour is held only in the colour button's BackColor. The button's
 * click handler changes that colour through a ColorDialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using valdatra;

/// <summary>
/// Card of a row style of a list (ColumnStyleObject): its name, the condition it applies to, the
/// text colour and whether the text is struck out. Saving writes them back and saves the style.
/// </summary>
internal sealed class ColumnStyleEditorForm : BaseEditForm
{
    private TableLayoutPanel layoutPanel;
    private TextBox nameTextBox;
    private TextBox expressionTextBox;
    private Button colorButton;
    private CheckBox strikeoutCheckBox;

    public ColumnStyleEditorForm()
    {
        InitializeComponent();
    }

    protected override void LoadFromObject()
    {
        base.LoadFromObject();
        ColumnStyleObject style = (ColumnStyleObject)BaseObject;
        TitleLabel.Text = style.ModuleCaption;
        nameTextBox.Text = style.Nazev;
        expressionTextBox.Text = style.Expression1;
        colorButton.ForeColor = style.Color1;
        colorButton.BackColor = style.Color1;
        strikeoutCheckBox.Checked = style.UseStrikeoutFont1;
        RegisterControls(Controls);
    }

    protected override bool SaveToObject()
    {
        // When the base save refuses, nothing is copied into the style and it is not saved.
        if (!base.SaveToObject())
            return false;
        ColumnStyleObject style = (ColumnStyleObject)BaseObject;
        style.Nazev = nameTextBox.Text;
        style.Expression1 = expressionTextBox.Text;
        style.Color1 = colorButton.BackColor;
        style.UseStrikeoutFont1 = strikeoutCheckBox.Checked;
        // A failed save shows the style's own error message and returns false, with the style's
        // properties already changed.
        if (!style.Save())
        {
            style.BaseApplication.ShowErrorMessage(style.ErrorMessage);
            return false;
        }
        return true;
    }

    private void ColorButton_Click(object sender, EventArgs e)
    {
        using (ColorDialog dialog = new ColorDialog())
        {
            // The dialog opens on the current colour, and a cancel changes neither the colour nor
            // WasChangeInComponent.
            dialog.Color = colorButton.BackColor;
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                colorButton.BackColor = dialog.Color;
                WasChangeInComponent = true;
            }
        }
    }

    protected override void Dispose(bool disposing)
    {
        // Detaches the handler attached in InitializeComponent.
        if (disposing && colorButton != null)
            colorButton.Click -= new EventHandler(ColorButton_Click);
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        layoutPanel = CardLayout.Create("layoutPanel");
        nameTextBox = new TextBox();
        expressionTextBox = new TextBox();
        colorButton = new Button();
        strikeoutCheckBox = new CheckBox();
        SuspendLayout();
        colorButton.FlatStyle = FlatStyle.Flat;
        colorButton.Click += new EventHandler(ColorButton_Click);
        strikeoutCheckBox.Text = StringResources.GetString("ColumnStyleEditorForm_Strikeout");
        CardLayout.AddRow(layoutPanel, StringResources.GetString("ColumnStyleEditorForm_Name"), nameTextBox);
        CardLayout.AddRow(layoutPanel, StringResources.GetString("ColumnStyleEditorForm_Condition"), expressionTextBox);
        CardLayout.AddRow(layoutPanel, StringResources.GetString("ColumnStyleEditorForm_Color"), colorButton);
        CardLayout.AddRow(layoutPanel, string.Empty, strikeoutCheckBox);
        CardLayout.Attach(this, layoutPanel, new Size(460, 200));
        Name = "ColumnStyleEditorForm";
        ResumeLayout(false);
        PerformLayout();
    }
}
