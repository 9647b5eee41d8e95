/*
 * Extends RecordListDialog so that applying changes opens a read-only, multi-select list and
 * passes the IDs picked there, as a list, to BaseObject.FillBindList. When BaseObject is an
 * ObjectSelector2 the list is an AgendaListForm2 shown through its filter dialog; otherwise
 * AgendaListModule is used.
 */
using System.ComponentModel;
using System.Drawing;
using System.Runtime;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.Parameters;
using DevExpress.Xpo;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;

internal sealed class MultiSelectForm : RecordListDialog {

    private IContainer components = null;

    protected override void Dispose(bool disposing) {
        if (disposing && (components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    public MultiSelectForm() {
        InitializeComponent();
    }

    #region Methods
    /// <summary>
    /// Runs the base ApplyChanges before showing any picker; each branch resets the wait cursor
    /// before returning.
    /// </summary>
    protected override void ApplyChanges() {
        this.Cursor = Cursors.WaitCursor;

        base.ApplyChanges();
        // The identifiers' picker (ObjectSelector2) takes its records from the identifiers list.
        if (BaseObject is ObjectSelector2) {
            using (AgendaListForm2 list = new AgendaListForm2(BaseObject.BaseApplication)) {
                list.ShowFormAsSelectReadOnly = true;
                list.AllowMultiselect = true;
                // Only a confirmed dialog changes the bound list and refreshes the buttons; a
                // cancelled one leaves both as they were.
                if (list.RunFilterDialog()) {
                    BaseObject.FillBindList(System.Linq.Enumerable.ToList(list.SelectedIDs));
                    UpdateButtons();
                }
            }
            this.Cursor = Cursors.Default;
            return;
        }
        using (AgendaListModule form = new AgendaListModule(BaseObject.BaseApplication)) {
            form.ShowFormAsSelectReadOnly = true;
            form.AllowMultiselect = true;
            // AddNewAgenda returning true plays the same role here as RunFilterDialog does above.
            if (form.AddNewAgenda()) {
                BaseObject.FillBindList(System.Linq.Enumerable.ToList(form.SelectedIDs));
                UpdateButtons();
            }
        }
        this.Cursor = Cursors.Default;
    }
	#endregion
    /// <summary>
    /// Sets only scaling, size, icon and caption; this method adds no child controls.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiSelectForm));
        this.SuspendLayout();
        // 
        // List
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(584, 346);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.Name = "Document List";
        this.Text = "Document List";
        this.ResumeLayout(false);
        this.PerformLayout();

    }
}
