/*
 * Edits a SeriesObject held in BaseObject. LoadFromObject copies the name, the formatted
 * abbreviation and the exclusion flag into the controls, and makes the abbreviation read-only,
 * with a warning icon and label, when the card action is Edit. SaveToObject copies the controls
 * back, calls Save on the object, and reports a failure through the object's application.
 * InitializeComponent builds a single-page tab control with tab selection disabled.
 */
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

internal sealed class ObjectCardForm : BaseEditForm
{
    private IContainer components;
    private GuardedTabControl tabControl;
    private TabPage mainTabPage;
    private Label nameLabel;
    private TextBox nameTextBox;
    private IconTextField headerField;
    private CheckBox excludeFromBreakdownCheckBox;
    private Label abbreviationLabel;
    private TextBox abbreviationTextBox;
    private Label abbreviationWarningLabel;
    private PictureBox warningPictureBox;

    #region Windows Konstruktor

    public ObjectCardForm()
    {
        InitializeComponent();
    }

    #endregion

    #region Formulář

    protected override void LoadFromObject()
    {
        base.LoadFromObject();

        nameTextBox.Text = ((SeriesObject)BaseObject).Nazev;
        abbreviationTextBox.Text = ((SeriesObject)BaseObject).FormatAbbreviation(((SeriesObject)BaseObject).Abbreviation, false);
        excludeFromBreakdownCheckBox.Checked = ((SeriesObject)BaseObject).NepouzivatProRozpis;

        // The abbreviation can be typed only when the card action is something other than Edit.
        // The icon and label appear exactly in the Edit case.
        abbreviationTextBox.ReadOnly = (BaseObject as SeriesObject).CardActionWithForm == valdatra.CardActionWithFormEnum.Edit;
        abbreviationWarningLabel.Visible = (BaseObject as SeriesObject).CardActionWithForm == valdatra.CardActionWithFormEnum.Edit;
        warningPictureBox.Visible = (BaseObject as SeriesObject).CardActionWithForm == valdatra.CardActionWithFormEnum.Edit;

        // Focusing can fail depending on form state, so the exception is swallowed rather than
        // aborting the load.
        try
        {
            abbreviationTextBox.Select();
        }
        catch { }

        RegisterControls(Controls);
    }

    protected override bool SaveToObject()
    {
        bool result = false;

        if (!base.SaveToObject())
        {
            return result;
        }

        //Data
        ((SeriesObject)BaseObject).Nazev = nameTextBox.Text;
        ((SeriesObject)BaseObject).Abbreviation = abbreviationTextBox.Text;
        ((SeriesObject)BaseObject).NepouzivatProRozpis = excludeFromBreakdownCheckBox.Checked;

        // The abbreviation is stored as typed: its text box forces upper case and allows up to 10
        // characters, while the name allows up to 50. On failure the error is shown and false
        // keeps the form open.
        if (!((SeriesObject)BaseObject).Save())
        {
            ((SeriesObject)BaseObject).BaseApplication.ShowErrorMessage(string.Format(@"Uloha byla neúspěšně provedena. {0}", ((SeriesObject)BaseObject).ErrorMessage));

            return result;
        }

        result = true;

        return result;
    }

    #endregion

    /// <summary>
    /// Disposes the designer component container before the base disposes the form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(ObjectCardForm));
        tabControl = new GuardedTabControl();
        mainTabPage = new TabPage();
        abbreviationWarningLabel = new Label();
        warningPictureBox = new PictureBox();
        excludeFromBreakdownCheckBox = new CheckBox();
        abbreviationLabel = new Label();
        abbreviationTextBox = new TextBox();
        nameLabel = new Label();
        nameTextBox = new TextBox();
        headerField = new IconTextField();
        tabControl.SuspendLayout();
        mainTabPage.SuspendLayout();
        ((ISupportInitialize)warningPictureBox).BeginInit();
        SuspendLayout();
        // 
        // tabControl
        // 
        tabControl.Controls.Add(mainTabPage);
        tabControl.Dock = DockStyle.Fill;
        tabControl.ItemSize = new Size(58, 1);
        tabControl.Location = new Point(0, 25);
        tabControl.Name = StringResources.hic(-1775813084);
        tabControl.SetSelectedIndex(0);
        tabControl.SetSelectionEnabled(false);
        tabControl.Size = new Size(473, 154);
        tabControl.TabIndex = 3;
        tabControl.TabStop = false;
        // 
        // mainTabPage
        // 
        mainTabPage.BackColor = SystemColors.Control;
        mainTabPage.Controls.Add(abbreviationWarningLabel);
        mainTabPage.Controls.Add(warningPictureBox);
        mainTabPage.Controls.Add(excludeFromBreakdownCheckBox);
        mainTabPage.Controls.Add(abbreviationLabel);
        mainTabPage.Controls.Add(abbreviationTextBox);
        mainTabPage.Controls.Add(nameLabel);
        mainTabPage.Controls.Add(nameTextBox);
        mainTabPage.Controls.Add(headerField);
        mainTabPage.Location = new Point(4, 5);
        mainTabPage.Name = StringResources.hic(-1775773601);
        mainTabPage.Padding = new Padding(3);
        mainTabPage.Size = new Size(465, 145);
        mainTabPage.TabIndex = 0;
        mainTabPage.Text = StringResources.hic(-1775773617);
        // 
        // abbreviationWarningLabel
        // 
        abbreviationWarningLabel.AutoSize = true;
        abbreviationWarningLabel.Location = new Point(188, 52);
        abbreviationWarningLabel.Name = StringResources.hic(-1776011006);
        abbreviationWarningLabel.Size = new Size(224, 15);
        abbreviationWarningLabel.TabIndex = 37;
        abbreviationWarningLabel.Text = StringResources.hic(-1776010759);
        // 
        // warningPictureBox
        // 
        warningPictureBox.Image = (Image)resources.GetObject(StringResources.hic(-1776010864));
        warningPictureBox.Location = new Point(170, 51);
        warningPictureBox.Name = StringResources.hic(-1776011152);
        warningPictureBox.Size = new Size(16, 16);
        warningPictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
        warningPictureBox.TabIndex = 36;
        warningPictureBox.TabStop = false;
        // 
        // excludeFromBreakdownCheckBox
        // 
        excludeFromBreakdownCheckBox.AutoSize = true;
        excludeFromBreakdownCheckBox.Location = new Point(14, 125);
        excludeFromBreakdownCheckBox.Name = StringResources.hic(-1776011178);
        excludeFromBreakdownCheckBox.Size = new Size(275, 19);
        excludeFromBreakdownCheckBox.TabIndex = 2;
        excludeFromBreakdownCheckBox.Text = StringResources.hic(-1776011192);
        excludeFromBreakdownCheckBox.UseVisualStyleBackColor = true;
        // 
        // abbreviationLabel
        // 
        abbreviationLabel.AutoSize = true;
        abbreviationLabel.Location = new Point(14, 30);
        abbreviationLabel.Name = StringResources.hic(-1775879781);
        abbreviationLabel.Size = new Size(46, 15);
        abbreviationLabel.TabIndex = 34;
        abbreviationLabel.Text = StringResources.hic(-1775816740);
        // 
        // abbreviationTextBox
        // 
        abbreviationTextBox.CharacterCasing = CharacterCasing.Upper;
        abbreviationTextBox.Location = new Point(14, 48);
        abbreviationTextBox.MaxLength = 10;
        abbreviationTextBox.Name = StringResources.hic(-1775879765);
        abbreviationTextBox.Size = new Size(149, 23);
        abbreviationTextBox.TabIndex = 0;
        // 
        // nameLabel
        // 
        nameLabel.AutoSize = true;
        nameLabel.Location = new Point(14, 78);
        nameLabel.Name = StringResources.hic(-1775822361);
        nameLabel.Size = new Size(39, 15);
        nameLabel.TabIndex = 32;
        nameLabel.Text = StringResources.hic(-1775822378);
        // 
        // nameTextBox
        // 
        nameTextBox.Location = new Point(14, 96);
        nameTextBox.MaxLength = 50;
        nameTextBox.Name = StringResources.hic(-1775822347);
        nameTextBox.Size = new Size(445, 23);
        nameTextBox.TabIndex = 1;
        // 
        // headerField
        // 
        headerField.SetText(StringResources.hic(-1776011051));
        headerField.Location = new Point(7, 7);
        headerField.Name = StringResources.hic(-1775819807);
        headerField.Size = new Size(453, 21);
        headerField.TabIndex = 2;
        headerField.TabStop = false;
        // 
        // ObjectCardForm
        // 
        AutoScaleDimensions = new SizeF(7f, 15f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(473, 179);
        Controls.Add(tabControl);
        Name = StringResources.hic(-1776011083);
        Text = StringResources.hic(-1776011083);
        Controls.SetChildIndex(tabControl, 0);
        tabControl.ResumeLayout(false);
        mainTabPage.ResumeLayout(false);
        mainTabPage.PerformLayout();
        ((ISupportInitialize)warningPictureBox).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
