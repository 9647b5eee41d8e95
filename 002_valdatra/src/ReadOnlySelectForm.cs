/*
 * Implements a record list dialog whose apply action opens an InquiryTemplateList for read-only,
 * multi-row selection. The chosen ids are then passed to BaseObject to fill its bound list.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Linq;

internal sealed class ReadOnlySelectForm : RecordListDialog
{
    private System.ComponentModel.IContainer components;

    public ReadOnlySelectForm()
    {
        InitializeComponent();
    }

    protected override void ApplyChanges()
    {
        Cursor = Cursors.WaitCursor;
        base.ApplyChanges();

        using (InquiryTemplateList list = new InquiryTemplateList(BaseObject.BaseApplication))
        {
            list.ShowFormAsSelectReadOnly = true;
            list.AllowMultiselect = true;
            // When the selection is cancelled, the bound list and button states stay as they were.
            if (list.RunSelection())
            {
                // SelectedIDs is copied into a List before it is handed to FillBindList, and
                // UpdateButtons then refreshes the buttons for the new list.
                BaseObject.FillBindList(list.SelectedIDs.ToList<Guid>());
                UpdateButtons();
            }
        }
        Cursor = Cursors.Default;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(584, 346);
        this.Name = StringResources.GetString(-1776095891);
        this.Text = StringResources.GetString(-1776095891);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
