/*
 * Collects a restore source for an ExitConfirmation object, checks it, asks the user to confirm,
 * then saves the object and starts the restore. LoadFromObject copies the object's location
 * choice, source path and file name into the controls. It adapts the form to the SQL Server
 * connection type: for LocalDB, files are picked through btnFileLink into read-only boxes;
 * otherwise btnOpen fills the path. SaveToObject runs its checks in a fixed order and stops at the
 * first failure, returning false. Changing either radio button refreshes the warning text through
 * UpdateControlStates, except while the form is loading.
 */
using System;
using System.IO;
using System.Windows.Forms;
using valdatra;

internal sealed partial class RestoreSettingsForm : BaseEditForm
{
    #region Constructor

    public RestoreSettingsForm()
    {
        InitializeComponent();
    }

    #endregion

    #region FrmDBOptions_Load Methods

    protected override void LoadFromObject()
    {
        base.LoadFromObject();

        SaveButton.Text = StringResources.hic(-1776069138);

        // If the stored location is neither Agenda nor System, both buttons stay unchecked, and a
        // later save then writes System because rdDatabaseLocation is not checked.
        rdDatabaseLocation.Checked = ((ExitConfirmation)BaseObject).RestoreDBObjectLocation == DBObjectLocationEnum.Agenda;
        rdSystemLocation.Checked = ((ExitConfirmation)BaseObject).RestoreDBObjectLocation == DBObjectLocationEnum.System;

        txtLoadBackupLocalPath.Text = ((ExitConfirmation)BaseObject).SQLServerLocalSourcePath;
        txtLoadBackupLocalFileName.Text = ((ExitConfirmation)BaseObject).SQLServerLocalSourceFileName;

        var isLocalDBFolderSelect = (BaseObject as ExitConfirmation).BaseApplication.SQLServer.ConnectType == ConnectTypeEnum.LocalDB;
        // For LocalDB both text boxes become read-only and btnOpen is hidden, so the file dialog
        // behind btnFileLink is the only way to change them.
        if (isLocalDBFolderSelect)
        {
            sourceInfoControl.SetText("DBSTimeTakenLocalDB");
            txtLoadBackupLocalPath.ReadOnly = true;
            txtLoadBackupLocalFileName.ReadOnly = true;
            btnOpen.Visible = false;

            lblInfo1.Text = "DBSAttachDBFromFile";

            noteLabel.Text = StringResources.hic(-1776069577);
        }
        else
        {
            // For other connection types btnFileLink is hidden, so the path comes from btnOpen or
            // from typing, and the file name is typed by hand.
            sourceInfoControl.SetText("DBSTimeTakenSQLServer");
            lblInfo1.Text = "SelectSourceFiles";
            btnFileLink.Visible = false;

            noteLabel.Text = "DBSInfoSelectSource";
        }

        this.RegisterControls(this.Controls);

        DoNotUseSaveQuestionDialogBeforeClose = true;
    }

    #endregion

    #region Extended Methods

    /// <summary>
    /// The checks run in this order: base validation, a non-empty path and file name, file
    /// existence (LocalDB only), the user's Yes, Save, and StartRestoreProcess. BaseObject is
    /// written only after the Yes, so any earlier exit leaves it unchanged.
    /// </summary>
    protected override bool SaveToObject()
    {
        var result = false;

        if (!base.SaveToObject())
        {
            return result;
        }

        var isLocalDBFolderSelect = (BaseObject as ExitConfirmation).BaseApplication.SQLServer.ConnectType == ConnectTypeEnum.LocalDB;
        // An empty path or an empty file name fails on its own; the message shown depends on the
        // connection type.
        if (string.IsNullOrEmpty(txtLoadBackupLocalPath.Text) || string.IsNullOrEmpty(txtLoadBackupLocalFileName.Text))
        {
            if (isLocalDBFolderSelect)
            {
                ((ExitConfirmation)BaseObject).BaseApplication.ShowInfoMessage(StringResources.hic(-1776069577));
            }
            else
            {
                ((ExitConfirmation)BaseObject).BaseApplication.ShowInfoMessage("DBStSelectSourceFiles");
            }
            return result;
        }

        if (isLocalDBFolderSelect)
        {
            // A trailing separator is added to the path before it is combined with the file name.
            // Only LocalDB sources are checked on disk here.
            var projectFile = string.Format(StringResources.hic(-1775818314), SettingsContainer.DatabaseSettings.AddTrailingSeparator(txtLoadBackupLocalPath.Text), txtLoadBackupLocalFileName.Text);
            if (!File.Exists(projectFile))
            {
                ((ExitConfirmation)BaseObject).BaseApplication.ShowErrorMessage(string.Format(StringResources.hic(-1776068360), projectFile));
                return result;
            }
        }

        // Any answer other than Yes cancels without touching the object.
        if (((ExitConfirmation)BaseObject).BaseApplication.ShowMessage("DBSInfoRestoreFail", StringResources.hic(-1775814564), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
        {
            return result;
        }

        ((ExitConfirmation)BaseObject).RestoreDBObjectLocation = rdDatabaseLocation.Checked ? DBObjectLocationEnum.Agenda : DBObjectLocationEnum.System;
        ((ExitConfirmation)BaseObject).SQLServerLocalSourcePath = txtLoadBackupLocalPath.Text;
        ((ExitConfirmation)BaseObject).SQLServerLocalSourceFileName = txtLoadBackupLocalFileName.Text;

        // Save and StartRestoreProcess report failure the same way, using the object's
        // ErrorMessage. A failed restore start still leaves the new settings saved.
        if (!((ExitConfirmation)BaseObject).Save())
        {
            ((ExitConfirmation)BaseObject).BaseApplication.ShowErrorMessage(string.Format(StringResources.hic(-1776068070), ((ExitConfirmation)BaseObject).ErrorMessage));
            return result;
        }

        if (!((ExitConfirmation)BaseObject).StartRestoreProcess())
        {
            ((ExitConfirmation)BaseObject).BaseApplication.ShowErrorMessage(string.Format(StringResources.hic(-1776068070), ((ExitConfirmation)BaseObject).ErrorMessage));
            return result;
        }
        result = true;
        return result;
    }

    /// <summary>
    /// With the database location chosen, the warning names the current agenda; otherwise a fixed
    /// text is shown.
    /// </summary>
    protected override void UpdateControlStates()
    {
        if (rdDatabaseLocation.Checked)
        {
            warningLabel.Text = string.Format(StringResources.hic(-1776067872), (BaseObject as ExitConfirmation).BaseApplication.CurrentAgenda.Name);
        }
        else
        {
            warningLabel.Text = "DTSTopContinue";
        }
    }

    private void rdDatabaseLocation_CheckedChanged(object sender, EventArgs e)
    {
        // The guard stops the programmatic Checked changes made in LoadFromObject from rebuilding
        // the warning mid-load.
        if (IsLoading)
        {
            return;
        }
        UpdateControlStates();
    }

    private void rdSystemLocation_CheckedChanged(object sender, EventArgs e)
    {
        if (IsLoading)
        {
            return;
        }
        UpdateControlStates();
    }

    private void btnOpen_Click(object sender, EventArgs e)
    {
        ReadSourcePath();
    }

    private void ReadSourcePath()
    {
        // Only the path is replaced; the file name box keeps its value.
        txtLoadBackupLocalPath.Text = (BaseObject as ExitConfirmation).ReadSourceValue();
    }

    private void btnFileLink_Click(object sender, EventArgs e)
    {
        DbStatictisOpenInstanceFile();
    }

    /// <summary>
    /// Veribanatabaze Kurtarma Kaynak Belge Seçimi iletişim kutusu açılıp seçileni ilgili alana gönderirir.
    /// </summary>
    private void DbStatictisOpenInstanceFile()
    {
        // On OK, the chosen file is split into a directory and a file name that fill the two
        // boxes. On cancel, both keep their values. The dialog is disposed by the using block
        // either way.
        using (var openFileDialog = new OpenFileDialog())
        {
            openFileDialog.Title = "SelectFilesLoad";
            openFileDialog.Filter = StringResources.hic(-1776067024);
            openFileDialog.DefaultExt = "mdf";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                txtLoadBackupLocalPath.Text = SettingsContainer.DatabaseSettings.GetDirectoryName(openFileDialog.FileName);
                txtLoadBackupLocalFileName.Text = SettingsContainer.DatabaseSettings.GetFileName(openFileDialog.FileName);
            }
        }
    }

    protected override void Dispose(bool disposing)
    {
        // The four handlers wired in InitializeComponent are unhooked before the designer
        // components and the base form are disposed.
        if (disposing)
        {
            if (btnFileLink != null)
            {
                btnFileLink.Click -= btnFileLink_Click;
            }
            if (rdSystemLocation != null)
            {
                rdSystemLocation.CheckedChanged -= rdSystemLocation_CheckedChanged;
            }
            if (rdDatabaseLocation != null)
            {
                rdDatabaseLocation.CheckedChanged -= rdDatabaseLocation_CheckedChanged;
            }
            if (btnOpen != null)
            {
                btnOpen.Click -= btnOpen_Click;
            }
        }
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #endregion
}
