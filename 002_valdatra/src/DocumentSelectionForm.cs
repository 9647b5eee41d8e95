/*
 * Lets the user pick documents for a DocumentEditor. ApplyChanges opens the selector matching the
 * editor's document type, loads the chosen IDs into the bound list, updates the buttons and raises
 * the selection change. HideUnusedButtons hides OK and Cancel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.Xpo.DB;
using System.Drawing;
using DevExpress.Xpo.DB.Exceptions;
using valdatra;

internal sealed class DocumentSelectionForm : RecordListDialog
{
    private IContainer components;

    public DocumentSelectionForm()
    {
        InitializeComponent();
    }

    public void HideUnusedButtons()
    {
        OkButton.Visible = false;
        CancelButton.Visible = false;
    }

    /// <summary>
    /// Vyznam:     Podla typu dokladu (poptavka, nabidka, objednavka) otvori vyber dokladov a vybrane ID zapise do zoznamu.
    /// </summary>
    protected override void ApplyChanges()
    {
        // The wait cursor is reset on every return path below, including a cancelled selection.
        this.Cursor = Cursors.WaitCursor;
        base.ApplyChanges();
        List<Guid> newids = new List<Guid>();
        // The selector depends on DokladType: AgendaList2 for Poptavka, AgendaListModule3 for
        // Nabidka and OrderSelector for Objednavka. Each selector is disposed after its IDs are
        // copied.
        switch (((DocumentEditor)BaseObject).DokladType)
        {
            case ObjRalsalioPopDokladTypeEnum.Poptavka:
                using (AgendaList2 poptnab = new AgendaList2((BaseObject as DocumentEditor).BaseApplication))
                {
                    // A cancelled selection returns before FillBindList, so the current list stays
                    // unchanged.
                    if (!poptnab.ShowFilter3())
                    {
                        this.Cursor = Cursors.Default;
                        return;
                    }
                    newids = poptnab.SelectedIDs.ToList();
                }
                break;
            case ObjRalsalioPopDokladTypeEnum.Nabidka:
                using (AgendaListModule3 poptnab = new AgendaListModule3((BaseObject as DocumentEditor).BaseApplication))
                {
                    if (!poptnab.ShowSelectionDialog())
                    {
                        this.Cursor = Cursors.Default;
                        return;
                    }
                    newids = poptnab.SelectedIDs.ToList();
                }
                break;
            case ObjRalsalioPopDokladTypeEnum.Objednavka:
                using (OrderSelector poptnab = new OrderSelector((BaseObject as DocumentEditor).BaseApplication))
                {
                    if (!poptnab.ShowSelectionDialog())
                    {
                        this.Cursor = Cursors.Default;
                        return;
                    }
                    newids = poptnab.SelectedIDs.ToList();
                }
                break;
        }
        // For a type not listed above, newids stays empty and that empty list is passed on; the
        // buttons and listeners are then refreshed from the new list.
        BaseObject.FillBindList(newids);
        UpdateButtons();
        BaseObject.RaiseSelectionChanged();
        this.Cursor = Cursors.Default;
    }

    protected override void Dispose(bool disposing)
    {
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
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Text = "ns_xaXMEa";
    }

    #endregion
}
