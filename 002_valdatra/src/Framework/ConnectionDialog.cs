/*
 * A modal dialog that edits the ConnectionSettings object in BaseObject. The Load handler copies
 * its values into the controls, SetControlStates enables the controls of the chosen connection
 * type, and the OK handler writes every value back and sets DialogResult to OK. BaseObject must be
 * set before the dialog is shown, since Load reads it at once. Cancel closes through the button's
 * DialogResult without touching the settings, and the two "..." buttons open the server picker and
 * the LocalDB setup.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using valdatra;

/// <summary>
/// Nastaveni pripojeni k SQL serveru: edituje primo objekt ConnectionSettings predany v BaseObject;
/// hodnoty se do nej zapisi jen pri OK.
/// </summary>
internal sealed class ConnectionDialog : Form
{
    private System.ComponentModel.IContainer components;
    private RadioButton serverRadioButton;
    private RadioButton localDbRadioButton;
    private Label serverNameLabel;
    private TextBox serverNameTextBox;
    private Button selectServerButton;
    private Label authenticationLabel;
    private ComboBox authenticationComboBox;
    private Label userNameLabel;
    private TextBox userNameTextBox;
    private Label passwordLabel;
    private TextBox passwordTextBox;
    private Label localDbVersionLabel;
    private ComboBox localDbVersionComboBox;
    private Button localDbSetupButton;
    private Label connectionTimeoutLabel;
    private NumericUpDown connectionTimeoutUpDown;
    private Label commandTimeoutLabel;
    private NumericUpDown commandTimeoutUpDown;
    private Button okButton;
    private Button cancelButton;
    private ConnectionSettings baseObject;

    public ConnectionDialog()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Nastaveni, ktere dialog zobrazuje a pri OK prepise.
    /// </summary>
    public ConnectionSettings BaseObject
    {
        get { return baseObject; }
        set { baseObject = value; }
    }

    private void ConnectionDialog_Load(object sender, EventArgs e)
    {
        // An Unknown connection type opens as a server connection; any other value than Server or
        // Unknown selects LocalDB.
        serverRadioButton.Checked = BaseObject.ConnectType == ConnectTypeEnum.Server || BaseObject.ConnectType == ConnectTypeEnum.Unknown;
        localDbRadioButton.Checked = !serverRadioButton.Checked;
        serverNameTextBox.Text = BaseObject.ServerName;
        // The enum value is used as the list index, so the item order added in InitializeComponent
        // must match the enum's numbering.
        authenticationComboBox.SelectedIndex = (int)BaseObject.Authentication;
        userNameTextBox.Text = BaseObject.AuthUserName;
        passwordTextBox.Text = BaseObject.AuthPwd;
        localDbVersionComboBox.SelectedIndex = (int)BaseObject.LocalDBVersion;
        // Stored timeouts are clamped to the control's range before assignment, since Value throws
        // outside it: a connection timeout of 5000 shows as 3600, and a negative one as 0.
        connectionTimeoutUpDown.Value = Math.Max(connectionTimeoutUpDown.Minimum, Math.Min(connectionTimeoutUpDown.Maximum, BaseObject.ConnectionTimeout));
        commandTimeoutUpDown.Value = Math.Max(commandTimeoutUpDown.Minimum, Math.Min(commandTimeoutUpDown.Maximum, BaseObject.CommandTimeout));
        SetControlStates();
    }

    /// <summary>
    /// Server controls apply to the server connection, the version to LocalDB, and the user name
    /// and password only to SQL Server authentication.
    /// </summary>
    private void SetControlStates()
    {
        bool server = serverRadioButton.Checked;
        serverNameTextBox.Enabled = server;
        selectServerButton.Enabled = server;
        authenticationComboBox.Enabled = server;
        // The login fields need both a server connection and the SQLServer item; with Windows
        // authentication or LocalDB both are disabled.
        userNameTextBox.Enabled = server && authenticationComboBox.SelectedIndex == (int)SQLSrvAuthentication.SQLServer;
        passwordTextBox.Enabled = userNameTextBox.Enabled;
        localDbVersionComboBox.Enabled = !server;
        localDbSetupButton.Enabled = !server;
    }

    /// <summary>
    /// Attached to both radio buttons' CheckedChanged and to the authentication list's
    /// SelectedIndexChanged.
    /// </summary>
    private void ControlState_Changed(object sender, EventArgs e)
    {
        SetControlStates();
    }

    /// <summary>
    /// Vyber serveru ze seznamu (ServerSelector, SqlServerSelectForm).
    /// </summary>
    private void SelectServerButton_Click(object sender, EventArgs e)
    {
        using (ServerSelector selector = new ServerSelector(BaseObject.BaseApplication))
        {
            // The text box changes only when the picker reports a choice.
            if (selector.SelectServer())
                serverNameTextBox.Text = selector.SelectedSQLServer;
        }
    }

    /// <summary>
    /// Database information and the setup of the chosen LocalDB version (LocalDbVersionSwitcher,
    /// DatabaseInfoForm).
    /// </summary>
    private void LocalDbSetupButton_Click(object sender, EventArgs e)
    {
        // Uses the version currently chosen in the list, which may not yet be written to the
        // settings.
        using (LocalDbVersionSwitcher setup = new LocalDbVersionSwitcher(BaseObject.BaseApplication, (LocalDBVersionType)localDbVersionComboBox.SelectedIndex))
            setup.ShowReasonEditor();
    }

    private void OkButton_Click(object sender, EventArgs e)
    {
        // A blank or whitespace server name in server mode keeps the dialog open with focus on the
        // name and writes nothing.
        if (serverRadioButton.Checked && string.IsNullOrEmpty(serverNameTextBox.Text.Trim()))
        {
            serverNameTextBox.Focus();
            return;
        }

        // Every field is written whatever the mode, so a LocalDB setting still keeps the trimmed
        // server name and login values.
        BaseObject.ConnectType = serverRadioButton.Checked ? ConnectTypeEnum.Server : ConnectTypeEnum.LocalDB;
        BaseObject.ServerName = serverNameTextBox.Text.Trim();
        BaseObject.Authentication = (SQLSrvAuthentication)authenticationComboBox.SelectedIndex;
        BaseObject.AuthUserName = userNameTextBox.Text;
        BaseObject.AuthPwd = passwordTextBox.Text;
        BaseObject.LocalDBVersion = (LocalDBVersionType)localDbVersionComboBox.SelectedIndex;
        BaseObject.ConnectionTimeout = (int)connectionTimeoutUpDown.Value;
        BaseObject.CommandTimeout = (int)commandTimeoutUpDown.Value;
        // Setting DialogResult on a modal form closes it.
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
        serverRadioButton = new RadioButton();
        localDbRadioButton = new RadioButton();
        serverNameLabel = new Label();
        serverNameTextBox = new TextBox();
        selectServerButton = new Button();
        authenticationLabel = new Label();
        authenticationComboBox = new ComboBox();
        userNameLabel = new Label();
        userNameTextBox = new TextBox();
        passwordLabel = new Label();
        passwordTextBox = new TextBox();
        localDbVersionLabel = new Label();
        localDbVersionComboBox = new ComboBox();
        localDbSetupButton = new Button();
        connectionTimeoutLabel = new Label();
        connectionTimeoutUpDown = new NumericUpDown();
        commandTimeoutLabel = new Label();
        commandTimeoutUpDown = new NumericUpDown();
        okButton = new Button();
        cancelButton = new Button();
        ((System.ComponentModel.ISupportInitialize)connectionTimeoutUpDown).BeginInit();
        ((System.ComponentModel.ISupportInitialize)commandTimeoutUpDown).BeginInit();
        SuspendLayout();

        serverRadioButton.AutoSize = true;
        serverRadioButton.Location = new Point(12, 12);
        serverRadioButton.Name = "serverRadioButton";
        serverRadioButton.TabIndex = 0;
        serverRadioButton.Text = StringResources.GetString("ConnectionDialog_SqlServer");
        serverRadioButton.CheckedChanged += new EventHandler(ControlState_Changed);

        serverNameLabel.Location = new Point(30, 40);
        serverNameLabel.Name = "serverNameLabel";
        serverNameLabel.Size = new Size(120, 20);
        serverNameLabel.Text = StringResources.GetString("ConnectionDialog_Server");

        serverNameTextBox.Location = new Point(150, 37);
        serverNameTextBox.Name = "serverNameTextBox";
        serverNameTextBox.Size = new Size(200, 23);
        serverNameTextBox.TabIndex = 1;

        selectServerButton.Location = new Point(355, 36);
        selectServerButton.Name = "selectServerButton";
        selectServerButton.Size = new Size(30, 25);
        selectServerButton.TabIndex = 2;
        selectServerButton.Text = "...";
        selectServerButton.Click += new EventHandler(SelectServerButton_Click);

        authenticationLabel.Location = new Point(30, 69);
        authenticationLabel.Name = "authenticationLabel";
        authenticationLabel.Size = new Size(120, 20);
        authenticationLabel.Text = StringResources.GetString("ConnectionDialog_Authentication");

        authenticationComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        authenticationComboBox.Items.AddRange(new object[] { SQLSrvAuthentication.Windows.ToString(), SQLSrvAuthentication.SQLServer.ToString() });
        authenticationComboBox.Location = new Point(150, 66);
        authenticationComboBox.Name = "authenticationComboBox";
        authenticationComboBox.Size = new Size(200, 23);
        authenticationComboBox.TabIndex = 3;
        authenticationComboBox.SelectedIndexChanged += new EventHandler(ControlState_Changed);

        userNameLabel.Location = new Point(30, 98);
        userNameLabel.Name = "userNameLabel";
        userNameLabel.Size = new Size(120, 20);
        userNameLabel.Text = StringResources.GetString("ConnectionDialog_Login");

        userNameTextBox.Location = new Point(150, 95);
        userNameTextBox.Name = "userNameTextBox";
        userNameTextBox.Size = new Size(200, 23);
        userNameTextBox.TabIndex = 4;

        passwordLabel.Location = new Point(30, 127);
        passwordLabel.Name = "passwordLabel";
        passwordLabel.Size = new Size(120, 20);
        passwordLabel.Text = StringResources.GetString("ConnectionDialog_Password");

        passwordTextBox.Location = new Point(150, 124);
        passwordTextBox.Name = "passwordTextBox";
        passwordTextBox.Size = new Size(200, 23);
        passwordTextBox.TabIndex = 5;
        passwordTextBox.UseSystemPasswordChar = true;

        localDbRadioButton.AutoSize = true;
        localDbRadioButton.Location = new Point(12, 160);
        localDbRadioButton.Name = "localDbRadioButton";
        localDbRadioButton.TabIndex = 6;
        localDbRadioButton.Text = StringResources.GetString("ConnectionDialog_LocalDb");
        localDbRadioButton.CheckedChanged += new EventHandler(ControlState_Changed);

        localDbVersionLabel.Location = new Point(30, 188);
        localDbVersionLabel.Name = "localDbVersionLabel";
        localDbVersionLabel.Size = new Size(120, 20);
        localDbVersionLabel.Text = StringResources.GetString("ConnectionDialog_LocalDbVersion");

        localDbVersionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        localDbVersionComboBox.Items.AddRange(new object[] { LocalDBVersionType.LocalDB2012.ToString(), LocalDBVersionType.LocalDB2014OrHigher.ToString() });
        localDbVersionComboBox.Location = new Point(150, 185);
        localDbVersionComboBox.Name = "localDbVersionComboBox";
        localDbVersionComboBox.Size = new Size(200, 23);
        localDbVersionComboBox.TabIndex = 7;

        localDbSetupButton.Location = new Point(355, 184);
        localDbSetupButton.Name = "localDbSetupButton";
        localDbSetupButton.Size = new Size(30, 25);
        localDbSetupButton.TabIndex = 7;
        localDbSetupButton.Text = "...";
        localDbSetupButton.Click += new EventHandler(LocalDbSetupButton_Click);

        connectionTimeoutLabel.Location = new Point(12, 224);
        connectionTimeoutLabel.Name = "connectionTimeoutLabel";
        connectionTimeoutLabel.Size = new Size(138, 20);
        connectionTimeoutLabel.Text = StringResources.GetString("ConnectionDialog_ConnectionTimeout");

        connectionTimeoutUpDown.Location = new Point(150, 221);
        connectionTimeoutUpDown.Maximum = 3600;
        connectionTimeoutUpDown.Name = "connectionTimeoutUpDown";
        connectionTimeoutUpDown.Size = new Size(80, 23);
        connectionTimeoutUpDown.TabIndex = 8;

        commandTimeoutLabel.Location = new Point(12, 253);
        commandTimeoutLabel.Name = "commandTimeoutLabel";
        commandTimeoutLabel.Size = new Size(138, 20);
        commandTimeoutLabel.Text = StringResources.GetString("ConnectionDialog_CommandTimeout");

        commandTimeoutUpDown.Location = new Point(150, 250);
        commandTimeoutUpDown.Maximum = 86400;
        commandTimeoutUpDown.Name = "commandTimeoutUpDown";
        commandTimeoutUpDown.Size = new Size(80, 23);
        commandTimeoutUpDown.TabIndex = 9;

        okButton.Location = new Point(214, 290);
        okButton.Name = "okButton";
        okButton.Size = new Size(83, 27);
        okButton.TabIndex = 10;
        okButton.Text = StringResources.GetString("ConnectionDialog_Ok");
        okButton.Click += new EventHandler(OkButton_Click);

        cancelButton.DialogResult = DialogResult.Cancel;
        cancelButton.Location = new Point(302, 290);
        cancelButton.Name = "cancelButton";
        cancelButton.Size = new Size(83, 27);
        cancelButton.TabIndex = 11;
        cancelButton.Text = StringResources.GetString("ConnectionDialog_Cancel");

        AcceptButton = okButton;
        CancelButton = cancelButton;
        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(397, 329);
        Controls.AddRange(new Control[] { serverRadioButton, serverNameLabel, serverNameTextBox, selectServerButton, authenticationLabel, authenticationComboBox, userNameLabel, userNameTextBox, passwordLabel, passwordTextBox, localDbRadioButton, localDbVersionLabel, localDbVersionComboBox, localDbSetupButton, connectionTimeoutLabel, connectionTimeoutUpDown, commandTimeoutLabel, commandTimeoutUpDown, okButton, cancelButton });
        Font = new Font("Microsoft Sans Serif", 9F);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "ConnectionDialog";
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterScreen;
        Text = StringResources.GetString("ConnectionDialog_Caption");
        Load += new EventHandler(ConnectionDialog_Load);
        ((System.ComponentModel.ISupportInitialize)connectionTimeoutUpDown).EndInit();
        ((System.ComponentModel.ISupportInitialize)commandTimeoutUpDown).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
