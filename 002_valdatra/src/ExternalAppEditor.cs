/*
 * Edits the before and after external application settings of the current import definition held
 * by an AgendaImportObject. LoadFromObject copies two paths and two parameter strings from
 * CurrentDefiniceImportu into the controls, and SaveToObject writes them back and saves the
 * object. Each path box has a browse button wired to a shared file dialog helper, and Dispose
 * unhooks both handlers. The layout stacks a "Before Printing" group and an "After Printing" group
 * in one table.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.Xpo;
using DevExpress.Xpo.DB.Exceptions;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;

/// <summary>
/// Formulář pro nastavení externích aplikací
/// </summary>
internal sealed class ExternalAppEditor : BaseEditForm
{
    private System.ComponentModel.IContainer components = null;

    private System.Windows.Forms.TableLayoutPanel _MainLayout;
    private IconTextField _InfoLayoutText;
    private System.Windows.Forms.Label _ExternalPathLabel;
    private FilePathBox _ExternalPath;
    private System.Windows.Forms.Label _ExternalParamsLabel;
    private System.Windows.Forms.TextBox _ExternalParams;
    private IconTextField _InfoLayoutAfterText;
    private System.Windows.Forms.Label _ExternalPathAfterLabel;
    private FilePathBox _ExternalPathAfter;
    private System.Windows.Forms.Label _ExternalParamsAfterLabel;
    private System.Windows.Forms.TextBox _ExternalParamsAfter;

    public ExternalAppEditor()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// Přenos do dialogu
    /// </summary>
    protected override void LoadFromObject()
    {
        base.LoadFromObject();

        this.GroupCaption.Text = "Export Definition";

        this.RefreshTool.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
        this.RefreshTool.Visible = true;

        // Every access here and in SaveToObject casts BaseObject with "as", so a BaseObject that
        // is not an AgendaImportObject causes a NullReferenceException.
        this._ExternalPath.SetPath((this.BaseObject as AgendaImportObject).CurrentDefiniceImportu.ExternalAppPath);
        this._ExternalParams.Text = (this.BaseObject as AgendaImportObject).CurrentDefiniceImportu.ExternalAppParams;
        this._ExternalPathAfter.SetPath((this.BaseObject as AgendaImportObject).CurrentDefiniceImportu.ExternalAppAfterPath);
        this._ExternalParamsAfter.Text = (this.BaseObject as AgendaImportObject).CurrentDefiniceImportu.ExternalAppAfterParams;

        this.InitializeControls(this.Controls);

        // Closing skips the save prompt. Changes reach the definition only through SaveToObject.
        this.DoNotUseSaveQuestionDialogBeforeClose = true;
    }

    /// <summary>
    /// Přenos z dialogu
    /// </summary>
    /// <returns>True/False</returns>
    protected override Boolean SaveToObject()
    {
        Boolean lcResult = false;

        // Nothing is copied back when the base save check fails.
        if (base.SaveToObject() == false)
        {
            return lcResult;
        }

        (this.BaseObject as AgendaImportObject).CurrentDefiniceImportu.ExternalAppPath = this._ExternalPath.GetPath();
        (this.BaseObject as AgendaImportObject).CurrentDefiniceImportu.ExternalAppParams = this._ExternalParams.Text;
        (this.BaseObject as AgendaImportObject).CurrentDefiniceImportu.ExternalAppAfterPath = this._ExternalPathAfter.GetPath();
        (this.BaseObject as AgendaImportObject).CurrentDefiniceImportu.ExternalAppAfterParams = this._ExternalParamsAfter.Text;

        // The four values are already written when Save runs, so a failure here still leaves
        // them on the definition while the dialog reports the error.
        if ((this.BaseObject as AgendaImportObject).Save() == false)
        {
            (this.BaseObject as AgendaImportObject).BaseApplication.ShowErrorMessage(String.Format("{0}", ((AgendaImportObject)this.BaseObject).ErrorMessage));
            return lcResult;
        }

        lcResult = true;
        return lcResult;
    }

    /// <summary>
    /// Both browse handlers share GetFileName and differ only in which path box receives the
    /// result.
    /// </summary>
    private void ExternalPath_BrowseClick(Object sender, System.EventArgs e)
    {
        this.Browse_Click();
    }

    private void Browse_Click()
    {
        String FileName = this.GetFileName();

        // An empty result means the dialog was cancelled, so the existing path is kept.
        if (FileName.Length > 0)
        {
            this._ExternalPath.SetPath(FileName);
        }
    }

    private String GetFileName()
    {
        String lcResult = String.Empty;

        // The wait cursor is set before the dialog and put back after it. The dialog is disposed
        // in finally even if showing it throws.
        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

        System.Windows.Forms.OpenFileDialog lcDialog = new System.Windows.Forms.OpenFileDialog();

        try
        {
            lcDialog.Title = "Select EXE File";
            lcDialog.Filter = "Executive Files (*.exe,*.jar,*.com,*.cmd,*.bat)|*.exe;*.jar;*.com;*.cmd;*.bat";
            lcDialog.DefaultExt = "*.exe";
            // CheckFileExists makes the dialog accept only an existing file, so a non-empty result
            // names a file that existed when it was chosen.
            lcDialog.CheckFileExists = true;

            if (lcDialog.ShowDialog() == DialogResult.OK)
            {
                lcResult = lcDialog.FileName;
            }
        }
        finally
        {
            lcDialog.Dispose();
        }

        this.Cursor = System.Windows.Forms.Cursors.Default;
        return lcResult;
    }

    private void ExternalPathAfter_BrowseClick(Object sender, System.EventArgs e)
    {
        this.Browse_ClickAfter();
    }

    private void Browse_ClickAfter()
    {
        String FileName = this.GetFileName();

        if (FileName.Length > 0)
        {
            this._ExternalPathAfter.SetPath(FileName);
        }
    }

    /// <summary>
    /// Vyvolání nápovědy
    /// </summary>
    protected override void ShowHelp()
    {
        base.ShowHelp();

        System.Windows.Forms.Help.ShowHelp(this, (this.BaseObject as AgendaImportObject).BaseApplication.ProgramHelpFile, "EditorExportniDefinice");
    }

    protected override void Dispose(Boolean disposing)
    {
        if (disposing)
        {
            // Each handler is removed only if its path box was created, so disposing a partly
            // built form does not touch a null field.
            if (this._ExternalPath != null)
            {
                this._ExternalPath.RemoveBrowseRequested(new System.EventHandler(this.ExternalPath_BrowseClick));
            }

            if (this._ExternalPathAfter != null)
            {
                this._ExternalPathAfter.RemoveBrowseRequested(new System.EventHandler(this.ExternalPathAfter_BrowseClick));
            }
        }

        if (disposing && (components != null))
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds a 2-column, 12-row table. A 6-pixel indent column puts fields at X 18 (12 padding
    /// plus 6), while the group headers span both columns at X 12. Rows are 18 for a header, 24 per
    /// label or field and 12 for a spacer, so the second header sits at Y 6 + 18 + 4 × 24 + 12 =
    /// 132, and the last row takes the rest. The layout is moved to child index 0 so it docks last
    /// and fills the space left by any other docked controls, from Y 25 in a 351-high client area.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExternalAppEditor));
        this._MainLayout = new System.Windows.Forms.TableLayoutPanel();
        this._InfoLayoutText = new IconTextField();
        this._ExternalPathLabel = new System.Windows.Forms.Label();
        this._ExternalPath = new FilePathBox();
        this._ExternalParamsLabel = new System.Windows.Forms.Label();
        this._ExternalParams = new System.Windows.Forms.TextBox();
        this._InfoLayoutAfterText = new IconTextField();
        this._ExternalPathAfterLabel = new System.Windows.Forms.Label();
        this._ExternalPathAfter = new FilePathBox();
        this._ExternalParamsAfterLabel = new System.Windows.Forms.Label();
        this._ExternalParamsAfter = new System.Windows.Forms.TextBox();
        this._MainLayout.SuspendLayout();
        this.SuspendLayout();
        // 
        // _MainLayout
        // 
        this._MainLayout.ColumnCount = 2;
        this._MainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 6F));
        this._MainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this._MainLayout.Controls.Add(this._InfoLayoutText, 0, 0);
        this._MainLayout.Controls.Add(this._ExternalPathLabel, 1, 1);
        this._MainLayout.Controls.Add(this._ExternalPath, 1, 2);
        this._MainLayout.Controls.Add(this._ExternalParamsLabel, 1, 3);
        this._MainLayout.Controls.Add(this._ExternalParams, 1, 4);
        this._MainLayout.Controls.Add(this._InfoLayoutAfterText, 0, 6);
        this._MainLayout.Controls.Add(this._ExternalPathAfterLabel, 1, 7);
        this._MainLayout.Controls.Add(this._ExternalPathAfter, 1, 8);
        this._MainLayout.Controls.Add(this._ExternalParamsAfterLabel, 1, 9);
        this._MainLayout.Controls.Add(this._ExternalParamsAfter, 1, 10);
        this._MainLayout.Dock = System.Windows.Forms.DockStyle.Fill;
        this._MainLayout.Location = new System.Drawing.Point(0, 25);
        this._MainLayout.Margin = new System.Windows.Forms.Padding(0);
        this._MainLayout.Name = "_MainLayout";
        this._MainLayout.Padding = new System.Windows.Forms.Padding(12, 6, 12, 12);
        this._MainLayout.RowCount = 12;
        this._MainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
        this._MainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
        this._MainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
        this._MainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
        this._MainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
        this._MainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
        this._MainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
        this._MainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
        this._MainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
        this._MainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
        this._MainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
        this._MainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this._MainLayout.Size = new System.Drawing.Size(509, 326);
        this._MainLayout.TabIndex = 94;
        // 
        // _InfoLayoutText
        // 
        this._InfoLayoutText.SetText("Before Printing");
        this._MainLayout.SetColumnSpan(this._InfoLayoutText, 2);
        this._InfoLayoutText.Dock = System.Windows.Forms.DockStyle.Fill;
        this._InfoLayoutText.Location = new System.Drawing.Point(12, 6);
        this._InfoLayoutText.Margin = new System.Windows.Forms.Padding(0);
        this._InfoLayoutText.Name = "_InfoLayoutText";
        this._InfoLayoutText.Size = new System.Drawing.Size(485, 18);
        this._InfoLayoutText.TabIndex = 90;
        // 
        // _ExternalPathLabel
        // 
        this._ExternalPathLabel.AutoSize = true;
        this._ExternalPathLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this._ExternalPathLabel.Location = new System.Drawing.Point(18, 24);
        this._ExternalPathLabel.Margin = new System.Windows.Forms.Padding(0);
        this._ExternalPathLabel.Name = "_ExternalPathLabel";
        this._ExternalPathLabel.Size = new System.Drawing.Size(479, 24);
        this._ExternalPathLabel.TabIndex = 91;
        this._ExternalPathLabel.Text = "External Application Path:";
        this._ExternalPathLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // _ExternalPath
        // 
        this._ExternalPath.Dock = System.Windows.Forms.DockStyle.Fill;
        this._ExternalPath.SetPath(String.Empty);
        this._ExternalPath.SetReadOnly(false);
        this._ExternalPath.Font = new System.Drawing.Font("Tahoma", 9F);
        this._ExternalPath.Location = new System.Drawing.Point(18, 48);
        this._ExternalPath.Margin = new System.Windows.Forms.Padding(0);
        this._ExternalPath.MaximumSize = new System.Drawing.Size(2333, 23);
        this._ExternalPath.SetMaxLength(255);
        this._ExternalPath.Name = "_ExternalPath";
        this._ExternalPath.SetBrowseEnabled(true);
        this._ExternalPath.SetButtonImage((System.Drawing.Image)resources.GetObject("_ExternalPath.ButtonImage"));
        this._ExternalPath.Size = new System.Drawing.Size(479, 23);
        this._ExternalPath.TabIndex = 92;
        this._ExternalPath.SetToolTipText(null);
        this._ExternalPath.AddBrowseRequested(new System.EventHandler(this.ExternalPath_BrowseClick));
        // 
        // _ExternalParamsLabel
        // 
        this._ExternalParamsLabel.AutoSize = true;
        this._ExternalParamsLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this._ExternalParamsLabel.Location = new System.Drawing.Point(18, 72);
        this._ExternalParamsLabel.Margin = new System.Windows.Forms.Padding(0);
        this._ExternalParamsLabel.Name = "_ExternalParamsLabel";
        this._ExternalParamsLabel.Size = new System.Drawing.Size(479, 24);
        this._ExternalParamsLabel.TabIndex = 93;
        this._ExternalParamsLabel.Text = "External Application Parameters:";
        this._ExternalParamsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // _ExternalParams
        // 
        this._ExternalParams.Dock = System.Windows.Forms.DockStyle.Fill;
        this._ExternalParams.Location = new System.Drawing.Point(18, 96);
        this._ExternalParams.Margin = new System.Windows.Forms.Padding(0);
        this._ExternalParams.MaxLength = 255;
        this._ExternalParams.Name = "_ExternalParams";
        this._ExternalParams.Size = new System.Drawing.Size(479, 23);
        this._ExternalParams.TabIndex = 94;
        // 
        // _InfoLayoutAfterText
        // 
        this._InfoLayoutAfterText.SetText("After Printing");
        this._MainLayout.SetColumnSpan(this._InfoLayoutAfterText, 2);
        this._InfoLayoutAfterText.Dock = System.Windows.Forms.DockStyle.Fill;
        this._InfoLayoutAfterText.Location = new System.Drawing.Point(12, 132);
        this._InfoLayoutAfterText.Margin = new System.Windows.Forms.Padding(0);
        this._InfoLayoutAfterText.Name = "_InfoLayoutAfterText";
        this._InfoLayoutAfterText.Size = new System.Drawing.Size(485, 18);
        this._InfoLayoutAfterText.TabIndex = 95;
        // 
        // _ExternalPathAfterLabel
        // 
        this._ExternalPathAfterLabel.AutoSize = true;
        this._ExternalPathAfterLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this._ExternalPathAfterLabel.Location = new System.Drawing.Point(18, 150);
        this._ExternalPathAfterLabel.Margin = new System.Windows.Forms.Padding(0);
        this._ExternalPathAfterLabel.Name = "_ExternalPathAfterLabel";
        this._ExternalPathAfterLabel.Size = new System.Drawing.Size(479, 24);
        this._ExternalPathAfterLabel.TabIndex = 96;
        this._ExternalPathAfterLabel.Text = "External Application Path:";
        this._ExternalPathAfterLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // _ExternalPathAfter
        // 
        this._ExternalPathAfter.Dock = System.Windows.Forms.DockStyle.Fill;
        this._ExternalPathAfter.SetPath(String.Empty);
        this._ExternalPathAfter.SetReadOnly(false);
        this._ExternalPathAfter.Font = new System.Drawing.Font("Tahoma", 9F);
        this._ExternalPathAfter.Location = new System.Drawing.Point(18, 174);
        this._ExternalPathAfter.Margin = new System.Windows.Forms.Padding(0);
        this._ExternalPathAfter.MaximumSize = new System.Drawing.Size(2333, 23);
        this._ExternalPathAfter.SetMaxLength(255);
        this._ExternalPathAfter.Name = "_ExternalPathAfter";
        this._ExternalPathAfter.SetBrowseEnabled(true);
        this._ExternalPathAfter.SetButtonImage((System.Drawing.Image)resources.GetObject("_ExternalPathAfter.ButtonImage"));
        this._ExternalPathAfter.Size = new System.Drawing.Size(479, 23);
        this._ExternalPathAfter.TabIndex = 97;
        this._ExternalPathAfter.SetToolTipText(null);
        this._ExternalPathAfter.AddBrowseRequested(new System.EventHandler(this.ExternalPathAfter_BrowseClick));
        // 
        // _ExternalParamsAfterLabel
        // 
        this._ExternalParamsAfterLabel.AutoSize = true;
        this._ExternalParamsAfterLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this._ExternalParamsAfterLabel.Location = new System.Drawing.Point(18, 198);
        this._ExternalParamsAfterLabel.Margin = new System.Windows.Forms.Padding(0);
        this._ExternalParamsAfterLabel.Name = "_ExternalParamsAfterLabel";
        this._ExternalParamsAfterLabel.Size = new System.Drawing.Size(479, 24);
        this._ExternalParamsAfterLabel.TabIndex = 98;
        this._ExternalParamsAfterLabel.Text = "External Application Parameters:";
        this._ExternalParamsAfterLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // _ExternalParamsAfter
        // 
        this._ExternalParamsAfter.Dock = System.Windows.Forms.DockStyle.Fill;
        this._ExternalParamsAfter.Location = new System.Drawing.Point(18, 222);
        this._ExternalParamsAfter.Margin = new System.Windows.Forms.Padding(0);
        this._ExternalParamsAfter.MaxLength = 255;
        this._ExternalParamsAfter.Name = "_ExternalParamsAfter";
        this._ExternalParamsAfter.Size = new System.Drawing.Size(479, 23);
        this._ExternalParamsAfter.TabIndex = 99;
        // 
        // ExternalAppEditor
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(509, 351);
        this.Controls.Add(this._MainLayout);
        this.Name = "fuExternalAppAfter";
        this.Text = "fuExternalAppAfter";
        this.Controls.SetChildIndex(this._MainLayout, 0);
        this._MainLayout.ResumeLayout(false);
        this._MainLayout.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
