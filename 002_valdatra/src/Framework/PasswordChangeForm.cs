/*
 * Changes the password of the user that ObjectEditor hands over, in a modal dialog. Load only
 * copies the editor's caption into the title. The OK click runs its checks in a fixed order and
 * stops at the first that fails; only when all pass does it set DialogResult to OK, which closes
 * the form. Cancel closes through its own DialogResult without any check.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using valdatra;

/// <summary>
/// Zmena hesla uzivatele predaneho v ObjectEditor: overi stare heslo, shodu noveho hesla s
/// potvrzenim, nastavi ho podle pravidel uzivatele (SetPassword) a uzivatele ulozi.
/// </summary>
internal sealed class PasswordChangeForm : Form
{
    private System.ComponentModel.IContainer components;
    private Label oldPasswordLabel;
    private TextBox oldPasswordTextBox;
    private Label newPasswordLabel;
    private TextBox newPasswordTextBox;
    private Label confirmPasswordLabel;
    private TextBox confirmPasswordTextBox;
    private Button okButton;
    private Button cancelButton;
    /// <summary>
    /// Must be set before the form is shown, since both Load and the OK click read it without a
    /// null check.
    /// </summary>
    private ObjectEditor baseObject;

    public PasswordChangeForm()
    {
        InitializeComponent();
    }

    public ObjectEditor BaseObject
    {
        get { return baseObject; }
        set { baseObject = value; }
    }

    private void PasswordChangeForm_Load(object sender, EventArgs e)
    {
        if (!string.IsNullOrEmpty(BaseObject.CaptionText))
            Text = BaseObject.CaptionText;
    }

    private void OkButton_Click(object sender, EventArgs e)
    {
        UserRecord user = BaseObject.UserForChanging;
        // On a mismatch the text is selected and focused, so the next typing replaces it, and the
        // dialog stays open.
        if (oldPasswordTextBox.Text != user.LoginPwdPlainText)
        {
            oldPasswordTextBox.SelectAll();
            oldPasswordTextBox.Focus();
            return;
        }
        if (newPasswordTextBox.Text != confirmPasswordTextBox.Text)
        {
            confirmPasswordTextBox.SelectAll();
            confirmPasswordTextBox.Focus();
            return;
        }
        // SetPassword applies the user's password rules. Its refusal, like a failed Save below,
        // shows the user's ErrorMessage and leaves the dialog open.
        if (!user.SetPassword(newPasswordTextBox.Text))
        {
            BaseObject.BaseApplication.ShowErrorMessage(user.ErrorMessage);
            return;
        }
        if (!user.Save())
        {
            BaseObject.BaseApplication.ShowErrorMessage(user.ErrorMessage);
            return;
        }
        DialogResult = DialogResult.OK;
    }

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
        oldPasswordLabel = new Label();
        oldPasswordTextBox = new TextBox();
        newPasswordLabel = new Label();
        newPasswordTextBox = new TextBox();
        confirmPasswordLabel = new Label();
        confirmPasswordTextBox = new TextBox();
        okButton = new Button();
        cancelButton = new Button();
        SuspendLayout();

        oldPasswordLabel.Location = new Point(12, 15);
        oldPasswordLabel.Name = "oldPasswordLabel";
        oldPasswordLabel.Size = new Size(130, 20);
        oldPasswordLabel.Text = StringResources.GetString("PasswordChangeForm_OldPassword");

        oldPasswordTextBox.Location = new Point(145, 12);
        oldPasswordTextBox.Name = "oldPasswordTextBox";
        oldPasswordTextBox.Size = new Size(200, 23);
        oldPasswordTextBox.TabIndex = 0;
        oldPasswordTextBox.UseSystemPasswordChar = true;

        newPasswordLabel.Location = new Point(12, 44);
        newPasswordLabel.Name = "newPasswordLabel";
        newPasswordLabel.Size = new Size(130, 20);
        newPasswordLabel.Text = StringResources.GetString("PasswordChangeForm_NewPassword");

        newPasswordTextBox.Location = new Point(145, 41);
        newPasswordTextBox.Name = "newPasswordTextBox";
        newPasswordTextBox.Size = new Size(200, 23);
        newPasswordTextBox.TabIndex = 1;
        newPasswordTextBox.UseSystemPasswordChar = true;

        confirmPasswordLabel.Location = new Point(12, 73);
        confirmPasswordLabel.Name = "confirmPasswordLabel";
        confirmPasswordLabel.Size = new Size(130, 20);
        confirmPasswordLabel.Text = StringResources.GetString("PasswordChangeForm_ConfirmPassword");

        confirmPasswordTextBox.Location = new Point(145, 70);
        confirmPasswordTextBox.Name = "confirmPasswordTextBox";
        confirmPasswordTextBox.Size = new Size(200, 23);
        confirmPasswordTextBox.TabIndex = 2;
        confirmPasswordTextBox.UseSystemPasswordChar = true;

        okButton.Location = new Point(174, 108);
        okButton.Name = "okButton";
        okButton.Size = new Size(83, 27);
        okButton.TabIndex = 3;
        okButton.Text = StringResources.GetString("PasswordChangeForm_Ok");
        okButton.Click += new EventHandler(OkButton_Click);

        cancelButton.DialogResult = DialogResult.Cancel;
        cancelButton.Location = new Point(262, 108);
        cancelButton.Name = "cancelButton";
        cancelButton.Size = new Size(83, 27);
        cancelButton.TabIndex = 4;
        cancelButton.Text = StringResources.GetString("PasswordChangeForm_Cancel");

        AcceptButton = okButton;
        CancelButton = cancelButton;
        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(357, 147);
        Controls.AddRange(new Control[] { oldPasswordLabel, oldPasswordTextBox, newPasswordLabel, newPasswordTextBox, confirmPasswordLabel, confirmPasswordTextBox, okButton, cancelButton });
        Font = new Font("Microsoft Sans Serif", 9F);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "PasswordChangeForm";
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Load += new EventHandler(PasswordChangeForm_Load);
        ResumeLayout(false);
        PerformLayout();
    }
}
