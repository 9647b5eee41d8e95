/*
 * Copies a coded entry's name and code into two editable boxes on load. On save it first lets the
 * base check decide, then writes both boxes back and saves the entry; if that save fails, it shows
 * the entry's error message and returns false.
 */
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Card of a coded entry (CodedEntity: category, price level and the like): its name and code.
/// Saving writes them back and saves the entry.
/// </summary>
internal sealed class EntityPickerDialog : BaseEditForm
{
    private TableLayoutPanel layoutPanel;
    private TextBox nameTextBox;
    private TextBox codeTextBox;

    public EntityPickerDialog()
    {
        InitializeComponent();
    }

    protected override void LoadFromObject()
    {
        base.LoadFromObject();
        CodedEntity entity = (CodedEntity)BaseObject;
        TitleLabel.Text = entity.ModuleCaption;
        nameTextBox.Text = entity.Nazev;
        codeTextBox.Text = entity.Kod;
        RegisterControls(Controls);
    }

    protected override bool SaveToObject()
    {
        // A failed base check returns before anything is copied, leaving the entry untouched.
        if (!base.SaveToObject())
            return false;
        CodedEntity entity = (CodedEntity)BaseObject;
        entity.Nazev = nameTextBox.Text;
        entity.Kod = codeTextBox.Text;
        if (!entity.Save())
        {
            entity.BaseApplication.ShowErrorMessage(entity.ErrorMessage);
            return false;
        }
        return true;
    }

    private void InitializeComponent()
    {
        layoutPanel = CardLayout.Create("layoutPanel");
        nameTextBox = new TextBox();
        codeTextBox = new TextBox();
        SuspendLayout();
        CardLayout.AddRow(layoutPanel, StringResources.GetString("EntityPickerDialog_Name"), nameTextBox);
        CardLayout.AddRow(layoutPanel, StringResources.GetString("EntityPickerDialog_Code"), codeTextBox);
        CardLayout.Attach(this, layoutPanel, new Size(420, 150));
        Name = "EntityPickerDialog";
        ResumeLayout(false);
        PerformLayout();
    }
}
