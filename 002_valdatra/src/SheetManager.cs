/*
 * Manages the sheet list of an ObjectListForm: it loads the form's sheet table into a
 * BindingSource, shows SheetListForm as a dialog over that data, and writes sheet order changes
 * back to the SHORT_NUM column of the form's sheet table. All database work goes through the
 * connection and table name that CurrentBaseList supplies. Position updates run inside a
 * transaction on that connection. On failure they roll back and leave the text in ErrorMessage.
 * Disposing the manager releases the BindingSource it created.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Xpo;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraPrintingLinks;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Controls;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Web;
using DevExpress.XtraGrid.Columns;

internal sealed class SheetManager : IDisposable
{

    #region ========== DELETE DATA IN LIST HERE ==========
    /// <summary>
    /// Callback shape for deleting the records whose IDs are given; it reports success and also
    /// returns a flag through IsOnlyOneReference.
    /// </summary>
    public delegate Boolean DeleteRecordsHandler(List<Guid> SelectedItemIDs, out Boolean IsOnlyOneReference);
    #endregion ========== DELETE DATA IN LIST HERE ==========

    #region ========== PRIVATE VARIABLES ==========


    private Boolean IsDisposed;
    /// <summary>
    /// Supplies the sheet table, its name and the active SQL connection that every database method
    /// here depends on, so it must be set before any of them run.
    /// </summary>
    private ObjectListForm __CurrentBaseList;

    private MainApplication __BaseApplication;

    /// <summary>
    /// Holds the ID of the chosen sheet.
    /// </summary>
    private Guid __SelectedSheetID;

    private BindingSource __SheetList;

    /// <summary>
    /// Set only by the update methods when a statement fails; a later success does not clear it.
    /// </summary>
    private String __ErrorMessage;

    /// <summary>
    /// Starts false in the constructor; its public setter lets it be changed.
    /// </summary>
    private Boolean __WasChangeDatabase;

    private ImageList __SheetImageList;

    private DeleteRecordsHandler __DeleteGridListRecords;
    #endregion ========== PRIVATE VARIABLES ==========


    public SheetManager(ObjectListForm BaseList, MainApplication BaseApplication, ImageList Images)
    {
        CurrentBaseList = BaseList;
        this.BaseApplication = BaseApplication;
        WasChangeDatabase = false;
        SheetImageList = Images;
    }

    #region ========== SOME PROPERTIES ==========
    public MainApplication BaseApplication
    {
        get
        {
            return this.__BaseApplication;
        }
        set
        {
            __BaseApplication = value;
        }
    }

    public ObjectListForm CurrentBaseList
    {
        get
        {
            return this.__CurrentBaseList;
        }
        set
        {
            __CurrentBaseList = value;
        }
    }

    public Guid SelectedSheetID
    {
        get
        {
            return this.__SelectedSheetID;
        }
        set
        {
            __SelectedSheetID = value;
        }
    }

    public BindingSource SheetList
    {
        get
        {
            return this.__SheetList;
        }
        set
        {
            __SheetList = value;
        }
    }

    public String ErrorMessage
    {
        get
        {
            return this.__ErrorMessage;
        }
        private set
        {
            __ErrorMessage = value;
        }
    }

    public Boolean WasChangeDatabase
    {
        get
        {
            return this.__WasChangeDatabase;
        }
        set
        {
            __WasChangeDatabase = value;
        }
    }

    public ImageList SheetImageList
    {
        get
        {
            return this.__SheetImageList;
        }
        set
        {
            __SheetImageList = value;
        }
    }


    public SheetManager.DeleteRecordsHandler DeleteGridListRecords
    {
        get
        {
            return this.__DeleteGridListRecords;
        }
        set
        {
            __DeleteGridListRecords = value;
        }
    }
    #endregion ========== SOME PROPERTIES ==========

    /// <summary>
    /// Refreshes SheetList, then shows SheetListForm modally with this manager as its BaseObject.
    /// It returns true only when the dialog closes with OK. The using block disposes the form
    /// whatever the result.
    /// </summary>
    public Boolean EditSheet()
    {
        Boolean result = false;
        if (!LoadSheetList())
            return result;

        using (SheetListForm SheetHandlerFrm = new SheetListForm())
        {
            SheetHandlerFrm.BaseObject = this;
            if (SheetHandlerFrm.ShowDialog() == DialogResult.OK)
            {
                result = true;
            }
        }
        return result;
    }

    /// <summary>
    /// Get necessary data for launching sheet manager
    /// </summary>
    public Boolean LoadSheetList()
    {
        // The table comes from CurrentBaseList on each call, so a reload picks up any rows changed
        // since the last call.
        System.Data.DataTable SheetRader = CurrentBaseList.GetSheetsTable();

        // An existing BindingSource is reused and only its DataSource is replaced, so controls
        // already bound to SheetList keep their binding.
        if (SheetList == null) SheetList = new BindingSource();
        SheetList.DataSource = SheetRader;

        return true;
    }

    /// <summary>
    /// Runs two updates in one transaction. The first sets SelSheetID's SHORT_NUM to SelOldIndex
    /// and the second sets DefaultSheetID's to DefOldIndex, so the caller chooses which number each
    /// sheet receives. Either both rows change or neither does.
    /// </summary>
    public Boolean SwapSheetPositions(Guid SelSheetID, int SelOldIndex, Guid DefaultSheetID, int DefOldIndex)
    {
        SqlCommand cmdCommand;
        int Index;
        SqlTransaction SelTransaction;
        bool LocalBatchResult = false;
        Boolean IsError = false;

        SelTransaction = CurrentBaseList.GetActiveConnection().BeginTransaction();

        // Index 1 picks the selected sheet's values and Index 2 the default sheet's, as chosen by
        // the conditional arguments below.
        for (Index = 1; Index <= 2; Index += 1)
        {
            cmdCommand = CurrentBaseList.GetActiveConnection().CreateCommand();
            cmdCommand.CommandTimeout = SettingsContainer.DatabaseSettings.CommandTimeout;
            cmdCommand.Transaction = SelTransaction;
            cmdCommand.Parameters.Clear();
            cmdCommand.CommandText = String.Format(@"Update {0} set SHORT_NUM=@SHORT_NUM where UID=@UID", CurrentBaseList.SheetTableName);
            cmdCommand.Parameters.AddWithValue("@SHORT_NUM",(Index == 1) ? SelOldIndex : DefOldIndex);
            cmdCommand.Parameters.AddWithValue("@UID", (Index == 1) ? SelSheetID : DefaultSheetID);
            try
            {
                cmdCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                IsError = true;
                ErrorMessage = String.Format(@"ERROR on {0}: {1}", CurrentBaseList.SheetTableName, ex.Message);
                // Leaving the loop at the first failure skips the second update; the rollback
                // below then undoes the first one as well.
                break;
            }
            cmdCommand.Dispose();
        }
        if (IsError)
        {
            SelTransaction.Rollback();
        }
        else
        {
            SelTransaction.Commit();
            LocalBatchResult = true;
        }
        SelTransaction = null;
        return LocalBatchResult;
    }

    /// <summary>
    /// Resort sheet in list.
    /// </summary>
    public bool RenumberSheetRows()
    {
        int NewShortIndex;
        SqlCommand cmdCommand;
        SqlTransaction SelTransaction;
        bool LocalBatchResult = false;
        Boolean IsError = false;
        // Only UID and SHORT_NUM are read; the new numbers follow the row order of the table that
        // sort_sql_table_fromsql returns.
        DataTable SheetData = SettingsContainer.DatabaseSettings.sort_sql_table_fromsql(String.Format(@"select UID, SHORT_NUM from {0}", CurrentBaseList.SheetTableName),
                                                CurrentBaseList.GetActiveConnection(), null);

        try
        {
            // Numbering restarts at 1 and rises by one per row, so three rows end with SHORT_NUM
            // 1, 2 and 3 whatever their old values were.
            NewShortIndex = 1;
            // All updates share this transaction, so any failed row leaves the table's numbering
            // as it was before the call.
            SelTransaction = CurrentBaseList.GetActiveConnection().BeginTransaction();
            foreach (DataRow DBRow in SheetData.Rows)
            {
                cmdCommand = CurrentBaseList.GetActiveConnection().CreateCommand();
                cmdCommand.CommandTimeout = SettingsContainer.DatabaseSettings.CommandTimeout;
                cmdCommand.Transaction = SelTransaction;
                cmdCommand.Parameters.Clear();
                cmdCommand.CommandText = String.Format(@"Update {0} set SHORT_NUM=@SHORT_NUM where UID=@UID", CurrentBaseList.SheetTableName);
                cmdCommand.Parameters.AddWithValue("@SHORT_NUM", NewShortIndex);
                cmdCommand.Parameters.AddWithValue("@UID", (Guid)DBRow["UID"]);
                NewShortIndex += 1;
                try
                {
                    cmdCommand.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    IsError = true;
                    ErrorMessage = String.Format(@"ERROR on {0}: {1}", CurrentBaseList.SheetTableName, ex.Message);
                    break;
                }
                cmdCommand.Dispose();
            }
            if (IsError)
            {
                SelTransaction.Rollback();
            }
            else
            {
                SelTransaction.Commit();
                LocalBatchResult = true;
            }
            SelTransaction = null;
        }
        finally
        {
            // The finally block frees the fetched table even when BeginTransaction or the commit
            // throws.
            if (SheetData != null)
                SheetData.Dispose();
        }
        return LocalBatchResult;
    }

    /// <summary>
    /// Returns the smallest SHORT_NUM in the sheet table, as the query's min() gives it, or 0 when
    /// the scalar helper returns null.
    /// </summary>
    public int CountSheetRows()
    {
        int result = 0;
        object CheckedValue = SettingsContainer.DatabaseSettings.ExecuteScalarSQL(String.Format(@"select min(SHORT_NUM) from {0}", CurrentBaseList.SheetTableName), CurrentBaseList.GetActiveConnection(), null);

        if (CheckedValue != null)
            result = (int)CheckedValue;

        return result;
    }

    /// <summary>
    /// Frees managed resources now and stops the finalizer, because the dispose work is already
    /// done.
    /// </summary>
    public void Dispose()
    {
        DisposeResources(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// IsDisposed makes repeated calls do nothing. Only SheetList is disposed here; the form,
    /// application and image list references are left untouched.
    /// </summary>
    protected void DisposeResources(Boolean Disposing)
    {
        if (!this.IsDisposed)
        {
            if (Disposing && SheetList != null)
            {
                SheetList.Dispose();
                SheetList = null;
            }
            IsDisposed = true;
        }
    }
}
