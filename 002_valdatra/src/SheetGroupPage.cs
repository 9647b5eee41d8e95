/*
 * Lists filters for technology points in a grid and opens an AgendaNoteEditor, built from the
 * GroupsSheetsList application, for each record action. Add, edit and copy each run the base
 * action first and pass ShowNoRTFInfo to the editor. On success they refresh the grid and select
 * the editor's ID, and the editor is disposed in a finally block. Delete creates one editor per ID
 * and stops at the first failure.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Data;

internal sealed class SheetGroupPage : BaseDetailForm
{
    private System.ComponentModel.IContainer components;

    #region Constructor()

    public SheetGroupPage()
    {
        InitializeComponent();
    }

    #endregion

    #region Overriden methods

    protected override bool ConfigureGrid()
    {
        bool result = false;

        if (!base.ConfigureGrid())
            return result;

        // Button captions and the single name column are set only after the base grid setup
        // succeeds. The grid is then sorted ascending by that column.
        this.FirstActionButton.Text = "Filtr na technologické body";
        this.SaveButton.Text = "Bez filtru";
        this.groupGridController.AddColumn("GrdColName", "Název filtru", true, 500);
        this.SetSortColumn("GrdColName", ColumnSortOrder.Ascending);

        result = true;
        return result;
    }

    protected override void AddRecord()
    {
        this.Cursor = Cursors.WaitCursor;

        base.AddRecord();

        // The group and sheet come from the current selection and are set before Edit is called
        // without an ID.
        AgendaNoteEditor editor = new AgendaNoteEditor((BaseObject as GroupsSheetsList).BaseApplication);
        try
        {
            editor.Group_ID = (BaseObject).GetCurrentGroupId(true);
            editor.Sheet_ID = (BaseObject).GetCurrentSheetId();

			editor.ShowNoRTFInfo = (BaseObject as GroupsSheetsList).ShowNoRTFInfo;

			if (editor.Edit())
			{
                RefreshAndSelect(editor.ID);
			}
        }
        finally
        {
            editor.Dispose();
        }

        // The wait cursor is restored only when the try/finally block completes without an
        // exception.
        this.Cursor = Cursors.Default;
    }

    protected override void EditRecord()
    {
        this.Cursor = Cursors.WaitCursor;

        base.EditRecord();

        AgendaNoteEditor editor = new AgendaNoteEditor((BaseObject as GroupsSheetsList).BaseApplication);
		try
		{
			editor.ShowNoRTFInfo = (BaseObject as GroupsSheetsList).ShowNoRTFInfo;


            // Opens the row selected in the main grid. CopyRecord copies that row instead.
            if (editor.Edit((BaseObject).GetMainGridSelectedId()))
			{
				RefreshAndSelect(editor.ID);
			}
		}
		finally
		{
			editor.Dispose();
		}

		this.Cursor = Cursors.Default;
    }

    protected override void CopyRecord()
    {
        this.Cursor = Cursors.WaitCursor;

        base.CopyRecord();

        AgendaNoteEditor editor = new AgendaNoteEditor((BaseObject as GroupsSheetsList).BaseApplication);
		try
		{
			editor.ShowNoRTFInfo = (BaseObject as GroupsSheetsList).ShowNoRTFInfo;

			// Create receives the selected row's ID as the row to copy. The ID it produces is the
			// one selected after the refresh.
			if (editor.Create((BaseObject).GetMainGridSelectedId()))
			{
                RefreshAndSelect(editor.ID);
			}
		}
		finally
		{
			editor.Dispose();
		}

		this.Cursor = Cursors.Default;
    }

    protected override bool PrepareDelete()
    {
        bool result = false;

        this.Cursor = Cursors.WaitCursor;

        if (!base.PrepareDelete())
        {
            this.Cursor = Cursors.Default;
            return result;
        }

        return result;
    }

    protected override bool DeleteSelected(List<Guid> lst, out bool isneedrefresh)
    {
        bool result = false;
        isneedrefresh = false;

        if (!base.DeleteSelected(lst, out isneedrefresh))
            return result;

        AgendaNoteEditor editor;
        bool error = false;
        string msg = string.Empty;

        // Each ID gets a fresh editor, which is disposed right after its Delete call. For example,
        // with three IDs where the second fails, the first stays deleted and isneedrefresh is
        // true. The loop then breaks and the third ID is never tried.
        foreach (Guid id in lst)
        {
            editor = new AgendaNoteEditor((BaseObject as GroupsSheetsList).BaseApplication);

            try
            {
                if (!editor.Delete(id, false))
                {
                    error = true;
                    msg = editor.ErrorMessage;
                    break;
                }
            }
            finally
            {
                editor.Dispose();
            }

            isneedrefresh = true;
        }

        // The warning shows the failing editor's ErrorMessage. The method returns false even when
        // earlier IDs were already deleted.
        if (error)
            (BaseObject as GroupsSheetsList).BaseApplication.Warning(string.Format("Při testu dat došlo k chybě {0}. \r\nData nebyla nahrána.", msg));
        else
            result = true;

        return result;
    }

    #endregion

    #region Dispose

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    #endregion

    #region Component Designer generated code

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Text = "Domovská obrazovka filtrů technologických bodů";
    }

    #endregion
}
