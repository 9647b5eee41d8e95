/*
 * Shows the report designs held by a DesignReportManager in a grid, and lets the user load, save,
 * replace or fill one row from XML files. Form_Load calls BindData, which wraps the manager's
 * DesignReportTable in a BindingSource and binds it to the grid, so BaseObject must be assigned
 * before the form is shown. Each of the four toolbar buttons opens a file dialog limited to *.xml
 * and passes the chosen path to one manager method. A false result from the manager is reported
 * with the text the manager left in its ErrorMessage. Dispose unhooks the handlers and releases
 * the BindingSource.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

/// <summary>Okno pro import a export návrhů sestav.</summary>
internal sealed class DesignReportForm : Form
{
    /// <summary>Zdroj dat pro tabulku návrhů sestav.</summary>
    private BindingSource bs;

    private IContainer components;
    private ToolStrip tspBar_OverviewReport;
    private ToolStripButton btnImportFromFile;
    private ToolStripButton btnExportToFile;
    private ToolStripButton btnReplaceByLocalFile;
    private Panel pnlGrid;
    /// <summary>
    /// Rows can only come from the bound table, because AllowUserToAddRows is off in
    /// InitializeComponent.
    /// </summary>
    private DataGridView dgv;
    private ToolStripButton btnOpenFileForm;

    /// <summary>BaseObject okna.</summary>
    private DesignReportManager baseObject;


    /// <summary>Konstruktor.</summary>
    public DesignReportForm()
    {
        this.InitializeComponent();
    }


    /// <summary>BaseObject okna.</summary>
    public DesignReportManager BaseObject
    {
        get { return this.baseObject; }
        set { this.baseObject = value; }
    }


    /// <summary>Metoda zobrazí načtená data ve formuláři.</summary>
    public void BindData()
    {
        // BaseObject is read here, so it must be set before the form loads, or this line throws
        // NullReferenceException.
        this.bs = new BindingSource();
        this.bs.DataSource = this.BaseObject.DesignReportTable;

        // The grid is bound through bs rather than straight to the table, so bs.Current follows
        // the grid's selected row; OpenFileForm relies on that.
        this.dgv.DataSource = this.bs;
    }


    #region Vyvolání metod pro jednotlivá tlačítka.

    /// <summary>Načte návrhy sestav ze souboru.</summary>
    private void btnImportFromFile_Click(object sender, EventArgs ev)
    {
        this.ImportFromFile();
    }


    /// <summary>Po načtení okna zobrazí data.</summary>
    private void Form_Load(object sender, EventArgs ev)
    {
        // Binding happens on Load rather than in the constructor, so the caller can create the
        // form, set BaseObject and then show it.
        this.BindData();
    }


    /// <summary>Otevře okno pro jméno souboru pro export.</summary>
    private void btnExportToFile_Click(object sender, EventArgs ev)
    {
        this.ExportToFile();
    }


    /// <summary>Naimportuje návrhy sestav ze souboru.</summary>
    private void btnReplaceByLocalFile_Click(object sender, EventArgs ev)
    {
        this.ReplaceByLocalFile();
    }


    /// <summary>Naimportuje soubor do aktuálního řádku tabulky.</summary>
    private void btnOpenFileForm_Click(object sender, EventArgs ev)
    {
        this.OpenFileForm();
    }

    #endregion


    #region Metody pro jednotlivé akce formuláře.

    /// <summary>OpenFileDialog - Otevře okno pro výběr souboru, ze kterého se načtou návrhy sestav.</summary>
    private void ImportFromFile()
    {
        this.tspBar_OverviewReport.Select();
        using (OpenFileDialog of = new OpenFileDialog())
        {
            of.Title = "Výběr souboru(ů), které se mají naimportovat";
            of.Filter = "XML soubory  (*.xml)|*.xml";
            of.DefaultExt = "xml";
            // Cancelling the dialog returns quietly, with no manager call and no message.
            if (of.ShowDialog() != DialogResult.OK) return;

            // The file is handed to LoadReportFile; ReplaceByLocalFile differs only by calling
            // ImportReportFile with the same dialog settings.
            if (!this.BaseObject.LoadReportFile(of.FileName))
            {
                this.BaseObject.BaseApplication.ShowErrorMessage(this.BaseObject.ErrorMessage);
            }
        }
    }


    /// <summary>SaveFileDialog - Otevře okno pro jméno souboru pro export.</summary>
    private void ExportToFile()
    {
        this.tspBar_OverviewReport.Select();
        using (SaveFileDialog sf = new SaveFileDialog())
        {
            sf.Title = "Výstupní soubor, do kterého se zapíše aktuální tabulka";
            sf.Filter = "XML soubory  (*.xml)|*.xml";
            sf.DefaultExt = "xml";
            if (sf.ShowDialog() != DialogResult.OK) return;

            // SaveReportFile receives the path after the dialog has confirmed it; on failure the
            // manager's ErrorMessage is shown.
            if (!this.BaseObject.SaveReportFile(sf.FileName))
            {
                this.BaseObject.BaseApplication.ShowErrorMessage(this.BaseObject.ErrorMessage);
            }
        }
    }


    /// <summary>OpenFileDialog - Otevře okno pro výběr souboru, ze kterého se naimportují návrhy sestav.</summary>
    private void ReplaceByLocalFile()
    {
        this.tspBar_OverviewReport.Select();
        using (OpenFileDialog of = new OpenFileDialog())
        {
            of.Title = "Výběr souboru(ů), které se mají naimportovat";
            of.Filter = "XML soubory  (*.xml)|*.xml";
            of.DefaultExt = "xml";
            if (of.ShowDialog() != DialogResult.OK) return;

            if (!this.BaseObject.ImportReportFile(of.FileName))
            {
                this.BaseObject.BaseApplication.ShowErrorMessage(this.BaseObject.ErrorMessage);
            }
        }
    }


    /// <summary>OpenFileDialog - Otevře okno pro soubor, který se naimportuje do aktuálního řádku tabulky.</summary>
    private void OpenFileForm()
    {
        this.tspBar_OverviewReport.Select();
        using (OpenFileDialog of = new OpenFileDialog())
        {
            of.Title = "Výběr souboru(ů), které se mají naimportovat";
            of.Filter = "XML soubory  (*.xml)|*.xml";
            of.DefaultExt = "xml";
            if (of.ShowDialog() != DialogResult.OK) return;

            DataRow dr;
            // bs.Current is the grid's current row; with an empty table there is no current item
            // and nothing is loaded.
            if (this.bs.Current == null) return;
            // The cast holds because bs wraps a DataTable, whose list items are DataRowView
            // objects; Row is the underlying DataRow the manager fills from the file.
            dr = ((DataRowView)this.bs.Current).Row;
            if (this.BaseObject.LoadReportRow(of.FileName, dr))
            {
                // The success text reads a column from the same row after LoadReportRow returned,
                // so it shows the value as loaded from the file.
                this.BaseObject.BaseApplication.ShowInfoMessage(string.Format("Soubor [{0}] byl úspěšně naimportován!", dr[StringResources.Get(-1775816048)].ToString()));
            }
            else
            {
                this.BaseObject.BaseApplication.ShowErrorMessage(this.BaseObject.ErrorMessage);
            }
        }
    }

    #endregion


    #region Zrušení událostí

    /// <summary>Uvolní všechny prostředky používané okenními funkcemi.</summary>
    /// <param name="disposing">Je true, jestliže se mají spravované prostředky odstranit, jinak je false.</param>
    protected override void Dispose(bool disposing)
    {
        // Handlers are removed only on an explicit dispose, not when called from a finalizer.
        if (disposing)
        {
            if (this.btnImportFromFile != null) this.btnImportFromFile.Click -= new EventHandler(this.btnImportFromFile_Click);
            if (this.btnExportToFile != null) this.btnExportToFile.Click -= new EventHandler(this.btnExportToFile_Click);
            if (this.btnReplaceByLocalFile != null) this.btnReplaceByLocalFile.Click -= new EventHandler(this.btnReplaceByLocalFile_Click);
            if (this.btnOpenFileForm != null) this.btnOpenFileForm.Click -= new EventHandler(this.btnOpenFileForm_Click);

            if (this != null) this.Load -= new EventHandler(this.Form_Load);
            // bs is still null if the form was never loaded, because BindData creates it.
            if (this.bs != null)
            {
                this.bs.Dispose();
                this.bs = null;
            }
        }
        if (disposing && this.components != null) this.components.Dispose();
        base.Dispose(disposing);
    }

    #endregion


    #region Návrh formuláře

    /// <summary>
    /// The grid panel is added before the toolbar, so the toolbar is laid out first at the top and
    /// the Fill panel takes what is left: 452 client height minus the 25-pixel toolbar gives the
    /// 427 used for the panel and grid.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(DesignReportForm));
        this.tspBar_OverviewReport = new ToolStrip();
        this.btnImportFromFile = new ToolStripButton();
        this.btnExportToFile = new ToolStripButton();
        this.btnReplaceByLocalFile = new ToolStripButton();
        this.btnOpenFileForm = new ToolStripButton();
        this.pnlGrid = new Panel();
        this.dgv = new DataGridView();
        this.tspBar_OverviewReport.SuspendLayout();
        this.pnlGrid.SuspendLayout();
        ((ISupportInitialize)this.dgv).BeginInit();
        this.SuspendLayout();
        //
        // tspBar_OverviewReport
        //
        this.tspBar_OverviewReport.Items.AddRange(new ToolStripItem[] {
            this.btnImportFromFile,
            this.btnExportToFile,
            this.btnReplaceByLocalFile,
            this.btnOpenFileForm});
        this.tspBar_OverviewReport.Location = new Point(0, 0);
        this.tspBar_OverviewReport.Name = StringResources.Get(-1775814692);
        this.tspBar_OverviewReport.Size = new Size(1004, 25);
        this.tspBar_OverviewReport.TabIndex = 0;
        this.tspBar_OverviewReport.Text = StringResources.Get(-1775814719);
        //
        // btnImportFromFile
        //
        this.btnImportFromFile.Image = (Image)resources.GetObject(StringResources.Get(-1776111033));
        this.btnImportFromFile.ImageTransparentColor = Color.Magenta;
        this.btnImportFromFile.Name = StringResources.Get(-1776111044);
        this.btnImportFromFile.Size = new Size(164, 22);
        this.btnImportFromFile.Text = StringResources.Get(-1776111061);
        this.btnImportFromFile.Click += new EventHandler(this.btnImportFromFile_Click);
        //
        // btnExportToFile
        //
        this.btnExportToFile.Image = (Image)resources.GetObject(StringResources.Get(-1776110880));
        this.btnExportToFile.ImageTransparentColor = Color.Magenta;
        this.btnExportToFile.Name = StringResources.Get(-1776110905);
        this.btnExportToFile.Size = new Size(134, 22);
        this.btnExportToFile.Text = StringResources.Get(-1776110928);
        this.btnExportToFile.Click += new EventHandler(this.btnExportToFile_Click);
        //
        // btnReplaceByLocalFile
        //
        this.btnReplaceByLocalFile.Image = (Image)resources.GetObject(StringResources.Get(-1776110961));
        this.btnReplaceByLocalFile.ImageTransparentColor = Color.Magenta;
        this.btnReplaceByLocalFile.Name = StringResources.Get(-1776110228);
        this.btnReplaceByLocalFile.Size = new Size(162, 22);
        this.btnReplaceByLocalFile.Text = StringResources.Get(-1776110269);
        this.btnReplaceByLocalFile.Click += new EventHandler(this.btnReplaceByLocalFile_Click);
        //
        // btnOpenFileForm
        //
        this.btnOpenFileForm.Image = (Image)resources.GetObject(StringResources.Get(-1776110310));
        this.btnOpenFileForm.ImageTransparentColor = Color.Magenta;
        this.btnOpenFileForm.Name = StringResources.Get(-1776110111);
        this.btnOpenFileForm.Size = new Size(240, 22);
        this.btnOpenFileForm.Text = StringResources.Get(-1776110134);
        this.btnOpenFileForm.Click += new EventHandler(this.btnOpenFileForm_Click);
        //
        // pnlGrid
        //
        this.pnlGrid.Controls.Add(this.dgv);
        this.pnlGrid.Dock = DockStyle.Fill;
        this.pnlGrid.Location = new Point(0, 25);
        this.pnlGrid.Name = StringResources.Get(-1775820958);
        this.pnlGrid.Size = new Size(1004, 427);
        this.pnlGrid.TabIndex = 1;
        //
        // dgv
        //
        this.dgv.AllowUserToAddRows = false;
        this.dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dgv.Dock = DockStyle.Fill;
        this.dgv.Location = new Point(0, 0);
        this.dgv.Name = StringResources.Get(-1776110178);
        this.dgv.Size = new Size(1004, 427);
        this.dgv.TabIndex = 0;
        //
        // DesignReportForm
        //
        this.AutoScaleDimensions = new SizeF(7f, 15f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(1004, 452);
        this.Controls.Add(this.pnlGrid);
        this.Controls.Add(this.tspBar_OverviewReport);
        this.Font = new Font(StringResources.Get(-1775816343), 9f);
        this.Icon = (Icon)resources.GetObject(StringResources.Get(-1775815097));
        this.KeyPreview = true;
        this.Name = StringResources.Get(-1776110208);
        this.ShowInTaskbar = false;
        this.Text = StringResources.Get(-1776136414);
        this.WindowState = FormWindowState.Maximized;
        this.Load += new EventHandler(this.Form_Load);
        this.tspBar_OverviewReport.ResumeLayout(false);
        this.tspBar_OverviewReport.PerformLayout();
        this.pnlGrid.ResumeLayout(false);
        ((ISupportInitialize)this.dgv).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion
}
