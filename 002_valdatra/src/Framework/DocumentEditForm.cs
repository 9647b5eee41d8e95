/*
 * Builds five read-only boxes as labelled rows on a card layout; on load, after the base class has
 * loaded, it casts the form's object and copies its values in. The class overrides no save step,
 * so the document is only read here.
 */
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Card of a chosen inquiry, offer or order (DocumentEditor2): shows its kind, number, description,
/// issue date and customer; the document itself is edited through its own card.
/// </summary>
internal sealed class DocumentEditForm : BaseEditForm
{
    private TableLayoutPanel layoutPanel;
    private TextBox typeTextBox;
    private TextBox numberTextBox;
    private TextBox descriptionTextBox;
    private TextBox dateTextBox;
    private TextBox customerTextBox;

    public DocumentEditForm()
    {
        InitializeComponent();
    }

    protected override void LoadFromObject()
    {
        base.LoadFromObject();
        // The cast throws InvalidCastException if the form was given any other object type.
        DocumentEditor2 document = (DocumentEditor2)BaseObject;
        TitleLabel.Text = document.ModuleCaption;
        typeTextBox.Text = document.TypDokladuNazev;
        numberTextBox.Text = document.CisloDokladu;
        descriptionTextBox.Text = document.Popis;
        dateTextBox.Text = document.DatumVystaveni.ToShortDateString();
        customerTextBox.Text = document.Odberatel_Nazev;
        DoNotUseSaveQuestionDialogBeforeClose = true;
    }

    private void InitializeComponent()
    {
        layoutPanel = CardLayout.Create("layoutPanel");
        typeTextBox = new TextBox();
        numberTextBox = new TextBox();
        descriptionTextBox = new TextBox();
        dateTextBox = new TextBox();
        customerTextBox = new TextBox();
        SuspendLayout();
        foreach (TextBox box in new TextBox[] { typeTextBox, numberTextBox, descriptionTextBox, dateTextBox, customerTextBox })
            box.ReadOnly = true;
        CardLayout.AddRow(layoutPanel, StringResources.GetString("DocumentEditForm_Document"), typeTextBox);
        CardLayout.AddRow(layoutPanel, StringResources.GetString("DocumentEditForm_Number"), numberTextBox);
        CardLayout.AddRow(layoutPanel, StringResources.GetString("DocumentEditForm_Description"), descriptionTextBox);
        CardLayout.AddRow(layoutPanel, StringResources.GetString("DocumentEditForm_IssueDate"), dateTextBox);
        CardLayout.AddRow(layoutPanel, StringResources.GetString("DocumentEditForm_Customer"), customerTextBox);
        CardLayout.Attach(this, layoutPanel, new Size(460, 230));
        Name = "DocumentEditForm";
        ResumeLayout(false);
        PerformLayout();
    }
}
