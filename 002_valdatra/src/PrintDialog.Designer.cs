internal sealed partial class PrintDialog
{
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (bnPrint != null) { bnPrint.Click -= bnPrint_Click; }
            if (bnPrintShow != null) { bnPrintShow.Click -= bnPrintShow_Click; }
            if (bnSaveToFile != null) { bnSaveToFile.Click -= bnMaquetCursor_Click; }
            if (bnLoadFromFile != null) { bnLoadFromFile.Click -= bnMaquetExtDoc_Click; }
            if (bnMaquetToolbar != null) { bnMaquetToolbar.Click -= bnMaquetAll_Click; }
            if (bnClose != null) { bnClose.Click -= bnClose_Click; }
            if (btnSelectSheets != null) { btnSelectSheets.Click -= btnSelectSheets_Click; }
            if (rbSelectedSheets != null) { rbSelectedSheets.CheckedChanged -= rbSelectedSheets_CheckedChanged; }
            if (rbAllSheets != null) { rbAllSheets.CheckedChanged -= rbAllSheets_CheckedChanged; }
            if (rbActiveSheet != null) { rbActiveSheet.CheckedChanged -= rbActiveSheet_CheckedChanged; }
            if (bnSettings != null) { bnSettings.Click -= bnSettings_Click; }
            if (miStore != null) { miStore.Click -= miStore_Click; }
            if (miPredloh != null) { miPredloh.Click -= bnStore_Click; }
            if (miCreate != null) { miCreate.Click -= miSearch_Click; }
            if (miSelectFromFolder != null) { miSelectFromFolder.Click -= bnSelectFromFolder_Click; }
            if (miSelectReg != null) { miSelectReg.Click -= miSave_Click; }
            if (miSave != null) { miSave.Click -= miSelectReg_Click; }
            if (miSaveToFile != null) { miSaveToFile.Click -= bnSaveToFile_Click; }
            if (miLoad != null) { miLoad.Click -= bnLoadFromFile_Click; }
            if (cmbPredloh != null) { cmbPredloh.Format -= cmbPredloh_Format; }
            if (this != null) { Load -= new System.EventHandler(this.FormPrint_Load); }
            if (this != null) { this.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.FormPrint_KeyDown); }
        }
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintDialog));
        this.toolStrip1 = new System.Windows.Forms.ToolStrip();
        this.bnPrint = new System.Windows.Forms.ToolStripButton();
        this.bnPrintShow = new System.Windows.Forms.ToolStripButton();
        this.bnSaveToFile = new System.Windows.Forms.ToolStripButton();
        this.bnLoadFromFile = new System.Windows.Forms.ToolStripButton();
        this.bnMaquetToolbar = new System.Windows.Forms.ToolStripButton();
        this.bnClose = new System.Windows.Forms.ToolStripButton();
        this.groupBox1 = new System.Windows.Forms.GroupBox();
        this.chbUsePrintDialog = new System.Windows.Forms.CheckBox();
        this.label1 = new System.Windows.Forms.Label();
        this.nudPrintCopies = new System.Windows.Forms.NumericUpDown();
        this.cmbPrinter = new System.Windows.Forms.ComboBox();
        this.groupBox2 = new System.Windows.Forms.GroupBox();
        this.pnSheetSelect = new System.Windows.Forms.FlowLayoutPanel();
        this.rbActiveSheet = new System.Windows.Forms.RadioButton();
        this.rbAllSheets = new System.Windows.Forms.RadioButton();
        this.rbSelectedSheets = new System.Windows.Forms.RadioButton();
        this.btnSelectSheets = new System.Windows.Forms.Button();
        this.bnSettings = new System.Windows.Forms.Button();
        this.txtKratcNazn = new System.Windows.Forms.TextBox();
        this.cmbPredloh = new System.Windows.Forms.ComboBox();
        this.cmSettings = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.miStore = new System.Windows.Forms.ToolStripMenuItem();
        this.miPredloh = new System.Windows.Forms.ToolStripMenuItem();
        this.miSep1 = new System.Windows.Forms.ToolStripSeparator();
        this.miCreate = new System.Windows.Forms.ToolStripMenuItem();
        this.miSelectFromFolder = new System.Windows.Forms.ToolStripMenuItem();
        this.miSelectReg = new System.Windows.Forms.ToolStripMenuItem();
        this.miSave = new System.Windows.Forms.ToolStripMenuItem();
        this.miSep2 = new System.Windows.Forms.ToolStripSeparator();
        this.miSaveToFile = new System.Windows.Forms.ToolStripMenuItem();
        this.miLoad = new System.Windows.Forms.ToolStripMenuItem();
        this.sbStatus = new MainPanel();
        this.toolStrip1.SuspendLayout();
        this.groupBox1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.nudPrintCopies)).BeginInit();
        this.groupBox2.SuspendLayout();
        this.pnSheetSelect.SuspendLayout();
        this.cmSettings.SuspendLayout();
        this.SuspendLayout();
        // 
        // toolStrip1
        // 
        this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.bnPrint,
        this.bnPrintShow,
        this.bnSaveToFile,
        this.bnLoadFromFile,
        this.bnMaquetToolbar,
        this.bnClose});
        this.toolStrip1.Location = new System.Drawing.Point(0, 0);
        this.toolStrip1.Name = "toolStrip1";
        this.toolStrip1.Size = new System.Drawing.Size(624, 25);
        this.toolStrip1.TabIndex = 0;
        this.toolStrip1.Text = "toolStrip1";
        // 
        // bnPrint
        // 
        this.bnPrint.Image = ((System.Drawing.Image)(resources.GetObject("bnPrint.Image")));
        this.bnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.bnPrint.Name = "bnPrint";
        this.bnPrint.Size = new System.Drawing.Size(47, 22);
        this.bnPrint.Text = "Ïå÷àòü";
        this.bnPrint.Click += new System.EventHandler(this.bnPrint_Click);
        // 
        // bnPrintShow
        // 
        this.bnPrintShow.Image = ((System.Drawing.Image)(resources.GetObject("bnPrintShow.Image")));
        this.bnPrintShow.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.bnPrintShow.Name = "bnPrintShow";
        this.bnPrintShow.Size = new System.Drawing.Size(65, 22);
        this.bnPrintShow.Text = "Ïðîñìîòð";
        this.bnPrintShow.Click += new System.EventHandler(this.bnPrintShow_Click);
        // 
        // bnSaveToFile
        // 
        this.bnSaveToFile.Image = ((System.Drawing.Image)(resources.GetObject("bnSaveToFile.Image")));
        this.bnSaveToFile.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.bnSaveToFile.Name = "bnSaveToFile";
        this.bnSaveToFile.Size = new System.Drawing.Size(121, 22);
        this.bnSaveToFile.Text = "Ñîõðàíèòü â ôàéë";
        this.bnSaveToFile.Click += new System.EventHandler(this.bnMaquetCursor_Click);
        // 
        // bnLoadFromFile
        // 
        this.bnLoadFromFile.Image = ((System.Drawing.Image)(resources.GetObject("bnLoadFromFile.Image")));
        this.bnLoadFromFile.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.bnLoadFromFile.Name = "bnLoadFromFile";
        this.bnLoadFromFile.Size = new System.Drawing.Size(115, 22);
        this.bnLoadFromFile.Text = "Çàãðóçèòü èç ôàéëà";
        this.bnLoadFromFile.Click += new System.EventHandler(this.bnMaquetExtDoc_Click);
        // 
        // bnMaquetToolbar
        // 
        this.bnMaquetToolbar.Image = ((System.Drawing.Image)(resources.GetObject("bnMaquetToolbar.Image")));
        this.bnMaquetToolbar.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.bnMaquetToolbar.Name = "bnMaquetToolbar";
        this.bnMaquetToolbar.Size = new System.Drawing.Size(102, 22);
        this.bnMaquetToolbar.Text = "Ýêñïîðò PDF";
        this.bnMaquetToolbar.ToolTipText = "Ïîêàçûâàåò ãîòîâóþ ôîðìó";
        this.bnMaquetToolbar.Click += new System.EventHandler(this.bnMaquetAll_Click);
        // 
        // bnClose
        // 
        this.bnClose.Image = ((System.Drawing.Image)(resources.GetObject("bnClose.Image")));
        this.bnClose.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.bnClose.Name = "bnClose";
        this.bnClose.Size = new System.Drawing.Size(57, 22);
        this.bnClose.Text = "Îòìåíà";
        this.bnClose.Click += new System.EventHandler(this.bnClose_Click);
        // 
        // groupBox1
        // 
        this.groupBox1.Controls.Add(this.chbUsePrintDialog);
        this.groupBox1.Controls.Add(this.label1);
        this.groupBox1.Controls.Add(this.nudPrintCopies);
        this.groupBox1.Controls.Add(this.cmbPrinter);
        this.groupBox1.Location = new System.Drawing.Point(14, 37);
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.Size = new System.Drawing.Size(596, 107);
        this.groupBox1.TabIndex = 1;
        this.groupBox1.TabStop = false;
        this.groupBox1.Text = "Íàñòðîéêè ïå÷àòè";
        // 
        // chbUsePrintDialog
        // 
        this.chbUsePrintDialog.AutoSize = true;
        this.chbUsePrintDialog.Location = new System.Drawing.Point(99, 75);
        this.chbUsePrintDialog.Name = "chbUsePrintDialog";
        this.chbUsePrintDialog.Size = new System.Drawing.Size(278, 19);
        this.chbUsePrintDialog.TabIndex = 8;
        this.chbUsePrintDialog.Text = "Âûâîäèòü âñå íàñòðîéêè ñâÿçàííûå ñ ïå÷àòüþ";
        this.chbUsePrintDialog.UseVisualStyleBackColor = true;
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Location = new System.Drawing.Point(14, 54);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(66, 15);
        this.label1.TabIndex = 7;
        this.label1.Text = "Êîëè÷åñòâî:";
        // 
        // nudPrintCopies
        // 
        this.nudPrintCopies.Location = new System.Drawing.Point(14, 73);
        this.nudPrintCopies.Maximum = new decimal(new int[] {
        32767,
        0,
        0,
        0});
        this.nudPrintCopies.Minimum = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.nudPrintCopies.Name = "nudPrintCopies";
        this.nudPrintCopies.Size = new System.Drawing.Size(78, 23);
        this.nudPrintCopies.TabIndex = 6;
        this.nudPrintCopies.Value = new decimal(new int[] {
        1,
        0,
        0,
        0});
        // 
        // cmbPrinter
        // 
        this.cmbPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbPrinter.FormattingEnabled = true;
        this.cmbPrinter.Location = new System.Drawing.Point(14, 18);
        this.cmbPrinter.Name = "cmbPrinter";
        this.cmbPrinter.Size = new System.Drawing.Size(569, 23);
        this.cmbPrinter.TabIndex = 0;
        // 
        // groupBox2
        // 
        this.groupBox2.Controls.Add(this.pnSheetSelect);
        this.groupBox2.Controls.Add(this.bnSettings);
        this.groupBox2.Controls.Add(this.txtKratcNazn);
        this.groupBox2.Controls.Add(this.cmbPredloh);
        this.groupBox2.Location = new System.Drawing.Point(14, 151);
        this.groupBox2.Name = "groupBox2";
        this.groupBox2.Size = new System.Drawing.Size(596, 198);
        this.groupBox2.TabIndex = 2;
        this.groupBox2.TabStop = false;
        this.groupBox2.Text = "Ïðåäëîæåíèå äëÿ ïå÷àòè è ýêñïîðòà";
        // 
        // pnSheetSelect
        // 
        this.pnSheetSelect.Controls.Add(this.rbActiveSheet);
        this.pnSheetSelect.Controls.Add(this.rbAllSheets);
        this.pnSheetSelect.Controls.Add(this.rbSelectedSheets);
        this.pnSheetSelect.Controls.Add(this.btnSelectSheets);
        this.pnSheetSelect.Location = new System.Drawing.Point(14, 168);
        this.pnSheetSelect.Margin = new System.Windows.Forms.Padding(0);
        this.pnSheetSelect.Name = "pnSheetSelect";
        this.pnSheetSelect.Size = new System.Drawing.Size(569, 27);
        this.pnSheetSelect.TabIndex = 7;
        // 
        // rbActiveSheet
        // 
        this.rbActiveSheet.AutoSize = true;
        this.rbActiveSheet.Checked = true;
        this.rbActiveSheet.Location = new System.Drawing.Point(3, 3);
        this.rbActiveSheet.Name = "rbActiveSheet";
        this.rbActiveSheet.Size = new System.Drawing.Size(159, 19);
        this.rbActiveSheet.TabIndex = 0;
        this.rbActiveSheet.TabStop = true;
        this.rbActiveSheet.Text = "Ïå÷àòàòü òåêóùèé ëèñò";
        this.rbActiveSheet.UseVisualStyleBackColor = true;
        this.rbActiveSheet.CheckedChanged += new System.EventHandler(this.rbActiveSheet_CheckedChanged);
        // 
        // rbAllSheets
        // 
        this.rbAllSheets.AutoSize = true;
        this.rbAllSheets.Location = new System.Drawing.Point(168, 3);
        this.rbAllSheets.Name = "rbAllSheets";
        this.rbAllSheets.Size = new System.Drawing.Size(138, 19);
        this.rbAllSheets.TabIndex = 1;
        this.rbAllSheets.Text = "Ïå÷àòàòü âñå ëèñòû";
        this.rbAllSheets.UseVisualStyleBackColor = true;
        this.rbAllSheets.CheckedChanged += new System.EventHandler(this.rbAllSheets_CheckedChanged);
        // 
        // rbSelectedSheets
        // 
        this.rbSelectedSheets.AutoSize = true;
        this.rbSelectedSheets.Location = new System.Drawing.Point(312, 3);
        this.rbSelectedSheets.Name = "rbSelectedSheets";
        this.rbSelectedSheets.Size = new System.Drawing.Size(68, 19);
        this.rbSelectedSheets.TabIndex = 2;
        this.rbSelectedSheets.Text = "Âûáðàí:";
        this.rbSelectedSheets.UseVisualStyleBackColor = true;
        this.rbSelectedSheets.CheckedChanged += new System.EventHandler(this.rbSelectedSheets_CheckedChanged);
        // 
        // btnSelectSheets
        // 
        this.btnSelectSheets.Location = new System.Drawing.Point(383, 0);
        this.btnSelectSheets.Margin = new System.Windows.Forms.Padding(0);
        this.btnSelectSheets.Name = "btnSelectSheets";
        this.btnSelectSheets.Size = new System.Drawing.Size(83, 27);
        this.btnSelectSheets.TabIndex = 3;
        this.btnSelectSheets.Text = "Âûáðàòü...";
        this.btnSelectSheets.UseVisualStyleBackColor = true;
        this.btnSelectSheets.Click += new System.EventHandler(this.btnSelectSheets_Click);
        // 
        // bnSettings
        // 
        this.bnSettings.Location = new System.Drawing.Point(485, 15);
        this.bnSettings.Name = "bnSettings";
        this.bnSettings.Size = new System.Drawing.Size(99, 30);
        this.bnSettings.TabIndex = 5;
        this.bnSettings.Text = "Ýêñïîðò PDF";
        this.bnSettings.UseVisualStyleBackColor = true;
        this.bnSettings.Click += new System.EventHandler(this.bnSettings_Click);
        // 
        // txtKratcNazn
        // 
        this.txtKratcNazn.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.txtKratcNazn.Location = new System.Drawing.Point(14, 55);
        this.txtKratcNazn.Multiline = true;
        this.txtKratcNazn.Name = "txtKratcNazn";
        this.txtKratcNazn.ReadOnly = true;
        this.txtKratcNazn.Size = new System.Drawing.Size(567, 109);
        this.txtKratcNazn.TabIndex = 4;
        // 
        // cmbPredloh
        // 
        this.cmbPredloh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbPredloh.FormattingEnabled = true;
        this.cmbPredloh.Location = new System.Drawing.Point(14, 18);
        this.cmbPredloh.Name = "cmbPredloh";
        this.cmbPredloh.Size = new System.Drawing.Size(463, 23);
        this.cmbPredloh.TabIndex = 3;
        this.cmbPredloh.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cmbPredloh_Format);
        // 
        // cmSettings
        // 
        this.cmSettings.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.miStore,
        this.miPredloh,
        this.miSep1,
        this.miCreate,
        this.miSelectFromFolder,
        this.miSelectReg,
        this.miSave,
        this.miSep2,
        this.miSaveToFile,
        this.miLoad});
        this.cmSettings.Name = "contextMenuStrip1";
        this.cmSettings.Size = new System.Drawing.Size(369, 192);
        // 
        // miStore
        // 
        this.miStore.Name = "miStore";
        this.miStore.Size = new System.Drawing.Size(368, 22);
        this.miStore.Text = "Ñîõðàíèòü èçìåíåíèÿ íàñòðîåê ïå÷àòè íà äèñêå";
        this.miStore.Click += new System.EventHandler(this.miStore_Click);
        // 
        // miPredloh
        // 
        this.miPredloh.Image = ((System.Drawing.Image)(resources.GetObject("miPredloh.Image")));
        this.miPredloh.Name = "miPredloh";
        this.miPredloh.Size = new System.Drawing.Size(368, 22);
        this.miPredloh.Text = "Èçìåíèòü ñóùåñòâóþùèé â ãèáðèäíîé ïðåäëîæêå";
        this.miPredloh.Click += new System.EventHandler(this.bnStore_Click);
        // 
        // miSep1
        // 
        this.miSep1.Name = "miSep1";
        this.miSep1.Size = new System.Drawing.Size(365, 6);
        // 
        // miCreate
        // 
        this.miCreate.Name = "miCreate";
        this.miCreate.Size = new System.Drawing.Size(368, 22);
        this.miCreate.Text = "Ñîçäàòü â ãèáðèäíîé ïðåäëîæêå íîâóþ çàêîíîäàòåëüíóþ áàçó...";
        this.miCreate.Click += new System.EventHandler(this.miSearch_Click);
        // 
        // miSelectFromFolder
        // 
        this.miSelectFromFolder.Name = "miSelectFromFolder";
        this.miSelectFromFolder.Size = new System.Drawing.Size(368, 22);
        this.miSelectFromFolder.Text = "Èçìåíèòü ñóùåñòâóþùèé èç ãàáðèäíîé ïðåäëîæêè...";
        this.miSelectFromFolder.Click += new System.EventHandler(this.bnSelectFromFolder_Click);
        // 
        // miSelectReg
        // 
        this.miSelectReg.Name = "miSelectReg";
        this.miSelectReg.Size = new System.Drawing.Size(368, 22);
        this.miSelectReg.Text = "Íàçíà÷èòü â êà÷åñòâå íàçíà÷åíèÿ...";
        this.miSelectReg.Click += new System.EventHandler(this.miSave_Click);
        // 
        // miSave
        // 
        this.miSave.Name = "miSave";
        this.miSave.Size = new System.Drawing.Size(368, 22);
        this.miSave.Text = "Ñîõðàíèòü íàñòàðîé êëàññèêè â...";
        this.miSave.Click += new System.EventHandler(this.miSelectReg_Click);
        // 
        // miSep2
        // 
        this.miSep2.Name = "miSep2";
        this.miSep2.Size = new System.Drawing.Size(365, 6);
        // 
        // miSaveToFile
        // 
        this.miSaveToFile.Name = "miSaveToFile";
        this.miSaveToFile.Size = new System.Drawing.Size(368, 22);
        this.miSaveToFile.Text = "Ñîõðàíèòü ãè÷åñêóþ áàçó òåêóùåé ïðåäëîæêè â ôàéë...";
        this.miSaveToFile.Click += new System.EventHandler(this.bnSaveToFile_Click);
        // 
        // miLoad
        // 
        this.miLoad.Name = "miLoad";
        this.miLoad.Size = new System.Drawing.Size(368, 22);
        this.miLoad.Text = "Çàãðóçèòü èç ãèáðèäíîé ïðåäëîæêè àðòèêóë...";
        this.miLoad.Click += new System.EventHandler(this.bnLoadFromFile_Click);
        // 
        // sbStatus
        // 
        this.sbStatus.BaseApplication = null;
        this.sbStatus.Font = new System.Drawing.Font("Tahoma", 9F);
        this.sbStatus.Location = new System.Drawing.Point(14, 357);
        this.sbStatus.Name = "sbStatus";
        this.sbStatus.Size = new System.Drawing.Size(596, 45);
        this.sbStatus.TabIndex = 3;
        // 
        // PrintDialog
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(624, 418);
        this.Controls.Add(this.sbStatus);
        this.Controls.Add(this.groupBox2);
        this.Controls.Add(this.groupBox1);
        this.Controls.Add(this.toolStrip1);
        this.Font = new System.Drawing.Font("Tahoma", 9F);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.KeyPreview = true;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "PrintDialog";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Ïå÷àòü";
        this.Load += new System.EventHandler(this.FormPrint_Load);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormPrint_KeyDown);
        this.toolStrip1.ResumeLayout(false);
        this.toolStrip1.PerformLayout();
        this.groupBox1.ResumeLayout(false);
        this.groupBox1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.nudPrintCopies)).EndInit();
        this.groupBox2.ResumeLayout(false);
        this.groupBox2.PerformLayout();
        this.pnSheetSelect.ResumeLayout(false);
        this.pnSheetSelect.PerformLayout();
        this.cmSettings.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.ToolStrip toolStrip1;
    private System.Windows.Forms.ToolStripButton bnPrint;
    private System.Windows.Forms.ToolStripButton bnPrintShow;
    private System.Windows.Forms.ToolStripButton bnSaveToFile;
    private System.Windows.Forms.ToolStripButton bnLoadFromFile;
    private System.Windows.Forms.ToolStripButton bnMaquetToolbar;
    private System.Windows.Forms.ToolStripButton bnClose;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.ComboBox cmbPrinter;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.ComboBox cmbPredloh;
    private System.Windows.Forms.ContextMenuStrip cmSettings;
    private System.Windows.Forms.ToolStripMenuItem miPredloh;
    private System.Windows.Forms.ToolStripMenuItem miLoad;
    private System.Windows.Forms.ToolStripSeparator miSep1;
    private System.Windows.Forms.ToolStripMenuItem miCreate;
    private System.Windows.Forms.ToolStripMenuItem miSelectReg;
    private System.Windows.Forms.ToolStripMenuItem miStore;
    private System.Windows.Forms.ToolStripSeparator miSep2;
    private System.Windows.Forms.ToolStripMenuItem miSave;
    private System.Windows.Forms.ToolStripMenuItem miSelectFromFolder;
    private System.Windows.Forms.ToolStripMenuItem miSaveToFile;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.NumericUpDown nudPrintCopies;
    private System.Windows.Forms.Button bnSettings;
    private System.Windows.Forms.RadioButton rbSelectedSheets;
    private System.Windows.Forms.RadioButton rbAllSheets;
    private System.Windows.Forms.RadioButton rbActiveSheet;
    private System.Windows.Forms.CheckBox chbUsePrintDialog;
    private System.Windows.Forms.FlowLayoutPanel pnSheetSelect;
    private System.Windows.Forms.Button btnSelectSheets;
    private MainPanel sbStatus;
    private System.Windows.Forms.TextBox txtKratcNazn;
}
