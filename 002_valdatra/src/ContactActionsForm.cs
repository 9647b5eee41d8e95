using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.Data;

/// <summary>
/// Represents a form that lists records and offers a toolstrip button which updates
/// the exchange rates of the selected records or of all records
/// </summary>
internal sealed class ContactActionsForm : BaseDetailForm
{
    private System.ComponentModel.IContainer components;
    private ToolStripButton tsbAdresaKontakt = new ToolStripButton();

    /// <summary>
    /// Initializes a new instance of the <see cref="ContactActionsForm"/> class.
    /// </summary>
    public ContactActionsForm()
    {
        InitializeComponents();
    }
    /// <summary>
    /// Overrides <see cref="BaseDetailForm.ConfigureGrid" />.
    /// Sets up the grid columns and adds the exchange rate update toolstrip button
    /// </summary>
    /// <returns>
    /// true if the controls have been set up
    /// </returns>
    protected override bool ConfigureGrid()
    {
        bool retValue = false;
        // If base setup fails, the method returns before the button is added and its Click handler
        // is hooked.
        if (!base.ConfigureGrid()) return retValue;
        // Add the exchange rate update button
        tsbAdresaKontakt.Text = StringResources.GetString("tsbAdresaKontakt");
        tsbAdresaKontakt.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
        tsbAdresaKontakt.AutoToolTip = false;
        tsbAdresaKontakt.Image = ImageResources.GetBitmapResource07();
        tsbAdresaKontakt.Click += new EventHandler(tsbAdresaKontakt_Click);
        // The button goes on the secondary toolstrip, next to the base form's own buttons.
        SecondaryToolStrip.Items.Add(tsbAdresaKontakt);

        // Text of the toolstrip buttons
        FirstActionButton.Text = StringResources.GetString("tsbMenuDetail");
        SaveButton.Text = StringResources.GetString("tsbMenuSearch");

        // Setting up the grid control
        groupGridController.AddColumn("ID", StringResources.GetString("columnID"), true, 100);
        groupGridController.AddColumn("PrimKontakt", StringResources.GetString("PrimKontakt"), true, 300);
        groupGridController.AddColumn("Meno", "Meno", true, 100);
        groupGridController.AddFormattedColumn("Mobil", StringResources.GetString("Mobil"), true, 140);

        // Records are listed by ID ascending until the user picks another sort.
        SetSortColumn("ID", ColumnSortOrder.Ascending);

        retValue = true;
        return retValue;
    }
    /// <summary>
    /// Overrides <see cref="BaseDetailForm.AddRecord" />.
    /// Runs the create operation of a new record and refreshes the grid on success
    /// </summary>
    protected override void AddRecord()
    {
        this.Cursor = Cursors.WaitCursor;
        base.AddRecord();
        // The record object exists only for this one operation and is disposed in finally. Its Id
        // is passed to RefreshData so the grid can show the record that was just created.
        CurrencyRecord m = new CurrencyRecord((this.BaseObject as AgendaListModule4).BaseApplication);
        try
        {
            if (m.CanCreate())
            {
                RefreshAndSelect(m.Id);
            }
        }
        finally
        {
            m.Dispose();
        }
        this.Cursor = Cursors.Default;
    }
    /// <summary>
    /// Overrides <see cref="BaseDetailForm.EditRecord" />.
    /// Runs the edit operation for the selected record and refreshes the grid on success
    /// </summary>
    protected override void EditRecord()
    {
        this.Cursor = Cursors.WaitCursor;
        base.EditRecord();
        CurrencyRecord m = new CurrencyRecord((this.BaseObject as AgendaListModule4).BaseApplication);
        try
        {
            // Acts on the record whose ID is currently selected in the main grid.
            if (m.CanEdit(this.BaseObject.GetMainGridSelectedId()))
            {
                RefreshAndSelect(m.Id);
            }
        }
        finally
        {
            m.Dispose();
        }
        this.Cursor = Cursors.Default;
    }
    /// <summary>
    /// Overrides <see cref="BaseDetailForm.CopyRecord" />.
    /// Runs the duplicate operation for the selected record and refreshes the grid on success
    /// </summary>
    protected override void CopyRecord()
    {
        this.Cursor = Cursors.WaitCursor;
        base.CopyRecord();
        CurrencyRecord m = new CurrencyRecord((this.BaseObject as AgendaListModule4).BaseApplication);
        try
        {
            // The duplicate gets its own Id, and that Id is passed to RefreshData rather than the
            // source record's.
            if (m.CanDuplicate(this.BaseObject.GetMainGridSelectedId()))
            {
                RefreshAndSelect(m.Id);
            }
        }
        finally
        {
            m.Dispose();
        }
        this.Cursor = Cursors.Default;
    }
    /// <summary>
    /// Overrides <see cref="BaseDetailForm.PrepareDelete" />.
    /// </summary>
    /// <returns>always false</returns>
    protected override bool PrepareDelete()
    {
        bool retValue = false;
        this.Cursor = Cursors.WaitCursor;
        if (!base.PrepareDelete())
        {
            this.Cursor = Cursors.Default;
            return retValue;
        }
        this.Cursor = Cursors.Default;
        return retValue;
    }
    /// <summary>
    /// Overrides <see cref="BaseDetailForm.DeleteSelected" />.
    /// Checks the records with the given IDs one after another
    /// </summary>
    /// <param name="list">A list of choosen record (item) IDs</param>
    /// <param name="selectall">A value indicating that at least one record has passed the check</param>
    /// <returns>true if the operation has completed successfully</returns>
    protected override bool DeleteSelected(List<Guid> list, out bool selectall)
    {
        bool retValue = false;
        selectall = false;
        // selectall is passed to the base call first, so if the base check fails the method
        // returns false with whatever value the base assigned.
        if (!base.DeleteSelected(list, out selectall)) return retValue;

        CurrencyRecord m;

        bool ok = false;
        string errMessage = string.Empty;
        // Stops at the first record that fails CanView. selectall is set only after a record
        // passes, so it means at least one record passed. With an empty list the loop never runs:
        // the method returns true and selectall keeps the value the base call gave it.
        foreach (Guid id in list)
        {
            // Each ID gets its own CurrencyRecord. The finally block disposes it even when the
            // loop breaks.
            m = new CurrencyRecord((this.BaseObject as AgendaListModule4).BaseApplication);
            try
            {
                if (!m.CanView(id, false))
                {
                    ok = true;
                    errMessage = m.ErrorMessage;
                    break;
                }
            }
            finally
            {
                m.Dispose();
            }
            selectall = true;
        }
        // Only the error message of the first failing record is shown. Returning false leaves the
        // remaining IDs unchecked.
        if (ok)
        {
            (this.BaseObject as AgendaListModule4).BaseApplication.ShowErrorMessage(string.Format(StringResources.GetString("fmlzamvyb"), errMessage));
            return retValue;
        }
        retValue = true;
        return retValue;
    }
    /// <summary>
    /// <see cref="ToolStripItem.Click"/> event handler for <c>tsbAdresaKontakt</c>.
    /// </summary>
    private async void tsbAdresaKontakt_Click(object sender, EventArgs e)
    {
        #region tsbAdresaKontakt_Click event handler.
        this.Cursor = Cursors.WaitCursor;

        ExchangeRateLoader editor = new ExchangeRateLoader((this.BaseObject as AgendaListModule4).BaseApplication);
        bool vraciam = false;
        try
        {
            // The selection sets the scope: any selected rows update only those records, and no
            // selection updates every record.
            if (groupGridController.SelectedCount > 0)
            {
                vraciam = await editor.UpdateRatesAsync(groupGridController.GetSelectedIds());
            }
            else
            {
                vraciam = await editor.UpdateAllRatesAsync();
            }
            // On failure the loader's error message is shown and the grid is not reloaded. The
            // grid is refreshed only after a successful update.
            if (!vraciam)
            {
                (this.BaseObject as AgendaListModule4).BaseApplication.ShowErrorMessage(editor.ErrorMessage);
            }
            else
            {
                RefreshList();
            }

        }
        finally
        {
            // The loader is disposed even when an awaited update throws.
            if (editor != null)
                 editor.Dispose();
        }
        #endregion

        this.Cursor = Cursors.Default;
    }
    /// <summary>
    /// See <see cref="Form.Dispose(bool)"/> for more information.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (tsbAdresaKontakt != null))
        {
            // Unhooks the handler that ConfigureGrid attached, so the button no longer references
            // this form after disposal.
            tsbAdresaKontakt.Click -= new EventHandler(tsbAdresaKontakt_Click);
        }
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    private void InitializeComponents()
    {
        components = new System.ComponentModel.Container();
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Text = StringResources.GetString("KontaktView_cTitle");
    }
}
