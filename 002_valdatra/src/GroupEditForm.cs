/*
 * Edits the name and code of an AgendaSheet. LoadFromObject copies both values into text boxes,
 * and SaveToObject copies them back and saves the sheet. A default group keeps its name read-only.
 */
using valdatra;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

internal sealed class GroupEditForm : BaseEditForm
{
    private IContainer components;

    private Panel mainPanel;

    private TextBox codeTextBox;

    private Label codeLabel;

    private TextBox nameTextBox;

    private Label nameLabel;

    public GroupEditForm() {
        this.InitializeComponent();
    }

    /// <inheritdoc />
    protected override void LoadFromObject() {
        base.LoadFromObject();
        this.nameTextBox.Text = ((AgendaSheet)BaseObject).Nazev;
        this.codeTextBox.Text = ((AgendaSheet)BaseObject).Kod;
        // For the default group only the name box is disabled and an info message is shown; the
        // code stays editable.
        if (((AgendaSheet)BaseObject).DefaultGroup) {
            this.nameTextBox.Enabled = false;
            ((AgendaSheet)BaseObject).BaseApplication.ShowInfoMessage(StringResources.GetString(-1776011350));
        }
        this.SetupControls(base.Controls);
    }

    /// <inheritdoc />
    protected override bool SaveToObject() {
        bool result = false;
        // If the base check fails, nothing is copied or saved and the method returns false.
        if (!base.SaveToObject()) {
            return result;
        }
        ((AgendaSheet)BaseObject).Nazev = this.nameTextBox.Text;
        ((AgendaSheet)BaseObject).Kod = this.codeTextBox.Text;
        // A failed Save shows the sheet's ErrorMessage inside a formatted message and returns
        // false.
        if (!((AgendaSheet)BaseObject).Save()) {
            ((AgendaSheet)BaseObject).BaseApplication.ShowErrorMessage(string.Format(StringResources.GetString(-1775824133), ((AgendaSheet)this.BaseObject).ErrorMessage));
            return result;
        }
        result = true;
        return result;
    }

    protected override void HandleKeyDown(object sender, KeyEventArgs e) {
        base.HandleKeyDown(sender, e);
    }

    /// <inheritdoc />
    protected override void Dispose(bool disposing) {
        if (disposing && this.components != null) {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The name box (max 100 characters, tab index 0) sits on the left and the code box (max 10
    /// characters, tab index 1) on the right, both on a panel docked to fill. Setting the panel's
    /// child index to 0 makes it dock last, so it fills whatever space any docked controls of the
    /// base form leave.
    /// </summary>
    private void InitializeComponent() {
        this.mainPanel = new Panel();
        this.codeTextBox = new TextBox();
        this.codeLabel = new Label();
        this.nameTextBox = new TextBox();
        this.nameLabel = new Label();
        this.mainPanel.SuspendLayout();
        base.SuspendLayout();
        this.mainPanel.Controls.Add(this.codeTextBox);
        this.mainPanel.Controls.Add(this.codeLabel);
        this.mainPanel.Controls.Add(this.nameTextBox);
        this.mainPanel.Controls.Add(this.nameLabel);
        this.mainPanel.Dock = DockStyle.Fill;
        this.mainPanel.Location = new Point(0, 25);
        this.mainPanel.Name = StringResources.GetString(-1775820958);
        this.mainPanel.Size = new Size(512, 67);
        this.mainPanel.TabIndex = 2;
        this.codeTextBox.Location = new Point(385, 32);
        this.codeTextBox.MaxLength = 10;
        this.codeTextBox.Name = StringResources.GetString(-1775810578);
        this.codeTextBox.Size = new Size(118, 23);
        this.codeTextBox.TabIndex = 1;
        this.codeLabel.AutoSize = true;
        this.codeLabel.Location = new Point(385, 14);
        this.codeLabel.Name = StringResources.GetString(-1776011731);
        this.codeLabel.Size = new Size(72, 15);
        this.codeLabel.TabIndex = 2;
        this.codeLabel.Text = StringResources.GetString(-1775833527);
        this.nameTextBox.Location = new Point(12, 32);
        this.nameTextBox.MaxLength = 100;
        this.nameTextBox.Name = StringResources.GetString(-1775822347);
        this.nameTextBox.Size = new Size(366, 23);
        this.nameTextBox.TabIndex = 0;
        this.nameLabel.AutoSize = true;
        this.nameLabel.Location = new Point(12, 14);
        this.nameLabel.Name = StringResources.GetString(-1776011751);
        this.nameLabel.Size = new Size(83, 15);
        this.nameLabel.TabIndex = 0;
        this.nameLabel.Text = StringResources.GetString(-1776011533);
        base.AutoScaleDimensions = new SizeF(7f, 15f);
        base.AutoScaleMode = AutoScaleMode.Font;
        base.ClientSize = new Size(512, 92);
        base.Controls.Add(this.mainPanel);
        base.Name = StringResources.GetString(-1776011537);
        base.Text = StringResources.GetString(-1776011557);
        base.Controls.SetChildIndex(this.mainPanel, 0);
        this.mainPanel.ResumeLayout(false);
        this.mainPanel.PerformLayout();
        base.ResumeLayout(false);
        base.PerformLayout();
    }
}
