/*
 * Implements a two-tab tools window. The first tab edits command files: Open decrypts a chosen
 * file into the text box, Save encrypts the text box back to a file, and Find steps through
 * matches. The second tab has buttons for report settings, generating default reports, a query
 * whose result fills a grid, and an import. Every handler reaches the application through
 * BaseObject, which must be set before the form is used.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.IO.Compression;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Checksum;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using FlexCel.Core;
using FlexCel.Report;
using System.Drawing;
using System.CodeDom.Compiler;

internal sealed class MainForm3 : Form
{
    /// <summary>
    /// Starting folder for both file dialogs. Only the open path updates it, so saves start where
    /// the last opened file was. It is null until the first open.
    /// </summary>
    private string lastDirectory;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.TabControl mainTabControl;
    private System.Windows.Forms.TabPage commandTabPage;
    private System.Windows.Forms.ToolStrip commandToolStrip;
    private System.Windows.Forms.TextBox commandTextBox;
    private System.Windows.Forms.ToolStripButton createCommandFileToolStripButton;
    private System.Windows.Forms.ToolStripButton saveCommandFileToolStripButton;
    private System.Windows.Forms.TabPage toolsTabPage;
    private System.Windows.Forms.Button seriesTablesToolStripButton;
    private System.Windows.Forms.Button GenerateApplicationToolStripButton;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripButton findToolStripButton;
    private System.Windows.Forms.ToolStripTextBox findToolStripTextBox;
    private System.Windows.Forms.ToolStripLabel fileNameToolStripLabel;
    private System.Windows.Forms.DataGridView setToolStripDataGridView;
    private System.Windows.Forms.Panel buttonsPanel;
    private System.Windows.Forms.Button editToolStripButton;
    private System.Windows.Forms.Button testTxtToolStripButton;
    private EditDialogHost baseObject;

    public MainForm3()
    {
        InitializeComponent();
    }

    public EditDialogHost BaseObject
    {
        get { return baseObject; }
        set { baseObject = value; }
    }

    public void Reset()
    {

    }

    private void createCommandFileToolStripButton_Click(object sender, EventArgs e)
    {
        CreateNewCommandFile();
    }

    /// <summary>
    /// Lets the user pick an existing file and decrypts it into the text box. The folder is
    /// remembered before decryption, so it is kept even if reading fails. On failure the text and
    /// file-name label keep their previous content.
    /// </summary>
    private void CreateNewCommandFile()
    {
        OpenFileDialog dialog = new OpenFileDialog();
        try
        {
            dialog.Filter = StringResources.GetString(-1776138081);
            dialog.InitialDirectory = lastDirectory;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                string directory = SettingsContainer.DatabaseSettings.GetDirectoryName(dialog.FileName);
                lastDirectory = directory;
                string text;
                if (SecretCipher.TryReadDecrypted(dialog.FileName, out text))
                {
                    commandTextBox.Text = text;
                    fileNameToolStripLabel.Text = SettingsContainer.DatabaseSettings.GetFileName(dialog.FileName);
                }
                else
                {
                    BaseObject.BaseApplication.ShowErrorMessage(String.Format(StringResources.GetString(-1776137440), dialog.FileName));
                }
            }
        }
        finally
        {
            dialog.Dispose();
        }
    }

    private void saveCommandFileToolStripButton_Click(object sender, EventArgs e)
    {
        SaveNewCommandFile();
    }

    /// <summary>
    /// Encrypts the whole text box to the chosen path. Neither the file-name label nor
    /// lastDirectory changes.
    /// </summary>
    private void SaveNewCommandFile()
    {
        SaveFileDialog dialog = new SaveFileDialog();
        try
        {
            dialog.Filter = StringResources.GetString(-1776138081);
            dialog.DefaultExt = StringResources.GetString(-1776137251);
            dialog.InitialDirectory = lastDirectory;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                if (!SecretCipher.SaveEncryptedFile(dialog.FileName, commandTextBox.Text))
                {
                    BaseObject.BaseApplication.ShowErrorMessage(String.Format(StringResources.GetString(-1776137277), dialog.FileName));
                }
            }
        }
        finally
        {
            dialog.Dispose();
        }
    }

    private void seriesTablesToolStripButton_Click(object sender, EventArgs e)
    {
        EditReportSettings();
    }

    private void EditReportSettings()
    {
        using (DesignReportManager manager = new DesignReportManager(BaseObject.BaseApplication))
        {
            manager.EditSettings();
        }
    }

    private void GenerateApplicationToolStripButton_Click(object sender, EventArgs e)
    {
        // Any answer other than Yes, including closing the box, abandons generation.
        if (BaseObject.BaseApplication.ShowMessage(StringResources.GetString(-1776137604), StringResources.GetString(-1775814564), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
        {
            return;
        }
        GenerateClasses();
    }

    private void GenerateClasses()
    {
        using (DesignReportManager manager = new DesignReportManager(BaseObject.BaseApplication))
        {
            // The boolean result decides the message shown. The failure text comes from the
            // manager's ErrorMessage.
            if (manager.SaveDefaultReports(null))
            {
                BaseObject.BaseApplication.ShowInfoMessage(StringResources.GetString(-1776137648));
            }
            else
            {
                BaseObject.BaseApplication.ShowErrorMessage(manager.ErrorMessage);
            }
        }
    }

    private void findToolStripButton_Click(object sender, EventArgs e)
    {
        FindText();
    }

    private void FindText()
    {
        string searchText = findToolStripTextBox.Text;
        // The search begins after the current selection rather than the start of the text, so
        // repeated clicks step forward through matches.
        int start = commandTextBox.SelectionStart + commandTextBox.SelectionLength;
        // With text "abcabc", no selection and search "bc": the first click selects offset 1, the
        // next starts at 3 and selects 4, and the third starts at 6, finds nothing and shows the
        // message. There is no wraparound. An empty search string matches at start and leaves an
        // empty selection without a message.
        int index = commandTextBox.Text.IndexOf(searchText, start, StringComparison.OrdinalIgnoreCase);
        if (index != -1)
        {
            commandTextBox.SelectionStart = index;
            commandTextBox.SelectionLength = searchText.Length;
            commandTextBox.ScrollToCaret();
            commandTextBox.Focus();
        }
        else
        {
            // The message receives the search text and the offset the search began at.
            BaseObject.BaseApplication.ShowInfoMessage(String.Format(StringResources.GetString(-1776137662), searchText, start.ToString()));
        }
    }

    private void editToolStripButton_Click(object sender, EventArgs e)
    {
        // Each click re-runs the query on the system connection and replaces the grid's data
        // source. The columns are then resized to fit the new content.
        DataTable table = SettingsContainer.DatabaseSettings.ExecuteDataTable(StringResources.GetString(-1776137495), BaseObject.BaseApplication.SQLServer.SystemConnection, null, new object[0]);
        setToolStripDataGridView.DataSource = table;
        setToolStripDataGridView.AutoResizeColumns();
    }

    private void testTxtToolStripButton_Click(object sender, EventArgs e)
    {
        TestTxt();
    }

    private void TestTxt()
    {
        // The importer is disposed as soon as ImportAsInner returns.
        using (MdbDataImporter importer = new MdbDataImporter(BaseObject.BaseApplication))
        {
            importer.ImportAsInner();
        }
    }

    protected override void Dispose(bool disposing)
    {
        // Click handlers are detached only on explicit disposal. The null checks skip buttons that
        // were never created.
        if (disposing)
        {
            if (createCommandFileToolStripButton != null)
                createCommandFileToolStripButton.Click -= createCommandFileToolStripButton_Click;
            if (saveCommandFileToolStripButton != null)
                saveCommandFileToolStripButton.Click -= saveCommandFileToolStripButton_Click;
            if (findToolStripButton != null)
                findToolStripButton.Click -= findToolStripButton_Click;
            if (GenerateApplicationToolStripButton != null)
                GenerateApplicationToolStripButton.Click -= GenerateApplicationToolStripButton_Click;
            if (seriesTablesToolStripButton != null)
                seriesTablesToolStripButton.Click -= seriesTablesToolStripButton_Click;
            if (editToolStripButton != null)
                editToolStripButton.Click -= editToolStripButton_Click;
            if (testTxtToolStripButton != null)
                testTxtToolStripButton.Click -= testTxtToolStripButton_Click;
        }
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// The text box is docked to fill below its tool strip. The grid fills the tools tab below a
    /// top-docked panel that holds the four fixed-size buttons.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm3));
        this.mainTabControl = new System.Windows.Forms.TabControl();
        this.commandTabPage = new System.Windows.Forms.TabPage();
        this.commandTextBox = new System.Windows.Forms.TextBox();
        this.commandToolStrip = new System.Windows.Forms.ToolStrip();
        this.createCommandFileToolStripButton = new System.Windows.Forms.ToolStripButton();
        this.saveCommandFileToolStripButton = new System.Windows.Forms.ToolStripButton();
        this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.findToolStripButton = new System.Windows.Forms.ToolStripButton();
        this.findToolStripTextBox = new System.Windows.Forms.ToolStripTextBox();
        this.fileNameToolStripLabel = new System.Windows.Forms.ToolStripLabel();
        this.toolsTabPage = new System.Windows.Forms.TabPage();
        this.setToolStripDataGridView = new System.Windows.Forms.DataGridView();
        this.buttonsPanel = new System.Windows.Forms.Panel();
        this.testTxtToolStripButton = new System.Windows.Forms.Button();
        this.editToolStripButton = new System.Windows.Forms.Button();
        this.seriesTablesToolStripButton = new System.Windows.Forms.Button();
        this.GenerateApplicationToolStripButton = new System.Windows.Forms.Button();
        this.mainTabControl.SuspendLayout();
        this.commandTabPage.SuspendLayout();
        this.commandToolStrip.SuspendLayout();
        this.toolsTabPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.setToolStripDataGridView)).BeginInit();
        this.buttonsPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // mainTabControl
        // 
        this.mainTabControl.Controls.Add(this.commandTabPage);
        this.mainTabControl.Controls.Add(this.toolsTabPage);
        this.mainTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this.mainTabControl.Location = new System.Drawing.Point(0, 0);
        this.mainTabControl.Name = StringResources.GetString(-1776001509);
        this.mainTabControl.SelectedIndex = 0;
        this.mainTabControl.Size = new System.Drawing.Size(1216, 463);
        this.mainTabControl.TabIndex = 0;
        // 
        // commandTabPage
        // 
        this.commandTabPage.Controls.Add(this.commandTextBox);
        this.commandTabPage.Controls.Add(this.commandToolStrip);
        this.commandTabPage.Location = new System.Drawing.Point(4, 24);
        this.commandTabPage.Name = StringResources.GetString(-1776136886);
        this.commandTabPage.Padding = new System.Windows.Forms.Padding(3);
        this.commandTabPage.Size = new System.Drawing.Size(1208, 435);
        this.commandTabPage.TabIndex = 0;
        this.commandTabPage.Text = StringResources.GetString(-1776136904);
        this.commandTabPage.UseVisualStyleBackColor = true;
        // 
        // commandTextBox
        // 
        this.commandTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.commandTextBox.Font = new System.Drawing.Font(StringResources.GetString(-1776136920), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        this.commandTextBox.Location = new System.Drawing.Point(3, 28);
        this.commandTextBox.MaxLength = 0;
        this.commandTextBox.Multiline = true;
        this.commandTextBox.Name = StringResources.GetString(-1776136954);
        this.commandTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
        this.commandTextBox.Size = new System.Drawing.Size(1202, 404);
        this.commandTextBox.TabIndex = 0;
        // 
        // commandToolStrip
        // 
        this.commandToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createCommandFileToolStripButton,
            this.saveCommandFileToolStripButton,
            this.toolStripSeparator1,
            this.findToolStripButton,
            this.findToolStripTextBox,
            this.fileNameToolStripLabel});
        this.commandToolStrip.Location = new System.Drawing.Point(3, 3);
        this.commandToolStrip.Name = StringResources.GetString(-1776136716);
        this.commandToolStrip.Size = new System.Drawing.Size(1202, 25);
        this.commandToolStrip.TabIndex = 1;
        this.commandToolStrip.Text = StringResources.GetString(-1775814719);
        // 
        // createCommandFileToolStripButton
        // 
        this.createCommandFileToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject(StringResources.GetString(-1776136731))));
        this.createCommandFileToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.createCommandFileToolStripButton.Name = StringResources.GetString(-1776136737);
        this.createCommandFileToolStripButton.Size = new System.Drawing.Size(63, 22);
        this.createCommandFileToolStripButton.Text = StringResources.GetString(-1775792543);
        this.createCommandFileToolStripButton.Click += new System.EventHandler(this.createCommandFileToolStripButton_Click);
        // 
        // saveCommandFileToolStripButton
        // 
        this.saveCommandFileToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject(StringResources.GetString(-1776136753))));
        this.saveCommandFileToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.saveCommandFileToolStripButton.Name = StringResources.GetString(-1776136796);
        this.saveCommandFileToolStripButton.Size = new System.Drawing.Size(91, 22);
        this.saveCommandFileToolStripButton.Text = StringResources.GetString(-1776136813);
        this.saveCommandFileToolStripButton.Click += new System.EventHandler(this.saveCommandFileToolStripButton_Click);
        // 
        // toolStripSeparator1
        // 
        this.toolStripSeparator1.Name = StringResources.GetString(-1775998877);
        this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
        // 
        // findToolStripButton
        // 
        this.findToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject(StringResources.GetString(-1776137090))));
        this.findToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.findToolStripButton.Name = StringResources.GetString(-1776137112);
        this.findToolStripButton.Size = new System.Drawing.Size(92, 22);
        this.findToolStripButton.Text = StringResources.GetString(-1776137128);
        this.findToolStripButton.Click += new System.EventHandler(this.findToolStripButton_Click);
        // 
        // findToolStripTextBox
        // 
        this.findToolStripTextBox.Name = StringResources.GetString(-1776137159);
        this.findToolStripTextBox.Size = new System.Drawing.Size(116, 25);
        // 
        // fileNameToolStripLabel
        // 
        this.fileNameToolStripLabel.Name = StringResources.GetString(-1776137196);
        this.fileNameToolStripLabel.Size = new System.Drawing.Size(15, 22);
        this.fileNameToolStripLabel.Text = StringResources.GetString(-1775815831);
        // 
        // toolsTabPage
        // 
        this.toolsTabPage.Controls.Add(this.setToolStripDataGridView);
        this.toolsTabPage.Controls.Add(this.buttonsPanel);
        this.toolsTabPage.Location = new System.Drawing.Point(4, 24);
        this.toolsTabPage.Name = StringResources.GetString(-1776137203);
        this.toolsTabPage.Padding = new System.Windows.Forms.Padding(3);
        this.toolsTabPage.Size = new System.Drawing.Size(1208, 435);
        this.toolsTabPage.TabIndex = 1;
        this.toolsTabPage.Text = StringResources.GetString(-1775905462);
        this.toolsTabPage.UseVisualStyleBackColor = true;
        // 
        // setToolStripDataGridView
        // 
        this.setToolStripDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.setToolStripDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
        this.setToolStripDataGridView.Location = new System.Drawing.Point(3, 70);
        this.setToolStripDataGridView.Name = StringResources.GetString(-1776136961);
        this.setToolStripDataGridView.Size = new System.Drawing.Size(1202, 362);
        this.setToolStripDataGridView.TabIndex = 3;
        // 
        // buttonsPanel
        // 
        this.buttonsPanel.Controls.Add(this.testTxtToolStripButton);
        this.buttonsPanel.Controls.Add(this.editToolStripButton);
        this.buttonsPanel.Controls.Add(this.seriesTablesToolStripButton);
        this.buttonsPanel.Controls.Add(this.GenerateApplicationToolStripButton);
        this.buttonsPanel.Dock = System.Windows.Forms.DockStyle.Top;
        this.buttonsPanel.Location = new System.Drawing.Point(3, 3);
        this.buttonsPanel.Name = StringResources.GetString(-1776136978);
        this.buttonsPanel.Size = new System.Drawing.Size(1202, 67);
        this.buttonsPanel.TabIndex = 2;
        // 
        // testTxtToolStripButton
        // 
        this.testTxtToolStripButton.Location = new System.Drawing.Point(456, 3);
        this.testTxtToolStripButton.Name = StringResources.GetString(-1776137000);
        this.testTxtToolStripButton.Size = new System.Drawing.Size(146, 60);
        this.testTxtToolStripButton.TabIndex = 3;
        this.testTxtToolStripButton.Text = StringResources.GetString(-1776025971);
        this.testTxtToolStripButton.UseVisualStyleBackColor = true;
        this.testTxtToolStripButton.Click += new System.EventHandler(this.testTxtToolStripButton_Click);
        // 
        // editToolStripButton
        // 
        this.editToolStripButton.Location = new System.Drawing.Point(307, 3);
        this.editToolStripButton.Name = StringResources.GetString(-1776137040);
        this.editToolStripButton.Size = new System.Drawing.Size(146, 60);
        this.editToolStripButton.TabIndex = 2;
        this.editToolStripButton.Text = StringResources.GetString(-1776137069);
        this.editToolStripButton.UseVisualStyleBackColor = true;
        this.editToolStripButton.Click += new System.EventHandler(this.editToolStripButton_Click);
        // 
        // seriesTablesToolStripButton
        // 
        this.seriesTablesToolStripButton.Location = new System.Drawing.Point(6, 3);
        this.seriesTablesToolStripButton.Name = StringResources.GetString(-1776136382);
        this.seriesTablesToolStripButton.Size = new System.Drawing.Size(146, 60);
        this.seriesTablesToolStripButton.TabIndex = 0;
        this.seriesTablesToolStripButton.Text = StringResources.GetString(-1776136414);
        this.seriesTablesToolStripButton.UseVisualStyleBackColor = true;
        this.seriesTablesToolStripButton.Click += new System.EventHandler(this.seriesTablesToolStripButton_Click);
        // 
        // GenerateApplicationToolStripButton
        // 
        this.GenerateApplicationToolStripButton.Location = new System.Drawing.Point(156, 3);
        this.GenerateApplicationToolStripButton.Name = StringResources.GetString(-1776136446);
        this.GenerateApplicationToolStripButton.Size = new System.Drawing.Size(146, 60);
        this.GenerateApplicationToolStripButton.TabIndex = 1;
        this.GenerateApplicationToolStripButton.Text = StringResources.GetString(-1776136222);
        this.GenerateApplicationToolStripButton.UseVisualStyleBackColor = true;
        this.GenerateApplicationToolStripButton.Click += new System.EventHandler(this.GenerateApplicationToolStripButton_Click);
        // 
        // MainForm3
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(1216, 463);
        this.Controls.Add(this.mainTabControl);
        this.Font = new System.Drawing.Font(StringResources.GetString(-1775816343), 9F);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringResources.GetString(-1775815097))));
        this.Name = StringResources.GetString(-1776136307);
        this.ShowInTaskbar = false;
        this.Text = StringResources.GetString(-1775986043);
        this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
        this.mainTabControl.ResumeLayout(false);
        this.commandTabPage.ResumeLayout(false);
        this.commandTabPage.PerformLayout();
        this.commandToolStrip.ResumeLayout(false);
        this.commandToolStrip.PerformLayout();
        this.toolsTabPage.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.setToolStripDataGridView)).EndInit();
        this.buttonsPanel.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
