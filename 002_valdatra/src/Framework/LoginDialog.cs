/*
 * Runs a two-step login on one OK button. The loggedIn field decides whether OK connects and
 * checks the name and password, or opens the agenda chosen from the list the login filled. Load
 * sets the title and the last login name and puts the dialog in the first step; Shown may open the
 * connection settings before any login. The dialog closes with OK only once OpenAgenda succeeds,
 * and the cancel button closes it with Cancel at any step. BaseObject must be set before the form
 * loads, as Load and every handler read it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using valdatra;

/// <summary>
/// Prihlaseni uzivatele a vyber agendy. Po prihlaseni nabidne seznam databazi nacteny
/// LoginManagerem (DatabaseList) a zvolenou agendu otevre jeho obsluhou OpenAgenda.
/// </summary>
internal sealed class LoginDialog : Form
{
    private System.ComponentModel.IContainer components;
    private Label loginNameLabel;
    private TextBox loginNameTextBox;
    private Label passwordLabel;
    private TextBox passwordTextBox;
    private Label agendaLabel;
    private ComboBox agendaComboBox;
    private Button connectionButton;
    private Button okButton;
    private Button cancelButton;
    private LoginManager baseObject;
    /// <summary>
    /// False until Login succeeds; nothing here sets it back, so there is no return to the first
    /// step.
    /// </summary>
    private bool loggedIn;

    public LoginDialog()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Spravce prihlaseni, ke kteremu dialog patri.
    /// </summary>
    public LoginManager BaseObject
    {
        get { return baseObject; }
        set { baseObject = value; }
    }

    private void LoginDialog_Load(object sender, EventArgs e)
    {
        Text = BaseObject.BaseApplication.ProgramName;
        loginNameTextBox.Text = BaseObject.LoginName;
        SetLoggedIn(false);
    }

    private void LoginDialog_Shown(object sender, EventArgs e)
    {
        // Opens the settings before the user can act, when the manager asks for it.
        if (BaseObject.ShowConnectSettings)
            EditConnection();
        // With a name filled in from the manager, the cursor goes straight to the password.
        if (!string.IsNullOrEmpty(loginNameTextBox.Text))
            passwordTextBox.Focus();
    }

    /// <summary>
    /// Before the login only the name and password can be edited; after it only the agenda can be
    /// chosen.
    /// </summary>
    private void SetLoggedIn(bool value)
    {
        loggedIn = value;
        loginNameTextBox.Enabled = !value;
        passwordTextBox.Enabled = !value;
        connectionButton.Enabled = !value;
        agendaComboBox.Enabled = value;
        if (value)
        {
            // The column names for the database list come from string resources. They are set
            // before DataSource, so the binding uses them from the start.
            agendaComboBox.DisplayMember = StringResources.GetString(-1775814679);
            agendaComboBox.ValueMember = StringResources.GetString(-1775816048);
            agendaComboBox.DataSource = BaseObject.DatabaseList;
            agendaComboBox.Focus();
        }
    }

    private void ConnectionButton_Click(object sender, EventArgs e)
    {
        EditConnection();
    }

    /// <summary>
    /// Opens the connection settings; a changed connection is stored and the system database is
    /// disconnected, so the next login connects with the new values.
    /// </summary>
    private void EditConnection()
    {
        // The settings dialog works on its own copy; values go back into this shared object only
        // when the dialog is confirmed.
        ConnectionSettings2 server = BaseObject.BaseApplication.SQLServer;
        using (ConnectionSettings settings = new ConnectionSettings(BaseObject.BaseApplication))
        {
            settings.ConnectType = server.ConnectType;
            settings.ServerName = server.ServerName;
            settings.Authentication = server.Authentication;
            settings.AuthUserName = server.AuthUserName;
            settings.AuthPwd = server.AuthPwd;
            settings.LocalDBVersion = server.LocalDBVersion;
            settings.ConnectionTimeout = server.ConnectionTimeout;
            settings.CommandTimeout = server.CommandTimeout;
            // Cancelling returns before anything is stored or closed.
            if (!settings.ShowSettingsDialog())
                return;

            server.ConnectType = settings.ConnectType;
            server.ServerName = settings.ServerName;
            server.Authentication = settings.Authentication;
            server.AuthUserName = settings.AuthUserName;
            server.AuthPwd = settings.AuthPwd;
            server.LocalDBVersion = settings.LocalDBVersion;
            server.ConnectionTimeout = settings.ConnectionTimeout;
            server.CommandTimeout = settings.CommandTimeout;
        }
        // Stored in the user settings file, so the changed connection is kept for later runs.
        server.WriteSettings(BaseObject.BaseApplication.UserSettingsFileName);
        if (server.SystemConnection != null)
            server.SystemConnection.Close();
    }

    private void OkButton_Click(object sender, EventArgs e)
    {
        Cursor = Cursors.WaitCursor;
        try
        {
            if (loggedIn)
                OpenSelectedAgenda();
            else
                Login();
        }
        finally
        {
            Cursor = Cursors.Default;
        }
    }

    private void Login()
    {
        // The connection must stand before the name and password are checked; on failure the
        // dialog stays in the first step.
        if (!BaseObject.Connect())
        {
            ShowError();
            return;
        }

        string pwd = passwordTextBox.Text;
        // The password is passed by ref, as TryLogin requires; the value it hands back is not used
        // here.
        if (!BaseObject.TryLogin(loginNameTextBox.Text, ref pwd, this))
        {
            ShowError();
            // Selects the password so it can be retyped at once.
            passwordTextBox.SelectAll();
            passwordTextBox.Focus();
            return;
        }

        // TryLogin may leave a note in ErrorMessage (the system database could not be prepared)
        // while the login itself succeeded.
        ShowError();
        SetLoggedIn(true);
    }

    private void OpenSelectedAgenda()
    {
        // With no agenda chosen, OK does nothing and the dialog stays open.
        if (agendaComboBox.SelectedValue == null || agendaComboBox.SelectedValue == DBNull.Value)
            return;
        // Setting DialogResult closes the modal dialog; a failed OpenAgenda leaves it open.
        if (BaseObject.OpenAgenda((Guid)agendaComboBox.SelectedValue))
            DialogResult = DialogResult.OK;
    }

    private void ShowError()
    {
        // An empty message shows nothing, so ShowError can also be called after a success.
        if (!string.IsNullOrEmpty(BaseObject.ErrorMessage))
            BaseObject.BaseApplication.ShowErrorMessage(BaseObject.ErrorMessage);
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
        loginNameLabel = new Label();
        loginNameTextBox = new TextBox();
        passwordLabel = new Label();
        passwordTextBox = new TextBox();
        agendaLabel = new Label();
        agendaComboBox = new ComboBox();
        connectionButton = new Button();
        okButton = new Button();
        cancelButton = new Button();
        SuspendLayout();

        loginNameLabel.Location = new Point(12, 15);
        loginNameLabel.Name = "loginNameLabel";
        loginNameLabel.Size = new Size(100, 20);
        loginNameLabel.Text = StringResources.GetString("LoginDialog_User");

        loginNameTextBox.Location = new Point(115, 12);
        loginNameTextBox.Name = "loginNameTextBox";
        loginNameTextBox.Size = new Size(230, 23);
        loginNameTextBox.TabIndex = 0;

        passwordLabel.Location = new Point(12, 44);
        passwordLabel.Name = "passwordLabel";
        passwordLabel.Size = new Size(100, 20);
        passwordLabel.Text = StringResources.GetString("LoginDialog_Password");

        passwordTextBox.Location = new Point(115, 41);
        passwordTextBox.Name = "passwordTextBox";
        passwordTextBox.Size = new Size(230, 23);
        passwordTextBox.TabIndex = 1;
        passwordTextBox.UseSystemPasswordChar = true;

        agendaLabel.Location = new Point(12, 81);
        agendaLabel.Name = "agendaLabel";
        agendaLabel.Size = new Size(100, 20);
        agendaLabel.Text = StringResources.GetString("LoginDialog_Agenda");

        agendaComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        agendaComboBox.Location = new Point(115, 78);
        agendaComboBox.Name = "agendaComboBox";
        agendaComboBox.Size = new Size(230, 23);
        agendaComboBox.TabIndex = 2;

        connectionButton.Location = new Point(12, 118);
        connectionButton.Name = "connectionButton";
        connectionButton.Size = new Size(83, 27);
        connectionButton.TabIndex = 5;
        connectionButton.Text = StringResources.GetString("LoginDialog_Connection");
        connectionButton.Click += new EventHandler(ConnectionButton_Click);

        okButton.Location = new Point(174, 118);
        okButton.Name = "okButton";
        okButton.Size = new Size(83, 27);
        okButton.TabIndex = 3;
        okButton.Text = StringResources.GetString("LoginDialog_Ok");
        okButton.Click += new EventHandler(OkButton_Click);

        cancelButton.DialogResult = DialogResult.Cancel;
        cancelButton.Location = new Point(262, 118);
        cancelButton.Name = "cancelButton";
        cancelButton.Size = new Size(83, 27);
        cancelButton.TabIndex = 4;
        cancelButton.Text = StringResources.GetString("LoginDialog_Cancel");

        AcceptButton = okButton;
        CancelButton = cancelButton;
        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(357, 157);
        Controls.AddRange(new Control[] { loginNameLabel, loginNameTextBox, passwordLabel, passwordTextBox, agendaLabel, agendaComboBox, connectionButton, okButton, cancelButton });
        Font = new Font("Microsoft Sans Serif", 9F);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "LoginDialog";
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterScreen;
        Load += new EventHandler(LoginDialog_Load);
        Shown += new EventHandler(LoginDialog_Shown);
        ResumeLayout(false);
        PerformLayout();
    }
}
