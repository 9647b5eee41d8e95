/*
 * Holds a set of objects as rows of a DataTable built from their public properties, and raises a
 * change notification when rows are added, filled or removed. LoadTable creates the table from
 * InnerObject once and refills it, and the row and ID methods then work on that table. The changed
 * delegate is updated with lock-free compare-and-swap loops, and a no-op handler added by the
 * constructor keeps it non-null for the direct raising calls. Dispose releases the table, grid and
 * status strip once.
 */
using System;
using System.Collections;
using System.Data;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using valdatra;

internal class DataObjectList : IDisposable
{
    private bool disposed;
    private EventHandler changed;
    private MainApplication baseApplication;
    private DataTable innerObjectDataTable;
    private object[] innerObject;
    private AddressGrid mainGrid;
    private string listObjectName;
    private DBObjectLocationEnum listObjectLocation;
    private bool showInfoStatusStrip;
    private StatusStrip infoStatusStrip;
    private string errorMessage;

    public DataObjectList()
    {
        AddChangedHandler(new EventHandler(IgnoreEvent));
    }

    public void AddChangedHandler(EventHandler handler)
    {
        EventHandler current = changed;
        EventHandler previous;
        // Installs the combined delegate only if the field still holds what was read; if another
        // thread changed it meanwhile, CompareExchange returns the newer value and the loop
        // retries from it, so no concurrent add is lost.
        do
        {
            previous = current;
            EventHandler combined = (EventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref changed, combined, previous);
        } while (current != previous);
    }

    public void RemoveChangedHandler(EventHandler handler)
    {
        EventHandler current = changed;
        EventHandler previous;
        // Same retry loop with Delegate.Remove; removing a handler that is not present leaves the
        // delegate list as it was.
        do
        {
            previous = current;
            EventHandler remaining = (EventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref changed, remaining, previous);
        } while (current != previous);
    }

    public MainApplication BaseApplication
    {
        get { return baseApplication; }
        set { baseApplication = value; }
    }

    public DataTable InnerObjectDataTable
    {
        get { return innerObjectDataTable; }
        set { innerObjectDataTable = value; }
    }

    public object[] InnerObject
    {
        get { return innerObject; }
        set { innerObject = value; }
    }

    public AddressGrid MainGrid
    {
        get { return mainGrid; }
        set { mainGrid = value; }
    }

    public string ListObjectName
    {
        get { return listObjectName; }
        set { listObjectName = value; }
    }

    public DBObjectLocationEnum ListObjectLocation
    {
        get { return listObjectLocation; }
        set { listObjectLocation = value; }
    }

    public bool ShowInfoStatusStrip
    {
        get { return showInfoStatusStrip; }
        set { showInfoStatusStrip = value; }
    }

    public StatusStrip InfoStatusStrip
    {
        get { return infoStatusStrip; }
        set { infoStatusStrip = value; }
    }

    public string ErrorMessage
    {
        get { return errorMessage; }
        protected set { errorMessage = value; }
    }

    public virtual DataRow CreateRowFromObject(object dataObject)
    {
        // Raised before the row is added, so handlers run while the new row is not yet in the
        // table.
        changed(this, null);
        PropertyInfo[] properties = dataObject.GetType().GetProperties();
        return BusinessObject.AddDataRow(properties, InnerObjectDataTable, dataObject);
    }

    public virtual void FillRowFromObject(object dataObject, DataRow row)
    {
        PropertyInfo[] properties = dataObject.GetType().GetProperties();
        BusinessObject.FillDataRow(properties, InnerObjectDataTable, dataObject, row);
        changed(this, null);
    }

    public virtual void RemoveRow(DataRow row)
    {
        InnerObjectDataTable.Rows.Remove(row);
        // AcceptChanges commits every pending change in the table, not only this removal, so all
        // remaining rows end up Unchanged.
        InnerObjectDataTable.AcceptChanges();
        changed(this, null);
    }

    public virtual bool LoadTable()
    {
        // The schema comes from InnerObject only on the first call; later calls keep the existing
        // columns and just reload the rows. Always returns true.
        if (InnerObjectDataTable == null)
        {
            InnerObjectDataTable = BusinessObject.CreateDataTable(InnerObject);
        }
        RefillTable();
        return true;
    }

    public virtual bool ListIds(IList ids)
    {
        // The list is cleared first, so it ends up holding one value per row, in table order, from
        // the column named by the resource string.
        ids.Clear();
        foreach (DataRow row in InnerObjectDataTable.Rows)
        {
            ids.Add(row[StringResources.hic(-1775817779)]);
        }
        return true;
    }

    public bool ContainsId(Guid id)
    {
        return FindRow(id) != null;
    }

    public DataRow FindRow(Guid id)
    {
        // The row filter is built from a resource format string and the ID text; when several rows
        // match only the first is returned, and null means no match.
        DataRow[] rows = InnerObjectDataTable.Select(string.Format(StringResources.hic(-1775791389), id.ToString()));
        if (rows.Length > 0)
        {
            return rows[0];
        }
        return null;
    }

    public void FocusGrid()
    {
        if (MainGrid != null)
        {
            MainGrid.Select();
        }
    }

    protected DialogResult ShowAsChildForm(ListForm2 form, Control parent, DataObjectList baseObject)
    {
        // Any exception during setup is swallowed and the result stays DialogResult.None; OK means
        // the form was shown.
        DialogResult result = DialogResult.None;
        try
        {
            form.BaseObject = baseObject;
            form.WindowState = FormWindowState.Maximized;
            // TopLevel must be false before Parent is set, because WinForms will not add a
            // top-level form to another control.
            form.TopLevel = false;
            form.Parent = parent;
            form.FormBorderStyle = FormBorderStyle.None;
            form.Dock = DockStyle.None;
            form.RefreshView();
            form.Show();
            result = DialogResult.OK;
        }
        catch
        {
        }
        return result;
    }

    protected void IgnoreEvent(object sender, EventArgs e)
    {
    }

    protected void RaiseChanged()
    {
        changed(this, null);
    }

    protected void RefillTable()
    {
        InnerObjectDataTable.Clear();
        // The element type comes from the runtime array type: for an array created as T[] and held
        // as object[], the public properties of T are used, while a plain object[] gives none.
        // InnerObject must not be null.
        PropertyInfo[] properties = InnerObject.GetType().GetElementType().GetProperties();
        if (InnerObject.Length != 0)
        {
            foreach (object item in InnerObject)
            {
                BusinessObject.AddDataRow(properties, InnerObjectDataTable, item);
            }
        }
    }

    public void Dispose()
    {
        ReleaseManagedResources(true);
        GC.SuppressFinalize(this);
    }

    protected virtual void ReleaseManagedResources(bool disposing)
    {
        if (disposed)
        {
            return;
        }
        if (disposing)
        {
            // A new delegate for the same method and target compares equal, so this removes the
            // no-op handler added by the constructor.
            RemoveChangedHandler(new EventHandler(IgnoreEvent));
            if (InnerObjectDataTable != null)
            {
                InnerObjectDataTable.Clear();
                InnerObjectDataTable.Dispose();
                InnerObjectDataTable = null;
            }
            if (InnerObject != null)
            {
                InnerObject = null;
            }
            if (MainGrid != null)
            {
                MainGrid.Dispose();
                MainGrid = null;
            }
            if (InfoStatusStrip != null)
            {
                InfoStatusStrip.Dispose();
                InfoStatusStrip = null;
            }
        }
        disposed = true;
    }
}
