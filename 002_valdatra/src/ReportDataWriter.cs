/*
 * Builds a DataTable of note records for report output. CreateReportTable defines the columns, and
 * AddReportTable adds that table to the caller's ReportDataset. TryAddItemRow loads one NoteRecord
 * per call and copies its fields into a new row of a table with those columns. When
 * FillReportExternDocumentsList is true, it also collects the full paths of the note's attachments
 * whose LocationType is 0. Dispose clears and drops that path list, once.
 */
using System;
using System.Collections.Generic;
using System.Data;

internal sealed class ReportDataWriter : IDisposable
{
    private bool _disposed;
    private MainApplication _baseApplication;
    private valdatra.PrintSourceTypeEnum _printSourceType;
    /// <summary>
    /// Provided by the caller; this class adds tables to it but never disposes it.
    /// </summary>
    private System.Data.DataSet _reportDataset;
    private System.Collections.Generic.List<string> _reportExternDocumentsList;
    private bool _fillReportExternDocumentsList;

    public ReportDataWriter(MainApplication b, valdatra.PrintSourceTypeEnum printSourceType, DataSet reportDataset)
    {
        this.BaseApplication = b;
        this.PrintSourceType = printSourceType;
        this.ReportDataset = reportDataset;
        // Path collection starts empty and switched off; setting FillReportExternDocumentsList to
        // true enables it.
        this.ReportExternDocumentsList = new List<string>();
        this.FillReportExternDocumentsList = false;
    }

    public MainApplication BaseApplication
    {
        get
        {
            return this._baseApplication;
        }
        set
        {
            this._baseApplication = value;
        }
    }

    public valdatra.PrintSourceTypeEnum PrintSourceType
    {
        get
        {
            return this._printSourceType;
        }
        set
        {
            this._printSourceType = value;
        }
    }

    public System.Data.DataSet ReportDataset
    {
        get
        {
            return this._reportDataset;
        }
        set
        {
            this._reportDataset = value;
        }
    }

    public System.Collections.Generic.List<System.String> ReportExternDocumentsList
    {
        get
        {
            return this._reportExternDocumentsList;
        }
        set
        {
            this._reportExternDocumentsList = value;
        }
    }

    public bool FillReportExternDocumentsList
    {
        get
        {
            return this._fillReportExternDocumentsList;
        }
        set
        {
            this._fillReportExternDocumentsList = value;
        }
    }

    /// <summary>
    /// Card gives "SetKarta"; every other print source gives "SetSeznam".
    /// </summary>
    public string BaseNameForEmailAttach
    {
        get
        {
            if (this.PrintSourceType == valdatra.PrintSourceTypeEnum.Card)
            {
                return "SetKarta";
            }

            return "SetSeznam";
        }
    }

    public void AddReportTable()
    {
        var agendaTable = CreateReportTable();
        // DataTableCollection.Add throws DuplicateNameException when the dataset already holds a
        // table with the same name, so this can run only once per dataset.
        this.ReportDataset.Tables.Add(agendaTable);
    }

    public void AddReportTableDefault()
    {
        AddReportTable();
    }

    /// <summary>
    /// On a failed LoadRecord it copies the note's error into errorMessage, adds no row and returns
    /// false; errorMessage is left as it was on success. Every column written here must exist in
    /// table, or the DataRow indexer throws ArgumentException.
    /// </summary>
    public bool TryAddItemRow(System.Data.DataTable table, System.Guid itemId, System.Guid parentId, ref string errorMessage)
    {
        // The note is disposed when the using block ends, after its attachments have been read.
        using (NoteRecord note = new NoteRecord(this.BaseApplication))
        {
            if (!note.LoadRecord(itemId))
            {
                errorMessage = note.ErrorMessage;
                return false;
            }

            System.Data.DataRow row = table.NewRow();
            row["ID"] = note.Id;
            row["Parent_ID"] = parentId;
            row["CreateUser_Jmeno"] = note.CreateUser_Jmeno;
            row["Nadpis"] = note.Nadpis;
            row["Datum"] = note.Datum;
            row["TextPoznamky"] = note.TextPoznamky;
            row["Agenda_ID"] = note.Agenda_ID;
            row["ZobrazitOstatnim"] = note.ZobrazitOstatnim;
            row["Vyrizeno"] = note.Vyrizeno;
            row["Priorita"] = note.Priorita;
            table.Rows.Add(row);

            if (this.FillReportExternDocumentsList)
            {
                foreach (DocumentAttachment attachment in note.PripojeneDokumenty)
                {
                    // Only attachments with LocationType 0 contribute a path. Paths are appended
                    // without checking for duplicates.
                    if (attachment.LocationType == 0)
                    {
                        this.ReportExternDocumentsList.Add(attachment.GetFullPath());
                    }
                }
            }
        }

        return true;
    }

    #region "Private"
    private System.Data.DataTable CreateReportTable()
    {
        // Column types must accept the note values written in TryAddItemRow, for example Int32 for
        // Priorita and Boolean for Vyrizeno.
        System.Data.DataTable table = new System.Data.DataTable("SetKarta");
        table.Columns.Add("ID", typeof(System.Guid));
        table.Columns.Add("Parent_ID", typeof(System.Guid));
        table.Columns.Add("CreateUser_Jmeno", typeof(string));
        table.Columns.Add("Nadpis", typeof(string));
        table.Columns.Add("Datum", typeof(System.DateTime));
        table.Columns.Add("TextPoznamky", typeof(string));
        table.Columns.Add("Agenda_ID", typeof(System.Guid));
        table.Columns.Add("ZobrazitOstatnim", typeof(bool));
        table.Columns.Add("Vyrizeno", typeof(bool));
        table.Columns.Add("Priorita", typeof(System.Int32));
        return table;
    }
    #endregion

    #region IDisposable Members
    public void Dispose()
    {
        this.ReleaseResources(true);
        GC.SuppressFinalize(this);
    }

    private void ReleaseResources(bool disposeManagedResources)
    {
        // The _disposed guard makes repeated calls do nothing. After this,
        // ReportExternDocumentsList is null, so TryAddItemRow with collection switched on throws
        // NullReferenceException.
        if (!this._disposed)
        {
            if (disposeManagedResources)
            {
                if (this.ReportExternDocumentsList != null)
                {
                    this.ReportExternDocumentsList.Clear();
                    this.ReportExternDocumentsList = null;
                }
            }

            this._disposed = true;
        }
    }
    #endregion
}
