/*
 * Edits three flags of the AgendaImportObject2 held as BaseObject through three check boxes.
 * LoadFromObject copies the flags into the boxes after the base load. SaveToObject copies them
 * back only when the base save succeeds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Options of an import of documents without a link (AgendaImportObject2, BaseObject): whether the
/// items and the texts before and after them are taken over. The caller keeps the choices.
/// </summary>
internal sealed class ImportDialog : BaseEditForm
{
    private CheckBox itemsCheckBox;
    private CheckBox textBeforeCheckBox;
    private CheckBox textAfterCheckBox;

    public ImportDialog()
    {
        InitializeComponent();
    }

    protected override void LoadFromObject()
    {
        base.LoadFromObject();
        // The cast throws if BaseObject has another type, so this dialog works only with
        // AgendaImportObject2.
        AgendaImportObject2 options = (AgendaImportObject2)BaseObject;
        this.TitleLabel.Text = options.ModuleCaption;
        itemsCheckBox.Checked = options.ImportovatPolozky;
        textBeforeCheckBox.Checked = options.ImportovatTextPred;
        textAfterCheckBox.Checked = options.ImportovatTextZa;
        this.RegisterControls(this.Controls);
    }

    protected override bool SaveToObject()
    {
        // A failed base save returns false before any flag is written, which leaves the object's
        // options as they were.
        if (!base.SaveToObject())
            return false;
        AgendaImportObject2 options = (AgendaImportObject2)BaseObject;
        options.ImportovatPolozky = itemsCheckBox.Checked;
        options.ImportovatTextPred = textBeforeCheckBox.Checked;
        options.ImportovatTextZa = textAfterCheckBox.Checked;
        return true;
    }

    private void InitializeComponent()
    {
        itemsCheckBox = new CheckBox();
        textBeforeCheckBox = new CheckBox();
        textAfterCheckBox = new CheckBox();
        Panel panel = new Panel();

        itemsCheckBox.Text = StringResources.GetString("ImportDialog_ImportItems");
        itemsCheckBox.SetBounds(16, 16, 300, 24);
        textBeforeCheckBox.Text = StringResources.GetString("ImportDialog_ImportTextBefore");
        textBeforeCheckBox.SetBounds(16, 44, 300, 24);
        textAfterCheckBox.Text = StringResources.GetString("ImportDialog_ImportTextAfter");
        textAfterCheckBox.SetBounds(16, 72, 300, 24);
        panel.Dock = DockStyle.Fill;
        panel.Controls.AddRange(new Control[] { itemsCheckBox, textBeforeCheckBox, textAfterCheckBox });

        this.ClientSize = new Size(360, 200);
        this.Controls.Add(panel);
        panel.BringToFront();
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = StringResources.GetString("ImportDialog_Caption");
    }
}
