/*
 * A detail list form for SeriesObject records hosted by an AgendaListForm2. It sets up the grid
 * and a print menu item. Add, edit, copy and delete each build a fresh SeriesObject from the
 * host's BaseApplication and act on it; add, edit and copy then refresh the grid to the affected
 * id. BuildPrintData turns the chosen ids, or the records of each group when groups apply, into a
 * report table, loading every record through AddReportRow.
 */
using valdatra;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.Data;

internal sealed class PrintableListForm : BaseDetailForm
{
	/// <summary>
	/// Created and hooked in ConfigureGrid, and unhooked in Dispose.
	/// </summary>
	private ToolStripMenuItem printIdentifiersMenuItem;

	private IContainer components;

	public PrintableListForm() {
		this.InitializeComponent();
	}

	/// <inheritdoc />
	protected override bool ConfigureGrid() {
		bool result = false;
		// The base grid setup must succeed before the buttons, menu item and columns are added.
		if (!base.ConfigureGrid()) {
			return result;
		}
		this.FirstActionButton.Text = StringResources.GetString(-1776010427);
		this.SaveButton.Text = StringResources.GetString(-1776010470);
		this.GroupDropDownButton.Visible = true;
		this.printIdentifiersMenuItem = new ToolStripMenuItem();
		this.printIdentifiersMenuItem.Text = StringResources.GetString(-1776010380);
		this.printIdentifiersMenuItem.Click += this.OnPrintIdentifiersClick;
		this.GroupDropDownButton.DropDown.Items.Add(this.printIdentifiersMenuItem);
		// The first column uses the same resource key for field and caption and is also the
		// ascending sort column. The second column, 300 wide, has its own caption key.
		this.groupGridController.AddColumn(StringResources.GetString(-1775816740), StringResources.GetString(-1775816740), true, 150);
		this.groupGridController.AddColumn(StringResources.GetString(-1775815170), StringResources.GetString(-1776010261), true, 300);
		this.SetSortColumn(StringResources.GetString(-1775816740), ColumnSortOrder.Ascending);
		result = true;
		return result;
	}

	/// <inheritdoc />
	protected override void AddRecord() {
		Cursor = Cursors.WaitCursor;
		base.AddRecord();
		// BaseObject is cast to AgendaListForm2 to reach its BaseApplication. The grid is
		// refreshed only when Edit returns true.
		using (SeriesObject series = new SeriesObject((BaseObject as AgendaListForm2).BaseApplication)) {
			if (series.Edit()) {
				base.RefreshAndSelect(series.Id);
			}
		}
		Cursor = Cursors.Default;
	}

	/// <inheritdoc />
	protected override void EditRecord() {
		Cursor = Cursors.WaitCursor;
		base.EditRecord();
		using (SeriesObject series = new SeriesObject((BaseObject as AgendaListForm2).BaseApplication)) {
			// Edits the record selected in the main grid, and refreshes to series.Id once Edit
			// returns true.
			if (series.Edit(BaseObject.GetMainGridSelectedId())) {
				base.RefreshAndSelect(series.Id);
			}
		}
		Cursor = Cursors.Default;
	}

	/// <inheritdoc />
	protected override void CopyRecord() {
		Cursor = Cursors.WaitCursor;
		base.CopyRecord();
		using (SeriesObject series = new SeriesObject((BaseObject as AgendaListForm2).BaseApplication)) {
			// Create is given the selected record's id, and the grid is refreshed to series.Id
			// once Create returns true.
			if (series.Create(BaseObject.GetMainGridSelectedId())) {
				base.RefreshAndSelect(series.Id);
			}
		}
		Cursor = Cursors.Default;
	}

	/// <inheritdoc />
	protected override bool PrepareDelete() {
		// This method never returns true; when the base check passes, the base call has already reset
		// the wait cursor.
		bool result = false;
		Cursor = Cursors.WaitCursor;
		if (!base.PrepareDelete()) {
			Cursor = Cursors.Default;
			return result;
		}
		return result;
	}

	/// <inheritdoc />
	protected override bool DeleteSelected(List<Guid> ids, out bool loaded) {
		bool result = false;
		loaded = false;
		// loaded keeps the base's value unless a record in the loop is deleted, which sets it to
		// true.
		if (!base.DeleteSelected(ids, out loaded)) {
			return result;
		}
		bool failed = false;
		string text = string.Empty;
		// Records are deleted one at a time, each with its own SeriesObject, and the loop stops at
		// the first failure. For ids A, B, C where B fails: A is deleted, loaded is true, B's
		// error is shown, and the method returns false with C untouched.
		foreach (Guid current in ids) {
			using (SeriesObject series = new SeriesObject((BaseObject as AgendaListForm2).BaseApplication)) {
				if (!series.Delete(current, false)) {
					failed = true;
					text = series.ErrorMessage;
					break;
				}
			}
			loaded = true;
		}
		if (failed) {
			(BaseObject as AgendaListForm2).BaseApplication.ShowErrorMessage(string.Format(StringResources.GetString(-1775798614), text));
		} else {
			result = true;
		}
		return result;
	}

	private void OnPrintIdentifiersClick(object sender, EventArgs e) {
		this.PrintReport(PrintReportTypeEnum.SeznamIdentifikatoru, PrintSourceTypeEnum.List, false);
	}

	/// <summary>
	/// Funcke je volaná pro naplnění všech dat, které budou použity pro tisk.
	/// </summary>
	/// <param name="ids">IDs</param>
	/// <param name="sourceType">Typ zdroje tisku</param>
	/// <param name="reportType">Typ výstupu tisku</param>
	/// <param name="dataSet">Výstupní dataset</param>
	/// <param name="reportName">Název sestavy</param>
	protected override bool BuildPrintData(ref List<Guid> ids, PrintSourceTypeEnum sourceType, PrintReportTypeEnum reportType, out DataSet dataSet, out string reportName, PrintSheetTypeEnum sheetType, ref List<Guid> sheetIds, out ReportMailSettings mailSettings) {
		bool result = false;
		reportName = string.Empty;
		// The base call must succeed; it supplies the dataSet and mailSettings that are extended
		// below.
		if (!base.BuildPrintData(ref ids, sourceType, reportType, out dataSet, out reportName, sheetType, ref sheetIds, out mailSettings)) {
			return result;
		}
		mailSettings.TableNameForRecordCount = StringResources.GetString(-1775881189);
		// The report table's name also serves as the record-count table name and, for card
		// printing, as the attachment base name. List printing uses a different base name.
		mailSettings.BaseNameForEmailAttach = ((sourceType == PrintSourceTypeEnum.Card) ? StringResources.GetString(-1775881189) : StringResources.GetString(-1776010290));
		DataTable tableReport = new DataTable(StringResources.GetString(-1775881189));
		// Columns are filled by AddReportRow from Id, the group id, CreateUser_Jmeno, Nazev,
		// Abbreviation and NepouzivatProRozpis, in that order.
		tableReport.Columns.Add(StringResources.GetString(-1775816048), typeof(Guid));
		tableReport.Columns.Add(StringResources.GetString(-1775801950), typeof(Guid));
		tableReport.Columns.Add(StringResources.GetString(-1775801966), typeof(string));
		tableReport.Columns.Add(StringResources.GetString(-1775815170), typeof(string));
		tableReport.Columns.Add(StringResources.GetString(-1775816740), typeof(string));
		tableReport.Columns.Add(StringResources.GetString(-1776010331), typeof(bool));
		dataSet.Tables.Add(tableReport);
		// With groups and sheets on and list printing, rows come from each row of the dataset's
		// group table and carry that group's id. Otherwise every id gets Guid.Empty as its group.
		if (BaseObject.SupportGroupsAndSheets && sourceType == PrintSourceTypeEnum.List) {
			foreach (DataRow groupRow in dataSet.Tables[StringResources.GetString(-1775797925)].Rows) {
				foreach (Guid id in this.GetGroupRecordIds(groupRow, dataSet, StringResources.GetString(-1775881189), sheetType)) {
					// Any record that fails to load stops the build with false.
					if (!this.AddReportRow(tableReport, id, (Guid)groupRow[StringResources.GetString(-1775816048)], ref reportName)) {
						return result;
					}
				}
			}
		} else {
			foreach (Guid id in ids) {
				if (!this.AddReportRow(tableReport, id, Guid.Empty, ref reportName)) {
					return result;
				}
			}
		}
		result = true;
		return result;
	}

	/// <summary>
	/// Loads one record and appends a row of its values. On failure the load error goes into
	/// errorMessage, which BuildPrintData passes as reportName, and no row is added.
	/// </summary>
	private bool AddReportRow(DataTable table, Guid id, Guid groupId, ref string errorMessage) {
		using (SeriesObject series = new SeriesObject((BaseObject as AgendaListForm2).BaseApplication)) {
			if (!series.LoadRecord(id)) {
				errorMessage = series.ErrorMessage;
				return false;
			}
			DataRow dataRow = table.NewRow();
			dataRow[StringResources.GetString(-1775816048)] = series.Id;
			dataRow[StringResources.GetString(-1775801950)] = groupId;
			dataRow[StringResources.GetString(-1775801966)] = series.CreateUser_Jmeno;
			dataRow[StringResources.GetString(-1775815170)] = series.Nazev;
			dataRow[StringResources.GetString(-1775816740)] = series.Abbreviation;
			dataRow[StringResources.GetString(-1776010331)] = series.NepouzivatProRozpis;
			table.Rows.Add(dataRow);
		}
		return true;
	}

	/// <inheritdoc />
	protected override void Dispose(bool disposing) {
		// The click handler is detached only if the menu item exists, that is, if ConfigureGrid
		// got far enough to create it.
		if (disposing && this.printIdentifiersMenuItem != null) {
			this.printIdentifiersMenuItem.Click -= this.OnPrintIdentifiersClick;
		}
		if (disposing && this.components != null) {
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent() {
		this.components = new Container();
		base.AutoScaleMode = AutoScaleMode.Font;
		base.Text = StringResources.GetString(-1776010341);
	}
}
