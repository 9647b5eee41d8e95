/*
 * Fills in the hooks of BaseDetailForm for the notes list held by an OpenItemsList. ConfigureGrid
 * adds the columns, two check buttons on the secondary tool strip and a print item in the group
 * drop-down. The check buttons copy their state into the list's PouzeNevyrizene and PouzeMoje
 * properties and reload it. Add, edit, copy and delete each call the base hook first and then work
 * through a short-lived NoteRecord. The print item starts PrintReport, and the BuildPrintData
 * override fills the report rows for the selected notes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using valdatra;

/// <summary>
/// List of the notes of the current user and agenda (OpenItemsList): title, date, who entered each
/// and whether it has been dealt with; new, edit, copy and delete through NoteRecord, the card print
/// (KartaPoznamky) through ReportDataWriter, and the list's two options (only not done, only mine).
/// </summary>
internal sealed class ListFilterForm : BaseDetailForm
{
    private System.ComponentModel.IContainer components;
    private ToolStripButton onlyOpenButton;
    private ToolStripButton onlyMineButton;
    private ToolStripMenuItem printCardMenuItem;

    public ListFilterForm()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Casts BaseObject, so the form works only when it is shown for an OpenItemsList; any other
    /// object makes the cast throw.
    /// </summary>
    private OpenItemsList Notes
    {
        get { return (OpenItemsList)BaseObject; }
    }

    protected override bool ConfigureGrid()
    {
        if (!base.ConfigureGrid())
            return false;

        groupGridController.AddColumn("Nadpis", StringResources.GetString("ListFilterForm_Title"), true, 300);
        groupGridController.AddColumn("Datum", StringResources.GetString("ListFilterForm_Date"), true, 100);
        groupGridController.AddColumn("SoastavateljID", StringResources.GetString("ListFilterForm_EnteredBy"), true, 250);
        groupGridController.AddColumn("Vyrizeno", StringResources.GetString("ListFilterForm_Done"), true, 80);

        onlyOpenButton = new ToolStripButton(StringResources.GetString("ListFilterForm_OnlyOpen"));
        // CheckOnClick flips Checked before Click is raised, so OnFilterOptionClick reads the new
        // state.
        onlyOpenButton.CheckOnClick = true;
        // Button states start from the list's properties, so the form opens with the filter the
        // list already has.
        onlyOpenButton.Checked = Notes.PouzeNevyrizene;
        onlyOpenButton.Click += new EventHandler(OnFilterOptionClick);
        onlyMineButton = new ToolStripButton(StringResources.GetString("ListFilterForm_OnlyMine"));
        onlyMineButton.CheckOnClick = true;
        onlyMineButton.Checked = Notes.PouzeMoje;
        onlyMineButton.Click += new EventHandler(OnFilterOptionClick);
        SecondaryToolStrip.Items.AddRange(new ToolStripItem[] { onlyOpenButton, onlyMineButton });

        // Made visible here because it carries the card print item.
        GroupDropDownButton.Visible = true;
        printCardMenuItem = new ToolStripMenuItem(StringResources.GetString("ListFilterForm_PrintCard"));
        printCardMenuItem.Click += new EventHandler(OnPrintCardClick);
        GroupDropDownButton.DropDown.Items.Add(printCardMenuItem);
        // Rows start sorted by the Vyrizeno column.
        SetSortColumn("Vyrizeno", ColumnSortOrder.Ascending);
        return true;
    }

    /// <summary>The list's real-time filters follow the two options on every reload.</summary>
    private void OnFilterOptionClick(object sender, EventArgs e)
    {
        // Both options are copied on either click, so the list always gets the pair as the buttons
        // show it.
        Notes.PouzeNevyrizene = onlyOpenButton.Checked;
        Notes.PouzeMoje = onlyMineButton.Checked;
        RefreshList();
    }

    protected override void AddRecord()
    {
        base.AddRecord();
        using (NoteRecord note = new NoteRecord(Notes.BaseApplication))
        {
            if (note.Edit())
                RefreshAndSelect(note.Id);
        }
    }

    protected override void EditRecord()
    {
        base.EditRecord();
        using (NoteRecord note = new NoteRecord(Notes.BaseApplication))
        {
            // Edits the note of the row selected in the main grid; the list reloads only when Edit
            // reports success.
            if (note.Edit(BaseObject.GetMainGridSelectedId()))
                RefreshAndSelect(note.Id);
        }
    }

    protected override void CopyRecord()
    {
        base.CopyRecord();
        using (NoteRecord note = new NoteRecord(Notes.BaseApplication))
        {
            // Create with the selected id adds a new note based on it, and that new note is
            // selected after the reload.
            if (note.Create(BaseObject.GetMainGridSelectedId()))
                RefreshAndSelect(note.Id);
        }
    }

    /// <summary>Deletes the notes one after another; the first failure stops and is shown.</summary>
    protected override bool DeleteSelected(List<Guid> ids, out bool changed)
    {
        if (!base.DeleteSelected(ids, out changed))
            return false;
        foreach (Guid id in ids)
        {
            using (NoteRecord note = new NoteRecord(Notes.BaseApplication))
            {
                if (!note.Delete(id, false))
                {
                    Notes.BaseApplication.ShowErrorMessage(note.ErrorMessage);
                    return false;
                }
            }
            // Set per deleted note, so a later failure still reports the earlier deletions.
            changed = true;
        }
        return true;
    }

    private void OnPrintCardClick(object sender, EventArgs e)
    {
        PrintReport(PrintReportTypeEnum.KartaPoznamky, PrintSourceTypeEnum.Card, false);
    }

    /// <summary>
    /// One row per selected note in the report table of ReportDataWriter; the notes' attached files
    /// go with the report when it is mailed. The first note that cannot be read stops the print.
    /// </summary>
    protected override bool BuildPrintData(ref List<Guid> ids, PrintSourceTypeEnum sourceType, PrintReportTypeEnum reportType, out DataSet dataSet, out string errorMessage, PrintSheetTypeEnum sheetType, ref List<Guid> sheetIds, out ReportMailSettings mailSettings)
    {
        if (!base.BuildPrintData(ref ids, sourceType, reportType, out dataSet, out errorMessage, sheetType, ref sheetIds, out mailSettings))
            return false;
        using (ReportDataWriter writer = new ReportDataWriter(Notes.BaseApplication, sourceType, dataSet))
        {
            // Set before any row is added, so the writer can collect each note's attached files as
            // it adds the note's row.
            writer.FillReportExternDocumentsList = true;
            writer.AddReportTable();
            // The rows go into the last table of the set, the one AddReportTable has just added.
            DataTable table = dataSet.Tables[dataSet.Tables.Count - 1];
            foreach (Guid id in ids)
            {
                // On failure the method returns at once with the writer's message, and the mail
                // settings below stay unfilled.
                if (!writer.TryAddItemRow(table, id, Guid.Empty, ref errorMessage))
                    return false;
            }
            // The mail's record count is taken from this table.
            mailSettings.TableNameForRecordCount = table.TableName;
            mailSettings.BaseNameForEmailAttach = writer.BaseNameForEmailAttach;
            // ToList makes a new list, so the settings keep the documents after the writer is
            // disposed.
            mailSettings.ReportExternDocumentsList = writer.ReportExternDocumentsList.ToList();
        }
        return true;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            // Removes the handlers attached in ConfigureGrid; the null checks cover a form
            // disposed before ConfigureGrid ran.
            if (onlyOpenButton != null)
                onlyOpenButton.Click -= new EventHandler(OnFilterOptionClick);
            if (onlyMineButton != null)
                onlyMineButton.Click -= new EventHandler(OnFilterOptionClick);
            if (printCardMenuItem != null)
                printCardMenuItem.Click -= new EventHandler(OnPrintCardClick);
            if (components != null)
                components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        AutoScaleMode = AutoScaleMode.Font;
        Name = "ListFilterForm";
    }
}
