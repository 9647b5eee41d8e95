/*
 * Edits one note record held as an AgendaNoteEditor in BaseObject: a name field and rich text in a
 * NoteEditor. LoadFromObject copies the record into the controls, and SaveToObject copies them
 * back and saves, reporting failure in an error dialog. HandleKeyDown keeps plain Enter inside the
 * note editor away from the base key handling.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

internal sealed partial class PageDetailForm : BaseEditForm {
    public PageDetailForm() {
        InitializeComponent();
    }

    // ==================== OVERRIDE METODY ====================
    protected override void LoadFromObject() {
        // The base load runs first; the editor source and font are set before the RTF is assigned.
        base.LoadFromObject();

        // Nastavení editoru poznámky
        rtbx.AssignSource(((AgendaNoteEditor)BaseObject).BaseApplication);
        rtbx.SetEditorFont(SettingsContainer.DatabaseSettings.GetNoteFont());

        // Informaci o nepodporovaném formátu RTF v nastavení
        NoRtfInfoLabel.Visible = ((AgendaNoteEditor)BaseObject).ShowNoRTFInfo;

        // Načtení dat záznamu
        tbxNazev.Text = ((AgendaNoteEditor)BaseObject).Nazev;
        // The note text is stored as RTF and assigned directly to the editor's Rtf property.
        rtbx.editor.Rtf = ((AgendaNoteEditor)BaseObject).MemoText;

        // Focus errors are swallowed so that loading the record does not fail just because the
        // field cannot be selected yet.
        try {
            tbxNazev.Select();
        }
        catch { }

        // Spuštění jednotné editace prvků
        InitUnifiedEditing(this.Controls);
    }

    /// <summary>
    /// Values are copied into the record only after the base checks pass; a failed base check
    /// returns false with the record untouched.
    /// </summary>
    protected override Boolean SaveToObject() {
        Boolean vysl = false;

        // Základní kontroly
        // -----------------------------------------
        if (!base.SaveToObject()) {
            return vysl;
        }

        ((AgendaNoteEditor)BaseObject).Nazev = tbxNazev.Text;
        ((AgendaNoteEditor)BaseObject).MemoText = rtbx.editor.Rtf;

        // If Save fails, the record already holds the new values but the method returns false
        // after showing the record's ErrorMessage.
        if (!((AgendaNoteEditor)BaseObject).Save()) {
            ((AgendaNoteEditor)BaseObject).BaseApplication.ShowErrorMessage(
                String.Format(StringResources.GetString(-1775824133),
                    ((AgendaNoteEditor)BaseObject).ErrorMessage));
            return vysl;
        }

        vysl = true;
        return vysl;
    }

    /// <summary>
    /// A plain Enter while the note editor has focus returns early, so the base handler never sees
    /// it; Ctrl+Enter and Enter in other controls still reach it.
    /// </summary>
    protected override void HandleKeyDown(Object sender, KeyEventArgs e) {
        // Paměťový pad neodchytává klávesovou zkratku
        if (rtbx.editor.Focused && !e.Control &&
            e.KeyCode == Keys.Return) {
                return;
        }

        base.HandleKeyDown(sender, e);
    }

    /// <summary>
    /// Disposes the designer container only when called from Dispose, then always lets the base
    /// form release its own resources.
    /// </summary>
    protected override void Dispose(Boolean disposing) {
        if (disposing && (components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
        this.tabControl = new GuardedTabControl();
        this.tabPageZaznam = new System.Windows.Forms.TabPage();
        this.NoRtfInfoLabel = new DevExpress.XtraEditors.LabelControl();
        this.captionPoznamka = new IconTextField();
        this.rtbx = new NoteEditor();
        this.tbxNazev = new System.Windows.Forms.TextBox();
        this.captionNazev = new IconTextField();
        this.tabControl.SuspendLayout();
        this.tabPageZaznam.SuspendLayout();
        this.SuspendLayout();
        // 
        // tabControl
        // 
        this.tabControl.Controls.Add(this.tabPageZaznam);
        this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tabControl.ItemSize = new System.Drawing.Size(74, 1);
        this.tabControl.Location = new System.Drawing.Point(0, 25);
        this.tabControl.Name = "tabControl";
        this.tabControl.SetSelectedIndex(0);
        this.tabControl.SetSelectionEnabled(false);
        this.tabControl.Size = new System.Drawing.Size(731, 550);
        this.tabControl.TabIndex = 6;
        // 
        // tabPageZaznam
        // 
        this.tabPageZaznam.BackColor = System.Drawing.SystemColors.Control;
        this.tabPageZaznam.Controls.Add(this.NoRtfInfoLabel);
        this.tabPageZaznam.Controls.Add(this.captionPoznamka);
        this.tabPageZaznam.Controls.Add(this.rtbx);
        this.tabPageZaznam.Controls.Add(this.tbxNazev);
        this.tabPageZaznam.Controls.Add(this.captionNazev);
        this.tabPageZaznam.Location = new System.Drawing.Point(4, 5);
        this.tabPageZaznam.Name = "Záznam";
        this.tabPageZaznam.Padding = new System.Windows.Forms.Padding(3);
        this.tabPageZaznam.Size = new System.Drawing.Size(723, 541);
        this.tabPageZaznam.TabIndex = 0;
        this.tabPageZaznam.Text = "Záznam";
        // 
        // NoRtfInfoLabel
        // 
        this.NoRtfInfoLabel.AllowHtmlString = true;
        this.NoRtfInfoLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
        this.NoRtfInfoLabel.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
        this.NoRtfInfoLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        this.NoRtfInfoLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.NoRtfInfoLabel.Cursor = System.Windows.Forms.Cursors.Default;
        this.NoRtfInfoLabel.Location = new System.Drawing.Point(14, 516);
        this.NoRtfInfoLabel.Name = "lblNoRTFInfo";
        this.NoRtfInfoLabel.Size = new System.Drawing.Size(695, 15);
        this.NoRtfInfoLabel.TabIndex = 204;
        this.NoRtfInfoLabel.Text = "Režim zobrazení dokumentu je omezen do jednoduchého textového editoru.";
        // 
        // captionPoznamka
        // 
        this.captionPoznamka.SetText("Poznámka");
        this.captionPoznamka.Location = new System.Drawing.Point(7, 60);
        this.captionPoznamka.Name = "captionPoznamka";
        this.captionPoznamka.Size = new System.Drawing.Size(702, 21);
        this.captionPoznamka.TabIndex = 3;
        this.captionPoznamka.TabStop = false;
        // 
        // rtbx
        // 
        this.rtbx.SetSource(null);
        this.rtbx.SetLocked(true);
        this.rtbx.Location = new System.Drawing.Point(14, 88);
        this.rtbx.Name = "rtbx";
        this.rtbx.Size = new System.Drawing.Size(695, 414);
        this.rtbx.TabIndex = 2;
        // 
        // tbxNazev
        // 
        this.tbxNazev.Location = new System.Drawing.Point(14, 30);
        this.tbxNazev.MaxLength = 100;
        this.tbxNazev.Name = "tbxNazev";
        this.tbxNazev.Size = new System.Drawing.Size(695, 23);
        this.tbxNazev.TabIndex = 1;
        // 
        // captionNazev
        // 
        this.captionNazev.SetText("Název");
        this.captionNazev.Location = new System.Drawing.Point(7, 7);
        this.captionNazev.Name = "captionNazev";
        this.captionNazev.Size = new System.Drawing.Size(702, 21);
        this.captionNazev.TabIndex = 1;
        this.captionNazev.TabStop = false;
        // 
        // DetailMemoPad
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(731, 575);
        this.Controls.Add(this.tabControl);
        this.Name = "DetailMemoPad";
        this.Text = "DetailMemoPad";
        this.Controls.SetChildIndex(this.tabControl, 0);
        this.tabControl.ResumeLayout(false);
        this.tabPageZaznam.ResumeLayout(false);
        this.tabPageZaznam.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion
}
