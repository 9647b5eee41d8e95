/*
 * Edits two settings of the export definition held by an ExportDefinitionCard: the path and the
 * parameters of an external application, kept in ExternalAppAfterPath and ExternalAppAfterParams.
 * LoadFromObject copies both values into pathBox and paramsTextBox. SaveToObject writes them back
 * and saves the card. The browse button on pathBox raises an event that runs OnBrowseRequested,
 * then BrowseForFile, then SelectFile. BaseObject must be an ExportDefinitionCard before loading,
 * saving or help runs, because each `as` cast gives null for any other type and the member access
 * that follows then throws.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

internal sealed class ExternalAppAfterExportForm : BaseEditForm
{
    private System.ComponentModel.IContainer components;

    private System.Windows.Forms.TableLayoutPanel layoutPanel;

    private IconTextField headerField;

    private System.Windows.Forms.Label pathLabel;

    private FilePathBox pathBox;

    private System.Windows.Forms.Label paramsLabel;

    private System.Windows.Forms.TextBox paramsTextBox;



    public ExternalAppAfterExportForm()
        : base()
    {
        InitializeComponent();
    }



    /// <summary>
    /// Runs base loading first, so the title, help button and field values set here replace
    /// whatever the base put in place. ApplyControlStyles runs only after both fields are filled.
    /// </summary>
    protected override void LoadFromObject()
    {
        base.LoadFromObject();

        TitleLabel.Text = StringResources.GetString(-1775802482);
        HelpToolButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
        HelpToolButton.Visible = true;
        pathBox.SetPath((BaseObject as ExportDefinitionCard).CurrentDefiniceExportu.ExternalAppAfterPath);
        paramsTextBox.Text = (BaseObject as ExportDefinitionCard).CurrentDefiniceExportu.ExternalAppAfterParams;

        this.ApplyControlStyles(this.Controls);

        DoNotUseSaveQuestionDialogBeforeClose = true;
    }



    /// <summary>
    /// The two values go into CurrentDefiniceExportu before Save is called. If Save fails, the
    /// in-memory definition still holds the edited values, and the user sees the card's
    /// ErrorMessage.
    /// </summary>
    protected override bool SaveToObject()
    {
        var result = false;
        if(!base.SaveToObject())
        {
            return result;
        }

        (BaseObject as ExportDefinitionCard).CurrentDefiniceExportu.ExternalAppAfterPath = pathBox.GetPath();
        (BaseObject as ExportDefinitionCard).CurrentDefiniceExportu.ExternalAppAfterParams = paramsTextBox.Text;

        if(!(BaseObject as ExportDefinitionCard).Save())
        {
            var message = string.Format(StringResources.GetString(-1775824133),
                ((ExportDefinitionCard)BaseObject).ErrorMessage);

            (BaseObject as ExportDefinitionCard).BaseApplication.ShowErrorMessage(message);

            return result;
        }

        result = true;

        return result;
    }



    /// <summary>
    /// Returns an empty string when the dialog is cancelled. CheckFileExists limits the result to
    /// files that already exist. The wait cursor is shown while the dialog is open.
    /// </summary>
    private string SelectFile()
    {
        var fileName = string.Empty;

        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

        using(var dialog = new System.Windows.Forms.OpenFileDialog())
        {
            dialog.Title = StringResources.GetString(-1775861138);
            dialog.Filter = StringResources.GetString(-1775861187);
            dialog.DefaultExt = StringResources.GetString(-1775861058);
            dialog.CheckFileExists = true;
            if(dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                fileName = dialog.FileName;
            }
        }

        this.Cursor = System.Windows.Forms.Cursors.Default;
        return fileName;
    }



    private void OnBrowseRequested(object sender, System.EventArgs e)
    {
        BrowseForFile();
    }



    /// <summary>
    /// An empty result from SelectFile is ignored, so cancelling the dialog keeps the path already
    /// shown.
    /// </summary>
    private void BrowseForFile()
    {
        var fileName = SelectFile();

        if(!string.IsNullOrEmpty(fileName))
        {
            pathBox.SetPath(fileName);
        }
    }



    protected override void ShowHelp()
    {
        base.ShowHelp();
        System.Windows.Forms.Help.ShowHelp(this,
            (BaseObject as ExportDefinitionCard).BaseApplication.ProgramHelpFile, StringResources.GetString(-1775861084));
    }



    /// <summary>
    /// Detaches the browse handler that InitializeComponent attached, then disposes the designer
    /// components.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if(disposing && !(pathBox == null))
        {
            pathBox.RemoveBrowseRequested(new System.EventHandler(OnBrowseRequested));
        }

        if(disposing && !(components == null))
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }



    /// <summary>
    /// Column 0 is a fixed 6-pixel indent and column 1 takes the remaining width. The header spans
    /// both columns in row 0, and the two label and input pairs fill the 24-pixel rows 1 to 4. Both
    /// inputs are capped at 255 characters. SetChildIndex moves the panel to index 0, which
    /// WinForms docks last, so its Fill takes only the space the other docked controls leave.
    /// </summary>
    private void InitializeComponent()
    {
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(ExternalAppAfterExportForm));

        this.layoutPanel = new System.Windows.Forms.TableLayoutPanel();
        this.headerField = new IconTextField();
        this.pathLabel = new System.Windows.Forms.Label();
        this.pathBox = new FilePathBox();
        this.paramsLabel = new System.Windows.Forms.Label();
        this.paramsTextBox = new System.Windows.Forms.TextBox();
        this.layoutPanel.SuspendLayout();
        this.SuspendLayout();

        this.layoutPanel.ColumnCount = 2;
        this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 6.0F));
        this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
        this.layoutPanel.Controls.Add(this.headerField, 0, 0);
        this.layoutPanel.Controls.Add(this.pathLabel, 1, 1);
        this.layoutPanel.Controls.Add(this.pathBox, 1, 2);
        this.layoutPanel.Controls.Add(this.paramsLabel, 1, 3);
        this.layoutPanel.Controls.Add(this.paramsTextBox, 1, 4);
        this.layoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.layoutPanel.Location = new System.Drawing.Point(0, 25);
        this.layoutPanel.Margin = new System.Windows.Forms.Padding(0);
        this.layoutPanel.Name = StringResources.GetString(-1775802838);
        this.layoutPanel.Padding = new System.Windows.Forms.Padding(12, 6, 12, 12);
        this.layoutPanel.RowCount = 6;
        this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18.0F));
        this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24.0F));
        this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24.0F));
        this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24.0F));
        this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24.0F));
        this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
        this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20.0F));
        this.layoutPanel.Size = new System.Drawing.Size(509, 150);
        this.layoutPanel.TabIndex = 95;

        this.headerField.SetText(StringResources.GetString(-1775861115));
        layoutPanel.SetColumnSpan(this.headerField, (2));
        this.headerField.Dock = System.Windows.Forms.DockStyle.Fill;
        this.headerField.Location = new System.Drawing.Point(12, 6);
        this.headerField.Margin = new System.Windows.Forms.Padding(0);
        this.headerField.Name = StringResources.GetString(-1775887146);
        this.headerField.Size = new System.Drawing.Size(485, 18);
        this.headerField.TabIndex = 95;

        this.pathLabel.AutoSize = true;
        this.pathLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.pathLabel.Location = new System.Drawing.Point(18, 24);
        this.pathLabel.Margin = new System.Windows.Forms.Padding(0);
        this.pathLabel.Name = StringResources.GetString(-1775860353);
        this.pathLabel.Size = new System.Drawing.Size(479, 24);
        this.pathLabel.TabIndex = 96;
        this.pathLabel.Text = StringResources.GetString(-1775860399);
        this.pathLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

        this.pathBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.pathBox.SetPath(string.Empty);
        this.pathBox.SetReadOnly(false);
        this.pathBox.Font = new System.Drawing.Font(StringResources.GetString(-1775816343), 9.0F);
        this.pathBox.Location = new System.Drawing.Point(18, 48);
        this.pathBox.Margin = new System.Windows.Forms.Padding(0);
        this.pathBox.MaximumSize = new System.Drawing.Size(2333, 23);
        this.pathBox.SetMaxLength(255);
        this.pathBox.Name = StringResources.GetString(-1775860441);
        this.pathBox.SetBrowseEnabled(true);
        this.pathBox.SetButtonImage((System.Drawing.Image)resources.GetObject(StringResources.GetString(-1775860456)));
        this.pathBox.Size = new System.Drawing.Size(479, 23);
        this.pathBox.TabIndex = 97;
        this.pathBox.SetToolTipText(null);
        this.pathBox.AddBrowseRequested(new System.EventHandler(OnBrowseRequested));

        this.paramsLabel.AutoSize = true;
        this.paramsLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.paramsLabel.Location = new System.Drawing.Point(18, 72);
        this.paramsLabel.Margin = new System.Windows.Forms.Padding(0);
        this.paramsLabel.Name = StringResources.GetString(-1775860245);
        this.paramsLabel.Size = new System.Drawing.Size(479, 24);
        this.paramsLabel.TabIndex = 98;
        this.paramsLabel.Text = StringResources.GetString(-1775860277);
        this.paramsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

        this.paramsTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.paramsTextBox.Location = new System.Drawing.Point(18, 96);
        this.paramsTextBox.Margin = new System.Windows.Forms.Padding(0);
        this.paramsTextBox.MaxLength = 255;
        this.paramsTextBox.Name = StringResources.GetString(-1775860312);
        this.paramsTextBox.Size = new System.Drawing.Size(479, 23);
        this.paramsTextBox.TabIndex = 99;

        this.AutoScaleDimensions = new System.Drawing.SizeF(7.0F, 15.0F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(509, 175);
        this.Controls.Add(this.layoutPanel);
        this.Name = StringResources.GetString(-1775860341);
        this.Text = StringResources.GetString(-1775860341);
        this.Controls.SetChildIndex(this.layoutPanel, 0);
        this.layoutPanel.ResumeLayout(false);
        this.layoutPanel.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
