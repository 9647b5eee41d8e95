/*
 * Lists records in a grid and handles add, edit, copy and delete by opening a UserRecord card for
 * each action. The application object is always taken from BaseObject cast to InquiryTemplateList
 * and passed to each new UserRecord. After a successful add, edit or copy the list is refreshed
 * and the affected Id is selected. Editing the logged-in user swaps the application's CurrentUser
 * for the edited object and refreshes the main window. Each action shows the wait cursor while it
 * runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.Data;

/// <summary>Seznam uživatelů.</summary>
internal sealed class UserListForm : BaseDetailForm
{
    private IContainer components;


    /// <summary>Konstruktor.</summary>
    public UserListForm()
    {
        this.InitializeComponent();
    }


    #region Vlastení

    /// <summary>Metoda vyvolá a připraví primární tabulku pro formulář.</summary>
    /// <returns>Vrací true při úspěchu.</returns>
    protected override bool ConfigureGrid()
    {
        bool functionReturnValue = false;
        // If the base setup fails, no captions or columns are changed.
        if (!base.ConfigureGrid()) return functionReturnValue;

        this.FirstActionButton.Text = @"Vytvoř XML soubor pro import";
        this.SaveButton.Text = @"Založ XML soubor pro import";
        this.GroupDropDownButton.Visible = false;
        this.groupGridController.SetColumn("name", "Název", true, 300);
        this.groupGridController.SetColumn("POc", "Počet", true, 150);

        // The initial sort uses the same "name" key as the first column above.
        this.SetSortColumn(@"name", ColumnSortOrder.Ascending);

        functionReturnValue = true;
        return functionReturnValue;
    }


    /// <summary>Metoda zobrazí formulář pro nový záznam.</summary>
    protected override void AddRecord()
    {
        Cursor = Cursors.WaitCursor;
        base.AddRecord();

        // The record is disposed when the block ends; only its Id is needed after Edit.
        using (UserRecord user = new UserRecord((this.BaseObject as InquiryTemplateList).BaseApplication))
        {
            if (user.Edit())
            {
                // Refresh happens only when Edit returns true; otherwise the list is left as it
                // was.
                this.RefreshAndSelect(user.Id);
            }
        }

        Cursor = Cursors.Default;
    }


    /// <summary>Metoda zobrazí formulář pro vybraný záznam v seznamu.</summary>
    protected override void EditRecord()
    {
        Cursor = Cursors.WaitCursor;
        base.EditRecord();

        // No using block here, because the record may outlive this method as the new CurrentUser;
        // every other path disposes it explicitly.
        UserRecord user = new UserRecord((this.BaseObject as InquiryTemplateList).BaseApplication);
        if (user.Edit(this.BaseObject.GetMainGridSelectedId()))
        {
            this.RefreshAndSelect(user.Id);
            if (user.Id == this.BaseObject.BaseApplication.CurrentUser.Id)
            {
                // The previous CurrentUser is disposed before it is replaced, and the main form is
                // then refreshed to show the edited user's data.
                this.BaseObject.BaseApplication.CurrentUser.Dispose();
                this.BaseObject.BaseApplication.CurrentUser = user;
                this.BaseObject.BaseApplication.RefreshMainFormVisualItems.Invoke();
            }
            else
            {
                user.Dispose();
            }
        }
        else
        {
            user.Dispose();
        }

        Cursor = Cursors.Default;
    }


    /// <summary>Metoda zobrazí formulář pro kopii vybraného záznamu.</summary>
    protected override void CopyRecord()
    {
        Cursor = Cursors.WaitCursor;
        base.CopyRecord();

        using (UserRecord user = new UserRecord((this.BaseObject as InquiryTemplateList).BaseApplication))
        {
            // The selected row's id is the source passed to Create; the list then selects the Id
            // of the record that was created.
            if (user.Create(this.BaseObject.GetMainGridSelectedId()))
            {
                this.RefreshAndSelect(user.Id);
            }
        }

        Cursor = Cursors.Default;
    }


    /// <summary>Metoda smaže záznam z databáze.</summary>
    /// <returns>Vrací true při úspěchu.</returns>
    protected override bool PrepareDelete()
    {
        bool functionReturnValue = false;
        Cursor = Cursors.WaitCursor;

        // On failure the cursor is reset before returning.
        if (!base.PrepareDelete())
        {
            Cursor = Cursors.Default;
            return functionReturnValue;
        }

        Cursor = Cursors.Default;
        return functionReturnValue;
    }


    /// <summary>Metoda smaže záznamy v seznamu.</summary>
    /// <param name="selectedRows">List označených řádek.</param>
    /// <param name="cancelProcess">true = přerušit celou akci; false = nepřerušovat.</param>
    /// <returns>Vrací true při úspěchu.</returns>
    protected override bool DeleteSelected(List<Guid> selectedRows, out bool cancelProcess)
    {
        bool functionReturnValue = false;
        // An out parameter must be assigned before it can be passed on to the base call.
        cancelProcess = false;
        if (!base.DeleteSelected(selectedRows, out cancelProcess)) return functionReturnValue;

        Boolean fail = false;
        string message = string.Empty;
        // Each id is deleted with a fresh UserRecord and no integrity check. The first failure
        // stops the loop and keeps its message: with three ids where the second fails, the first
        // stays deleted, the third is not tried, and the result is false.
        foreach (Guid id in selectedRows)
        {
            using (UserRecord user = new UserRecord((this.BaseObject as InquiryTemplateList).BaseApplication))
            {
                if (!user.Delete(id, false))
                {
                    fail = true;
                    message = user.ErrorMessage;
                    break;
                }
            }
            cancelProcess = true;
        }

        // The failing record's ErrorMessage is placed into a formatted resource text.
        if (fail)
        {
            (this.BaseObject as InquiryTemplateList).BaseApplication.ShowErrorMessage(string.Format(StringResources.Get(-1775798614), message));
        }
        else functionReturnValue = true;

        return functionReturnValue;
    }

    #endregion ----- Vlastení -----


    /// <summary>Uvolní všechny prostředky používané okenními funkcemi.</summary>
    /// <param name="disposing">Je true, jestliže se mají spravované prostředky odstranit, jinak je false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null) this.components.Dispose();
        base.Dispose(disposing);
    }


    /// <summary>
    /// Only the container, scaling and title are set here; the grid columns come from the base
    /// class and ConfigureGrid.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Text = StringResources.Get(-1776095794);
    }
}
