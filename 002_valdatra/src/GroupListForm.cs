/*
 * List form whose add, edit, copy and delete commands each work through a
 * DocumentNumberSeriesCard. Each card is created from the BaseApplication of the ContactListObject
 * held in BaseObject and disposed in a finally block. After a successful add, edit or copy, the
 * grid is refreshed and the card's ID is selected. Every command calls its base version first. The
 * grid layout and sort column are loaded under the "EmailAddressBook" names.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections.Generic;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Data;

internal sealed class GroupListForm : BaseDetailForm
{
    private IContainer components;

    public GroupListForm()
    {
        InitializeComponent();
    }

    /// <span class="code-SummaryComment"><summary></span>
    /// Slouží k nastavení daného gridu.
    /// <span class="code-SummaryComment"></summary></span>
    protected override bool ConfigureGrid()
    {
        bool Result = false;
        if (!base.ConfigureGrid()) return Result;

        this.groupGridController.LoadLayout("EmailAddressBook", "EmailAddressBookLayout", true, 300);
        this.SetSortColumn("EmailAddressBook", DevExpress.Data.ColumnSortOrder.Ascending);

        Result = true;
        return Result;
    }

    /// <span class="code-SummaryComment"><summary></span>
    /// Slouží k provedení příkazu Insert
    /// <span class="code-SummaryComment"></summary></span>
    protected override void AddRecord()
    {
        // The wait cursor is set back to default only after the try/finally completes normally.
        this.Cursor = Cursors.WaitCursor;

        base.AddRecord();

        DocumentNumberSeriesCard Card = new DocumentNumberSeriesCard(((ContactListObject)BaseObject).BaseApplication);
        try
        {
            // Only when Edit returns true is the list refreshed and the card's ID selected.
            if (Card.Edit())
            {
                RefreshAndSelect(Card.ID);
            }
        }
        finally
        {
            Card.Dispose();
        }

        this.Cursor = Cursors.Default;
    }

    /// <span class="code-SummaryComment"><summary></span>
    /// Slouží k provedení příkazu Edit
    /// <span class="code-SummaryComment"></summary></span>
    protected override void EditRecord()
    {
        this.Cursor = Cursors.WaitCursor;

        base.EditRecord();

        DocumentNumberSeriesCard Card = new DocumentNumberSeriesCard(((ContactListObject)BaseObject).BaseApplication);
        try
        {
            // Edits the row selected in the main grid.
            if (Card.Edit(BaseObject.GetMainGridSelectedId()))
            {
                RefreshAndSelect(Card.ID);
            }
        }
        finally
        {
            Card.Dispose();
        }

        this.Cursor = Cursors.Default;
    }

    /// <span class="code-SummaryComment"><summary></span>
    /// Slouží k provedení příkazu Duplicate
    /// <span class="code-SummaryComment"></summary></span>
    protected override void CopyRecord()
    {
        this.Cursor = Cursors.WaitCursor;

        base.CopyRecord();

        DocumentNumberSeriesCard Card = new DocumentNumberSeriesCard(((ContactListObject)BaseObject).BaseApplication);
        try
        {
            // Create receives the selected row's ID, and afterwards the list selects Card.ID
            // rather than the source row.
            if (Card.Create(BaseObject.GetMainGridSelectedId()))
            {
                RefreshAndSelect(Card.ID);
            }
        }
        finally
        {
            Card.Dispose();
        }

        this.Cursor = Cursors.Default;
    }

    /// <span class="code-SummaryComment"><summary></span>
    /// Kontrola zda jsou data připravena pro akci Edit a Delete v seznamu
    /// <span class="code-SummaryComment"></summary></span>
    protected override bool PrepareDelete()
    {
        // Always returns false; once the base check passes it has already reset the wait cursor.
        this.Cursor = Cursors.WaitCursor;
        if (!base.PrepareDelete())
        {
            this.Cursor = Cursors.Default;
            return false;
        }

        return false;
    }

    /// <span class="code-SummaryComment"><summary></span>
    /// Slouží k provedení příkazu Delete
    /// <span class="code-SummaryComment"></summary></span>
    protected override bool DeleteSelected(List<Guid> ListCodeForDelete, out bool Value)
    {
        bool Result = false;
        Value = false;

        if (!base.DeleteSelected(ListCodeForDelete, out Value))
        {
            return Result;
        }

        DocumentNumberSeriesCard Card;

        bool HasError = false;
        string ErrorMessage = string.Empty;

        // Deletes the IDs in order with a new card for each and stops at the first failure. Value
        // becomes true after every successful delete, so it stays true if any record was removed
        // before an error. Example: with three IDs where the second fails, the first is deleted,
        // Value is true, the error is shown with the DeleteCommand prefix and false is returned.
        // An empty list returns true with Value false.
        foreach (Guid NodeID in ListCodeForDelete)
        {
            Card = new DocumentNumberSeriesCard(((ContactListObject)BaseObject).BaseApplication);
            try
            {
                if (!Card.Delete(NodeID, false))
                {
                    HasError = true;
                    ErrorMessage = Card.ErrorMessage;
                    break;
                }
            }
            finally
            {
                Card.Dispose();
            }
            Value = true;
        }

        if (HasError)
        {
            ((ContactListObject)BaseObject).BaseApplication.ShowErrorMessage(string.Format(@"DeleteCommand -> {0}", ErrorMessage));
        }
        else
        {
            Result = true;
        }

        return (Result);
    }

    /// <span class="code-SummaryComment"><summary></span>
    /// Označuje používané komponenty a volné prostředky
    /// <span class="code-SummaryComment"></summary></span>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null)) components.Dispose();
        base.Dispose(disposing);
    }

    /// <span class="code-SummaryComment"><summary></span>
    /// Inicializuje jednotlivé komponenty formuláře
    /// <span class="code-SummaryComment"></summary></span>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Text = "EmailAddressBook";
    }
}
